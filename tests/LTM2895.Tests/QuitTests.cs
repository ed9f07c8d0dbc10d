using System;
using System.Windows.Forms;
using Xunit;

namespace LTM2895.Tests
{
    /// <summary>The jobs that may quit the program: each runs the window as Program.Main does,
    /// on a thread of its own, whose message loop Application.Exit ends.</summary>
    public class QuitTests : IDisposable
    {
        public void Dispose()
        {
            Environment.SetEnvironmentVariable("DC590_DEMO_BOARD", null);
        }

        [Fact]
        public void ConnectErrorsOfferRetryAndCancel()
        {
            // Application.Exit ends the message loop of this thread only, so each run needs a
            // thread of its own.
            Ui.OnOwnThread(() =>
            {
                Form1 form = Ui.Build();
                Environment.SetEnvironmentVariable("DC590_DEMO_BOARD", "none");
                var texts = Ui.Answer(() => Application.Run(form), dialog =>
                {
                    // Once the variable has been changed, this is the second dialog, and Cancel
                    // quits.
                    if (Environment.GetEnvironmentVariable("DC590_DEMO_BOARD") != "none")
                        return DialogResult.Cancel;
                    // This value lets the controller be found but no compatible board.
                    Environment.SetEnvironmentVariable("DC590_DEMO_BOARD", "ANOTHER,BOARD");
                    return DialogResult.Retry;
                });
                // Retry to the first tries again, Cancel to the second quits.
                Assert.Equal(2, texts.Count);
                Assert.StartsWith("Connect Error: Could not connect to device:\nCould not find a DC590 or Linduino controller board.\n", texts[0]);
                Assert.StartsWith("Connect Error: Could not connect to device:\nCould not find a compatible demo-board.\n", texts[1]);
                Assert.False(form.Visible);
            });
        }

        [Fact]
        public void ExitQuits()
        {
            Ui.OnOwnThread(() =>
            {
                Form1 form = Ui.Build();
                // Exit is clicked once the window is up, so Application.Run returns.
                form.Shown += (sender, e) => Ui.Get<ToolStripItem>(form, "exitToolStripMenuItem").PerformClick();
                Application.Run(form);
                Assert.False(form.Visible);
            });
        }
    }
}
