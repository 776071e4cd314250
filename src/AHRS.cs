/*
 * Mirrors a serial-attached unit's settings and readings and trades framed packets with it. Each
 * setting is held as the raw big-endian payload of its packets, so the typed properties read and
 * write those bytes in place, and a write marks its item changed. synch then sends SET for changed
 * items and GET for unknown ones, stamping each request with its send time. The background thread
 * started by connect cuts frames out of the byte stream with takeFrame; handlePacket stores
 * reports, scales sensor readings and clears the stamps, and raiseTimeouts reports any request
 * left unanswered for over a second. connect must run before synch or any command, since every
 * send writes to the port it opens.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;

namespace AHRSInterface
{
    /// <summary>
    /// The packet types of ../shared/PROTOCOL.md. State item i is written with 0x80 + i, read with
    /// 0x90 + i and reported with 0xC0 + i.
    /// </summary>
    public enum PName
    {
        /// <summary>
        /// Members after an explicit value count up by one, so within each block a code is its base
        /// plus the StateName number: SET_MAG_CAL is 0x80 + 9 = 0x89 and MAG_CAL_REPORT is 0xC9.
        /// </summary>
        SET_ACTIVE_CHANNELS = 0x80,
        SET_BROADCAST_MODE,
        SET_GYRO_BIAS,
        SET_ACCEL_BIAS,
        SET_MAG_BIAS,
        SET_GYRO_SCALE,
        SET_START_CAL,
        SET_GYRO_ALIGNMENT,
        SET_ACCEL_ALIGNMENT,
        SET_MAG_CAL,
        SET_MAG_REF_VECTOR,
        SET_ACCEL_REF_VECTOR,
        SET_PROCESS_COVARIANCE,
        SET_MAG_COVARIANCE,
        SET_ACCEL_COVARIANCE,
        SET_EKF_CONFIG,
        GET_ACTIVE_CHANNELS = 0x90,
        GET_BROADCAST_MODE,
        GET_GYRO_BIAS,
        GET_ACCEL_BIAS,
        GET_MAG_BIAS,
        GET_GYRO_SCALE,
        GET_START_CAL,
        GET_GYRO_ALIGNMENT,
        GET_ACCEL_ALIGNMENT,
        GET_MAG_CAL,
        GET_MAG_REF_VECTOR,
        GET_ACCEL_REF_VECTOR,
        GET_PROCESS_COVARIANCE,
        GET_MAG_COVARIANCE,
        GET_ACCEL_COVARIANCE,
        GET_EKF_CONFIG,
        /// <summary>
        /// Commands with no state item. Nothing stamps them, so they never time out, and their
        /// answers reach callers only through PacketReceivedEvent.
        /// </summary>
        ZERO_RATE_GYROS = 0xA0,
        AUTO_SET_MAG_REF,
        AUTO_SET_ACCEL_REF,
        GET_STATE_COVARIANCE,
        WRITE_TO_FLASH,
        RESET_TO_FACTORY,
        EKF_RESET,
        SELF_TEST,
        /// <summary>
        /// Answers from the unit; COMMAND_COMPLETE and COMMAND_FAILED carry the code of the packet
        /// they answer as their first payload byte.
        /// </summary>
        COMMAND_COMPLETE = 0xB0,
        COMMAND_FAILED,
        SENSOR_DATA,
        ACTIVE_CHANNEL_REPORT = 0xC0,
        BROADCAST_MODE_REPORT,
        GYRO_BIAS_REPORT,
        ACCEL_BIAS_REPORT,
        MAG_BIAS_REPORT,
        GYRO_SCALE_REPORT,
        START_CAL_REPORT,
        GYRO_ALIGNMENT_REPORT,
        ACCEL_ALIGNMENT_REPORT,
        MAG_CAL_REPORT,
        MAG_REF_VECTOR_REPORT,
        ACCEL_REF_VECTOR_REPORT,
        PROCESS_COVARIANCE_REPORT,
        MAG_COVARIANCE_REPORT,
        ACCEL_COVARIANCE_REPORT,
        EKF_CONFIG_REPORT,
        /// <summary>
        /// 0xD0 lies past the sixteen REPORT codes, so handlePacket handles it in a branch of its
        /// own, and it changes no state item.
        /// </summary>
        STATE_COVARIANCE_REPORT = 0xD0
    }

    /// <summary>
    /// The settings of the unit, in the order of their packet types.
    /// </summary>
    public enum StateName
    {
        /// <summary>
        /// Each value is the low four bits of the item's SET, GET and REPORT codes, and also its
        /// index into PAYLOAD_LENGTH and the state arrays, so this order must match PName.
        /// </summary>
        ACTIVE_CHANNELS,
        BROADCAST_MODE,
        GYRO_BIAS,
        ACCEL_BIAS,
        MAG_BIAS,
        GYRO_SCALE,
        START_CAL,
        GYRO_ALIGNMENT,
        ACCEL_ALIGNMENT,
        MAG_CAL,
        MAG_REF_VECTOR,
        ACCEL_REF_VECTOR,
        PROCESS_COVARIANCE,
        MAG_COVARIANCE,
        ACCEL_COVARIANCE,
        EKF_CONFIG
    }

    /// <summary>
    /// flags holds the answered packet's code for COMMAND_COMPLETE and COMMAND_FAILED and 0
    /// otherwise; active_channels is the SENSOR_DATA channel mask.
    /// </summary>
    public delegate void PacketDelegate(PName packet_type, int flags);
    public delegate void StateDelegate(StateName packet_type, int flags);
    public delegate void DataReceivedDelegate(int active_channels);

    /// <summary>
    /// The unit on a serial port. Each setting is kept here as the payload of its SET and REPORT
    /// packets; a setter marks its item changed, and synch sends what changed and asks for what is
    /// not known. A reader thread of its own takes the unit's packets and raises the events.
    /// </summary>
    public class AHRS
    {
        /// <summary>
        /// Item i is coded as base + i; handlePacket recovers i with &amp; 0x0F, which works only
        /// while STATE_COUNT is at most 16.
        /// </summary>
        public const int SET = 0x80;
        public const int GET = 0x90;
        public const int REPORT = 0xC0;
        public const int STATE_COUNT = 16;
        /// <summary>
        /// The payload length of each state item, in StateName order.
        /// </summary>
        public static readonly int[] PAYLOAD_LENGTH = { 2, 2, 6, 6, 6, 12, 1, 36, 36, 36, 6, 6, 4, 4, 4, 1 };
        /// <summary>
        /// What one count of each SENSOR_DATA channel is worth, in degrees, degrees/s, raw counts
        /// and g.
        /// </summary>
        public static readonly double[] CHANNEL_SCALE = { 0.01, 0.01, 0.01, 0.1, 0.1, 0.1, 1, 1, 1, 0.001, 0.001, 0.001, 0.1, 0.1, 0.1 };
        /// <summary>
        /// How long a stamped SET or GET may go unanswered before raiseTimeouts gives up on it.
        /// </summary>
        private static readonly TimeSpan TIMEOUT = TimeSpan.FromSeconds(1);

        /// <summary>
        /// PacketReceivedEvent, PacketTimeoutEvent and DataReceivedEvent run on the reader thread;
        /// PacketSentEvent runs on whichever thread did the sending.
        /// </summary>
        public event PacketDelegate PacketReceivedEvent;
        public event PacketDelegate PacketSentEvent;
        public event StateDelegate PacketTimeoutEvent;
        public event DataReceivedDelegate DataReceivedEvent;

        private SerialPort serialPort;
        private volatile bool reading;
        /// <summary>
        /// One payload per item, sized by PAYLOAD_LENGTH. A valid report replaces the whole array,
        /// so a reference taken earlier goes stale.
        /// </summary>
        private byte[][] state = new byte[STATE_COUNT][];
        /// <summary>
        /// known means the unit has confirmed the item by a report or a completed SET; changed
        /// means a local write has not yet been accepted. synch reads both.
        /// </summary>
        private bool[] known = new bool[STATE_COUNT];
        private bool[] changed = new bool[STATE_COUNT];
        // When the request for each item was sent; MinValue while none is outstanding.
        private DateTime[] requested = new DateTime[STATE_COUNT];
        /// <summary>
        /// Filled only by STATE_COVARIANCE_REPORT; it holds all zeros until then.
        /// </summary>
        private byte[] stateCovariance = new byte[36];
        /// <summary>
        /// Scaled SENSOR_DATA values, indexed by channel number.
        /// </summary>
        private double[] data = new double[CHANNEL_SCALE.Length];

        /// <summary>
        /// Starts with every item unknown, so the first synch asks for all sixteen.
        /// </summary>
        public AHRS()
        {
            for (int i = 0; i < STATE_COUNT; i++)
                this.state[i] = new byte[PAYLOAD_LENGTH[i]];
            // setFloat's index counts floats, so 4 * i puts 1 at floats 0, 4 and 8 of the nine,
            // which is the diagonal: the three matrices start as identity.
            for (int i = 0; i < 3; i++)
            {
                this.setFloat(StateName.GYRO_ALIGNMENT, 4 * i, 1);
                this.setFloat(StateName.ACCEL_ALIGNMENT, 4 * i, 1);
                this.setFloat(StateName.MAG_CAL, 4 * i, 1);
            }
            // The setFloat calls marked the three matrices changed; clearing that keeps the first
            // synch from sending these defaults over the unit's own values.
            Array.Clear(this.changed, 0, STATE_COUNT);
        }

        /// <summary>
        /// Each property returns the last value stored for its channel. A channel missing from
        /// later packets keeps its old value, and all of them read 0 before the first SENSOR_DATA.
        /// </summary>
        public double yawAngle { get { return this.data[0]; } }
        public double pitchAngle { get { return this.data[1]; } }
        public double rollAngle { get { return this.data[2]; } }
        public double yawRate { get { return this.data[3]; } }
        public double pitchRate { get { return this.data[4]; } }
        public double rollRate { get { return this.data[5]; } }
        public double magX { get { return this.data[6]; } }
        public double magY { get { return this.data[7]; } }
        public double magZ { get { return this.data[8]; } }
        public double accelX { get { return this.data[9]; } }
        public double accelY { get { return this.data[10]; } }
        public double accelZ { get { return this.data[11]; } }
        public double gyroX { get { return this.data[12]; } }
        public double gyroY { get { return this.data[13]; } }
        public double gyroZ { get { return this.data[14]; } }

        /// <summary>
        /// Bit n enables SENSOR_DATA channel n, in the same order as the reading properties above.
        /// </summary>
        public bool yaw_active { get { return this.getBit(StateName.ACTIVE_CHANNELS, 0); } set { this.setBit(StateName.ACTIVE_CHANNELS, 0, value); } }
        public bool pitch_active { get { return this.getBit(StateName.ACTIVE_CHANNELS, 1); } set { this.setBit(StateName.ACTIVE_CHANNELS, 1, value); } }
        public bool roll_active { get { return this.getBit(StateName.ACTIVE_CHANNELS, 2); } set { this.setBit(StateName.ACTIVE_CHANNELS, 2, value); } }
        public bool yaw_rate_active { get { return this.getBit(StateName.ACTIVE_CHANNELS, 3); } set { this.setBit(StateName.ACTIVE_CHANNELS, 3, value); } }
        public bool pitch_rate_active { get { return this.getBit(StateName.ACTIVE_CHANNELS, 4); } set { this.setBit(StateName.ACTIVE_CHANNELS, 4, value); } }
        public bool roll_rate_active { get { return this.getBit(StateName.ACTIVE_CHANNELS, 5); } set { this.setBit(StateName.ACTIVE_CHANNELS, 5, value); } }
        public bool magX_active { get { return this.getBit(StateName.ACTIVE_CHANNELS, 6); } set { this.setBit(StateName.ACTIVE_CHANNELS, 6, value); } }
        public bool magY_active { get { return this.getBit(StateName.ACTIVE_CHANNELS, 7); } set { this.setBit(StateName.ACTIVE_CHANNELS, 7, value); } }
        public bool magZ_active { get { return this.getBit(StateName.ACTIVE_CHANNELS, 8); } set { this.setBit(StateName.ACTIVE_CHANNELS, 8, value); } }
        public bool accelX_active { get { return this.getBit(StateName.ACTIVE_CHANNELS, 9); } set { this.setBit(StateName.ACTIVE_CHANNELS, 9, value); } }
        public bool accelY_active { get { return this.getBit(StateName.ACTIVE_CHANNELS, 10); } set { this.setBit(StateName.ACTIVE_CHANNELS, 10, value); } }
        public bool accelZ_active { get { return this.getBit(StateName.ACTIVE_CHANNELS, 11); } set { this.setBit(StateName.ACTIVE_CHANNELS, 11, value); } }
        public bool gyroX_active { get { return this.getBit(StateName.ACTIVE_CHANNELS, 12); } set { this.setBit(StateName.ACTIVE_CHANNELS, 12, value); } }
        public bool gyroY_active { get { return this.getBit(StateName.ACTIVE_CHANNELS, 13); } set { this.setBit(StateName.ACTIVE_CHANNELS, 13, value); } }
        public bool gyroZ_active { get { return this.getBit(StateName.ACTIVE_CHANNELS, 14); } set { this.setBit(StateName.ACTIVE_CHANNELS, 14, value); } }

        // The enabled byte comes first, so as a 16-bit number it is bit 8.
        public bool broadcast_enabled { get { return this.getBit(StateName.BROADCAST_MODE, 8); } set { this.setBit(StateName.BROADCAST_MODE, 8, value); } }
        /// <summary>
        /// The rate is the payload's second byte, so only the low eight bits of value are kept: 300
        /// is stored as 44.
        /// </summary>
        public ushort broadcast_rate { get { return this.item(StateName.BROADCAST_MODE)[1]; } set { this.item(StateName.BROADCAST_MODE)[1] = (byte)value; this.changed[(int)StateName.BROADCAST_MODE] = true; } }

        /// <summary>
        /// index counts Int16 values, so x, y and z sit at byte offsets 0, 2 and 4.
        /// </summary>
        public Int16 x_gyro_bias { get { return this.getInt16(StateName.GYRO_BIAS, 0); } set { this.setInt16(StateName.GYRO_BIAS, 0, value); } }
        public Int16 y_gyro_bias { get { return this.getInt16(StateName.GYRO_BIAS, 1); } set { this.setInt16(StateName.GYRO_BIAS, 1, value); } }
        public Int16 z_gyro_bias { get { return this.getInt16(StateName.GYRO_BIAS, 2); } set { this.setInt16(StateName.GYRO_BIAS, 2, value); } }
        public Int16 x_accel_bias { get { return this.getInt16(StateName.ACCEL_BIAS, 0); } set { this.setInt16(StateName.ACCEL_BIAS, 0, value); } }
        public Int16 y_accel_bias { get { return this.getInt16(StateName.ACCEL_BIAS, 1); } set { this.setInt16(StateName.ACCEL_BIAS, 1, value); } }
        public Int16 z_accel_bias { get { return this.getInt16(StateName.ACCEL_BIAS, 2); } set { this.setInt16(StateName.ACCEL_BIAS, 2, value); } }
        public Int16 x_mag_bias { get { return this.getInt16(StateName.MAG_BIAS, 0); } set { this.setInt16(StateName.MAG_BIAS, 0, value); } }
        public Int16 y_mag_bias { get { return this.getInt16(StateName.MAG_BIAS, 1); } set { this.setInt16(StateName.MAG_BIAS, 1, value); } }
        public Int16 z_mag_bias { get { return this.getInt16(StateName.MAG_BIAS, 2); } set { this.setInt16(StateName.MAG_BIAS, 2, value); } }
        public Int16 x_mag_ref { get { return this.getInt16(StateName.MAG_REF_VECTOR, 0); } set { this.setInt16(StateName.MAG_REF_VECTOR, 0, value); } }
        public Int16 y_mag_ref { get { return this.getInt16(StateName.MAG_REF_VECTOR, 1); } set { this.setInt16(StateName.MAG_REF_VECTOR, 1, value); } }
        public Int16 z_mag_ref { get { return this.getInt16(StateName.MAG_REF_VECTOR, 2); } set { this.setInt16(StateName.MAG_REF_VECTOR, 2, value); } }
        public Int16 x_accel_ref { get { return this.getInt16(StateName.ACCEL_REF_VECTOR, 0); } set { this.setInt16(StateName.ACCEL_REF_VECTOR, 0, value); } }
        public Int16 y_accel_ref { get { return this.getInt16(StateName.ACCEL_REF_VECTOR, 1); } set { this.setInt16(StateName.ACCEL_REF_VECTOR, 1, value); } }
        public Int16 z_accel_ref { get { return this.getInt16(StateName.ACCEL_REF_VECTOR, 2); } set { this.setInt16(StateName.ACCEL_REF_VECTOR, 2, value); } }

        /// <summary>
        /// index counts floats, each at byte offset 4 * index.
        /// </summary>
        public float x_gyro_scale { get { return this.getFloat(StateName.GYRO_SCALE, 0); } set { this.setFloat(StateName.GYRO_SCALE, 0, value); } }
        public float y_gyro_scale { get { return this.getFloat(StateName.GYRO_SCALE, 1); } set { this.setFloat(StateName.GYRO_SCALE, 1, value); } }
        public float z_gyro_scale { get { return this.getFloat(StateName.GYRO_SCALE, 2); } set { this.setFloat(StateName.GYRO_SCALE, 2, value); } }
        public float process_covariance { get { return this.getFloat(StateName.PROCESS_COVARIANCE, 0); } set { this.setFloat(StateName.PROCESS_COVARIANCE, 0, value); } }
        public float mag_covariance { get { return this.getFloat(StateName.MAG_COVARIANCE, 0); } set { this.setFloat(StateName.MAG_COVARIANCE, 0, value); } }
        public float accel_covariance { get { return this.getFloat(StateName.ACCEL_COVARIANCE, 0); } set { this.setFloat(StateName.ACCEL_COVARIANCE, 0, value); } }

        /// <summary>
        /// Both items are a single byte, so bits 0 and 1 are that byte's low bits.
        /// </summary>
        public bool zero_gyros_on_startup { get { return this.getBit(StateName.START_CAL, 0); } set { this.setBit(StateName.START_CAL, 0, value); } }
        public bool accel_enabled { get { return this.getBit(StateName.EKF_CONFIG, 0); } set { this.setBit(StateName.EKF_CONFIG, 0, value); } }
        public bool mag_enabled { get { return this.getBit(StateName.EKF_CONFIG, 1); } set { this.setBit(StateName.EKF_CONFIG, 1, value); } }

        /// <summary>
        /// The getter builds a fresh matrix from the payload. Changing its elements changes nothing
        /// until the matrix is assigned back through the setter.
        /// </summary>
        public float[,] gyro_alignment { get { return toMatrix(this.item(StateName.GYRO_ALIGNMENT)); } set { this.setMatrix(StateName.GYRO_ALIGNMENT, value); } }
        public float[,] accel_alignment { get { return toMatrix(this.item(StateName.ACCEL_ALIGNMENT)); } set { this.setMatrix(StateName.ACCEL_ALIGNMENT, value); } }
        public float[,] mag_cal { get { return toMatrix(this.item(StateName.MAG_CAL)); } set { this.setMatrix(StateName.MAG_CAL, value); } }
        /// <summary>
        /// Read-only here; it follows the unit only after GetStateCovariance is answered.
        /// </summary>
        public float[,] state_covariance { get { return toMatrix(this.stateCovariance); } }

        /// <summary>
        /// Opens the port and starts the thread that reads the unit's packets.
        /// </summary>
        public void connect(string port_name, int baud_rate)
        {
            this.serialPort = new SerialPort(port_name, baud_rate);
            // When the line is quiet, the reader thread still wakes at least every 100 ms, which
            // is how raiseTimeouts runs and how a disconnect gets noticed.
            this.serialPort.ReadTimeout = 100;
            this.serialPort.Open();
            // Set before the thread starts, so that its loop does not exit at once.
            this.reading = true;
            Thread reader = new Thread(this.readPackets);
            // A background thread does not keep the process alive at exit.
            reader.IsBackground = true;
            reader.Start();
        }

        /// <summary>
        /// Stops the reader thread, which then closes the port. Closing it here, under a Read
        /// that the reader thread has waiting on it, would leave that Read on whatever file is
        /// opened next under the same descriptor.
        /// </summary>
        public void disconnect()
        {
            // The reader sees this at its next pass, within about one ReadTimeout, and closes the
            // port on its way out.
            this.reading = false;
        }

        /// <summary>
        /// Sends SET for each changed item and GET for each unknown one. It does not wait for the
        /// answers: they arrive on the reader thread, and an item still unanswered after a second
        /// raises PacketTimeoutEvent and stays as it was, so the next synch asks again.
        /// </summary>
        public void synch()
        {
            // A changed item gets SET even if it is unknown, and a completed SET also marks it
            // known, so no GET follows. An item whose request is still outstanding is sent again
            // and its stamp restarts.
            for (int i = 0; i < STATE_COUNT; i++)
            {
                if (this.changed[i])
                    this.request(i, (PName)(SET + i), this.state[i]);
                else if (!this.known[i])
                    this.request(i, (PName)(GET + i), new byte[0]);
            }
        }

        /// <summary>
        /// Makes every item unknown, so that the next synch asks for all of them, and drops the
        /// changes not yet sent.
        /// </summary>
        public void Invalidate()
        {
            // The local bytes are kept, so the properties still show them until reports replace
            // them.
            Array.Clear(this.known, 0, STATE_COUNT);
            Array.Clear(this.changed, 0, STATE_COUNT);
        }

        public void ZeroRateGyros()
        {
            this.send(PName.ZERO_RATE_GYROS, new byte[0]);
        }

        public void AutoSetMagRef()
        {
            this.send(PName.AUTO_SET_MAG_REF, new byte[0]);
        }

        public void AutoSetAccelRef()
        {
            this.send(PName.AUTO_SET_ACCEL_REF, new byte[0]);
        }

        /// <summary>
        /// The answer replaces stateCovariance only if its payload is 36 bytes, and it then shows
        /// in state_covariance.
        /// </summary>
        public void GetStateCovariance()
        {
            this.send(PName.GET_STATE_COVARIANCE, new byte[0]);
        }

        /// <summary>
        /// Sends no settings first, so changes not yet synched are not part of what the unit
        /// stores.
        /// </summary>
        public void WriteToFlash()
        {
            this.send(PName.WRITE_TO_FLASH, new byte[0]);
        }

        /// <summary>
        /// Items that are already known keep their local values after this; Invalidate and then
        /// synch fetch the unit's new ones.
        /// </summary>
        public void ResetToFactory()
        {
            this.send(PName.RESET_TO_FACTORY, new byte[0]);
        }

        public void EKF_Reset()
        {
            this.send(PName.EKF_RESET, new byte[0]);
        }

        public void SelfTest()
        {
            this.send(PName.SELF_TEST, new byte[0]);
        }

        /// <summary>
        /// The stamp is set before the frame is written. Otherwise an answer arriving at once could
        /// be cleared by answered before the stamp existed, and the item would then time out
        /// wrongly.
        /// </summary>
        private void request(int item, PName type, byte[] payload)
        {
            // The stamps are written here on the caller's thread and in answered and raiseTimeouts
            // on the reader thread, so every access takes this lock.
            lock (this.requested)
                this.requested[item] = DateTime.Now;
            this.send(type, payload);
        }

        private void send(PName type, byte[] payload)
        {
            // frame keeps the payload length in one byte, so a payload must be under 256 bytes;
            // the largest item here is 36.
            byte[] packet = frame(type, payload);
            // Needs connect first, because serialPort is null before it.
            this.serialPort.Write(packet, 0, packet.Length);
            this.PacketSentEvent?.Invoke(type, 0);
        }

        private void readPackets()
        {
            // Bytes wait here across reads, so a frame split over two reads is joined before
            // takeFrame cuts it out.
            List<byte> received = new List<byte>();
            byte[] chunk = new byte[256];
            while (this.reading)
            {
                try
                {
                    int count = this.serialPort.Read(chunk, 0, chunk.Length);
                    // Read waits for a byte, so nothing read is the line hung up (a USB adapter
                    // pulled out): reading on would only spin.
                    if (count == 0)
                        break;
                    received.AddRange(new ArraySegment<byte>(chunk, 0, count));
                    PName type;
                    bool valid;
                    byte[] payload;
                    // Drains every whole frame now in the buffer; null leaves a partial frame for
                    // the next read. Frames with a bad checksum are skipped.
                    while ((payload = takeFrame(received, out type, out valid)) != null)
                    {
                        if (valid)
                            this.handlePacket(type, payload);
                    }
                }
                catch (TimeoutException)
                {
                }
                catch (Exception) when (!this.reading)
                {
                }
                // Runs on every pass, including passes that timed out with no data, so late
                // requests are reported even while the unit is silent.
                this.raiseTimeouts();
            }
            this.serialPort.Close();
        }

        private void handlePacket(PName type, byte[] payload)
        {
            int flags = 0;
            // Negative, or past 15, for packets outside the REPORT block; the range test below
            // rejects those.
            int report = (int)type - REPORT;
            if (type == PName.SENSOR_DATA)
            {
                // The mask arrives as a signed Int16, and & 0xFFFF turns values of 0x8000 and up
                // back into a positive bit set.
                int mask = readInt16(payload, 0) & 0xFFFF;
                int offset = 2;
                for (int channel = 0; channel < this.data.Length; channel++)
                {
                    // Values come in channel order, one Int16 for each set bit. With mask 0x0005,
                    // bytes 2-3 are yaw and bytes 4-5 are roll, and a count of 1234 gives 12.34
                    // degrees. Once the payload runs short, the remaining channels keep their old
                    // values.
                    if ((mask >> channel & 1) == 1 && offset + 2 <= payload.Length)
                    {
                        this.data[channel] = readInt16(payload, offset) * CHANNEL_SCALE[channel];
                        offset += 2;
                    }
                }
                // Returns before PacketReceivedEvent, so sensor packets raise only
                // DataReceivedEvent.
                this.DataReceivedEvent?.Invoke(mask);
                return;
            }
            if (type == PName.COMMAND_COMPLETE || type == PName.COMMAND_FAILED)
            {
                flags = payload[0];
                // Only answered SET and GET codes, 0x80 to 0x9F, belong to an item; command codes
                // from 0xA0 up are only passed on as flags.
                if (flags >= SET && flags < GET + STATE_COUNT)
                {
                    // The stamp clears on any answer, but only a completed SET makes the item
                    // known and unchanged. A failed SET stays changed and is sent again by the
                    // next synch; a failed GET stays unknown.
                    this.answered(flags & 0x0F, type == PName.COMMAND_COMPLETE && flags < GET);
                }
            }
            else if (report >= 0 && report < STATE_COUNT && payload.Length == PAYLOAD_LENGTH[report])
            {
                // The payload array itself becomes the item. A report of any other length is not
                // stored, so its stamp stays and it times out later.
                this.state[report] = payload;
                this.answered(report, true);
            }
            else if (type == PName.STATE_COVARIANCE_REPORT && payload.Length == 36)
            {
                this.stateCovariance = payload;
            }
            // flags is 0 for every packet except COMMAND_COMPLETE and COMMAND_FAILED.
            this.PacketReceivedEvent?.Invoke(type, flags);
        }

        /// <summary>
        /// When now_known is false, this only ends the wait and leaves known and changed as they
        /// were.
        /// </summary>
        private void answered(int item, bool now_known)
        {
            lock (this.requested)
                this.requested[item] = DateTime.MinValue;
            if (now_known)
            {
                this.known[item] = true;
                this.changed[item] = false;
            }
        }

        private void raiseTimeouts()
        {
            for (int i = 0; i < STATE_COUNT; i++)
            {
                bool late;
                lock (this.requested)
                {
                    // Clearing the stamp here makes each request time out only once; the item
                    // stays unknown or changed for the next synch.
                    late = this.requested[i] != DateTime.MinValue && DateTime.Now - this.requested[i] > TIMEOUT;
                    if (late)
                        this.requested[i] = DateTime.MinValue;
                }
                // The event is raised after the lock is released, so a handler never runs while
                // holding it.
                if (late)
                    this.PacketTimeoutEvent?.Invoke((StateName)i, 0);
            }
        }

        /// <summary>
        /// Returns the live payload array, so the setters below write the same bytes that synch
        /// will send.
        /// </summary>
        private byte[] item(StateName name)
        {
            return this.state[(int)name];
        }

        private Int16 getInt16(StateName name, int index)
        {
            return readInt16(this.item(name), 2 * index);
        }

        /// <summary>
        /// value is written big-endian at byte 2 * index, and the item is marked changed.
        /// </summary>
        private void setInt16(StateName name, int index, Int16 value)
        {
            writeInt16(this.item(name), 2 * index, value);
            this.changed[(int)name] = true;
        }

        private float getFloat(StateName name, int index)
        {
            return readFloat(this.item(name), 4 * index);
        }

        private void setFloat(StateName name, int index, float value)
        {
            writeFloat(this.item(name), 4 * index, value);
            this.changed[(int)name] = true;
        }

        // Bit b of the payload read as one big-endian number.
        private bool getBit(StateName name, int bit)
        {
            byte[] payload = this.item(name);
            // For ACTIVE_CHANNELS, bit 9 reads byte 2 - 1 - 1 = 0 and takes bit 1 of it; for a
            // one-byte item, every bit up to 7 falls in byte 0.
            return (payload[payload.Length - 1 - bit / 8] >> bit % 8 & 1) == 1;
        }

        private void setBit(StateName name, int bit, bool value)
        {
            byte[] payload = this.item(name);
            // Same mapping as getBit: bit 8 of BROADCAST_MODE lands in byte 0 with mask 0x01.
            int index = payload.Length - 1 - bit / 8;
            if (value)
                payload[index] |= (byte)(1 << bit % 8);
            else
                payload[index] &= (byte)~(1 << bit % 8);
            this.changed[(int)name] = true;
        }

        /// <summary>
        /// Row-major, with element [r, c] at float 3r + c; each setFloat marks the item changed
        /// again.
        /// </summary>
        private void setMatrix(StateName name, float[,] matrix)
        {
            for (int i = 0; i < 9; i++)
                this.setFloat(name, i, matrix[i / 3, i % 3]);
        }

        /// <summary>
        /// Reads nine big-endian floats row by row, so payload must hold at least 36 bytes.
        /// </summary>
        public static float[,] toMatrix(byte[] payload)
        {
            float[,] matrix = new float[3, 3];
            for (int i = 0; i < 9; i++)
                matrix[i / 3, i % 3] = readFloat(payload, 4 * i);
            return matrix;
        }

        /// <summary>
        /// Big-endian and signed: the bytes 0xFF, 0x38 give 0xFF38, which is -200.
        /// </summary>
        public static Int16 readInt16(byte[] data, int offset)
        {
            return (Int16)(data[offset] << 8 | data[offset + 1]);
        }

        /// <summary>
        /// Keeps only the low 16 bits of value, high byte first; frame relies on this to fit its
        /// int sum into two bytes.
        /// </summary>
        public static void writeInt16(byte[] data, int offset, int value)
        {
            data[offset] = (byte)(value >> 8);
            data[offset + 1] = (byte)value;
        }

        /// <summary>
        /// The wire order is big-endian, while BitConverter follows the host's order, so the bytes
        /// are reversed on little-endian hosts before ToSingle.
        /// </summary>
        public static float readFloat(byte[] data, int offset)
        {
            byte[] bytes = new byte[4];
            Array.Copy(data, offset, bytes, 0, 4);
            if (BitConverter.IsLittleEndian)
                Array.Reverse(bytes);
            return BitConverter.ToSingle(bytes, 0);
        }

        /// <summary>
        /// Mirror of readFloat: the host-order bytes are reversed on little-endian hosts, then
        /// written at offset.
        /// </summary>
        public static void writeFloat(byte[] data, int offset, float value)
        {
            byte[] bytes = BitConverter.GetBytes(value);
            if (BitConverter.IsLittleEndian)
                Array.Reverse(bytes);
            bytes.CopyTo(data, offset);
        }

        /// <summary>
        /// A whole frame: header, type, payload length, payload, and the sum of all those bytes.
        /// </summary>
        public static byte[] frame(PName type, byte[] payload)
        {
            // Six bytes of overhead: two of header, type, length and two of sum. ZERO_RATE_GYROS
            // with no payload is AA 55 A0 00 followed by 01 9F, since 0xAA + 0x55 + 0xA0 = 415 =
            // 0x019F.
            byte[] packet = new byte[payload.Length + 6];
            packet[0] = 0xAA;
            packet[1] = 0x55;
            packet[2] = (byte)type;
            packet[3] = (byte)payload.Length;
            payload.CopyTo(packet, 4);
            int sum = 0;
            for (int i = 0; i < packet.Length - 2; i++)
                sum += packet[i];
            writeInt16(packet, packet.Length - 2, sum);
            return packet;
        }

        /// <summary>
        /// Takes the first whole frame from the front of buffer and returns its payload, or null
        /// while no whole frame has arrived. Bytes before a header are dropped. A frame whose
        /// checksum is bad comes back with valid false, and only its first header byte is taken,
        /// so the search goes on from the byte after it.
        /// </summary>
        public static byte[] takeFrame(List<byte> buffer, out PName type, out bool valid)
        {
            // start finds the first 0xAA that is followed by 0x55, or a 0xAA that is the last
            // byte, kept because its 0x55 may still be on the way.
            int start = 0;
            while (start < buffer.Count && !(buffer[start] == 0xAA && (start + 1 == buffer.Count || buffer[start + 1] == 0x55)))
                start++;
            buffer.RemoveRange(0, start);
            type = 0;
            valid = false;
            // Count is checked before buffer[3] is read; a whole frame needs its payload length
            // plus six bytes.
            if (buffer.Count < 4 || buffer.Count < buffer[3] + 6)
                return null;
            // length covers header, type, length byte and payload, which are the bytes summed, and
            // it ends where the two sum bytes start.
            int length = buffer[3] + 4;
            int sum = 0;
            for (int i = 0; i < length; i++)
                sum += buffer[i];
            type = (PName)buffer[2];
            // Only the low 16 bits of the sum are compared, since frame writes no more than that.
            valid = (sum & 0xFFFF) == (buffer[length] << 8 | buffer[length + 1]);
            byte[] payload = buffer.GetRange(4, length - 4).ToArray();
            // After a bad checksum only the 0xAA is removed, so a real header inside the rejected
            // bytes is still found on the next call.
            buffer.RemoveRange(0, valid ? length + 2 : 1);
            return payload;
        }
    }
}
