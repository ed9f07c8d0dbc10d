/*
 * Checks the rules the window's jobs rest on, each against a single object: NumericText's key
 * filter and parser, RadioGroup's one change event, Form1's private readData parser, and Device's
 * divisor bounds. Most tests build their controls without the window. readData needs a built
 * Form1, and the divisor test connects a Device of its own to the Board class's registers.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using LibUFT;
using Linear;
using Xunit;

namespace LTM2895.Tests
{
    /// <summary>The rules that the jobs rest on: the Linear controls, readData and the divisor's bounds.</summary>
    public class RuleTests
    {
        [Fact]
        public void NumericTextTakesOnlyTheKeysOfItsMode()
        {
            NumericText field = new NumericText();
            // The default mode is decimal: digits and backspace pass, letters and a point don't,
            // and a minus passes only while the minimum allows negatives.
            Assert.True(Ui.Press(field, '7'));
            Assert.True(Ui.Press(field, '\b'));
            Assert.False(Ui.Press(field, 'a'));
            Assert.False(Ui.Press(field, '.'));
            Assert.True(Ui.Press(field, '-'));
            field.Minimum = 1; // a leading - only when the minimum is not above 0
            Assert.False(Ui.Press(field, '-'));
            Assert.True(Ui.Press(field, '+'));

            field.NumberMode = NumericText.Mode.Hex;
            // Hex takes the letters a to f in either case; g is outside hex.
            Assert.True(Ui.Press(field, 'f'));
            Assert.True(Ui.Press(field, 'E'));
            Assert.False(Ui.Press(field, 'g'));

            field.NumberMode = NumericText.Mode.Double;
            // Each Double case puts the caret at the end, so the key is judged against the text
            // before it. A second point is refused, and after an exponent letter a second one is
            // refused but its sign is accepted.
            field.Text = "1.5";
            field.SelectionStart = 3;
            Assert.False(Ui.Press(field, '.'));
            Assert.True(Ui.Press(field, 'e'));
            field.Text = "1.5e";
            field.SelectionStart = 4;
            Assert.False(Ui.Press(field, 'E'));
            Assert.True(Ui.Press(field, '-'));
        }

        [Fact]
        public void NumericTextParsesAndClampsOnEnterOrLeavingAChangedField()
        {
            NumericText field = new NumericText();
            field.Maximum = 65535;
            List<ValueChangedEventArgs> changes = new List<ValueChangedEventArgs>();
            field.ValueChanged += (sender, e) => changes.Add(e);
            // 70000 is clamped to the Maximum of 65535.
            Ui.Enter(field, "70000");
            Assert.Equal("65535", field.Text);
            Ui.Enter(field, "12x"); // not a number: the value stays
            Assert.Equal("65535", field.Text);

            field.NumberMode = NumericText.Mode.Hex;
            Ui.Enter(field, "1f");
            // Hex input is shown back in upper case; 1F is 31.
            Assert.Equal("1F", field.Text);

            field.NumberMode = NumericText.Mode.Double;
            field.Minimum = -5;
            field.Maximum = 5;
            Ui.Enter(field, "-7.25");
            // −7.25 is clamped to the Minimum of −5.
            Assert.Equal(-5, field.Value);
            Ui.TypeAndLeave(field, "2.5e-1");
            Assert.Equal("0.25", field.Text);
            Ui.TypeAndLeave(field, "0.25"); // left unchanged: no event
            // Six entries give five events: 12x still raises one carrying the kept 65535, while
            // leaving an unchanged field raises none. IsInt is true in Decimal and Hex mode and
            // false in Double mode.
            Assert.Equal(new[] { 65535, 65535, 31, -5, 0.25 }, changes.Select(change => change.Value));
            Assert.Equal(new[] { true, true, true, false, false }, changes.Select(change => change.IsInt));

            // Its decimal point stays a point under a culture whose decimal separator is a comma.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // de-DE uses a comma as its decimal separator. The culture is restored before the
            // asserts, so a failure leaves the thread as it found it.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Ui.Enter(field, "1.5");
            Thread.CurrentThread.CurrentCulture = culture;
            Assert.Equal(1.5, field.Value);
            Assert.Equal("1.5", field.Text);
        }

        [Fact]
        public void RadioGroupRaisesOnlyWhenTheUserChecksAnotherOfItsOwnRadios()
        {
            using (Form form = new Form())
            {
                // nested is a RadioGroup inside group. Group hooks only RadioButtons added
                // directly to it, so the inner radios never reach its handler.
                RadioGroup group = new RadioGroup(), nested = new RadioGroup();
                RadioButton first = new RadioButton(), second = new RadioButton(), inner1 = new RadioButton(),
                    inner2 = new RadioButton();
                int raised = 0;
                group.RadioGroupChangedEvent += (sender, e) => raised++;
                group.Controls.Add(first);
                group.Controls.Add(second);
                group.Controls.Add(nested);
                nested.Controls.Add(inner1);
                nested.Controls.Add(inner2);
                first.Checked = true; // while the form is built
                form.Controls.Add(group);
                form.Show();
                Assert.Equal(0, raised);

                // A user click raises the event once and updates CheckedRadioButton.
                second.PerformClick();
                Assert.Equal(1, raised);
                Assert.Same(second, group.CheckedRadioButton);
                inner2.PerformClick();
                Assert.Equal(1, raised);
                // Checking first unchecks second, since radios in one container exclude each
                // other, and neither handler call raises: first is quiet, second is no longer
                // checked.
                group.CheckRadioButtonQuiet(first);
                Assert.Equal(1, raised);
                Assert.False(second.Checked);
            }
            // Form1's InitializeComponent checks radios before there is a device: no handler may run.
            Ui.Build().Dispose();
        }

        [Fact]
        public void ReadDataReportsBadSamplesAndStopsAt4096()
        {
            string file = Path.GetTempFileName();
            Form1 form = Ui.Build();
            List<string> messages = null;
            Func<string, List<ushort>> read = text =>
            {
                // The helper writes the text to the temp file and runs readData on it; a null
                // result means the file was rejected.
                File.WriteAllText(file, text);
                List<ushort> data = null;
                messages = Ui.Answer(DialogResult.OK, () => data = (List<ushort>)Ui.Call(form, "readData", file));
                return data;
            };
            // 5000 lines holding 0 to 4999 yield only the first 4096 samples, with no message.
            Assert.Equal(Enumerable.Range(0, 4096), read(string.Join("\n", Enumerable.Range(0, 5000))).Select(n => (int)n));
            // An empty line ends the samples, so the 3 after it is never read. The same rule
            // leaves a file that starts with an empty line with no samples.
            Assert.Equal(new ushort[] { 1, 2 }, read("1\n2\n\n3\n"));
            Assert.Empty(messages);

            Assert.Null(read("\n5\n"));
            Assert.Contains("no samples in file", messages.Single());
            Assert.Null(read("5\n-1\n"));
            Assert.Contains("line 2: all samples must be non-negative", messages.Single());
            Assert.Null(read("65536\n"));
            Assert.Contains("line 1, all samples must be less than or equal to 65535", messages.Single());
            Assert.Null(read("12x\n"));
            Assert.Contains("line 1: 12x is not a valid number", messages.Single());
            form.Dispose();
        }

        [Fact]
        public void SetDivisorTakesOneTo256()
        {
            Device device = new Device();
            // Connects to whatever board DC590_DEMO_BOARD chooses, which is the default ID when
            // the variable is unset.
            device.connect();
            device.setDivisor(256);
            // The register holds the divisor minus one, so 256 becomes 255 and 1 becomes 0,
            // covering the full byte.
            Assert.Equal(255, Board.Registers[6]);
            device.setDivisor(1);
            Assert.Equal(0, Board.Registers[6]);
            // Assert.Throws requires exactly Exception, not a subtype of it, for 0 and for 257.
            Assert.Throws<Exception>(() => device.setDivisor(0));
            Assert.Throws<Exception>(() => device.setDivisor(257));
        }
    }
}
