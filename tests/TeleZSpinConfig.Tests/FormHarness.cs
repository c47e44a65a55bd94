using System;
using System.Collections.Concurrent;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TeleZPinConfig;
using TeleZSpinConfig.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TeleZSpinConfig.Tests
{
    /// <summary>
    /// Runs each test on the shared UI thread against a new main form, with the settings as at a
    /// first start, the changed-field flags clear and the module commands sent to this machine.
    /// </summary>
    public abstract class FormHarness
    {
        // Mono keeps user settings under XDG_DATA_HOME: the tests keep theirs in a folder of their
        // own, emptied before each test.
        private static readonly string settingsFolder = Path.Combine(Path.GetTempPath(), "TeleZSpinConfig.Tests");

        static FormHarness()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", settingsFolder);
        }

        protected FormHarness()
        {
            if (Directory.Exists(settingsFolder)) Directory.Delete(settingsFolder, true);
            typeof(Settings).GetField("defaultInstance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, SettingsBase.Synchronized(new Settings()));
            Settings.Default["broadcastIP"] = "127.0.0.1";
            foreach (FieldInfo flag in typeof(Globals).GetFields().Where(f => f.FieldType == typeof(bool)))
                flag.SetValue(null, false);
        }

        // Mono's Windows Forms posts every background worker's completion to the first thread
        // that made a control, so all tests share one UI thread.
        private static readonly BlockingCollection<Action> uiWork = StartUiThread();

        private static BlockingCollection<Action> StartUiThread()
        {
            BlockingCollection<Action> work = new BlockingCollection<Action>();
            Thread thread = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return work;
        }

        protected static void OnUiThread(Action body)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            uiWork.Add(() =>
            {
                try { body(); }
                catch (Exception e) { error = e; }
                finally
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray()) form.Dispose();
                    done.Set();
                }
            });
            // A message box or a hang on the UI thread fails the test instead of stopping the run.
            if (!done.Wait(TimeSpan.FromMinutes(1)))
                throw new TimeoutException("UI thread still busy; open forms: "
                    + string.Join(", ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + " '" + f.Text + "'")));
            if (error != null) throw new Exception("UI thread failed", error);
        }

        protected static TeleZSpinForm ShowForm()
        {
            TeleZSpinForm form = new TeleZSpinForm();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Pumps the UI thread until the condition holds.</summary>
        protected static void WaitFor(Func<bool> condition, int seconds = 10)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        protected static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        protected static string Text(object form, string control)
        {
            return Get<Control>(form, control).Text;
        }

        protected static void Call(object form, string method, params object[] args)
        {
            form.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, args);
        }

        /// <summary>Types into a box as a user does: enter it, change the text, leave it.</summary>
        protected static void Edit(object form, string box, string handler, string text)
        {
            Call(form, handler + "Enter", null, EventArgs.Empty);
            Get<TextBox>(form, box).Text = text;
            Call(form, handler + "Leave", null, EventArgs.Empty);
        }
    }
}
