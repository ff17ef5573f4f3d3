using System;
using System.IO;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Timer = System.Windows.Forms.Timer;

namespace PCS.Tests
{
    /// <summary>
    /// Drives the program's modal forms as a user would (DESIGN 7): a WinForms timer on the program's
    /// UI thread answers message boxes and runs the test's steps while the program's dialogs run.
    /// </summary>
    static class Ui
    {
        /// <summary>Texts of the message boxes answered so far.</summary>
        public static readonly List<string> Messages = new List<string>();

        /// <summary>How message boxes are answered.</summary>
        public static DialogResult Answer = DialogResult.OK;

        /// <summary>
        /// The program's one UI thread, as in its own process. Mono delivers the completions of every
        /// BackgroundWorker to the thread that made the first WinForms synchronization context, so each
        /// start runs there, whichever thread the test runner gives the test.
        /// </summary>
        static readonly BlockingCollection<Action> UiThreadWork = new BlockingCollection<Action>();

        /// <summary>
        /// Every form of the running program, held until the next start. Under Mono a form's fonts that the
        /// finalizer frees while the program draws may corrupt libgdiplus' heap (Font.Finalize, GdipDeleteFont);
        /// held here, they are finalized at the next start, while no window is open, as at a process's end.
        /// </summary>
        public static readonly HashSet<Form> Kept = new HashSet<Form>();

        class KeepForms : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                foreach (Form form in Application.OpenForms)
                    Kept.Add(form);
                return false;
            }
        }

        static Ui()
        {
            var thread = new Thread(() =>
            {
                Application.AddMessageFilter(new KeepForms());
                foreach (Action work in UiThreadWork.GetConsumingEnumerable()) work();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Runs start on the UI thread, where it may open modal forms; every 100 ms the steps run one
        /// after the other, each until it returns true. When the last is done, or the time is out,
        /// every open form is closed so that start returns.
        /// </summary>
        public static void Drive(Action start, params Func<bool>[] steps)
        {
            Exception error = null;
            using (var done = new ManualResetEventSlim())
            {
                UiThreadWork.Add(() =>
                {
                    try { DriveOnUiThread(start, steps); }
                    catch (Exception ex) { error = ex; }
                    done.Set();
                });
                done.Wait();
            }
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        static void DriveOnUiThread(Action start, Func<bool>[] steps)
        {
            int next = 0;
            Exception failure = null;
            DateTime? closing = null;
            DateTime deadline = DateTime.Now.AddSeconds(180);
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                try
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.DialogResult = Answer;
                    }
                    if (next < steps.Length && steps[next]())
                        next++;
                    if (next < steps.Length && DateTime.Now < deadline)
                        return;
                }
                catch (Exception ex)
                {
                    failure = failure ?? ex;
                    next = steps.Length;
                }
                // The user closes the top window, one a step; wait dialogs close themselves, unless
                // they hang on.
                closing = closing ?? DateTime.Now;
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                if (top != null && DateTime.Now > closing.Value.AddSeconds(60))
                {
                    // A window that keeps refusing to close is taken away, and the test fails.
                    failure = failure ?? new TimeoutException(top.GetType().Name + " did not close");
                    top.Dispose();
                }
                else if (top != null && (!top.GetType().Name.StartsWith("frmWait") || DateTime.Now > closing.Value.AddSeconds(20)))
                    top.Close();
            };
            timer.Start();
            try
            {
                start();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            if (failure != null)
                throw new Exception("step " + next + " failed", failure);
            Assert.True(next == steps.Length, "timed out at step " + next + "; messages: " + string.Join(" | ", Messages));
        }

        public static T Open<T>() where T : Form
        {
            return Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
        }

        /// <summary>
        /// Posts a private handler of a form to its message loop, as a click of its control would,
        /// so that a modal form it opens does not hold up the steps.
        /// </summary>
        public static void Click(Form form, string handler)
        {
            MethodInfo method = form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
            form.BeginInvoke((MethodInvoker)delegate { method.Invoke(form, new object[] { form, EventArgs.Empty }); });
        }

        /// <summary>Runs an action after the current step, so that the modal forms it opens do not nest in the step.</summary>
        public static bool Post(Action action)
        {
            Application.OpenForms[0].BeginInvoke(action);
            return true;
        }

        /// <summary>Answers the open file dialog (Mono's) with a file name, as a user types it and presses Save/Open.</summary>
        public static bool AnswerFileDialog(string file)
        {
            Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm" && f.Visible);
            if (box == null)
                return false;
            object dialog = Field<object>(box, "owner");
            // Mono's dialog opens on the desktop folder and refuses a file while that folder is missing, as on a fresh machine.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            ((Control)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog)).Text = file;
            return Post(() => typeof(FileDialog).GetMethod("OnClickOpenSaveButton", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { null, EventArgs.Empty }));
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }
    }
}
