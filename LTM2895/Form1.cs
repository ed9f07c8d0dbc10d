/*
 * Main window of a desktop tool that connects to one hardware device, chooses its output waveform
 * (sine, square, DC level or a waveform loaded from a text file) and shows the device's status.
 * The shared `device` field is created in `ensureConnected` and then used by every handler. A
 * `HardwareException` from any handler goes to `HandleError`, which can close the device,
 * reconnect and restart polling. `timer1` polls the device through `readAndUpdate`, and handlers
 * that send commands stop and restart it around their work. Level values can be shown as hex
 * counts, decimal counts or volts, and are always converted to counts before they reach the
 * device.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LNA = Linear;
using Linear;
using LibUFT;
using System.Diagnostics;

namespace LTM2895
{
    /// <summary>Main form of the LTM2895 application.</summary>
    public class Form1 : Form
    {
        /// <summary>Constructor sets up form's components.</summary>
        public Form1()
        {
            // Builds every control and wires the event handlers, so it must run before the Load
            // event uses any of them.
            InitializeComponent();
        }

        #region Form event handlers

        /// <summary>Handle device errors.</summary>
        /// <param name="e">exception to check</param>
        public void HandleError(Exception e)
        {
            // Only hardware errors offer a reconnect; any other exception just shows a message,
            // and the form keeps running with its current state.
            if (e is HardwareException)
            {
                //quit if cancel is pressed, else reconnect
                if (MessageBox.Show(
                    "Error:\n" + e.Message + "\n" +
                    "Please correct any setup issues and choose Retry," +
                    "or Cancel to quit",
                    "Device Communication Error",
                    MessageBoxButtons.RetryCancel,
                    MessageBoxIcon.Error) == DialogResult.Cancel)
                {
                    System.Windows.Forms.Application.Exit();
                }
                else
                {
                    // A retry discards the old connection and clears `device`, so
                    // `ensureConnected` builds a fresh `Device` instead of reusing the failed one.
                    device.close();
                    device = null;
                    if (ensureConnected())
                    {
                        // Polling resumes only after a successful reconnect; a cancel in
                        // `ensureConnected` exits instead.
                        timer1.Start();
                    }
                }
            }
            else
            {
                MessageBox.Show(
                    "Error:\n" + e.Message + "\n" +
                    "This may be an error in the software. " +
                    "Please contact support@vendor.example for help. " +
                    "The program will continue but may not work correctly.");
            }
        }

        /// <summary>Init and start IO when the form loads.</summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void Form1_Load(object sender, EventArgs e)
        {
            try
            {
                // Gives each status LED its lit colour, matching the `DefaultColor` set in the
                // designer: green for normal states and red for faults.
                isolatorOnLed.SetOnColor(Color.LimeGreen);
                isolatorFaultLed.SetOnColor(Color.FromArgb(255, 40, 40));
                fpgaOutputEnableLed.SetOnColor(Color.LimeGreen);
                loopBackFaultLed.SetOnColor(Color.FromArgb(255, 40, 40));

                // If the user cancels the connect dialog, the application is exiting, so polling
                // is never started.
                if (!ensureConnected())
                {
                    return;
                }

                // Sine is sent first because `sineWaveRadio` is the checked output when the form
                // opens.
                device.setSine();

                timer1.Start();

            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        /// <summary>Ensures the device is connected, asks to retry otherwise.</summary>
        private bool ensureConnected()
        {
            // Loops until a connect succeeds or the user cancels, showing a Retry/Cancel dialog
            // after each `HardwareException`.
            while (true)
            {
                if (device == null)
                {
                    try
                    {
                        // The wait cursor is restored in the `finally` block on every path out of
                        // the attempt, including success and cancel.
                        this.Cursor = Cursors.WaitCursor;

                        device = new Device();
                        device.connect();
                        return true;
                    }
                    catch (HardwareException ex)
                    {
                        if (System.Windows.Forms.MessageBox.Show(
                            "Could not connect to device:\n" + ex.Message + "\n" +
                            "Please correct any setup issues and choose Retry," +
                            "or Cancel to quit",
                            "Connect Error",
                            MessageBoxButtons.RetryCancel,
                            MessageBoxIcon.Error) == DialogResult.Cancel)
                        {
                            System.Windows.Forms.Application.Exit();
                            return false;
                        }
                        // Clears the half-built `Device` so the next pass of the loop constructs a
                        // new one.
                        device = null;
                        continue;
                    }
                    finally
                    {
                        this.Cursor = Cursors.Default;
                    }
                }
            }
        }

        /// <summary>Paint bottom red line.</summary>
        /// <param name="sender">not used</param>
        /// <param name="e">used for graphics</param>
        private void panel1_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                Rectangle r = e.ClipRectangle;
                // `Rectangle.Bottom` is one past the last row, so `Bottom - 1` is the last visible
                // row of the area being painted.
                Point p0 = new Point(r.Left, r.Bottom - 1);
                Point p1 = new Point(r.Right, r.Bottom - 1);
                e.Graphics.DrawLine(Pens.Red, p0, p1);
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        /// <summary>Called when isolator fault reset is clicked.</summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void isolatorFaultResetButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Polling is paused while the clear command is sent. If the command throws, the
                // timer stays stopped until `HandleError` reconnects and restarts it.
                timer1.Stop();
                device.clearIsoFault();
                timer1.Start();
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        /// <summary>Called when loop back fault reset is clicked.</summary>
        /// <param name="sender">not used</param>
        /// <param name="e">not used</param>
        private void loopBackFaultResetButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the isolator reset: stop polling, send the clear command, then
                // resume polling.
                timer1.Stop();
                device.clearLoopbackFault();
                timer1.Start();
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        /// <summary>Returns the value in counts, the val in double mode is assumed to be in volts.</summary>
        /// <param name="control">a NumericText control</param>
        private ushort getValueInCounts(Linear.NumericText control)
        {
            // In volts mode the count is (volts - OFFSET) / LSB. The cast drops any fractional
            // count, and in the other modes the value already is a count.
            if (control.NumberMode == Linear.NumericText.Mode.Double) //volts
            {
                return (ushort)((control.Value - Device.OFFSET) / Device.LSB);
            }

            return (ushort)control.Value;
        }

        private double getValueInVolts(Linear.NumericText control)
        {
            if (control.NumberMode == Linear.NumericText.Mode.Double) //volts
            {
                return control.Value;
            }

            // Inverse of the counts formula in `getValueInCounts`, so a value can switch between
            // counts and volts and come back unchanged.
            return control.Value * Device.LSB + Device.OFFSET;
        }

        private ushort[] makeSquareWaveData()
        {
            //fill square wave with 4096 values, first half high and second half low

            var data = new ushort[4096];
            // Both levels are read in counts whatever unit the controls display. For example, high
            // 32768 and low 0 in decimal mode give samples 0 to 2047 equal to 32768 and samples
            // 2048 to 4095 equal to 0.
            var ht = getValueInCounts(squareWaveHighNumText);
            var lt = getValueInCounts(squareWaveLowNumText);

            for (int i = 0; i < 2048; ++i)
            {
                data[i] = ht;
                data[i + 2048] = lt;
            }

            return data;
        }

        /// <summary>Output type output radio group</summary>
        private void ouputRadioGroup_RadioGroupChangedEvent(object sender, LNA.RadioGroupEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Polling stops while the new output is programmed, and restarts at the end of a
                // successful change.
                timer1.Stop();
                if (sineWaveRadio.Checked)
                {
                    device.setSine();
                }
                else if (squareWaveRadio.Checked)
                {
                    device.setUserWaveform(makeSquareWaveData());
                }
                else if (userWaveformRadio.Checked)
                {
                    // The user-waveform radio is disabled until a file loads, but `userData` is
                    // still checked before it is sent.
                    if (userData == null)
                    {
                        MessageBox.Show("Please load a waveform from file.", "No User Waveform", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        device.setUserWaveform(userData.ToArray());
                    }
                }
                else
                {
                    // Any selection not matched above is the DC level radio, so the DC control's
                    // value is sent in counts.
                    device.setDc(getValueInCounts(dcLevelNumText));
                }
                timer1.Start();
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>Read data from hardware and update display.</summary>
        private void readAndUpdate()
        {
            // Polling stops during the read so no tick runs a second read. If `read` throws, the
            // timer stays stopped for `HandleError` to restart.
            this.timer1.Stop();
            Device.DeviceData data = device.read();

            isolatorOnLed.Value = data.isoOn;
            isolatorFaultLed.Value = data.isoFault;
            fpgaOutputEnableLed.Value = data.outputEnable;
            fpgaImageConfigLabel.Text = data.fpgaImage.ToString();
            loopBackFaultLed.Value = data.loopbackFault;

            this.timer1.Start();
        }

        private string chooseFile()
        {
            var openDlg = new OpenFileDialog();

            openDlg.AddExtension = true;
            openDlg.CheckFileExists = true;
            openDlg.CheckPathExists = true;
            openDlg.DefaultExt = ".txt";    // Default file extension
            openDlg.Filter = "txt files (*.txt)|*.txt|All files (*.*)|*.*";
            // Filter index 2 is the second filter entry, so the dialog starts on "All files".
            openDlg.FilterIndex = 2;
            // The last used folder is kept in application settings. When that saved path is empty,
            // the dialog opens in the user's documents folder instead.
            var path = LTM2895.Properties.Settings.Default.LoadPath;
            //if path isn't set, set to My Documents
            if (path.Length == 0)
            {
                path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            openDlg.InitialDirectory = path;
            openDlg.Title = "Choose a user-waveform file";

            if (openDlg.ShowDialog() == DialogResult.OK)
            {
                string filePath = openDlg.FileName;
                // Saves the chosen file's folder for next time, so the dialog reopens where the
                // user last loaded from.
                LTM2895.Properties.Settings.Default.LoadPath = Path.GetDirectoryName(filePath);
                LTM2895.Properties.Settings.Default.Save();
                return filePath;
            }

            return null;
        }

        private List<ushort> readData(string filePath)
        {
            List<ushort> data = new List<ushort>();
            using (var reader = new StreamReader(filePath))
            {
                // Reads at most `MAX_USER_SAMPLES` lines; any later lines in the file are ignored.
                data.Capacity = Device.MAX_USER_SAMPLES;
                for (int i = 1; i <= Device.MAX_USER_SAMPLES; ++i)
                {
                    string s = reader.ReadLine();
                    // A blank line, or the end of the file (where `ReadLine` returns null), ends
                    // the samples. For example, lines "0", "65535" and then "" give two samples.
                    if (String.IsNullOrWhiteSpace(s))
                    {
                        //an empty line ends the samples, unless it is the first line
                        if (i == 1)
                        {
                            // A file whose first line is blank or missing has no samples, so
                            // nothing is loaded.
                            MessageBox.Show("Error reading user data file, no samples in file");
                            return null;
                        }
                        break;
                    }

                    s = s.Trim();
                    int n;
                    if (int.TryParse(s, out n))
                    {
                        // Each sample must fit an unsigned 16-bit count, 0 to 65535. The line
                        // "65536" or "-1" rejects the whole file with a message that gives its
                        // 1-based line number.
                        if (n < 0)
                        {
                            MessageBox.Show("Error reading user data file on line " + i + ": all samples must be non-negative");
                            return null;
                        }
                        else if (n >= 0x10000)
                        {
                            MessageBox.Show("Error reading user data file on line " + i + ", all samples must be less than or equal to " + 0xFFFF);
                            return null;
                        }
                        data.Add((ushort)n);
                    }
                    else
                    {
                        MessageBox.Show("Error reading user data file on line " + i + ": " + s + " is not a valid number");
                        return null;
                    }
                }
            }
            return data;
        }

        private void loadData(string fileName)
        {
            // Stops the one-shot timer that called this method, so the load runs only once per
            // button click.
            loadTimer.Enabled = false;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Without this refresh you would not see the cursor change.
                Application.DoEvents();
                List<UInt16> data = readData(fileName);
                if (data != null)
                {
                    // `userData` is replaced only after the whole file parses. A file that fails
                    // to parse keeps the previous waveform.
                    userData = data;
                    userWaveformRadio.Enabled = true;
                    // Selects the user-waveform radio to match the new output, then sends the
                    // samples to the device directly.
                    outputRadioGroup.CheckRadioButtonQuiet(userWaveformRadio);
                    device.setUserWaveform(userData);
                }
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary> Called when loadButton_Click</summary>
        private void loadButton_Click(object sender, EventArgs e)
        {
            // A null file name means the dialog was cancelled, and nothing happens.
            string fileName = chooseFile();
            if (fileName != null)
            {
                // To fix the problem of the file dialog box making a window appear hollow in the training kit
                // temporarily disable the UI and use a delay (looks better on normal system)
                EventHandler handler = null;
                handler = (object o, EventArgs ev) =>
                {
                    // The handler removes itself on its first tick, so each click causes one
                    // `loadData` call.
                    loadTimer.Tick -= handler;
                    loadData(fileName);
                };
                loadTimer.Tick += handler;
                // With a 1 ms interval, the load runs on a later message-loop pass, after the file
                // dialog has closed and the form has repainted.
                loadTimer.Enabled = true;
            }
        }

        /// <summary>Set a NumericText control to hex mode.</summary>
        private void setToHex(Linear.NumericText numText)
        {
            // The value is read in counts before the mode changes, because `getValueInCounts`
            // reads the value according to the current mode. For example, decimal 32768 becomes
            // hex 0x8000.
            ushort value = getValueInCounts(numText);
            numText.NumberMode = Linear.NumericText.Mode.Hex;
            // The range is set before the value, so the value is written against the counts range
            // 0 to 0xFFFF rather than the old range.
            numText.Minimum = 0;
            numText.Maximum = 0xFFFF;
            numText.Value = value;
        }

        /// <summary>Set a NumericText control to decimal mode.</summary>
        private void setToDec(Linear.NumericText numText)
        {
            ushort value = getValueInCounts(numText);
            numText.NumberMode = Linear.NumericText.Mode.Decimal;
            numText.Minimum = 0;
            numText.Maximum = 0xFFFF;
            numText.Value = value;
        }

        /// <summary>Set a NumericText control to double mode.</summary>
        private void setToDouble(Linear.NumericText numText)
        {
            // The value is read as volts while the old mode still applies, then written back after
            // the switch to volts mode.
            double value = getValueInVolts(numText);
            numText.NumberMode = Linear.NumericText.Mode.Double;
            numText.Minimum = -5.0;                                     // -5V
            // The 16-bit range spans -5 V to +5 V in steps of 5/32768, so the top count 0x7FFF is
            // one step below +5 V.
            numText.Maximum = 0x7FFF * 5.0 / 0x8000;                    // 4.99985V
            numText.Value = value;
        }

        /// <summary>Unit type output radio group</summary>
        private void unitsRadioGroup_RadioGroupChangedEvent(object sender, LNA.RadioGroupEventArgs e)
        {
            try
            {
                // All three level controls are converted to the newly chosen unit. The device is
                // not reprogrammed here, because only the displayed form of the values changes.
                timer1.Stop();
                if (hexUnitsRadio.Checked)
                {
                    setToHex(squareWaveHighNumText);
                    setToHex(squareWaveLowNumText);
                    setToHex(dcLevelNumText);
                }
                else if (decUnitsRadio.Checked)
                {
                    setToDec(squareWaveHighNumText);
                    setToDec(squareWaveLowNumText);
                    setToDec(dcLevelNumText);
                }
                else //volts
                {
                    setToDouble(squareWaveHighNumText);
                    setToDouble(squareWaveLowNumText);
                    setToDouble(dcLevelNumText);
                }
                timer1.Start();
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        /// <summary>Called when sampleRateDivideNumText_ValueChanged</summary>
        private void sampleRateDivideNumText_ValueChanged(object sender, LNA.ValueChangedEventArgs e)
        {
            try
            {
                // The control's range, set in the designer, is 1 to 256, and it is cast to an
                // integer divisor.
                device.setDivisor((int)sampleRateDivideNumText.Value);
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        /// <summary>Called when ltm2895OnOffGroup_RadioGroupChangedEvent</summary>
        private void ltm2895OnOffGroup_RadioGroupChangedEvent(object sender, LNA.RadioGroupEventArgs e)
        {
            try
            {
                if (ltm2895OnRadio.Checked)
                {
                    // Turning the isolator on also passes the current output on/off choice and
                    // whether DC level is selected.
                    device.enableIsolator(outputOnRadio.Checked, dcLevelRadio.Checked);
                }
                else
                {
                    device.disableIsolator();
                }
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        /// <summary>Called when ouputOnOffGroup_RadioGroupChangedEvent</summary>
        private void ouputOnOffGroup_RadioGroupChangedEvent(object sender, LNA.RadioGroupEventArgs e)
        {
            try
            {
                if (outputOnRadio.Checked)
                {
                    // Enabling the output passes whether DC level is the current output type.
                    device.enableOutput(dcLevelRadio.Checked);
                }
                else
                {
                    device.disableOutput();
                }
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        /// <summary>Called when timer1_Tick</summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // Runs every 20 ms while `timer1` is enabled, and sends any read failure to
                // `HandleError`.
                readAndUpdate();
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        /// <summary>Called when squareWaveNumText_ValueChanged</summary>
        private void squareWaveNumText_ValueChanged(object sender, LNA.ValueChangedEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // Editing either square-wave level also switches the output selection to square
                // wave, and the rebuilt 4096-sample waveform is sent.
                outputRadioGroup.CheckRadioButtonQuiet(squareWaveRadio);
                device.setUserWaveform(makeSquareWaveData());
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary> Handles Value Changed events by updating the device and radio group.</summary>
        private void dcLevelNumText_ValueChanged(object sender, LNA.ValueChangedEventArgs e)
        {

            try
            {
                // Editing the DC level switches the selection to DC level, and the new level is
                // sent in counts.
                outputRadioGroup.CheckRadioButtonQuiet(dcLevelRadio);
                device.setDc(getValueInCounts(dcLevelNumText));
            }
            catch (Exception ex)
            {
                HandleError(ex);
            }
        }

        #endregion form event handlers

        #region Menu event handlers

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Asks the connected device for its FPGA version to show in the About box.
            AboutBox1 ab = new AboutBox1(device.getFpgaVersion());
            ab.ShowDialog();
        }

        private void demoManualMenu_Click(object sender, EventArgs e)
        {
            // Opens the document through `xdg-open`, which hands it to the desktop's default
            // handler.
            System.Diagnostics.Process.Start("xdg-open", "http://www.vendor.example/docs/demo-board-manual/dc2895afa.pdf");
        }

        private void ltmProdPageMenu_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("xdg-open", "http://www.vendor.example/product/LTM2895");
        }

        private void ltcProdPageMenu_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("xdg-open", "http://www.vendor.example/product/LTC2642");
        }

        #endregion Menu event handlers

        #region Data members

        /// <summary>
        /// Holds the samples from the last file that parsed. It stays null until a file loads, and
        /// it is checked before the user waveform is selected.
        /// </summary>
        List<UInt16> userData;
        /// <summary>
        /// The shared connection used by every handler. It is null before the first connect and
        /// while `HandleError` reconnects.
        /// </summary>
        private Device device;

        #endregion Data members

        #region windows designer


        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem demoManualMenu;
        private ToolStripMenuItem ltmProdPageMenu;
        private ToolStripMenuItem ltcProdPageMenu;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private GroupBox groupBox1;
        private Label label3;
        private Label label4;
        private Label label11;
        private Label label10;
        private Label label9;
        private Label label8;
        private Label label6;
        private Label fpgaImageConfigLabel;
        private LedIndicator loopBackFaultLed;
        private LedIndicator fpgaOutputEnableLed;
        private LedIndicator isolatorFaultLed;
        private LedIndicator isolatorOnLed;
        private Button loopBackFaultClearButton;
        private Button isolatorFaultClearButton;
        private Label label12;
        /// <summary>
        /// Polling timer with a 20 ms interval that refreshes the status LEDs and the FPGA image
        /// label.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private LNA.RadioGroup outputRadioGroup;
        private GroupBox groupBox2;
        private RadioButton sineWaveRadio;
        private RadioButton squareWaveRadio;
        private GroupBox groupBox5;
        private RadioButton userWaveformRadio;
        private RadioButton dcLevelRadio;
        private Label label5;
        private Label label2;
        private LNA.NumericText dcLevelNumText;
        private LNA.NumericText squareWaveLowNumText;
        private LNA.NumericText squareWaveHighNumText;
        private Button loadButton;
        private LNA.RadioGroup unitsRadioGroup;
        private RadioButton voltsUnitsRadio;
        private RadioButton decUnitsRadio;
        private RadioButton hexUnitsRadio;
        private LNA.RadioGroup ouputOnOffGroup;
        private RadioButton outputOffRadio;
        private RadioButton outputOnRadio;
        private LNA.RadioGroup ltm2895OnOffGroup;
        private RadioButton ltm2895OffRadio;
        private RadioButton ltm2895OnRadio;
        private Label label7;
        private NumericText sampleRateDivideNumText;
        /// <summary>
        /// One-shot helper timer with a 1 ms interval, used to defer a file load until the dialog
        /// has gone.
        /// </summary>
        private System.Windows.Forms.Timer loadTimer;
        private System.Windows.Forms.Timer timer2;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing `components` also disposes the timers, because they were created inside
            // this container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.demoManualMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ltmProdPageMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ltcProdPageMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.loopBackFaultClearButton = new System.Windows.Forms.Button();
            this.isolatorFaultClearButton = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.fpgaImageConfigLabel = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.outputRadioGroup = new Linear.RadioGroup();
            this.sineWaveRadio = new System.Windows.Forms.RadioButton();
            this.loadButton = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.userWaveformRadio = new System.Windows.Forms.RadioButton();
            this.dcLevelRadio = new System.Windows.Forms.RadioButton();
            this.squareWaveRadio = new System.Windows.Forms.RadioButton();
            this.unitsRadioGroup = new Linear.RadioGroup();
            this.decUnitsRadio = new System.Windows.Forms.RadioButton();
            this.voltsUnitsRadio = new System.Windows.Forms.RadioButton();
            this.hexUnitsRadio = new System.Windows.Forms.RadioButton();
            this.dcLevelNumText = new Linear.NumericText();
            this.squareWaveLowNumText = new Linear.NumericText();
            this.squareWaveHighNumText = new Linear.NumericText();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.isolatorOnLed = new LedIndicator();
            this.isolatorFaultLed = new LedIndicator();
            this.fpgaOutputEnableLed = new LedIndicator();
            this.loopBackFaultLed = new LedIndicator();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.sampleRateDivideNumText = new Linear.NumericText();
            this.ouputOnOffGroup = new Linear.RadioGroup();
            this.outputOnRadio = new System.Windows.Forms.RadioButton();
            this.outputOffRadio = new System.Windows.Forms.RadioButton();
            this.ltm2895OnOffGroup = new Linear.RadioGroup();
            this.ltm2895OnRadio = new System.Windows.Forms.RadioButton();
            this.ltm2895OffRadio = new System.Windows.Forms.RadioButton();
            this.label7 = new System.Windows.Forms.Label();
            this.loadTimer = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.outputRadioGroup.SuspendLayout();
            this.unitsRadioGroup.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.ouputOnOffGroup.SuspendLayout();
            this.ltm2895OnOffGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.SystemColors.Window;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(0, 26);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(385, 33);
            this.panel1.TabIndex = 0;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.SystemColors.Control;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(155, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(227, 28);
            this.label1.TabIndex = 0;
            this.label1.Text = "LTM2895 / LTC2642";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(385, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("openToolStripMenuItem.Image")));
            this.openToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.openToolStripMenuItem.Text = "&Load Waveform";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.loadButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(155, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.demoManualMenu,
            this.ltmProdPageMenu,
            this.ltcProdPageMenu,
            this.toolStripSeparator5,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "&Help";
            // 
            // demoManualMenu
            // 
            this.demoManualMenu.Name = "demoManualMenu";
            this.demoManualMenu.Size = new System.Drawing.Size(196, 22);
            this.demoManualMenu.Text = "&Demo Manual";
            this.demoManualMenu.Click += new System.EventHandler(this.demoManualMenu_Click);
            // 
            // ltmProdPageMenu
            // 
            this.ltmProdPageMenu.Name = "ltmProdPageMenu";
            this.ltmProdPageMenu.Size = new System.Drawing.Size(196, 22);
            this.ltmProdPageMenu.Text = "LT&M2895 Product Page";
            this.ltmProdPageMenu.Click += new System.EventHandler(this.ltmProdPageMenu_Click);
            // 
            // ltcProdPageMenu
            // 
            this.ltcProdPageMenu.Name = "ltcProdPageMenu";
            this.ltcProdPageMenu.Size = new System.Drawing.Size(196, 22);
            this.ltcProdPageMenu.Text = "LT&C2642 Product Page";
            this.ltcProdPageMenu.Click += new System.EventHandler(this.ltcProdPageMenu_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(193, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.aboutToolStripMenuItem.Text = "&About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Font = new System.Drawing.Font("Tahoma", 8F);
            this.groupBox1.Location = new System.Drawing.Point(211, 58);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(132, 89);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Values In:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(160, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "High";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(160, 94);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(27, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Low";
            // 
            // loopBackFaultClearButton
            // 
            this.loopBackFaultClearButton.Location = new System.Drawing.Point(123, 114);
            this.loopBackFaultClearButton.Name = "loopBackFaultClearButton";
            this.loopBackFaultClearButton.Size = new System.Drawing.Size(52, 23);
            this.loopBackFaultClearButton.TabIndex = 14;
            this.loopBackFaultClearButton.Text = "Clear";
            this.loopBackFaultClearButton.UseVisualStyleBackColor = true;
            this.loopBackFaultClearButton.Click += new System.EventHandler(this.loopBackFaultResetButton_Click);
            // 
            // isolatorFaultClearButton
            // 
            this.isolatorFaultClearButton.Location = new System.Drawing.Point(123, 41);
            this.isolatorFaultClearButton.Name = "isolatorFaultClearButton";
            this.isolatorFaultClearButton.Size = new System.Drawing.Size(52, 23);
            this.isolatorFaultClearButton.TabIndex = 13;
            this.isolatorFaultClearButton.Text = "Clear";
            this.isolatorFaultClearButton.UseVisualStyleBackColor = true;
            this.isolatorFaultClearButton.Click += new System.EventHandler(this.isolatorFaultResetButton_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(32, 118);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(85, 13);
            this.label11.TabIndex = 2;
            this.label11.Text = "Loop Back Fault";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(32, 96);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(91, 13);
            this.label10.TabIndex = 2;
            this.label10.Text = "FPGA Image CFG";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(32, 74);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(106, 13);
            this.label9.TabIndex = 2;
            this.label9.Text = "FPGA Output Enable";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(32, 48);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(67, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "Isolator Fault";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(32, 23);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 13);
            this.label6.TabIndex = 2;
            this.label6.Text = "Isolator ON";
            // 
            // fpgaImageConfigLabel
            // 
            this.fpgaImageConfigLabel.AutoSize = true;
            this.fpgaImageConfigLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fpgaImageConfigLabel.Location = new System.Drawing.Point(9, 96);
            this.fpgaImageConfigLabel.Name = "fpgaImageConfigLabel";
            this.fpgaImageConfigLabel.Size = new System.Drawing.Size(15, 15);
            this.fpgaImageConfigLabel.TabIndex = 25;
            this.fpgaImageConfigLabel.Text = "1";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(4, 19);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(102, 13);
            this.label12.TabIndex = 11;
            this.label12.Text = "Sample Rate Divisor";
            // 
            // timer1
            // 
            this.timer1.Interval = 20;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // outputRadioGroup
            // 
            this.outputRadioGroup.CheckedRadioButton = this.sineWaveRadio;
            this.outputRadioGroup.Controls.Add(this.loadButton);
            this.outputRadioGroup.Controls.Add(this.label5);
            this.outputRadioGroup.Controls.Add(this.label2);
            this.outputRadioGroup.Controls.Add(this.userWaveformRadio);
            this.outputRadioGroup.Controls.Add(this.dcLevelRadio);
            this.outputRadioGroup.Controls.Add(this.squareWaveRadio);
            this.outputRadioGroup.Controls.Add(this.sineWaveRadio);
            this.outputRadioGroup.Controls.Add(this.unitsRadioGroup);
            this.outputRadioGroup.Controls.Add(this.dcLevelNumText);
            this.outputRadioGroup.Controls.Add(this.squareWaveLowNumText);
            this.outputRadioGroup.Controls.Add(this.squareWaveHighNumText);
            this.outputRadioGroup.Location = new System.Drawing.Point(12, 65);
            this.outputRadioGroup.Name = "outputRadioGroup";
            this.outputRadioGroup.Size = new System.Drawing.Size(360, 191);
            this.outputRadioGroup.TabIndex = 0;
            this.outputRadioGroup.TabStop = false;
            this.outputRadioGroup.Text = "Output Selection";
            this.outputRadioGroup.RadioGroupChangedEvent += new Linear.RadioGroupChangedDelegate(this.ouputRadioGroup_RadioGroupChangedEvent);
            // 
            // sineWaveRadio
            // 
            this.sineWaveRadio.AutoSize = true;
            this.sineWaveRadio.Checked = true;
            this.sineWaveRadio.Location = new System.Drawing.Point(7, 20);
            this.sineWaveRadio.Name = "sineWaveRadio";
            this.sineWaveRadio.Size = new System.Drawing.Size(78, 17);
            this.sineWaveRadio.TabIndex = 1;
            this.sineWaveRadio.TabStop = true;
            this.sineWaveRadio.Text = "Sine Wave";
            this.sineWaveRadio.UseVisualStyleBackColor = true;
            // 
            // loadButton
            // 
            this.loadButton.Location = new System.Drawing.Point(113, 162);
            this.loadButton.Name = "loadButton";
            this.loadButton.Size = new System.Drawing.Size(98, 23);
            this.loadButton.TabIndex = 8;
            this.loadButton.Text = "Load Waveform";
            this.loadButton.UseVisualStyleBackColor = true;
            this.loadButton.Click += new System.EventHandler(this.loadButton_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(148, 98);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(27, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Low";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(148, 71);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "High";
            // 
            // userWaveformRadio
            // 
            this.userWaveformRadio.AutoSize = true;
            this.userWaveformRadio.Enabled = false;
            this.userWaveformRadio.Location = new System.Drawing.Point(7, 168);
            this.userWaveformRadio.Name = "userWaveformRadio";
            this.userWaveformRadio.Size = new System.Drawing.Size(99, 17);
            this.userWaveformRadio.TabIndex = 4;
            this.userWaveformRadio.TabStop = true;
            this.userWaveformRadio.Text = "User Waveform";
            this.userWaveformRadio.UseVisualStyleBackColor = true;
            // 
            // dcLevelRadio
            // 
            this.dcLevelRadio.AutoSize = true;
            this.dcLevelRadio.Location = new System.Drawing.Point(7, 133);
            this.dcLevelRadio.Name = "dcLevelRadio";
            this.dcLevelRadio.Size = new System.Drawing.Size(69, 17);
            this.dcLevelRadio.TabIndex = 3;
            this.dcLevelRadio.TabStop = true;
            this.dcLevelRadio.Text = "DC Level";
            this.dcLevelRadio.UseVisualStyleBackColor = true;
            // 
            // squareWaveRadio
            // 
            this.squareWaveRadio.AutoSize = true;
            this.squareWaveRadio.Location = new System.Drawing.Point(7, 44);
            this.squareWaveRadio.Name = "squareWaveRadio";
            this.squareWaveRadio.Size = new System.Drawing.Size(91, 17);
            this.squareWaveRadio.TabIndex = 2;
            this.squareWaveRadio.TabStop = true;
            this.squareWaveRadio.Text = "Square Wave";
            this.squareWaveRadio.UseVisualStyleBackColor = true;
            // 
            // unitsRadioGroup
            // 
            this.unitsRadioGroup.CheckedRadioButton = this.decUnitsRadio;
            this.unitsRadioGroup.Controls.Add(this.voltsUnitsRadio);
            this.unitsRadioGroup.Controls.Add(this.decUnitsRadio);
            this.unitsRadioGroup.Controls.Add(this.hexUnitsRadio);
            this.unitsRadioGroup.Location = new System.Drawing.Point(197, 62);
            this.unitsRadioGroup.Name = "unitsRadioGroup";
            this.unitsRadioGroup.Size = new System.Drawing.Size(154, 90);
            this.unitsRadioGroup.TabIndex = 9;
            this.unitsRadioGroup.TabStop = false;
            this.unitsRadioGroup.Text = "Values In:";
            this.unitsRadioGroup.RadioGroupChangedEvent += new Linear.RadioGroupChangedDelegate(this.unitsRadioGroup_RadioGroupChangedEvent);
            // 
            // decUnitsRadio
            // 
            this.decUnitsRadio.AutoSize = true;
            this.decUnitsRadio.Checked = true;
            this.decUnitsRadio.Location = new System.Drawing.Point(7, 42);
            this.decUnitsRadio.Name = "decUnitsRadio";
            this.decUnitsRadio.Size = new System.Drawing.Size(99, 17);
            this.decUnitsRadio.TabIndex = 10;
            this.decUnitsRadio.TabStop = true;
            this.decUnitsRadio.Text = "Decimal Counts";
            this.decUnitsRadio.UseVisualStyleBackColor = true;
            // 
            // voltsUnitsRadio
            // 
            this.voltsUnitsRadio.AutoSize = true;
            this.voltsUnitsRadio.Location = new System.Drawing.Point(7, 66);
            this.voltsUnitsRadio.Name = "voltsUnitsRadio";
            this.voltsUnitsRadio.Size = new System.Drawing.Size(119, 17);
            this.voltsUnitsRadio.TabIndex = 11;
            this.voltsUnitsRadio.Text = "Volts (Bipolar Mode)";
            this.voltsUnitsRadio.UseVisualStyleBackColor = true;
            // 
            // hexUnitsRadio
            // 
            this.hexUnitsRadio.AutoSize = true;
            this.hexUnitsRadio.Location = new System.Drawing.Point(7, 18);
            this.hexUnitsRadio.Name = "hexUnitsRadio";
            this.hexUnitsRadio.Size = new System.Drawing.Size(80, 17);
            this.hexUnitsRadio.TabIndex = 9;
            this.hexUnitsRadio.Text = "Hex Counts";
            this.hexUnitsRadio.UseVisualStyleBackColor = true;
            // 
            // dcLevelNumText
            // 
            this.dcLevelNumText.Location = new System.Drawing.Point(82, 132);
            this.dcLevelNumText.Maximum = 65535D;
            this.dcLevelNumText.Minimum = 0D;
            this.dcLevelNumText.Name = "dcLevelNumText";
            this.dcLevelNumText.NumberMode = LNA.NumericText.Mode.Decimal;
            this.dcLevelNumText.Size = new System.Drawing.Size(100, 20);
            this.dcLevelNumText.TabIndex = 7;
            this.dcLevelNumText.Text = "32768";
            this.dcLevelNumText.Value = 32768D;
            this.dcLevelNumText.ValueChanged += new Linear.ValueChangedDelegate(this.dcLevelNumText_ValueChanged);
            // 
            // squareWaveLowNumText
            // 
            this.squareWaveLowNumText.Location = new System.Drawing.Point(42, 95);
            this.squareWaveLowNumText.Maximum = 65535D;
            this.squareWaveLowNumText.Minimum = 0D;
            this.squareWaveLowNumText.Name = "squareWaveLowNumText";
            this.squareWaveLowNumText.NumberMode = LNA.NumericText.Mode.Decimal;
            this.squareWaveLowNumText.Size = new System.Drawing.Size(100, 20);
            this.squareWaveLowNumText.TabIndex = 6;
            this.squareWaveLowNumText.Text = "0";
            this.squareWaveLowNumText.Value = 0D;
            this.squareWaveLowNumText.ValueChanged += new Linear.ValueChangedDelegate(this.squareWaveNumText_ValueChanged);
            // 
            // squareWaveHighNumText
            // 
            this.squareWaveHighNumText.Location = new System.Drawing.Point(42, 68);
            this.squareWaveHighNumText.Maximum = 65535D;
            this.squareWaveHighNumText.Minimum = 0D;
            this.squareWaveHighNumText.Name = "squareWaveHighNumText";
            this.squareWaveHighNumText.NumberMode = LNA.NumericText.Mode.Decimal;
            this.squareWaveHighNumText.Size = new System.Drawing.Size(100, 20);
            this.squareWaveHighNumText.TabIndex = 5;
            this.squareWaveHighNumText.Text = "32768";
            this.squareWaveHighNumText.Value = 32768D;
            this.squareWaveHighNumText.ValueChanged += new Linear.ValueChangedDelegate(this.squareWaveNumText_ValueChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.loopBackFaultClearButton);
            this.groupBox2.Controls.Add(this.isolatorOnLed);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.isolatorFaultClearButton);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.isolatorFaultLed);
            this.groupBox2.Controls.Add(this.fpgaImageConfigLabel);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.fpgaOutputEnableLed);
            this.groupBox2.Controls.Add(this.loopBackFaultLed);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Location = new System.Drawing.Point(188, 263);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(184, 148);
            this.groupBox2.TabIndex = 20;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "DC2589 Status";
            // 
            // isolatorOnLed
            // 
            this.isolatorOnLed.CurrentColorValue = 0;
            this.isolatorOnLed.DefaultColor = System.Drawing.Color.LimeGreen;
            this.isolatorOnLed.FlatAppearance.BorderSize = 0;
            this.isolatorOnLed.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.isolatorOnLed.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.isolatorOnLed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.isolatorOnLed.IncrementColorValue = true;
            this.isolatorOnLed.Location = new System.Drawing.Point(6, 19);
            this.isolatorOnLed.Name = "isolatorOnLed";
            this.isolatorOnLed.ReadOnly = true;
            this.isolatorOnLed.Size = new System.Drawing.Size(20, 20);
            this.isolatorOnLed.TabIndex = 21;
            this.isolatorOnLed.TabStop = false;
            this.isolatorOnLed.Text = "ledButton1";
            this.isolatorOnLed.UseVisualStyleBackColor = false;
            this.isolatorOnLed.Value = false;
            // 
            // isolatorFaultLed
            // 
            this.isolatorFaultLed.CurrentColorValue = 0;
            this.isolatorFaultLed.DefaultColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.isolatorFaultLed.FlatAppearance.BorderSize = 0;
            this.isolatorFaultLed.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.isolatorFaultLed.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.isolatorFaultLed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.isolatorFaultLed.IncrementColorValue = true;
            this.isolatorFaultLed.Location = new System.Drawing.Point(6, 44);
            this.isolatorFaultLed.Name = "isolatorFaultLed";
            this.isolatorFaultLed.ReadOnly = true;
            this.isolatorFaultLed.Size = new System.Drawing.Size(20, 20);
            this.isolatorFaultLed.TabIndex = 22;
            this.isolatorFaultLed.TabStop = false;
            this.isolatorFaultLed.Text = "ledButton1";
            this.isolatorFaultLed.UseVisualStyleBackColor = false;
            this.isolatorFaultLed.Value = false;
            // 
            // fpgaOutputEnableLed
            // 
            this.fpgaOutputEnableLed.CurrentColorValue = 0;
            this.fpgaOutputEnableLed.DefaultColor = System.Drawing.Color.LimeGreen;
            this.fpgaOutputEnableLed.FlatAppearance.BorderSize = 0;
            this.fpgaOutputEnableLed.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.fpgaOutputEnableLed.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.fpgaOutputEnableLed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.fpgaOutputEnableLed.IncrementColorValue = true;
            this.fpgaOutputEnableLed.Location = new System.Drawing.Point(6, 70);
            this.fpgaOutputEnableLed.Name = "fpgaOutputEnableLed";
            this.fpgaOutputEnableLed.ReadOnly = true;
            this.fpgaOutputEnableLed.Size = new System.Drawing.Size(20, 20);
            this.fpgaOutputEnableLed.TabIndex = 24;
            this.fpgaOutputEnableLed.TabStop = false;
            this.fpgaOutputEnableLed.Text = "ledButton1";
            this.fpgaOutputEnableLed.UseVisualStyleBackColor = false;
            this.fpgaOutputEnableLed.Value = false;
            // 
            // loopBackFaultLed
            // 
            this.loopBackFaultLed.CurrentColorValue = 0;
            this.loopBackFaultLed.DefaultColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.loopBackFaultLed.FlatAppearance.BorderSize = 0;
            this.loopBackFaultLed.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.loopBackFaultLed.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.loopBackFaultLed.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.loopBackFaultLed.IncrementColorValue = true;
            this.loopBackFaultLed.Location = new System.Drawing.Point(6, 115);
            this.loopBackFaultLed.Name = "loopBackFaultLed";
            this.loopBackFaultLed.ReadOnly = true;
            this.loopBackFaultLed.Size = new System.Drawing.Size(20, 20);
            this.loopBackFaultLed.TabIndex = 26;
            this.loopBackFaultLed.TabStop = false;
            this.loopBackFaultLed.Text = "ledButton1";
            this.loopBackFaultLed.UseVisualStyleBackColor = false;
            this.loopBackFaultLed.Value = false;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.sampleRateDivideNumText);
            this.groupBox5.Controls.Add(this.ouputOnOffGroup);
            this.groupBox5.Controls.Add(this.ltm2895OnOffGroup);
            this.groupBox5.Controls.Add(this.label7);
            this.groupBox5.Location = new System.Drawing.Point(12, 263);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(170, 148);
            this.groupBox5.TabIndex = 12;
            this.groupBox5.TabStop = false;
            // 
            // sampleRateDivideNumText
            // 
            this.sampleRateDivideNumText.Location = new System.Drawing.Point(116, 19);
            this.sampleRateDivideNumText.Maximum = 256D;
            this.sampleRateDivideNumText.Minimum = 1D;
            this.sampleRateDivideNumText.Name = "sampleRateDivideNumText";
            this.sampleRateDivideNumText.NumberMode = LNA.NumericText.Mode.Decimal;
            this.sampleRateDivideNumText.Size = new System.Drawing.Size(48, 20);
            this.sampleRateDivideNumText.TabIndex = 10;
            this.sampleRateDivideNumText.Text = "1";
            this.sampleRateDivideNumText.Value = 1D;
            this.sampleRateDivideNumText.ValueChanged += new Linear.ValueChangedDelegate(this.sampleRateDivideNumText_ValueChanged);
            // 
            // ouputOnOffGroup
            // 
            this.ouputOnOffGroup.CheckedRadioButton = this.outputOnRadio;
            this.ouputOnOffGroup.Controls.Add(this.outputOffRadio);
            this.ouputOnOffGroup.Controls.Add(this.outputOnRadio);
            this.ouputOnOffGroup.Location = new System.Drawing.Point(91, 60);
            this.ouputOnOffGroup.Name = "ouputOnOffGroup";
            this.ouputOnOffGroup.Size = new System.Drawing.Size(73, 77);
            this.ouputOnOffGroup.TabIndex = 12;
            this.ouputOnOffGroup.TabStop = false;
            this.ouputOnOffGroup.Text = "Output";
            this.ouputOnOffGroup.RadioGroupChangedEvent += new Linear.RadioGroupChangedDelegate(this.ouputOnOffGroup_RadioGroupChangedEvent);
            // 
            // outputOnRadio
            // 
            this.outputOnRadio.AutoSize = true;
            this.outputOnRadio.Checked = true;
            this.outputOnRadio.Location = new System.Drawing.Point(7, 20);
            this.outputOnRadio.Name = "outputOnRadio";
            this.outputOnRadio.Size = new System.Drawing.Size(41, 17);
            this.outputOnRadio.TabIndex = 18;
            this.outputOnRadio.TabStop = true;
            this.outputOnRadio.Text = "ON";
            this.outputOnRadio.UseVisualStyleBackColor = true;
            // 
            // outputOffRadio
            // 
            this.outputOffRadio.AutoSize = true;
            this.outputOffRadio.Location = new System.Drawing.Point(7, 44);
            this.outputOffRadio.Name = "outputOffRadio";
            this.outputOffRadio.Size = new System.Drawing.Size(45, 17);
            this.outputOffRadio.TabIndex = 19;
            this.outputOffRadio.Text = "OFF";
            this.outputOffRadio.UseVisualStyleBackColor = true;
            // 
            // ltm2895OnOffGroup
            // 
            this.ltm2895OnOffGroup.CheckedRadioButton = this.ltm2895OnRadio;
            this.ltm2895OnOffGroup.Controls.Add(this.ltm2895OffRadio);
            this.ltm2895OnOffGroup.Controls.Add(this.ltm2895OnRadio);
            this.ltm2895OnOffGroup.Location = new System.Drawing.Point(10, 60);
            this.ltm2895OnOffGroup.Name = "ltm2895OnOffGroup";
            this.ltm2895OnOffGroup.Size = new System.Drawing.Size(75, 77);
            this.ltm2895OnOffGroup.TabIndex = 11;
            this.ltm2895OnOffGroup.TabStop = false;
            this.ltm2895OnOffGroup.Text = "LTM2895";
            this.ltm2895OnOffGroup.RadioGroupChangedEvent += new Linear.RadioGroupChangedDelegate(this.ltm2895OnOffGroup_RadioGroupChangedEvent);
            // 
            // ltm2895OnRadio
            // 
            this.ltm2895OnRadio.AutoSize = true;
            this.ltm2895OnRadio.Checked = true;
            this.ltm2895OnRadio.Location = new System.Drawing.Point(7, 20);
            this.ltm2895OnRadio.Name = "ltm2895OnRadio";
            this.ltm2895OnRadio.Size = new System.Drawing.Size(41, 17);
            this.ltm2895OnRadio.TabIndex = 15;
            this.ltm2895OnRadio.TabStop = true;
            this.ltm2895OnRadio.Text = "ON";
            this.ltm2895OnRadio.UseVisualStyleBackColor = true;
            // 
            // ltm2895OffRadio
            // 
            this.ltm2895OffRadio.AutoSize = true;
            this.ltm2895OffRadio.Location = new System.Drawing.Point(7, 44);
            this.ltm2895OffRadio.Name = "ltm2895OffRadio";
            this.ltm2895OffRadio.Size = new System.Drawing.Size(45, 17);
            this.ltm2895OffRadio.TabIndex = 16;
            this.ltm2895OffRadio.Text = "OFF";
            this.ltm2895OffRadio.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(7, 22);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(103, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Sample Rate Divisor";
            // 
            // loadTimer
            // 
            this.loadTimer.Interval = 1;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(385, 423);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.outputRadioGroup);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "LTM2895 / LTC2642";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.outputRadioGroup.ResumeLayout(false);
            this.outputRadioGroup.PerformLayout();
            this.unitsRadioGroup.ResumeLayout(false);
            this.unitsRadioGroup.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ouputOnOffGroup.ResumeLayout(false);
            this.ouputOnOffGroup.PerformLayout();
            this.ltm2895OnOffGroup.ResumeLayout(false);
            this.ltm2895OnOffGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion windows designer
    }
}
