/*
 * Drives the main window as a user would, then checks each result against the Board class's
 * registers and pattern memory. The constructor opens a fresh Form1 for each test, and Dispose
 * disposes it. DC590_DEMO_BOARD is cleared on both sides, because Board picks the attached board
 * from it and one test sets it to none. Board's state is static, so registers and pattern carry
 * over between tests in the same process. The Click and Check helpers assert on what each action
 * brings up, and Read takes the status straight from the form's device.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LibUFT;
using Linear;
using Xunit;

namespace LTM2895.Tests
{
    /// <summary>One test a job of the main window, through Form1 and Device on the stand-in board.</summary>
    public class Form1Tests : IDisposable
    {
        /// <summary>
        /// These are addresses of registers that Board has no public constants for, taken in the
        /// order of its register names: 1 is the config register, 3 is the high byte of the user
        /// word (the low byte follows at 4), and 6 is the waveform divisor.
        /// </summary>
        const int CONFIG_REG = 1, USER_WORDH_REG = 3, WAVEFORM_DIV_REG = 6;

        readonly Form1 form;

        public Form1Tests()
        {
            // While the variable is unset, Board reports its default ID string, so the form finds
            // a compatible board when it opens.
            Environment.SetEnvironmentVariable("DC590_DEMO_BOARD", null);
            form = Ui.Open();
        }

        public void Dispose()
        {
            // This runs even when a test fails after setting the variable to none, so later tests
            // still find a board.
            Environment.SetEnvironmentVariable("DC590_DEMO_BOARD", null);
            form.Dispose();
        }

        T Get<T>(string name)
        {
            return Ui.Get<T>(form, name);
        }

        Device.DeviceData Read()
        {
            // Reads the status through the form's own device, so the assertions see the board as
            // it is now rather than what the LEDs last showed.
            return Get<Device>("device").read();
        }

        /// <summary>Clicks a control of the window; no dialog may come up.</summary>
        void Click(string name)
        {
            Assert.Empty(Ui.Answer(DialogResult.Cancel, () => Get<ToolStripItem>(name).PerformClick()));
        }

        /// <summary>
        /// Same as Click, but for a radio button: PerformClick checks it as the user would, once
        /// the form is created, so the RadioGroup's change handler runs.
        /// </summary>
        void Check(string radio)
        {
            Assert.Empty(Ui.Answer(DialogResult.Cancel, () => Get<RadioButton>(radio).PerformClick()));
        }

        [Fact]
        public void StartSelectsTheSineAndStartsTheStatusTimer()
        {
            // Opening the window selects the sine, which is config 0; the square and user
            // waveforms set config 1 in the tests below.
            Assert.Equal(0, Board.Registers[CONFIG_REG]);
            Assert.True(Read().outputEnable);
            // timer1 keeps the status display up to date; the LED test and the retry test below
            // depend on it running.
            Assert.True(Get<Timer>("timer1").Enabled);
        }

        [Fact]
        public void StatusLedsAndImageLabelFollowTheBoard()
        {
            // The board changes by itself: isolator off with its faults, output off, the other FPGA image.
            Board.Write(Board.COMMAND_REG, 0x14);
            // Bit 0 of the status register is the FPGA image shown in fpgaImageConfigLabel. No
            // command sets it, so it is cleared in the array directly, giving the label "0".
            Board.Registers[Board.STATUS_REG] &= 0xFE;
            Ui.Pump(() => Get<LedIndicator>("isolatorFaultLed").Value);
            Assert.False(Get<LedIndicator>("isolatorOnLed").Value);
            Assert.False(Get<LedIndicator>("fpgaOutputEnableLed").Value);
            // Command 0x14 latched both faults in EVENT_REG bits 0 and 1. Each fault LED therefore
            // lights, in the red (255, 40, 40) of the fault LEDs.
            Assert.Equal(Color.FromArgb(255, 40, 40), Get<LedIndicator>("isolatorFaultLed").BackColor);
            Assert.True(Get<LedIndicator>("loopBackFaultLed").Value);
            Assert.Equal("0", Get<Label>("fpgaImageConfigLabel").Text);

            // 0x0A turns the isolator on (0x08) and the waveform on (0x02), which sets
            // OUTPUT_ENABLE. Writing 0x03 to EVENT_REG then clears both latched faults, because
            // each bit written clears its own fault.
            Board.Write(Board.COMMAND_REG, 0x0A);
            Board.Write(Board.EVENT_REG, 0x03);
            Board.Registers[Board.STATUS_REG] |= 0x01;
            Ui.Pump(() => Get<LedIndicator>("isolatorOnLed").Value && !Get<LedIndicator>("isolatorFaultLed").Value);
            Assert.Equal(Color.LimeGreen, Get<LedIndicator>("isolatorOnLed").BackColor);
            Assert.True(Get<LedIndicator>("fpgaOutputEnableLed").Value);
            // An LED whose Value is false is drawn DimGray, whatever its on colour is.
            Assert.Equal(Color.DimGray, Get<LedIndicator>("loopBackFaultLed").BackColor);
            Assert.Equal("1", Get<Label>("fpgaImageConfigLabel").Text);
        }

        [Fact]
        public void ClearButtonsClearTheirOwnFault()
        {
            // Turning the isolator off latches both faults (0x03 in EVENT_REG), so switching it
            // back on leaves both faults set for the clear buttons.
            Check("ltm2895OffRadio");
            Check("ltm2895OnRadio");
            Assert.True(Read().isoFault && Read().loopbackFault);
            Assert.Empty(Ui.Answer(DialogResult.Cancel, () => Get<Button>("isolatorFaultClearButton").PerformClick()));
            // Each button clears only its own bit: the isolator fault is gone while the loopback
            // fault stays.
            Assert.False(Read().isoFault);
            Assert.True(Read().loopbackFault);
            Assert.Empty(Ui.Answer(DialogResult.Cancel, () => Get<Button>("loopBackFaultClearButton").PerformClick()));
            Assert.False(Read().loopbackFault);
        }

        [Fact]
        public void OutputRadiosSelectTheWaveform()
        {
            // The levels are set in code first, so it is checking the radio that uploads them:
            // 2048 samples of the high level followed by 2048 of the low level, 4096 in all.
            Get<NumericText>("squareWaveHighNumText").Value = 50000;
            Get<NumericText>("squareWaveLowNumText").Value = 10;
            Check("squareWaveRadio");
            Assert.Equal(1, Board.Registers[CONFIG_REG]);
            Assert.Equal(Enumerable.Repeat((ushort)50000, 2048).Concat(Enumerable.Repeat((ushort)10, 2048)), Board.Pattern);

            Get<NumericText>("dcLevelNumText").Value = 0x1234;
            Check("dcLevelRadio");
            // 0x1234 goes into the user word high byte first: 0x12 at register 3 and 0x34 at
            // register 4.
            Assert.Equal(new byte[] { 0x12, 0x34 }, Board.Registers.Skip(USER_WORDH_REG).Take(2));
            Assert.True(Read().outputEnable);

            Check("sineWaveRadio");
            Assert.Equal(0, Board.Registers[CONFIG_REG]);
            Assert.True(Read().outputEnable);
        }

        [Fact]
        public void SquareWaveLevelsUploadOnEnterOrLeavingTheField()
        {
            // Starting from DC makes the switch to the square wave visible when a level is
            // entered.
            Check("dcLevelRadio");
            // Entering a high level selects the square wave and uploads at once: 4096 samples, the
            // first 2048 of them at the high level.
            Assert.Empty(Ui.Answer(DialogResult.Cancel, () => Ui.Enter(Get<NumericText>("squareWaveHighNumText"), "40000")));
            Assert.True(Get<RadioButton>("squareWaveRadio").Checked);
            Assert.Equal(1, Board.Registers[CONFIG_REG]);
            Assert.Equal(4096, Board.Pattern.Length);
            Assert.Equal(40000, Board.Pattern[0]);

            // Leaving the low field after typing uploads as well; samples 2047 and 2048 sit on
            // either side of the step from high to low.
            Assert.Empty(Ui.Answer(DialogResult.Cancel, () => Ui.TypeAndLeave(Get<NumericText>("squareWaveLowNumText"), "1000")));
            Assert.Equal(40000, Board.Pattern[2047]);
            Assert.Equal(1000, Board.Pattern[2048]);
        }

        [Fact]
        public void DcLevelSetsTheUserWordAndSelectsDc()
        {
            Check("sineWaveRadio");
            // 1234 in decimal is 0x04D2, so 0x04 and 0xD2 land in the user word registers, and the
            // DC radio becomes checked.
            Assert.Empty(Ui.Answer(DialogResult.Cancel, () => Ui.Enter(Get<NumericText>("dcLevelNumText"), "1234")));
            Assert.True(Get<RadioButton>("dcLevelRadio").Checked);
            Assert.Equal(new byte[] { 0x04, 0xD2 }, Board.Registers.Skip(USER_WORDH_REG).Take(2));
            Assert.True(Read().outputEnable);
        }

        [Fact]
        public void UnitsConvertTheLevelFieldsKeepingTheirLevel()
        {
            NumericText dc = Get<NumericText>("dcLevelNumText"), high = Get<NumericText>("squareWaveHighNumText"),
                low = Get<NumericText>("squareWaveLowNumText");
            // The bottom, top and middle of the 16-bit range give one check at each end and one at
            // the centre.
            dc.Value = 0;
            high.Value = 65535;
            low.Value = 32768;
            Check("voltsUnitsRadio");
            // Volts map counts as counts × 10 / 65536 − 5. So 0 gives −5, 32768 gives 0, and 65535
            // gives 9.999847 − 5 = 4.999847.
            Assert.Equal(new[] { "-5", "4.999847", "0" }, new[] { dc.Text, high.Text, low.Text });
            Check("hexUnitsRadio");
            // Going on to hex and back to decimal returns exactly 65535 and 32768, so the round
            // trip through volts kept the counts.
            Assert.Equal(new[] { "0", "FFFF", "8000" }, new[] { dc.Text, high.Text, low.Text });
            Check("decUnitsRadio");
            Assert.Equal(new[] { "0", "65535", "32768" }, new[] { dc.Text, high.Text, low.Text });
            // Decimal units put the field back in Decimal mode, in which it takes only the keys of
            // that mode.
            Assert.Equal(NumericText.Mode.Decimal, dc.NumberMode);
        }

        [Fact]
        public void VoltsLevelsAreSentAsCounts()
        {
            Check("voltsUnitsRadio");
            // −5 V is count 0. +5 V works out to 65536, one past 16 bits, and reaches the board as
            // 0xFFFF.
            Assert.Empty(Ui.Answer(DialogResult.Cancel, () => Ui.Enter(Get<NumericText>("dcLevelNumText"), "-5")));
            Assert.Equal(new byte[] { 0x00, 0x00 }, Board.Registers.Skip(USER_WORDH_REG).Take(2));
            Assert.Empty(Ui.Answer(DialogResult.Cancel, () => Ui.Enter(Get<NumericText>("dcLevelNumText"), "5")));
            Assert.Equal(new byte[] { 0xFF, 0xFF }, Board.Registers.Skip(USER_WORDH_REG).Take(2));
        }

        [Fact]
        public void LoadWaveformUploadsTheFileAndOpensNextInItsFolder()
        {
            // A new GUID in the folder name keeps this run apart from leftovers of earlier runs.
            string folder = Path.Combine(Path.GetTempPath(), "ltm2895-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, "wave.txt");
            // Three samples, the last one padded with spaces, which readData accepts as 300.
            File.WriteAllText(file, "1\n65535\n 300 \n");
            var texts = Ui.Answer(() => Get<ToolStripItem>("openToolStripMenuItem").PerformClick(), dialog =>
            {
                // The file name goes into the editable combo box (DropDown style), not into the
                // file-type list, before Open is clicked.
                Ui.Controls(dialog).OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                Ui.Controls(dialog).OfType<Button>().First(button => button.Text == "Open").PerformClick();
                return DialogResult.OK;
            });
            Assert.Single(texts);
            Ui.Pump(() => Get<RadioButton>("userWaveformRadio").Enabled);
            Assert.True(Get<RadioButton>("userWaveformRadio").Checked);
            Assert.Equal(1, Board.Registers[CONFIG_REG]);
            // Board.LoadPattern reverses the samples, which arrive last first, so seeing them in
            // file order here means the form sent them reversed.
            Assert.Equal(new ushort[] { 1, 65535, 300 }, Board.Pattern);

            Check("sineWaveRadio");
            // Emptying the pattern shows that checking the user radio uploads the remembered
            // samples again, rather than the old pattern simply still being in place.
            Board.Pattern = new ushort[0];
            Check("userWaveformRadio");
            Assert.Equal(new ushort[] { 1, 65535, 300 }, Board.Pattern);

            // Reload reads the saved settings, so the check sees the folder that was persisted and
            // not only an in-memory value.
            Properties.Settings.Default.Reload();
            Assert.Equal(folder, Properties.Settings.Default.LoadPath);
            string shown = null;
            Ui.Answer(() => Get<Button>("loadButton").PerformClick(), dialog =>
            {
                shown = Ui.Controls(dialog).First(control => control.GetType().Name == "DirComboBox").Text;
                return DialogResult.Cancel;
            });
            // The dialog's directory combo shows only the last part of the folder path, hence
            // Path.GetFileName.
            Assert.Equal(Path.GetFileName(folder), shown);
        }

        [Fact]
        public void SampleRateDivisorIsSent()
        {
            Assert.Empty(Ui.Answer(DialogResult.Cancel, () => Ui.Enter(Get<NumericText>("sampleRateDivideNumText"), "8")));
            // The register holds the divisor minus one, so 8 is written as 7.
            Assert.Equal(7, Board.Registers[WAVEFORM_DIV_REG]);
        }

        [Fact]
        public void IsolatorOnOffReenablesTheOutput()
        {
            // Off must clear the output as well as the isolator, and on must enable both again.
            Check("ltm2895OffRadio");
            Assert.False(Read().isoOn);
            Assert.False(Read().outputEnable);
            Check("ltm2895OnRadio");
            Assert.True(Read().isoOn);
            Assert.True(Read().outputEnable);
        }

        [Fact]
        public void OutputOnOff()
        {
            // Output off clears the DAC, which Board also treats as output disabled; on releases
            // the clear and enables the output.
            Check("outputOffRadio");
            Assert.False(Read().outputEnable);
            Assert.True(Read().dacCleared);
            Check("outputOnRadio");
            Assert.True(Read().outputEnable);
            Assert.False(Read().dacCleared);
        }

        [Fact]
        public void HelpMenusOpenTheirPagesWithTheUrlOpener()
        {
            string folder = Path.Combine(Path.GetTempPath(), "ltm2895-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string opener = Path.Combine(folder, "xdg-open"), opened = Path.Combine(folder, "opened");
            // A shell script named xdg-open, placed first on PATH, takes the place of the system's
            // URL opener and appends each URL it receives to the file opened.
            File.WriteAllText(opener, "#!/bin/sh\necho \"$1\" >> " + opened + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + opener).WaitForExit();
            // ':' is the Unix PATH separator; chmod above made the script executable.
            Environment.SetEnvironmentVariable("PATH", folder + ":" + Environment.GetEnvironmentVariable("PATH"));
            Click("demoManualMenu");
            Click("ltmProdPageMenu");
            Click("ltcProdPageMenu");
            // Each menu starts its own opener process, so the lines can arrive in any order; the
            // condition waits for all three, and the comparison sorts them.
            Ui.Pump(() => File.Exists(opened) && File.ReadAllLines(opened).Length == 3);
            Assert.Equal(new[] { "http://www.vendor.example/docs/demo-board-manual/dc2895afa.pdf",
                "http://www.vendor.example/product/LTC2642", "http://www.vendor.example/product/LTM2895" },
                File.ReadAllLines(opened).OrderBy(url => url));
        }

        [Fact]
        public void AboutShowsTheFpgaVersionOfTheBoard()
        {
            string shown = null;
            Ui.Answer(() => Get<ToolStripItem>("aboutToolStripMenuItem").PerformClick(), dialog =>
            {
                shown = string.Join("|", Ui.Controls(dialog).Select(control => control.Text));
                return DialogResult.OK;
            });
            // Register 8 holds the FPGA version, 2 at start, which AboutBox1 formats in decimal.
            Assert.Contains("FPGA Version " + Board.Registers[8], shown);
        }

        [Fact]
        public void HardwareErrorsOfferRetryOtherErrorsTheSupportMessage()
        {
            // The form replaces its device when it retries, which is what the condition below
            // waits for.
            Device before = Get<Device>("device");
            Environment.SetEnvironmentVariable("DC590_DEMO_BOARD", "none"); // the controller is unplugged
            var texts = Ui.Answer(() => Ui.Pump(() => Get<Device>("device") != before), dialog =>
            {
                // Reattaching the board before answering Retry lets the retry succeed, so only one
                // error message comes up.
                Environment.SetEnvironmentVariable("DC590_DEMO_BOARD", null);
                return DialogResult.Retry;
            });
            // The message carries the text of the HardwareException thrown by Board.CheckAttached.
            Assert.StartsWith("Device Communication Error: Error:\nThe DC590 controller is not attached.", texts.Single());
            Assert.NotNull(Get<Device>("device"));
            Read();
            Assert.True(Get<Timer>("timer1").Enabled); // the status display goes on after the retry

            // An exception that is not a HardwareException gets a message asking the user to
            // contact support instead of a retry.
            texts = Ui.Answer(DialogResult.OK, () => form.HandleError(new InvalidOperationException("bug")));
            Assert.Contains("Please contact support", texts.Single());
        }
    }
}
