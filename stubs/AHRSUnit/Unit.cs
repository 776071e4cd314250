// A plain stand-in for the AHRS unit, a device that these machines lack. It speaks
// ../shared/PROTOCOL.md on a serial port, the far end of a socat pty pair (run it with
// stubs/ptyshim.so preloaded), keeps its own settings, answers SET, GET and each command, and
// broadcasts the readings of a unit that moves slowly. It prints a line for each packet it gets.
//
//   mono AHRSUnit.exe PORT [FLASH_FILE]
//
// WRITE_TO_FLASH saves the settings to FLASH_FILE (flash.bin beside the program when none is
// given), and the unit starts from that file when it is there.

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using AHRSInterface;

namespace AHRSUnit
{
    static class Unit
    {
        // The fixed parts of the readings, in counts: the gyros' offset, the accel and mag vectors.
        static readonly int[] GYRO_OFFSET = { 25, -15, 10 };
        static readonly int[] ACCEL = { 0, 0, 1000 };
        static readonly int[] MAG = { 1200, -300, 450 };

        static SerialPort port;
        static string flash;
        static byte[][] settings = factory();
        static Stopwatch clock = Stopwatch.StartNew();
        // When the filter last restarted, and its state covariance, which grows with the process
        // variance from then on.
        static double started;
        static float[,] covariance = new float[3, 3];

        static void Main(string[] args)
        {
            flash = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "flash.bin");
            if (File.Exists(flash))
            {
                byte[] saved = File.ReadAllBytes(flash);
                for (int i = 0, offset = 0; i < AHRS.STATE_COUNT; offset += AHRS.PAYLOAD_LENGTH[i++])
                    Array.Copy(saved, offset, settings[i], 0, AHRS.PAYLOAD_LENGTH[i]);
            }
            port = new SerialPort(args[0], 115200);
            port.ReadTimeout = 5;
            port.Open();
            List<byte> received = new List<byte>();
            byte[] chunk = new byte[256];
            double last = 0;
            double lastData = 0;
            while (true)
            {
                try
                {
                    int count = port.Read(chunk, 0, chunk.Length);
                    received.AddRange(new ArraySegment<byte>(chunk, 0, count));
                }
                catch (TimeoutException)
                {
                }
                PName type;
                bool valid;
                byte[] payload;
                while ((payload = AHRS.takeFrame(received, out type, out valid)) != null)
                {
                    Console.WriteLine("got " + type + (valid ? "" : " with a bad checksum"));
                    if (valid)
                        answer(type, payload);
                    else
                        send(PName.COMMAND_FAILED, (byte)type);
                }
                double now = clock.Elapsed.TotalSeconds;
                float growth = AHRS.readFloat(settings[(int)StateName.PROCESS_COVARIANCE], 0) * (float)(now - last);
                for (int i = 0; i < 3; i++)
                    covariance[i, i] += growth;
                last = now;
                byte[] mode = settings[(int)StateName.BROADCAST_MODE];
                if (mode[0] != 0 && mode[1] > 0 && now - lastData >= 1.0 / mode[1])
                {
                    sendData(now);
                    lastData = now;
                }
            }
        }

        static byte[][] factory()
        {
            byte[][] values = new byte[AHRS.STATE_COUNT][];
            for (int i = 0; i < AHRS.STATE_COUNT; i++)
                values[i] = new byte[AHRS.PAYLOAD_LENGTH[i]];
            AHRS.writeInt16(values[(int)StateName.ACTIVE_CHANNELS], 0, 0x7FFF);
            values[(int)StateName.BROADCAST_MODE] = new byte[] { 1, 20 };
            for (int i = 0; i < 3; i++)
            {
                AHRS.writeFloat(values[(int)StateName.GYRO_SCALE], 4 * i, 1);
                AHRS.writeFloat(values[(int)StateName.GYRO_ALIGNMENT], 16 * i, 1);
                AHRS.writeFloat(values[(int)StateName.ACCEL_ALIGNMENT], 16 * i, 1);
                AHRS.writeFloat(values[(int)StateName.MAG_CAL], 16 * i, 1);
            }
            AHRS.writeFloat(values[(int)StateName.PROCESS_COVARIANCE], 0, 0.1f);
            AHRS.writeFloat(values[(int)StateName.MAG_COVARIANCE], 0, 1);
            AHRS.writeFloat(values[(int)StateName.ACCEL_COVARIANCE], 0, 1);
            AHRS.writeInt16(values[(int)StateName.MAG_REF_VECTOR], 0, 1000);
            AHRS.writeInt16(values[(int)StateName.ACCEL_REF_VECTOR], 4, 1000);
            values[(int)StateName.EKF_CONFIG][0] = 3;
            return values;
        }

