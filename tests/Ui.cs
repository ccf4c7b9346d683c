/*
 * Hosts each test's frmMain on one long-lived STA thread and gives tests reflective access to its
 * private fields and methods. Run queues a body onto that thread and blocks the test thread until
 * it ends, carrying any exception back. Get, Set and Call reach members by name. Click, WaitFor
 * and Answer pump the message loop, so timers, modal dialogs and handlers run as they would for a
 * user. The assembly attribute turns off parallel tests, because all tests share the one thread
 * and settings folder.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using InstantUpdate.Designer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace InstantUpdate.Designer.Tests
{
    // Runs the real frmMain on its own UI thread and reaches its private members.
    static class Ui
    {
        // every form runs on this one UI thread, as in the program
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Ui()
        {
            // the Designer keeps its settings here; start every test run without them
            string config = Path.Combine(Path.GetTempPath(), "iud-tests-" + Guid.NewGuid().ToString("N"));
            // This is set before any form is made, so every form in the run reads and writes its
            // settings in this fresh folder.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);

            Thread ui = new Thread(delegate()
            {
                // Handler exceptions are thrown rather than shown in a dialog, so they reach Run's
                // catch.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
                // The loop blocks until work arrives and runs actions one at a time in queue
                // order; it never ends, so the thread is marked background to let the test process
                // exit.
                foreach (Action action in work.GetConsumingEnumerable())
                    action();
            });
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
        }

        public static void Run(Action<frmMain> body, params string[] args)
        {
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            work.Add(delegate()
            {
                frmMain form = null;
                try
                {
                    // args become the form's command line; for example, -OpenPrj:path opens a
                    // project at start.
                    form = new frmMain(args);
                    form.Show();
                    Application.DoEvents();
                    body(form);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                finally
                {
                    if (form != null)
                    {
                        Set(form, "currentFile", new CurrentFile());
                        form.Close();
                        form.Dispose();
                    }
                    done.Set();
                }
            });
            // The test thread waits here; the error is rethrown wrapped, so the test fails with
            // the UI thread's message and keeps the original stack as the inner exception.
            done.WaitOne();
            if (error != null)
                throw new Exception(error.Message, error);
        }

        public static T Get<T>(object target, string name)
        {
            return (T)Field(target, name).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            Field(target, name).SetValue(target, value);
        }

        static FieldInfo Field(object target, string name)
        {
            // Private fields of a base class are not returned when searching a derived type, so
            // each base type is searched in turn, nearest first.
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo f = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return f;
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        public static object Call(object target, string name, params object[] args)
        {
            try
            {
                // The first method with this name and argument count wins; overloads are not told
                // apart by argument type.
                foreach (MethodInfo m in target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
                    if (m.Name == name && m.GetParameters().Length == args.Length)
                        return m.Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                // The inner exception is rethrown with its own stack, so a test sees the handler's
                // error and not the reflection wrapper.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            }
            throw new MissingMethodException(target.GetType().Name, name);
        }

        // Click a control's handler the way a user does.
        public static void Click(object target, string control)
        {
            object c = Get<object>(target, control);
            // Anything that is neither a Button nor a ToolStripItem fails the cast.
            if (c is Button)
                ((Button)c).PerformClick();
            else
                ((ToolStripItem)c).PerformClick();
            // Pumping after the click lets any messages the handler posted run before the test
            // checks the result.
            Application.DoEvents();
        }

        public static void WaitFor(Func<bool> done, int ms = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            // Each pass pumps messages and then sleeps 10 ms, so work on the UI thread keeps
            // moving while the condition is polled.
            while (!done())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("the form did not finish in time");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        // Answers the next modal window (a message box or a dialog) while 'action' runs;
        // returns "caption: text" of every message box seen.
        public static List<string> Answer(Action action, Action<Form> answer = null)
        {
            List<string> seen = new List<string>();
            // A Forms timer ticks on the UI thread inside the modal loop that action blocks in,
            // which is how a dialog shown by action gets answered.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    // Each tick handles at most one visible modal form, the first one in
                    // OpenForms; any others wait for later ticks.
                    if (!f.Modal || !f.Visible)
                        continue;
                    if (f.GetType().FullName.Contains("MessageBoxForm"))
                    {
                        // Message boxes are closed without choosing a button, after their caption
                        // and text are recorded.
                        seen.Add(f.Text + ": " + Get<string>(f, "msgbox_text"));
                        f.Close();
                    }
                    else if (answer != null)
                    {
                        // Without an answer, a dialog that is not a message box stays open and is
                        // seen again on the next tick.
                        answer(f);
                    }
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
                // The timer stops even when action throws, so it cannot answer a later dialog.
                timer.Stop();
                timer.Dispose();
            }
            return seen;
        }

        // Answers a Mono file dialog with the given file name(s).
        public static Action<Form> FileDialog(string fileNames)
        {
            return delegate(Form f)
            {
                object dialog = Get<object>(f, "owner");
                // The name box and button are reached through the dialog object in the form's
                // owner field; the text may hold several quoted names.
                Get<ComboBox>(dialog, "fileNameComboBox").Text = fileNames;
                Get<Button>(dialog, "openSaveButton").PerformClick();
            };
        }
    }
}
