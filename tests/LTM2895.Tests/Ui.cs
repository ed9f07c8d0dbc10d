using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Linear;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LTM2895.Tests
{
    /// <summary>Drives Form1 as its user would, and answers the dialogs that it shows.</summary>
    static class Ui
    {
        const BindingFlags PRIVATE = BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>Builds a new main window; no dialog may come up.</summary>
        public static Form1 Build()
        {
            Form1 form = null;
            // The constructor of Form1 must show no dialog.
            Assert.Empty(Answer(DialogResult.Cancel, () => form = new Form1()));
            return form;
        }

        /// <summary>Shows a new main window; its Load connects to the stand-in board.</summary>
        public static Form1 Open()
        {
            Form1 form = Build();
            // Show runs Load, which connects to the board.
            Assert.Empty(Answer(DialogResult.Cancel, form.Show));
            return form;
        }

        public static T Get<T>(object owner, string name)
        {
            // Fields are found by their name, so renaming a field of the window breaks the tests
            // that use it.
            return (T)owner.GetType().GetField(name, PRIVATE).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, PRIVATE).Invoke(owner, args);
        }

        /// <summary>Types a key into the field; true when the field takes it.</summary>
        public static bool Press(NumericText field, char key)
        {
            KeyPressEventArgs e = new KeyPressEventArgs(key);
            // The protected OnKeyPress is called directly; Handled set to true means the field
            // refused the key.
            typeof(NumericText).GetMethod("OnKeyPress", PRIVATE).Invoke(field, new object[] { e });
            return !e.Handled;
        }

        /// <summary>Types a value into the field and presses Enter.</summary>
        public static void Enter(NumericText field, string text)
        {
            field.Text = text;
            // '\r' is the Enter key.
            Press(field, '\r');
        }

        /// <summary>Gives the field the focus, types a value and leaves the field.</summary>
        public static void TypeAndLeave(NumericText field, string text)
        {
            // The focus handlers are called directly because the window need not have the focus.
            // Leaving the field is what commits its text.
            typeof(Control).GetMethod("OnGotFocus", PRIVATE).Invoke(field, new object[] { EventArgs.Empty });
            field.Text = text;
            typeof(Control).GetMethod("OnLostFocus", PRIVATE).Invoke(field, new object[] { EventArgs.Empty });
        }

        /// <summary>Runs the action on a new thread, with a message queue of its own.</summary>
        public static void OnOwnThread(Action action)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            // Windows Forms needs a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Lets the window's timers run until done is true, five seconds at most.</summary>
        public static void Pump(Func<bool> done)
        {
            // After five seconds this gives up without failing; the asserts that follow then fail.
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!done() && DateTime.Now < end)
            {
                // DoEvents runs the window's timer ticks and other messages on this thread.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Runs the action, answering each modal dialog that it shows with answer;
        /// returns their captions and messages.</summary>
        public static List<string> Answer(DialogResult answer, Action action)
        {
            return Answer(action, dialog => answer);
        }

        /// <summary>Runs the action, handing each modal dialog that it shows to answer, which
        /// gives its result; returns their captions and messages.</summary>
        public static List<string> Answer(Action action, Func<Form, DialogResult> answer)
        {
            List<string> texts = new List<string>();
            // A Windows Forms timer ticks on this thread even inside a modal dialog's loop, so it
            // can answer that dialog.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (sender, e) =>
            {
                foreach (Form dialog in Application.OpenForms)
                {
                    // This skips the main window and any dialog not yet shown.
                    if (!dialog.Modal || !dialog.Visible)
                        continue;
                    // Only the message box form has this private field; other dialogs record an
                    // empty message.
                    FieldInfo message = dialog.GetType().GetField("msgbox_text", PRIVATE);
                    texts.Add(dialog.Text + ": " + (message == null ? "" : message.GetValue(dialog)));
                    // Setting DialogResult closes the modal dialog with that result.
                    dialog.DialogResult = answer(dialog);
                    // Only one dialog is answered per tick.
                    break;
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // The timer is disposed even when the action throws, so it cannot answer a later
                // test's dialogs.
                timer.Dispose();
            }
            return texts;
        }

        /// <summary>All the controls of a dialog, nested ones too.</summary>
        public static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                yield return control;
                // Controls are listed depth first, each parent before its children.
                foreach (Control child in Controls(control))
                    yield return child;
            }
        }
    }
}
