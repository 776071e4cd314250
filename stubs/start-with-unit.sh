#!/usr/bin/env bash
# Starts the program on the unit's stand-in: builds what is missing, makes a pty pair with socat,
# runs stubs/AHRSUnit on one end and the program, with stubs/ptyshim.so preloaded, on the other,
# and ends the stand-in and socat when the window closes.
#   bash stubs/start-with-unit.sh [FLASH_FILE]
set -eu
cd "$(dirname "$0")/.."
[ -f stubs/ptyshim.so ] || gcc -shared -fPIC -o stubs/ptyshim.so stubs/ptyshim.c -ldl
[ -f src/bin/Release/net48/AHRSInterface.exe ] || dotnet build -c Release src
[ -f stubs/AHRSUnit/bin/Release/net48/AHRSUnit.exe ] || dotnet build -c Release stubs/AHRSUnit
dir=$(mktemp -d)
unit=
socat pty,raw,echo=0,link="$dir/program" pty,raw,echo=0,link="$dir/unit" &
socat=$!
trap 'kill $unit $socat 2>/dev/null; rm -rf "$dir"' EXIT
while [ ! -e "$dir/program" ] || [ ! -e "$dir/unit" ]; do sleep 0.1; done
export LD_PRELOAD="$PWD/stubs/ptyshim.so"
mono stubs/AHRSUnit/bin/Release/net48/AHRSUnit.exe "$dir/unit" "$@" &
unit=$!
mono src/bin/Release/net48/AHRSInterface.exe "$dir/program"
