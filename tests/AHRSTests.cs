/*
 * Tests the AHRS class against a scripted unit: the sensor connects to one end of a
 * pseudo-terminal pair and the test drives the other end as a SerialPort. The test writes frames
 * built with AHRS.frame and reads back what the sensor sends. Every sensor event becomes a short
 * string in one shared list, so a test waits for the list to reach a length and then compares it
 * whole. xUnit builds a fresh instance per test and calls Dispose after it, so each test starts
 * with an empty list and a newly connected sensor.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using Xunit;

namespace AHRSInterface.Tests
{
    /// <summary>
    /// AHRS on one end of a pty pair, with the test playing the unit on the other end.
    /// </summary>
    public class AHRSTests : IDisposable
    {
        private readonly PtyPair pty = new PtyPair();
        private readonly AHRS sensor = new AHRS();
        /// <summary>
        /// The unit's end of the line; reads give up after 200 ms of silence, which is how
        /// written() knows the sensor has finished a burst.
        /// </summary>
        private readonly SerialPort unit;
        /// <summary>
        /// Filled by the sensor's event handlers while the test thread reads it, so every access
        /// goes through record() or recorded() under a lock on the list.
        /// </summary>
        private readonly List<string> events = new List<string>();

        public AHRSTests()
        {
            this.sensor.connect(this.pty.Near, 115200);
            this.unit = new SerialPort(this.pty.Far, 115200);
            this.unit.ReadTimeout = 200;
            this.unit.Open();
            // Received events keep their flags, which for command answers carry the named command;
            // sent events keep only the type, so tests can count them by the "sent " prefix.
            this.sensor.PacketReceivedEvent += (type, flags) => this.record("received " + type + " " + flags);
            this.sensor.PacketSentEvent += (type, flags) => this.record("sent " + type);
            this.sensor.PacketTimeoutEvent += (item, flags) => this.record("timeout " + item);
            this.sensor.DataReceivedEvent += (mask) => this.record("data " + mask);
        }

        public void Dispose()
        {
            this.sensor.disconnect();
            this.unit.Close();
            this.pty.Dispose();
        }

        private void record(string text)
        {
            lock (this.events)
                this.events.Add(text);
        }

        /// <summary>
        /// Returns a copy, so a test can check or count events while more are still being added.
        /// </summary>
        private string[] recorded()
        {
            lock (this.events)
                return this.events.ToArray();
        }

        private void send(params byte[] bytes)
        {
            this.unit.Write(bytes, 0, bytes.Length);
        }

        private void send(PName type, params byte[] payload)
        {
            this.send(AHRS.frame(type, payload));
        }

        // Everything the program has written, once it has been quiet for the read timeout.
        private List<byte> written()
        {
            List<byte> bytes = new List<byte>();
            byte[] chunk = new byte[1024];
            try
            {
                // Each Read returns how many bytes arrived, and only that many are kept from the
                // reused chunk; the loop ends only through the TimeoutException after 200 ms with
                // nothing to read.
                while (true)
                    bytes.AddRange(chunk.Take(this.unit.Read(chunk, 0, chunk.Length)));
            }
            catch (TimeoutException)
            {
            }
            return bytes;
        }

        private List<PName> packetsWritten()
        {
            List<byte> bytes = this.written();
            List<PName> types = new List<PName>();
            PName type;
            bool valid;
            // Splits the drained bytes into frames and keeps each one's type; the valid flag is
            // not checked.
            while (AHRS.takeFrame(bytes, out type, out valid) != null)
                types.Add(type);
            return types;
        }

        private static bool contains(List<byte> bytes, params byte[] part)
        {
            // Slides a window of part.Length over the list and succeeds at the first offset whose
            // bytes match in order; for 10 bytes and a 4-byte part it tries offsets 0 to 6.
            return Enumerable.Range(0, bytes.Count - part.Length + 1).Any(i => bytes.Skip(i).Take(part.Length).SequenceEqual(part));
        }

        [Fact]
        public void CommittedSettingsPutTheirPayloadsOnTheWire()
        {
            this.sensor.x_gyro_bias = 0x0102;
            this.sensor.y_gyro_bias = -2;
            this.sensor.z_gyro_bias = 3;
            this.sensor.process_covariance = 0.5f;
            this.sensor.mag_enabled = true;
            this.sensor.accelZ_active = true;
            this.sensor.broadcast_enabled = true;
            this.sensor.broadcast_rate = 50;
            this.sensor.synch();

            List<byte> bytes = this.written();
            // Expected frames are 0xAA 0x55, type, payload length, payload, then a two-byte sum of
            // all earlier bytes, high byte first: 0x0102, -2 and 3 go out as 01 02, FF FE, 00 03,
            // and 0xFF+0x82+6+0x01+0x02+0xFF+0xFE+0x03 = 0x038A.
            Assert.True(contains(bytes, 0xAA, 0x55, 0x82, 6, 0x01, 0x02, 0xFF, 0xFE, 0x00, 0x03, 0x03, 0x8A));
            // 0.5f goes out as its IEEE 754 single, big-endian 3F 00 00 00.
            Assert.True(contains(bytes, 0xAA, 0x55, 0x8C, 4, 0x3F, 0x00, 0x00, 0x00, 0x01, 0xCE));
            Assert.True(contains(bytes, 0xAA, 0x55, 0x8F, 1, 0x02, 0x01, 0x91));
            Assert.True(contains(bytes, 0xAA, 0x55, 0x80, 2, 0x08, 0x00, 0x01, 0x89));
            Assert.True(contains(bytes, 0xAA, 0x55, 0x81, 2, 0x01, 50, 0x01, 0xB5));
            // The items not changed here are unknown, so each is asked for with a GET.
            Assert.True(contains(bytes, 0xAA, 0x55, 0x93, 0, 0x01, 0x92));
            Assert.Contains("sent SET_GYRO_BIAS", this.recorded());
            // Sixteen packets in all: each of the sixteen items gets exactly one, a SET if it was
            // changed above and a GET otherwise.
            Assert.Equal(16, this.recorded().Count(e => e.StartsWith("sent ")));
        }

        [Fact]
        public void ReportsUpdateTheMembersAndRaisePacketReceived()
        {
            byte[] matrix = new byte[36];
            // Nine floats, 0.5 to 8.5, at offsets 0, 4, ... 32; the assertions read them row by
            // row, so index 7 lands in [2,1] as 7.5.
            for (int i = 0; i < 9; i++)
                AHRS.writeFloat(matrix, 4 * i, i + 0.5f);
            this.send(PName.MAG_CAL_REPORT, matrix);
            // Three big-endian shorts: 0x000A = 10, 0xFFF6 = -10, 0x03E8 = 1000.
            this.send(PName.ACCEL_REF_VECTOR_REPORT, 0x00, 0x0A, 0xFF, 0xF6, 0x03, 0xE8);
            this.send(PName.BROADCAST_MODE_REPORT, 0, 200);
            this.send(PName.STATE_COVARIANCE_REPORT, matrix);

            // Each report raises PacketReceivedEvent with flags 0, in the order the frames were
            // sent.
            Wait.Until(() => this.recorded().Length == 4);
            Assert.Equal(new[] { "received MAG_CAL_REPORT 0", "received ACCEL_REF_VECTOR_REPORT 0", "received BROADCAST_MODE_REPORT 0", "received STATE_COVARIANCE_REPORT 0" }, this.recorded());
            Assert.Equal(1.5f, this.sensor.mag_cal[0, 1]);
            Assert.Equal(7.5f, this.sensor.mag_cal[2, 1]);
            Assert.Equal(8.5f, this.sensor.state_covariance[2, 2]);
            Assert.Equal(new short[] { 10, -10, 1000 }, new[] { this.sensor.x_accel_ref, this.sensor.y_accel_ref, this.sensor.z_accel_ref });
            Assert.False(this.sensor.broadcast_enabled);
            Assert.Equal(200, this.sensor.broadcast_rate);
        }

        [Fact]
        public void CommandAnswersPassTheCommandTheyNameAsFlags()
        {
            this.send(PName.COMMAND_COMPLETE, (byte)PName.SELF_TEST);
            this.send(PName.COMMAND_FAILED, (byte)PName.SET_MAG_BIAS);

            Wait.Until(() => this.recorded().Length == 2);
            Assert.Equal(new[] { "received COMMAND_COMPLETE " + 0xA7, "received COMMAND_FAILED " + 0x84 }, this.recorded());
        }

        [Fact]
        public void FrameWithBadChecksumIsDroppedAndTheFrameInsideItTaken()
        {
            byte[] good = AHRS.frame(PName.GYRO_BIAS_REPORT, new byte[] { 0, 1, 0, 2, 0, 3 });
            // A header that claims the next bytes, which start a good frame, as a payload with a
            // bad checksum: the search goes on from the byte after the bad frame's header.
            this.send(new byte[] { 0xAA, 0x55, 0xC2, 6 }.Concat(good).ToArray());

            // Only the inner frame is reported; the bad outer frame raises no event, and the inner
            // payload 0,1,0,2,0,3 reads as the shorts 1, 2, 3.
            Wait.Until(() => this.recorded().Length == 1);
            Assert.Equal(new[] { "received GYRO_BIAS_REPORT 0" }, this.recorded());
            Assert.Equal(new short[] { 1, 2, 3 }, new[] { this.sensor.x_gyro_bias, this.sensor.y_gyro_bias, this.sensor.z_gyro_bias });
        }

        [Fact]
        public void SensorDataSetsJustTheChannelsInItsMask()
        {
            // Bits 0, 10 and 14 give 0x4401, sent high byte first; the values that follow read as
            // 0x04D2 = 1234 giving yaw 12.34, 0xFE0C = -500 giving accelY -0.5, and 0x0064 = 100
            // giving gyroZ 10.0.
            int mask = 1 << 0 | 1 << 10 | 1 << 14;
            this.send(PName.SENSOR_DATA, (byte)(mask >> 8), (byte)mask, 0x04, 0xD2, 0xFE, 0x0C, 0x00, 0x64);

            Wait.Until(() => this.recorded().Length == 1);
            Assert.Equal(new[] { "data " + mask }, this.recorded());
            Assert.Equal(12.34, this.sensor.yawAngle, 6);
            Assert.Equal(-0.5, this.sensor.accelY, 6);
            Assert.Equal(10.0, this.sensor.gyroZ, 6);
            Assert.Equal(new double[] { 0, 0, 0 }, new[] { this.sensor.pitchAngle, this.sensor.accelX, this.sensor.gyroY });
        }

        [Fact]
        public void UnansweredRequestsTimeOutAndAreAskedForAgain()
        {
            this.sensor.x_mag_bias = 5;
            this.sensor.synch();
            // Drains the first round of sixteen packets so that packetsWritten later sees only
            // what the second synch sends.
            this.written();
            this.send(PName.GYRO_SCALE_REPORT, new byte[12]);

            // Sixteen items were asked for and only gyro scale was answered, so fifteen must time
            // out.
            Wait.Until(() => this.recorded().Count(e => e.StartsWith("timeout ")) == 15, 3);
            Assert.Contains("timeout MAG_BIAS", this.recorded());
            Assert.DoesNotContain("timeout GYRO_SCALE", this.recorded());
            this.sensor.synch();
            List<PName> again = this.packetsWritten();
            Assert.Contains(PName.SET_MAG_BIAS, again);
            Assert.DoesNotContain(PName.GET_GYRO_SCALE, again);
            // The resend covers exactly the fifteen unanswered items: SET_MAG_BIAS plus fourteen
            // GETs.
            Assert.Equal(15, again.Count);
        }

        [Fact]
        public void AnsweredItemsAreNotAskedForUntilInvalidated()
        {
            this.sensor.x_gyro_bias = 5;
            this.sensor.synch();
            // Answers every request: a COMMAND_COMPLETE naming the SET, and for each GET the
            // REPORT at the same offset from AHRS.REPORT, zero-filled to the length PAYLOAD_LENGTH
            // gives that item.
            foreach (PName request in this.packetsWritten())
            {
                if (request == PName.SET_GYRO_BIAS)
                    this.send(PName.COMMAND_COMPLETE, (byte)request);
                else
                    this.send((PName)((int)request - AHRS.GET + AHRS.REPORT), new byte[AHRS.PAYLOAD_LENGTH[(int)request - AHRS.GET]]);
            }
            Wait.Until(() => this.recorded().Count(e => e.StartsWith("received ")) == 16);
            this.sensor.synch();
            Assert.Empty(this.packetsWritten());

            this.sensor.y_gyro_bias = 7;
            // After Invalidate, the next synch asks for all sixteen items in code order, and the
            // pending y_gyro_bias change goes out as no SET.
            this.sensor.Invalidate();
            this.sensor.synch();
            Assert.Equal(Enumerable.Range(AHRS.GET, 16).Select(code => (PName)code), this.packetsWritten());
        }

        [Fact]
        public void ReadingStopsWhenTheLineHangsUp()
        {
            // After the far end hangs up, the process may use at most half a second of CPU over
            // the next second; the first 500 ms gives the reader time to see the hang-up.
            this.pty.HangUp();
            Thread.Sleep(500);
            TimeSpan before = Process.GetCurrentProcess().TotalProcessorTime;
            Thread.Sleep(1000);
            Assert.InRange((Process.GetCurrentProcess().TotalProcessorTime - before).TotalSeconds, 0, 0.5);
        }
    }
}
