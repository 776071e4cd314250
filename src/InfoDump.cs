/*
 * Gives the editor form its behavior: it mirrors the settings of an AHRS object into the
 * designer's controls, writes edited values back, and plots live sensor readings. The constructor
 * subscribes to the sensor's packet, timeout, data and sent events, fills every control once,
 * builds the graph curves and starts a 50 ms timer. Incoming report packets go through
 * PacketReceivedEventHandler, which logs them to the status box and calls the display method for
 * that report type. Each display method re-runs itself on the UI thread when needed. The "RAM
 * Commit" handlers parse the boxes into sensor properties and then call synch, and the timer
 * samples the sensor's current readings into rolling lists that the five graphs redraw on every
 * tick.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using ZedGraph;


namespace AHRSInterface
{
    public partial class InfoDump : Form
    {
        /// <summary>
        /// Capacity of each rolling point list. At 50 ms per timer tick, 100 points span 100 × 0.05
        /// = 5 seconds, so each graph shows roughly the last five seconds of samples.
        /// </summary>
        private const int SENSOR_GRAPH_POINTS = 100;
        /// <summary>
        /// Channel indices 0 to 14 in groups of three: angles (yaw, pitch, roll), angular rates,
        /// magnetometer, accelerometer and gyro, each group ordered with yaw or X first.
        /// </summary>
        private const int YAW_INDEX = 0;
        private const int PITCH_INDEX = 1;
        private const int ROLL_INDEX = 2;
        private const int YAW_RATE_INDEX = 3;
        private const int PITCH_RATE_INDEX = 4;
        private const int ROLL_RATE_INDEX = 5;
        private const int X_MAG_INDEX = 6;
        private const int Y_MAG_INDEX = 7;
        private const int Z_MAG_INDEX = 8;
        private const int X_ACCEL_INDEX = 9;
        private const int Y_ACCEL_INDEX = 10;
        private const int Z_ACCEL_INDEX = 11;
        private const int X_GYRO_INDEX = 12;
        private const int Y_GYRO_INDEX = 13;
        private const int Z_GYRO_INDEX = 14;
        /// <summary>
        /// The device model that every display method reads from and every commit handler writes
        /// to. It is set once in the constructor and used for the form's whole life.
        /// </summary>
        private AHRS sensor;

        /// <summary>
        /// Builds the form around an existing sensor object; the caller owns that object and its
        /// connection.
        /// </summary>
        public InfoDump(AHRS sensor)
        {
            // Must run first, because the event handlers and display calls below write into
            // controls that only exist once the designer code has created them.
            InitializeComponent();
            this.sensor = sensor;
            // These handlers may be raised from whatever thread the sensor uses, which is why
            // every handler and display method they reach checks InvokeRequired before touching a
            // control.
            sensor.PacketReceivedEvent += new PacketDelegate(this.PacketReceivedEventHandler);
            sensor.PacketTimeoutEvent += new StateDelegate(this.TimeoutEventHandler);
            sensor.DataReceivedEvent += new DataReceivedDelegate(this.DataReceivedEventHandler);
            sensor.PacketSentEvent += new PacketDelegate(this.PacketSentEventHandler);

            // Fills the controls from the sensor's current property values, which may still be
            // defaults if no report has arrived yet.
            displayAHRSStates();
            // The curves and rolling lists must exist before the timer starts, because timer1_Tick
            // adds points to them without a null check.
            initializeGraphs();

            // The interval also sets the graph time step: timer1_Tick adds Interval/1000 = 0.05 s
            // to the time value per tick.
            timer1.Interval = 50;
            timer1.Start();
            // A Windows Forms timer raises Tick on the UI thread through the message loop, so no
            // tick can run before the constructor returns and this reset takes effect.
            time = 0;
        }

        /// <summary>
        /// Cached GraphPane references for the five ZedGraph controls, set by initializeGraphs so
        /// that the titles and curves are configured on the same pane objects the controls draw.
        /// </summary>
        private GraphPane accelPane;
        private GraphPane gyroPane;
        private GraphPane magPane;
        private GraphPane anglePane;
        private GraphPane angularRatePane;

        /// <summary>
        /// Fixed-size histories that drop their oldest point once SENSOR_GRAPH_POINTS entries are
        /// held; each one backs exactly one curve.
        /// </summary>
        private RollingPointPairList xAccelList;
        private RollingPointPairList yAccelList;
        private RollingPointPairList zAccelList;
        private RollingPointPairList xGyroList;
        private RollingPointPairList yGyroList;
        private RollingPointPairList zGyroList;
        private RollingPointPairList xMagList;
        private RollingPointPairList yMagList;
        private RollingPointPairList zMagList;
        private RollingPointPairList yawList;
        private RollingPointPairList pitchList;
        private RollingPointPairList rollList;
        private RollingPointPairList yawRateList;
        private RollingPointPairList pitchRateList;
        private RollingPointPairList rollRateList;

        /// <summary>
        /// Curve handles returned by AddCurve. Because each curve holds a reference to its list,
        /// adding to the list is enough to change what the curve draws.
        /// </summary>
        private LineItem xAccelLine;
        private LineItem yAccelLine;
        private LineItem zAccelLine;
        private LineItem xGyroLine;
        private LineItem yGyroLine;
        private LineItem zGyroLine;
        private LineItem xMagLine;
        private LineItem yMagLine;
        private LineItem zMagLine;
        private LineItem yawLine;
        private LineItem pitchLine;
        private LineItem rollLine;
        private LineItem yawRateLine;
        private LineItem pitchRateLine;
        private LineItem rollRateLine;

        /// <summary>
        /// Seconds elapsed since the timer started, counted from ticks rather than from a clock, so
        /// it drifts if ticks are delayed. It serves only as the graphs' X value.
        /// </summary>
        private double time;

        /// <summary>
        /// Sets titles and axis labels on the five panes, creates one rolling list per plotted
        /// quantity and attaches each list as a curve. The curves keep the same colors in every
        /// pane: blue for X or yaw, red for Y or pitch, green for Z or roll.
        /// </summary>
        private void initializeGraphs()
        {
            // The pane is taken from the control once and kept, so later calls configure the pane
            // that the control actually renders.
            accelPane = accelGraph.GraphPane;
            accelPane.Title.Text = "Accelerometers";
            accelPane.XAxis.Title.Text = "Time (s)";
            accelPane.YAxis.Title.Text = "Sensor Output (g)";

            gyroPane = gyroGraph.GraphPane;
            gyroPane.Title.Text = "Rate Gyros";
            gyroPane.XAxis.Title.Text = "Time (s)";
            gyroPane.YAxis.Title.Text = "Sensor Output (deg/s)";

            magPane = magGraph.GraphPane;
            magPane.Title.Text = "Magnetic Sensors";
            magPane.XAxis.Title.Text = "Time (s)";
            magPane.YAxis.Title.Text = "Sensor Output (raw)";

            anglePane = angleGraph.GraphPane;
            anglePane.Title.Text = "Estimated Angles";
            anglePane.XAxis.Title.Text = "Time (s)";
            anglePane.YAxis.Title.Text = "Angle (degrees)";

            angularRatePane = angularRateGraph.GraphPane;
            angularRatePane.Title.Text = "Angular Rates";
            angularRatePane.XAxis.Title.Text = "Time (s)";
            angularRatePane.YAxis.Title.Text = "Angular Rate (deg/s)";

            // All fifteen lists get the same capacity, which keeps every graph's time window the
            // same length.
            xAccelList = new RollingPointPairList(SENSOR_GRAPH_POINTS);
            yAccelList = new RollingPointPairList(SENSOR_GRAPH_POINTS);
            zAccelList = new RollingPointPairList(SENSOR_GRAPH_POINTS);
            xGyroList = new RollingPointPairList(SENSOR_GRAPH_POINTS);
            yGyroList = new RollingPointPairList(SENSOR_GRAPH_POINTS);
            zGyroList = new RollingPointPairList(SENSOR_GRAPH_POINTS);
            xMagList = new RollingPointPairList(SENSOR_GRAPH_POINTS);
            yMagList = new RollingPointPairList(SENSOR_GRAPH_POINTS);
            zMagList = new RollingPointPairList(SENSOR_GRAPH_POINTS);
            yawList = new RollingPointPairList(SENSOR_GRAPH_POINTS);
            pitchList = new RollingPointPairList(SENSOR_GRAPH_POINTS);
            rollList = new RollingPointPairList(SENSOR_GRAPH_POINTS);
            yawRateList = new RollingPointPairList(SENSOR_GRAPH_POINTS);
            pitchRateList = new RollingPointPairList(SENSOR_GRAPH_POINTS);
            rollRateList = new RollingPointPairList(SENSOR_GRAPH_POINTS);

            // SymbolType.None draws plain lines with no marker at each sample, which keeps
            // 100-point curves readable.
            xAccelLine = accelPane.AddCurve("X", xAccelList, Color.Blue, SymbolType.None);
            yAccelLine = accelPane.AddCurve("Y", yAccelList, Color.Red, SymbolType.None);
            zAccelLine = accelPane.AddCurve("Z", zAccelList, Color.Green, SymbolType.None);
            xGyroLine = gyroPane.AddCurve("X", xGyroList, Color.Blue, SymbolType.None);
            yGyroLine = gyroPane.AddCurve("Y", yGyroList, Color.Red, SymbolType.None);
            zGyroLine = gyroPane.AddCurve("Z", zGyroList, Color.Green, SymbolType.None);
            xMagLine = magPane.AddCurve("X", xMagList, Color.Blue, SymbolType.None);
            yMagLine = magPane.AddCurve("Y", yMagList, Color.Red, SymbolType.None);
            zMagLine = magPane.AddCurve("Z", zMagList, Color.Green, SymbolType.None);
            yawLine = anglePane.AddCurve("Yaw", yawList, Color.Blue, SymbolType.None);
            pitchLine = anglePane.AddCurve("Pitch", pitchList, Color.Red, SymbolType.None);
            rollLine = anglePane.AddCurve("Roll", rollList, Color.Green, SymbolType.None);
            yawRateLine = angularRatePane.AddCurve("Yaw Rate", yawRateList, Color.Blue, SymbolType.None);
            pitchRateLine = angularRatePane.AddCurve("Pitch Rate", pitchRateList, Color.Red, SymbolType.None);
            rollRateLine = angularRatePane.AddCurve("Roll Rate", rollRateList, Color.Green, SymbolType.None);
        }
        /// <summary>
        /// Redraws all five graphs after new points have been added.
        /// </summary>
        private void refreshGraphs()
        {
            // AxisChange recomputes the axis ranges from the current data so the X axis follows
            // the advancing time; Invalidate alone would repaint with the old scale and new points
            // would fall off the right edge.
            angleGraph.AxisChange();
            angleGraph.Invalidate();

            angularRateGraph.AxisChange();
            angularRateGraph.Invalidate();

            gyroGraph.AxisChange();
            gyroGraph.Invalidate();

            accelGraph.AxisChange();
            accelGraph.Invalidate();

            magGraph.AxisChange();
            magGraph.Invalidate();
        }
        /// <summary>
        /// Samples the sensor's latest values every 50 ms whether or not a new packet has arrived
        /// since the last tick, so an idle link shows flat lines rather than gaps.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The cast to double comes before the division; integer division 50/1000 would give 0
            // and time would never advance. With the cast each tick adds 0.05, so after 20 ticks
            // the value is 1.0 s.
            time += (double)timer1.Interval/1000;


            // Every list receives the same time value on each tick, so all curves stay aligned on
            // the X axis.
            xAccelList.Add(time, sensor.accelX);
            yAccelList.Add(time, sensor.accelY);
            zAccelList.Add(time, sensor.accelZ);
            xGyroList.Add(time, sensor.gyroX);
            yGyroList.Add(time, sensor.gyroY);
            zGyroList.Add(time, sensor.gyroZ);
            xMagList.Add(time, sensor.magX);
            yMagList.Add(time, sensor.magY);
            zMagList.Add(time, sensor.magZ);
            yawList.Add(time, sensor.yawAngle);
            pitchList.Add(time, sensor.pitchAngle);
            rollList.Add(time, sensor.rollAngle);
            yawRateList.Add(time, sensor.yawRate);
            pitchRateList.Add(time, sensor.pitchRate);
            rollRateList.Add(time, sensor.rollRate);

            // Redrawing once after all fifteen additions avoids repainting each graph several
            // times per tick.
            refreshGraphs();
        }

        /// <summary>
        /// Logs a timeout in red. ToString("G") prints the enum member name, or the number if the
        /// value is not a defined member.
        /// </summary>
        void TimeoutEventHandler(StateName packet_type, int flags)
        {
            // Each status line ends with CRLF, so AppendStatusText always starts the next message
            // on a new line.
            string err = "Timeout: ";
            err += packet_type.ToString("G");
            err += "\r\n";
            AppendStatusText(err, Color.Red);
        }
		/// <summary>
		/// Logs each outgoing packet in blue, so sent, received and timed-out traffic can be told
		/// apart by color in the status box.
		/// </summary>
		void PacketSentEventHandler(PName packet_type, int flags)
        {
            string err = "Sent ";
            err += packet_type.ToString("G");
            err += " packet\r\n";
            AppendStatusText(err, Color.Blue);
        }
        void DataReceivedEventHandler(int active_channels)
        {}
        /// <summary>
        /// Handles every incoming packet in two steps: first a status line, then a refresh of the
        /// controls for that packet's data.
        /// </summary>
        void PacketReceivedEventHandler(PName packet_type, int flags)
        {

            string err; 
            // For COMMAND_FAILED and COMMAND_COMPLETE packets the flags argument carries the code
            // of the command they answer, which is cast to PName so the log names that command
            // rather than the acknowledgment itself.
            if(packet_type == PName.COMMAND_FAILED)
            {
                err = "Command Failed: ";
                err += ((PName)flags).ToString("G");
                err += "\r\n";
            }
            else if(packet_type == PName.COMMAND_COMPLETE)
            {
                err = "Command Complete: ";
                err += ((PName)flags).ToString("G");
                err += "\r\n";
            }
            else
            {
                // Any other packet type is logged by its own name.
                err = "Received ";
                err += packet_type.ToString("G");
                err += " packet\r\n";
            }
            // Every received packet is logged in green, including failures, so only the message
            // text distinguishes a failed command.
            AppendStatusText(err, Color.Green);

            // Maps each report packet to the display method that reloads its controls from the
            // sensor. Packet types with no case here, such as the acknowledgments, are only
            // logged.
            switch (packet_type)
            {
                case PName.ACCEL_ALIGNMENT_REPORT:
                    displayAccelAlignment();
                    break;
                case PName.GYRO_ALIGNMENT_REPORT:
                    displayGyroAlignment();
                    break;
                case PName.MAG_CAL_REPORT:
                    displayMagCal();
                    break;
                case PName.GYRO_SCALE_REPORT:
                    displayGyroScale();
                    break;
                case PName.START_CAL_REPORT:
                    displayStartCal();
                    break;
                case PName.ACTIVE_CHANNEL_REPORT:
                    displayActiveChannels();
                    break;
                case PName.GYRO_BIAS_REPORT:
                    displayGyroBias();
                    break;
                case PName.MAG_BIAS_REPORT:
                    displayMagBias();
                    break;
                case PName.MAG_REF_VECTOR_REPORT:
                    displayMagRefVector();
                    break;
                case PName.ACCEL_REF_VECTOR_REPORT:
                    displayAccelRefVector();
                    break;
                case PName.ACCEL_BIAS_REPORT:
                    displayAccelBias();
                    break;
                case PName.ACCEL_COVARIANCE_REPORT:
                    displayAccelCovariance();
                    break;
                case PName.PROCESS_COVARIANCE_REPORT:
                    displayProcessCovariance();
                    break;
                case PName.MAG_COVARIANCE_REPORT:
                    displayMagCovariance();
                    break;
                case PName.EKF_CONFIG_REPORT:
                    displayEKFConfig();
                    break;
                case PName.BROADCAST_MODE_REPORT:
                    displayBroadcastMode();
                    break;
                case PName.STATE_COVARIANCE_REPORT:
                    displayStateCovariance();
                    break;
            }
        }

        /// <summary>
        /// Fills every settings control from the sensor in one pass; the constructor calls it once
        /// before any report packet arrives. The state covariance boxes are filled only by
        /// displayStateCovariance.
        /// </summary>
        private void displayAHRSStates()
        {
            displayBroadcastMode();
            displayEKFConfig();
            displayMagCovariance();
            displayProcessCovariance();
            displayAccelCovariance();
            displayAccelBias();
            displayGyroBias();
            displayActiveChannels();
            displayStartCal();
            displayGyroScale();
            displayMagCal();
            displayGyroAlignment();
            displayAccelAlignment();
            displayMagBias();
            displayMagRefVector();
            displayAccelRefVector();
        }

        /// <summary>
        /// Parameterless delegate used to marshal the call back onto the UI thread. Each display
        /// method below declares its own delegate of the same shape.
        /// </summary>
        private delegate void displayStateCovarianceCallback();
        /// <summary>
        /// Copies the nine entries of the sensor's 3×3 state covariance into the grid of text
        /// boxes, each box named by row and then column.
        /// </summary>
        private void displayStateCovariance()
        {
            // When called from a non-UI thread, Invoke runs this same method on the UI thread and
            // blocks the caller until it finishes, so the else branch always runs on the thread
            // that owns the controls.
            if (this.InvokeRequired)
            {
                displayStateCovarianceCallback d = new displayStateCovarianceCallback(displayStateCovariance);
                // An empty argument array matches the parameterless delegate.
                this.Invoke(d, new object[] { });
            }
            else
            {
                // The array is read once into a local so all nine reads use the same array
                // reference. It must be at least 3×3, or the indexing throws
                // IndexOutOfRangeException.
                float[,] tempCov = this.sensor.state_covariance;
                this.stateCov00.Text = tempCov[0, 0].ToString();
                this.stateCov01.Text = tempCov[0, 1].ToString();
                this.stateCov02.Text = tempCov[0, 2].ToString();
                this.stateCov10.Text = tempCov[1, 0].ToString();
                this.stateCov11.Text = tempCov[1, 1].ToString();
                this.stateCov12.Text = tempCov[1, 2].ToString();
                this.stateCov20.Text = tempCov[2, 0].ToString();
                this.stateCov21.Text = tempCov[2, 1].ToString();
                this.stateCov22.Text = tempCov[2, 2].ToString();
            }
        }
        private delegate void displayAccelAlignmentCallback();
        /// <summary>
        /// Shows the accelerometer alignment matrix using the same row-column box layout as the
        /// other 3×3 matrices.
        /// </summary>
        private void displayAccelAlignment()
        {
            if (this.InvokeRequired)
            {
                displayAccelAlignmentCallback d = new displayAccelAlignmentCallback(displayAccelAlignment);
                this.Invoke(d, new object[] { });
            }
            else
            {
                // Element [r, c] goes to the box accelAlignment{r}{c}. For example [1, 2] lands in
                // accelAlignment12, which is the middle row and right column of the designer grid.
                float [,] tempMatrix = this.sensor.accel_alignment;
                this.accelAlignment00.Text = tempMatrix[0, 0].ToString();
                this.accelAlignment01.Text = tempMatrix[0, 1].ToString();
                this.accelAlignment02.Text = tempMatrix[0, 2].ToString();
                this.accelAlignment10.Text = tempMatrix[1, 0].ToString();
                this.accelAlignment11.Text = tempMatrix[1, 1].ToString();
                this.accelAlignment12.Text = tempMatrix[1, 2].ToString();
                this.accelAlignment20.Text = tempMatrix[2, 0].ToString();
                this.accelAlignment21.Text = tempMatrix[2, 1].ToString();
                this.accelAlignment22.Text = tempMatrix[2, 2].ToString();
            }
        }
        private delegate void displayAccelBiasCallback();
        /// <summary>
        /// Shows the three accelerometer biases as plain numbers, in the text form that
        /// accelBiasCommitButton_Click later parses with Convert.ToInt16.
        /// </summary>
        private void displayAccelBias()
        {
            if (this.InvokeRequired)
            {
                displayAccelBiasCallback d = new displayAccelBiasCallback(displayAccelBias);
                this.Invoke(d, new object[] { });
            }
            else
            {
                this.accelXBias.Text            = this.sensor.x_accel_bias.ToString();
                this.accelYBias.Text            = this.sensor.y_accel_bias.ToString();
                this.accelZBias.Text            = this.sensor.z_accel_bias.ToString();
            }
           
        }
        private delegate void displayBroadcastModeCallback();
        /// <summary>
        /// Selects one of the two radio buttons and sets the broadcast frequency from the sensor.
        /// </summary>
        private void displayBroadcastMode()
        {
            // Checks a child control instead of the form; both were created on the same thread in
            // InitializeComponent, so the answer is the same.
            if (this.broadcastModeEnabled.InvokeRequired)
            {
                displayBroadcastModeCallback d = new displayBroadcastModeCallback(displayBroadcastMode);
                this.Invoke(d, new object[] { });
            }
            else
            {
                // Only one button is set in each branch. The two radio buttons share groupBox3, so
                // checking one clears the other.
                if (this.sensor.broadcast_enabled == true)
                    this.broadcastModeEnabled.Checked = true;
                else
                    this.listenModeEnabled.Checked = true;
                // The NumericUpDown accepts only 0 to 255 (minimum left at its default, maximum
                // set in the designer); a rate outside that range makes setting Value throw
                // ArgumentOutOfRangeException.
                this.broadcastFrequencyBox.Value = this.sensor.broadcast_rate;
            }
        }
        private delegate void displayEKFConfigCallback();
        /// <summary>
        /// Mirrors the sensor's accelerometer and magnetometer update flags into the two checkboxes
        /// in the Misc EKF group.
        /// </summary>
        private void displayEKFConfig()
        {
            if (this.InvokeRequired)
            {
                displayEKFConfigCallback d = new displayEKFConfigCallback(displayEKFConfig);
                this.Invoke(d, new object[] { });
            }
            else
            {
                this.accelUpdateEnabled.Checked     = this.sensor.accel_enabled;
                this.magUpdateEnabled.Checked       = this.sensor.mag_enabled;
            }
        }
        private delegate void displayProcessCovarianceCallback();
        /// <summary>
        /// Shows the sensor's process covariance in the box labeled Process Variance, which
        /// EKFCommitButton_Click reads back as a double.
        /// </summary>
        private void displayProcessCovariance()
        {
            if (this.InvokeRequired)
            {
                displayProcessCovarianceCallback d = new displayProcessCovarianceCallback(displayProcessCovariance);
                this.Invoke(d, new object[] { });
            }
            else
            {
                this.processVariance.Text           = this.sensor.process_covariance.ToString();
            }
        }
        private delegate void displayMagCovarianceCallback();
        /// <summary>
        /// Shows the magnetometer covariance. The else branch has no braces but holds a single
        /// statement, just like the other display methods.
        /// </summary>
        private void displayMagCovariance()
        {
            if (this.InvokeRequired)
            {
                displayMagCovarianceCallback d = new displayMagCovarianceCallback(displayMagCovariance);
                this.Invoke(d, new object[] { });
            }
            else
                this.magVariance.Text               = this.sensor.mag_covariance.ToString();
        }
        private delegate void displayAccelCovarianceCallback();
        /// <summary>
        /// Shows the accelerometer covariance in the Accel Variance box.
        /// </summary>
        private void displayAccelCovariance()
        {
            if (this.InvokeRequired)
            {
                displayAccelCovarianceCallback d = new displayAccelCovarianceCallback(displayAccelCovariance);
                this.Invoke(d, new object[] { });
            }
            else
            {
                this.accelVariance.Text             = this.sensor.accel_covariance.ToString();
            }
        }
        private delegate void displayGyroBiasCallback();
        /// <summary>
        /// Shows the three gyro biases in the Calibrate tab. The startup calibration checkbox in
        /// the same group is refreshed separately by displayStartCal.
        /// </summary>
        private void displayGyroBias()
        {
            if (this.InvokeRequired)
            {
                displayGyroBiasCallback d = new displayGyroBiasCallback(displayGyroBias);
                this.Invoke(d, new object[] { });
            }
            else
            {
                this.gyroXBias.Text             = this.sensor.x_gyro_bias.ToString();
                this.gyroYBias.Text             = this.sensor.y_gyro_bias.ToString();
                this.gyroZBias.Text             = this.sensor.z_gyro_bias.ToString();
            }
        }
        private delegate void displayMagBiasCallback();
        /// <summary>
        /// Shows the magnetometer biases in the text form that magBiasCommitButton_Click parses as
        /// Int16.
        /// </summary>
        private void displayMagBias()
        {
            if (this.InvokeRequired)
            {
                displayMagBiasCallback d = new displayMagBiasCallback(displayMagBias);
                this.Invoke(d, new object[] { });
            }
            else
            {
                this.magXBias.Text              = this.sensor.x_mag_bias.ToString();
                this.magYBias.Text              = this.sensor.y_mag_bias.ToString();
                this.magZBias.Text              = this.sensor.z_mag_bias.ToString();
            }
        }
        private delegate void displayMagRefVectorCallback();
        /// <summary>
        /// Shows the magnetometer reference vector, which is also updated by the report that
        /// follows an AutoSetMagRef request.
        /// </summary>
        private void displayMagRefVector()
        {
            if (this.InvokeRequired)
            {
                displayMagRefVectorCallback d = new displayMagRefVectorCallback(displayMagRefVector);
                this.Invoke(d, new object[] { });
            }
            else
            {
                this.magXRef.Text               = this.sensor.x_mag_ref.ToString();
                this.magYRef.Text               = this.sensor.y_mag_ref.ToString();
                this.magZRef.Text               = this.sensor.z_mag_ref.ToString();
            }
        }
        private delegate void displayAccelRefVectorCallback();
        /// <summary>
        /// Shows the accelerometer reference vector from the sensor's x, y and z reference values.
        /// </summary>
        private void displayAccelRefVector()
        {
            if (this.InvokeRequired)
            {
                displayAccelRefVectorCallback d = new displayAccelRefVectorCallback(displayAccelRefVector);
                this.Invoke(d, new object[] { });
            }
            else
            {
                this.accelXRef.Text             = this.sensor.x_accel_ref.ToString();
                this.accelYRef.Text             = this.sensor.y_accel_ref.ToString();
                this.accelZRef.Text             = this.sensor.z_accel_ref.ToString();
            }
        }
        private delegate void displayStartCalCallback();
        /// <summary>
        /// Reflects the sensor's gyro-zero-on-startup flag in its checkbox; a report only updates
        /// the box and never sends anything back to the sensor.
        /// </summary>
        private void displayStartCal()
        {
            if (this.InvokeRequired)
            {
                displayStartCalCallback d = new displayStartCalCallback(displayStartCal);
                this.Invoke(d, new object[] { });
            }
            else
            {
                // Both branches together amount to assigning the flag directly.
                if (this.sensor.zero_gyros_on_startup == true)
                    this.gyroStartupCalEnabled.Checked = true;
                else
                    this.gyroStartupCalEnabled.Checked = false;
            }
        }
        private delegate void displayActiveChannelsCallback();
        /// <summary>
        /// Sets each of the fifteen channel checkboxes from its matching flag on the sensor. Each
        /// flag is independent, so the order of the assignments has no effect.
        /// </summary>
        private void displayActiveChannels()
        {
            // Uses a child checkbox to test the thread, which gives the same answer as the form
            // because all controls share the form's thread.
            if (this.activeXAccel.InvokeRequired)
            {
                displayActiveChannelsCallback d = new displayActiveChannelsCallback(displayActiveChannels);
                this.Invoke(d, new object[] { });
            }
            else
            {
                // Each if/else pair copies one boolean flag into one checkbox, so a cleared flag
                // unchecks a box the user may have ticked but not yet committed.
                if (this.sensor.accelZ_active == true)
                    this.activeZAccel.Checked = true;
                else
                    this.activeZAccel.Checked = false;
                if (this.sensor.accelY_active == true)
                    this.activeYAccel.Checked = true;
                else
                    this.activeYAccel.Checked = false;
                if (this.sensor.accelX_active == true)
                    this.activeXAccel.Checked = true;
                else
                    this.activeXAccel.Checked = false;
                if (this.sensor.gyroZ_active == true)
                    this.activeZGyro.Checked = true;
                else
                    this.activeZGyro.Checked = false;
                if (this.sensor.gyroY_active == true)
                    this.activeYGyro.Checked = true;
                else
                    this.activeYGyro.Checked = false;
                if (this.sensor.gyroX_active == true)
                    this.activeXGyro.Checked = true;
                else
                    this.activeXGyro.Checked = false;
                if (this.sensor.magZ_active == true)
                    this.activeZMag.Checked = true;
                else
                    this.activeZMag.Checked = false;
                if (this.sensor.magY_active == true)
                    this.activeYMag.Checked = true;
                else
                    this.activeYMag.Checked = false;
                if (this.sensor.magX_active == true)
                    this.activeXMag.Checked = true;
                else
                    this.activeXMag.Checked = false;
                if (this.sensor.roll_rate_active == true)
                    this.activeRollRate.Checked = true;
                else
                    this.activeRollRate.Checked = false;
                if (this.sensor.pitch_rate_active == true)
                    this.activePitchRate.Checked = true;
                else
                    this.activePitchRate.Checked = false;
                if (this.sensor.yaw_rate_active == true)
                    this.activeYawRate.Checked = true;
                else
                    this.activeYawRate.Checked = false;
                if (this.sensor.roll_active == true)
                    this.activeRoll.Checked = true;
                else
                    this.activeRoll.Checked = false;
                if (this.sensor.pitch_active == true)
                    this.activePitch.Checked = true;
                else
                    this.activePitch.Checked = false;
                if (this.sensor.yaw_active == true)
                    this.activeYaw.Checked = true;
                else
                    this.activeYaw.Checked = false;
            }
        }
        private delegate void displayGyroAlignmentCallback();
        /// <summary>
        /// Shows the gyro alignment matrix, element [r, c] in box gyroAlignment{r}{c}.
        /// </summary>
        private void displayGyroAlignment()
        {
            if (this.InvokeRequired)
            {
                displayGyroAlignmentCallback d = new displayGyroAlignmentCallback(displayGyroAlignment);
                this.Invoke(d, new object[] { });
            }
            else
            {
                float[,] tempMatrix = this.sensor.gyro_alignment;
                this.gyroAlignment00.Text = tempMatrix[0, 0].ToString();
                this.gyroAlignment01.Text = tempMatrix[0, 1].ToString();
                this.gyroAlignment02.Text = tempMatrix[0, 2].ToString();
                this.gyroAlignment10.Text = tempMatrix[1, 0].ToString();
                this.gyroAlignment11.Text = tempMatrix[1, 1].ToString();
                this.gyroAlignment12.Text = tempMatrix[1, 2].ToString();
                this.gyroAlignment20.Text = tempMatrix[2, 0].ToString();
                this.gyroAlignment21.Text = tempMatrix[2, 1].ToString();
                this.gyroAlignment22.Text = tempMatrix[2, 2].ToString();
            }
        }
        private delegate void displayMagCalCallback();
        /// <summary>
        /// Shows the sensor's mag_cal matrix in the boxes named magAlignment, which the designer
        /// groups under "Mag Calibration Matrix".
        /// </summary>
        private void displayMagCal()
        {
            if (this.InvokeRequired)
            {
                displayMagCalCallback d = new displayMagCalCallback(displayMagCal);
                this.Invoke(d, new object[] { });
            }
            else
            {
                float[,] tempMatrix = this.sensor.mag_cal;
                this.magAlignment00.Text = tempMatrix[0, 0].ToString();
                this.magAlignment01.Text = tempMatrix[0, 1].ToString();
                this.magAlignment02.Text = tempMatrix[0, 2].ToString();
                this.magAlignment10.Text = tempMatrix[1, 0].ToString();
                this.magAlignment11.Text = tempMatrix[1, 1].ToString();
                this.magAlignment12.Text = tempMatrix[1, 2].ToString();
                this.magAlignment20.Text = tempMatrix[2, 0].ToString();
                this.magAlignment21.Text = tempMatrix[2, 1].ToString();
                this.magAlignment22.Text = tempMatrix[2, 2].ToString();
            }
        }
        private delegate void displayGyroScaleCallback();
        /// <summary>
        /// Shows the three gyro scale factors in the Calibrate tab's Gyro Scale Factors group.
        /// </summary>
        private void displayGyroScale()
        {
            if (this.InvokeRequired)
            {
                displayGyroScaleCallback d = new displayGyroScaleCallback(displayGyroScale);
                this.Invoke(d, new object[] { });
            }
            else
            {
                // The text boxes show float.ToString with the current culture, so a later commit
                // parses them back with the same separator.
                this.gyroXScale.Text = this.sensor.x_gyro_scale.ToString();
                this.gyroYScale.Text = this.sensor.y_gyro_scale.ToString();
                this.gyroZScale.Text = this.sensor.z_gyro_scale.ToString();
            }
        }

        private void InfoDump_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Calls synch on the sensor without changing any property first.
        /// </summary>
        private void SynchButton_Click(object sender, EventArgs e)
        {
            this.sensor.synch();
        }

        private void gyroAlignmentCommitButton_Click(object sender, EventArgs e)
        {
            // Building the matrix in a local array means the sensor's matrix is replaced only
            // after all nine boxes have parsed, so one bad box leaves the old matrix untouched.
            float[,] tempMatrix = new float[3, 3];
            // Parsing goes through double and then narrows to float, so a value beyond float range
            // becomes infinity rather than throwing.
            tempMatrix[0, 0] = (float)Convert.ToDouble(this.gyroAlignment00.Text);
            tempMatrix[0, 1] = (float)Convert.ToDouble(this.gyroAlignment01.Text);
            tempMatrix[0, 2] = (float)Convert.ToDouble(this.gyroAlignment02.Text);
            tempMatrix[1, 0] = (float)Convert.ToDouble(this.gyroAlignment10.Text);
            tempMatrix[1, 1] = (float)Convert.ToDouble(this.gyroAlignment11.Text);
            tempMatrix[1, 2] = (float)Convert.ToDouble(this.gyroAlignment12.Text);
            tempMatrix[2, 0] = (float)Convert.ToDouble(this.gyroAlignment20.Text);
            tempMatrix[2, 1] = (float)Convert.ToDouble(this.gyroAlignment21.Text);
            tempMatrix[2, 2] = (float)Convert.ToDouble(this.gyroAlignment22.Text);
            // The whole array is assigned at once instead of element by element through the
            // sensor's property.
            this.sensor.gyro_alignment = tempMatrix;
            // synch is called only after the property is set, so the request is based on the new
            // matrix.
            this.sensor.synch();
        }

        /// <summary>
        /// Labeled "Refresh" on the form; calls Invalidate on the sensor followed by synch, in that
        /// order.
        /// </summary>
        private void InvalidateAllButton_Click(object sender, EventArgs e)
        {
            this.sensor.Invalidate();
            this.sensor.synch();
        }

        /// <summary>
        /// Same parse-then-assign pattern as the gyro alignment commit, applied to the
        /// accelerometer alignment boxes.
        /// </summary>
        private void accelAlignmentCommitButton_Click(object sender, EventArgs e)
        {
            float[,] tempMatrix = new float[3, 3];
            tempMatrix[0, 0] = (float)Convert.ToDouble(this.accelAlignment00.Text);
            tempMatrix[0, 1] = (float)Convert.ToDouble(this.accelAlignment01.Text);
            tempMatrix[0, 2] = (float)Convert.ToDouble(this.accelAlignment02.Text);
            tempMatrix[1, 0] = (float)Convert.ToDouble(this.accelAlignment10.Text);
            tempMatrix[1, 1] = (float)Convert.ToDouble(this.accelAlignment11.Text);
            tempMatrix[1, 2] = (float)Convert.ToDouble(this.accelAlignment12.Text);
            tempMatrix[2, 0] = (float)Convert.ToDouble(this.accelAlignment20.Text);
            tempMatrix[2, 1] = (float)Convert.ToDouble(this.accelAlignment21.Text);
            tempMatrix[2, 2] = (float)Convert.ToDouble(this.accelAlignment22.Text);
            this.sensor.accel_alignment = tempMatrix;
            this.sensor.synch();
        }

        /// <summary>
        /// Parses the magAlignment boxes into a matrix and stores it as the sensor's mag_cal, the
        /// same matrix displayMagCal shows.
        /// </summary>
        private void magAlignmentCommitButton_Click(object sender, EventArgs e)
        {
            float[,] tempMatrix = new float[3, 3];
            tempMatrix[0, 0] = (float)Convert.ToDouble(this.magAlignment00.Text);
            tempMatrix[0, 1] = (float)Convert.ToDouble(this.magAlignment01.Text);
            tempMatrix[0, 2] = (float)Convert.ToDouble(this.magAlignment02.Text);
            tempMatrix[1, 0] = (float)Convert.ToDouble(this.magAlignment10.Text);
            tempMatrix[1, 1] = (float)Convert.ToDouble(this.magAlignment11.Text);
            tempMatrix[1, 2] = (float)Convert.ToDouble(this.magAlignment12.Text);
            tempMatrix[2, 0] = (float)Convert.ToDouble(this.magAlignment20.Text);
            tempMatrix[2, 1] = (float)Convert.ToDouble(this.magAlignment21.Text);
            tempMatrix[2, 2] = (float)Convert.ToDouble(this.magAlignment22.Text);
            this.sensor.mag_cal = tempMatrix;
            this.sensor.synch();
        }

        /// <summary>
        /// Sends the zero-gyros request; the new biases appear in the boxes only when a gyro bias
        /// report arrives and PacketReceivedEventHandler calls displayGyroBias.
        /// </summary>
        private void zeroGyrosButton_Click(object sender, EventArgs e)
        {
            this.sensor.ZeroRateGyros();
        }

        /// <summary>
        /// Calls WriteToFlash alone, without synch, so values typed into boxes but never
        /// RAM-committed are not part of this request.
        /// </summary>
        private void flashCommitButton_Click(object sender, EventArgs e)
        {
            this.sensor.WriteToFlash();
        }

        private void EKFResetButton_Click(object sender, EventArgs e)
        {
            this.sensor.EKF_Reset();
        }

        /// <summary>
        /// Requests a factory reset, then repeats the Refresh button's Invalidate-then-synch
        /// sequence.
        /// </summary>
        private void resetToFactoryButton_Click(object sender, EventArgs e)
        {
            // The reset request is issued before Invalidate and synch, so the two calls that
            // follow come after it.
            this.sensor.ResetToFactory();
            this.sensor.Invalidate();
            this.sensor.synch();
        }

        private void gyroStartupCalEnabled_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Copies all fifteen channel checkboxes onto the sensor's flags and then calls synch;
        /// checkboxes left unchecked set their flags to false.
        /// </summary>
        private void activeChannelsCommitButton_Click(object sender, EventArgs e)
        {
            this.sensor.yaw_active         = this.activeYaw.Checked;
            this.sensor.pitch_active       = this.activePitch.Checked;
            this.sensor.roll_active        = this.activeRoll.Checked;
            this.sensor.yaw_rate_active    = this.activeYawRate.Checked;
            this.sensor.pitch_rate_active  = this.activePitchRate.Checked;
            this.sensor.roll_rate_active   = this.activeRollRate.Checked;
            this.sensor.magX_active        = this.activeXMag.Checked;
            this.sensor.magY_active        = this.activeYMag.Checked;
            this.sensor.magZ_active        = this.activeZMag.Checked;
            this.sensor.gyroX_active       = this.activeXGyro.Checked;
            this.sensor.gyroY_active       = this.activeYGyro.Checked;
            this.sensor.gyroZ_active       = this.activeZGyro.Checked;
            this.sensor.accelX_active      = this.activeXAccel.Checked;
            this.sensor.accelY_active      = this.activeYAccel.Checked;
            this.sensor.accelZ_active      = this.activeZAccel.Checked;
            // A single synch after all fifteen assignments.
            this.sensor.synch();
        }

        /// <summary>
        /// Commits the gyro startup calibration flag and the three gyro biases together, so the
        /// checkbox state reaches the sensor only through this button.
        /// </summary>
        private void gyroBiasCommitButton_Click(object sender, EventArgs e)
        {
            // Equivalent to assigning the Checked value directly.
            if (this.gyroStartupCalEnabled.Checked == true)
                this.sensor.zero_gyros_on_startup = true;
            else
                this.sensor.zero_gyros_on_startup = false;
            // Convert.ToInt16 accepts only whole numbers from -32768 to 32767. Text such as "1.5"
            // throws FormatException and "40000" throws OverflowException, and either exception
            // stops the handler before synch.
            this.sensor.x_gyro_bias = Convert.ToInt16(this.gyroXBias.Text);
            this.sensor.y_gyro_bias = Convert.ToInt16(this.gyroYBias.Text);
            this.sensor.z_gyro_bias = Convert.ToInt16(this.gyroZBias.Text);
            this.sensor.synch();
        }

        /// <summary>
        /// Sets the three gyro scale factors from their boxes; the text is parsed in the current
        /// culture, the same way displayGyroScale formats it.
        /// </summary>
        private void gyroScaleCommitButton_Click(object sender, EventArgs e)
        {
            // A blank box throws FormatException here, before any later axis is read and before
            // synch.
            this.sensor.x_gyro_scale        = (float)Convert.ToDouble(this.gyroXScale.Text);
            this.sensor.y_gyro_scale        = (float)Convert.ToDouble(this.gyroYScale.Text);
            this.sensor.z_gyro_scale        = (float)Convert.ToDouble(this.gyroZScale.Text);
            this.sensor.synch();
        }

        /// <summary>
        /// Sends only the self-test request; its result appears in the status box as logged
        /// packets.
        /// </summary>
        private void selfTestButton_Click(object sender, EventArgs e)
        {
            this.sensor.SelfTest();
        }

        /// <summary>
        /// Parses the accelerometer biases as Int16 values, the same range and exceptions as the
        /// gyro bias commit.
        /// </summary>
        private void accelBiasCommitButton_Click(object sender, EventArgs e)
        {
            // Each axis is assigned as soon as it parses, in X, Y, Z order.
            this.sensor.x_accel_bias        = Convert.ToInt16(this.accelXBias.Text);
            this.sensor.y_accel_bias        = Convert.ToInt16(this.accelYBias.Text);
            this.sensor.z_accel_bias        = Convert.ToInt16(this.accelZBias.Text);
            this.sensor.synch();
        }

        /// <summary>
        /// Commits the three covariance values and both update flags from the Misc EKF group with a
        /// single synch.
        /// </summary>
        private void EKFCommitButton_Click(object sender, EventArgs e)
        {
            // The boxes are read in accel, process, mag order, which is not the order they appear
            // on screen; a parse failure in any of them skips synch.
            this.sensor.accel_covariance    = (float)Convert.ToDouble(this.accelVariance.Text);
            this.sensor.process_covariance  = (float)Convert.ToDouble(this.processVariance.Text);
            this.sensor.mag_covariance      = (float)Convert.ToDouble(this.magVariance.Text);
            // The checkbox values are copied only after all three numeric boxes have parsed.
            this.sensor.mag_enabled         = this.magUpdateEnabled.Checked;
            this.sensor.accel_enabled       = this.accelUpdateEnabled.Checked;
            this.sensor.synch();
        }

        /// <summary>
        /// Commits broadcast mode and rate. Listen mode is stored as broadcast_enabled being false,
        /// so the listen radio button itself is never read.
        /// </summary>
        private void comCommitButton_Click(object sender, EventArgs e)
        {
            // Exactly one of the two radio buttons is checked after displayBroadcastMode has run,
            // so this value also records the listen choice.
            this.sensor.broadcast_enabled   = this.broadcastModeEnabled.Checked;
            // The control's range is 0 to 255 with no decimal places, so the cast to ushort never
            // overflows; for example a Value of 20 becomes 20.
            this.sensor.broadcast_rate      = (ushort)this.broadcastFrequencyBox.Value;
            this.sensor.synch();
        }

        /// <summary>
        /// Delegate that carries the text and color through Invoke when a status line comes from
        /// another thread.
        /// </summary>
        private delegate void AppendTextCallback(string text, Color text_color);
        /// <summary>
        /// Appends a colored line to the read-only status box; every logging handler goes through
        /// this method.
        /// </summary>
        private void AppendStatusText(string text, Color text_color)
        {
            // The arguments are passed as an object array in parameter order to match
            // AppendTextCallback.
            if (this.statusBox.InvokeRequired)
            {
                AppendTextCallback d = new AppendTextCallback(AppendStatusText);
                this.Invoke(d, new object[] { text, text_color });
            }
            else
            {
                // The color is set at the current selection before appending, so the new text
                // takes this color while earlier lines keep theirs.
                this.statusBox.SelectionColor = text_color;
                // AppendText adds the text at the end without replacing the existing log, so the
                // box accumulates all messages.
                this.statusBox.AppendText(text);
                // Scrolling to the caret after appending keeps the newest message in view.
                this.statusBox.ScrollToCaret();
            }
        }

        /// <summary>
        /// Parses the three magnetometer biases as Int16 and synchs; out-of-range or non-integer
        /// text throws before synch.
        /// </summary>
        private void magBiasCommitButton_Click(object sender, EventArgs e)
        {
            this.sensor.x_mag_bias          = Convert.ToInt16(this.magXBias.Text);
            this.sensor.y_mag_bias          = Convert.ToInt16(this.magYBias.Text);
            this.sensor.z_mag_bias          = Convert.ToInt16(this.magZBias.Text);
            this.sensor.synch();
        }

        /// <summary>
        /// Commits a hand-entered magnetometer reference vector, each component parsed as Int16.
        /// </summary>
        private void magRefCommitButton_Click(object sender, EventArgs e)
        {
            this.sensor.x_mag_ref           = Convert.ToInt16(this.magXRef.Text);
            this.sensor.y_mag_ref           = Convert.ToInt16(this.magYRef.Text);
            this.sensor.z_mag_ref           = Convert.ToInt16(this.magZRef.Text);
            this.sensor.synch();
        }

        /// <summary>
        /// Commits a hand-entered accelerometer reference vector with the same Int16 parsing and
        /// exceptions.
        /// </summary>
        private void accelReferenceCommitButton_Click(object sender, EventArgs e)
        {
            this.sensor.x_accel_ref         = Convert.ToInt16(this.accelXRef.Text);
            this.sensor.y_accel_ref         = Convert.ToInt16(this.accelYRef.Text);
            this.sensor.z_accel_ref         = Convert.ToInt16(this.accelZRef.Text);
            this.sensor.synch();
        }

        /// <summary>
        /// Labeled "Set Yaw Reference"; calls AutoSetMagRef, and the magnetometer reference boxes
        /// change only when a reference vector report arrives.
        /// </summary>
        private void zeroYawButton_Click(object sender, EventArgs e)
        {
            this.sensor.AutoSetMagRef();
        }

        /// <summary>
        /// Calls AutoSetAccelRef; the accelerometer reference boxes update when the matching report
        /// is received and displayed.
        /// </summary>
        private void setAccelReferenceButton_Click(object sender, EventArgs e)
        {
            this.sensor.AutoSetAccelRef();
        }

        /// <summary>
        /// Requests the state covariance. This is the only path that fills the nine stateCov boxes,
        /// through displayStateCovariance when the report arrives.
        /// </summary>
        private void getStateCovarianceButton_Click(object sender, EventArgs e)
        {
            this.sensor.GetStateCovariance();
        }
    }
}