        static void answer(PName type, byte[] payload)
        {
            int code = (int)type;
            int item = code & 0x0F;
            if (code >= AHRS.SET && code < AHRS.SET + AHRS.STATE_COUNT && payload.Length == AHRS.PAYLOAD_LENGTH[item])
            {
                settings[item] = payload;
                send(PName.COMMAND_COMPLETE, (byte)type);
                return;
            }
            if (code >= AHRS.GET && code < AHRS.GET + AHRS.STATE_COUNT)
            {
                report((StateName)item);
                return;
            }
            int[] present = readings(clock.Elapsed.TotalSeconds);
            switch (type)
            {
                case PName.ZERO_RATE_GYROS:
                    for (int i = 0; i < 3; i++)
                        AHRS.writeInt16(settings[(int)StateName.GYRO_BIAS], 2 * i, -GYRO_OFFSET[i]);
                    send(PName.COMMAND_COMPLETE, (byte)type);
                    report(StateName.GYRO_BIAS);
                    break;
                case PName.AUTO_SET_MAG_REF:
                    for (int i = 0; i < 3; i++)
                        AHRS.writeInt16(settings[(int)StateName.MAG_REF_VECTOR], 2 * i, present[6 + i]);
                    report(StateName.MAG_REF_VECTOR);
                    break;
                case PName.AUTO_SET_ACCEL_REF:
                    for (int i = 0; i < 3; i++)
                        AHRS.writeInt16(settings[(int)StateName.ACCEL_REF_VECTOR], 2 * i, present[9 + i]);
                    report(StateName.ACCEL_REF_VECTOR);
                    break;
                case PName.GET_STATE_COVARIANCE:
                    byte[] matrix = new byte[36];
                    for (int i = 0; i < 9; i++)
                        AHRS.writeFloat(matrix, 4 * i, covariance[i / 3, i % 3]);
                    send(PName.STATE_COVARIANCE_REPORT, matrix);
                    break;
                case PName.WRITE_TO_FLASH:
                    using (FileStream file = File.Create(flash))
                        foreach (byte[] setting in settings)
                            file.Write(setting, 0, setting.Length);
                    send(PName.COMMAND_COMPLETE, (byte)type);
                    break;
                case PName.RESET_TO_FACTORY:
                    settings = factory();
                    send(PName.COMMAND_COMPLETE, (byte)type);
                    break;
                case PName.EKF_RESET:
                    started = clock.Elapsed.TotalSeconds;
                    covariance = new float[3, 3];
                    send(PName.COMMAND_COMPLETE, (byte)type);
                    break;
                case PName.SELF_TEST:
                    send(PName.COMMAND_COMPLETE, (byte)type);
                    break;
                default:
                    send(PName.COMMAND_FAILED, (byte)type);
                    break;
            }
        }

        /// <summary>
        /// The readings at time now, in counts, by channel: angles as slow sine waves since the
        /// filter started, angular rates their derivatives, mags, accels and gyros (the rates
        /// plus a fixed offset) with their biases added.
        /// </summary>
        static int[] readings(double now)
        {
            double t = now - started;
            double[] values = new double[15];
            double[] amplitude = { 40, 20, 30 };
            double[] speed = { 0.5, 0.7, 0.3 };
            for (int i = 0; i < 3; i++)
            {
                values[i] = amplitude[i] * Math.Sin(speed[i] * t);
                values[3 + i] = amplitude[i] * speed[i] * Math.Cos(speed[i] * t);
            }
            int[] counts = new int[15];
            for (int i = 0; i < 6; i++)
                counts[i] = (int)Math.Round(values[i] / AHRS.CHANNEL_SCALE[i]);
            for (int i = 0; i < 3; i++)
            {
                counts[6 + i] = MAG[i] + AHRS.readInt16(settings[(int)StateName.MAG_BIAS], 2 * i);
                counts[9 + i] = ACCEL[i] + AHRS.readInt16(settings[(int)StateName.ACCEL_BIAS], 2 * i);
                // Gyro X turns with roll, Y with pitch and Z with yaw.
                counts[12 + i] = counts[5 - i] + GYRO_OFFSET[i] + AHRS.readInt16(settings[(int)StateName.GYRO_BIAS], 2 * i);
            }
            return counts;
        }

        static void sendData(double now)
        {
            int mask = AHRS.readInt16(settings[(int)StateName.ACTIVE_CHANNELS], 0) & 0x7FFF;
            int[] counts = readings(now);
            List<byte> payload = new List<byte> { (byte)(mask >> 8), (byte)mask };
            for (int channel = 0; channel < 15; channel++)
            {
                if ((mask >> channel & 1) == 1)
                {
                    payload.Add((byte)(counts[channel] >> 8));
                    payload.Add((byte)counts[channel]);
                }
            }
            send(PName.SENSOR_DATA, payload.ToArray());
        }

        static void report(StateName item)
        {
            send((PName)(AHRS.REPORT + (int)item), settings[(int)item]);
        }

        static void send(PName type, params byte[] payload)
        {
            byte[] packet = AHRS.frame(type, payload);
            port.Write(packet, 0, packet.Length);
        }
    }
}
