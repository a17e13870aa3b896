using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Omega.Launcher.Tests
{
    /// <summary>
    /// Drives the launcher's forms on the test's thread: pumps their messages, answers each message
    /// box (Xvfb has nobody to click it) and clicks controls as the designer wired them.
    /// </summary>
    internal static class Ui
    {
        public static readonly List<string> Answered = new List<string>();
        private static System.Windows.Forms.Timer answerer;
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static void Start()
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // After an Application.Exit (Play, the close icon) Mono's next modal loop ends at once; this
            // one takes that exit, so that a message box waits for its answer again.
            using (var drain = new Form { ShowInTaskbar = false })
            {
                drain.Shown += (s, e) => drain.Close();
                drain.ShowDialog();
            }
            Answered.Clear();
            answerer?.Dispose();
            answerer = new System.Windows.Forms.Timer { Interval = 100 };
            answerer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    lock (Answered) Answered.Add(box.Text + ": " + Get(box, "msgbox_text"));
                    box.BeginInvoke((Action)box.Close);
                }
            };
            answerer.Start();
        }

        public static void Until(Func<bool> done, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done(), "timed out; message boxes: " + string.Join(" | ", Answered));
        }

        public static void Wait(int milliseconds) => Until(() => false || (milliseconds -= 10) <= 0);

        public static object Get(object target, string name)
        {
            Type type = target as Type ?? target.GetType();
            return (object)type.GetField(name, Any)?.GetValue(target) ?? type.GetProperty(name, Any)?.GetValue(target);
        }

        public static void Set(object target, string name, object value) => (target as Type ?? target.GetType()).GetField(name, Any).SetValue(target, value);

        public static object Call(object target, string name, params object[] args) => (target as Type ?? target.GetType()).GetMethod(name, Any).Invoke(target is Type ? null : target, args);

        public static void Click(object form, string control) => Call((Control)Get(form, control), "OnClick", EventArgs.Empty);
    }
}
