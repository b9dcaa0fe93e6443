using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IEC850_211_Utility.Tests
{
    /// <summary>
    /// Finds and clicks controls by name, and drives the modal windows that a click opens.
    /// </summary>
    static class UI
    {
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Click(Control parent, string name)
        {
            Find<Button>(parent, name).PerformClick();
        }

        public static object Field(object owner, string name)
        {
            return owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// Runs action; each window that opens meanwhile is handed once to the next of windows,
        /// and each message box or window beyond them is closed and its text or type returned.
        /// A window whose step fails is closed, and the failure thrown once action returns.
        /// </summary>
        public static List<string> Drive(Action action, params Action<Form>[] windows)
        {
            var messages = new List<string>();
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            int next = 0;
            Exception failure = null;
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList())
                    {
                        if (!seen.Add(form)) continue;
                        bool message = form.GetType().Name == "MessageBoxForm";
                        if (!message && next < windows.Length)
                        {
                            // The step runs outside this Tick, so that the message boxes it opens
                            // are closed by the ticks that follow.
                            Action<Form> window = windows[next++];
                            form.BeginInvoke((Action)(() =>
                            {
                                try { window(form); }
                                catch (Exception ex) { failure = ex; form.Close(); }
                            }));
                        }
                        else
                        {
                            messages.Add(message ? (string)Field(form, "msgbox_text") : form.GetType().Name);
                            form.Close();
                        }
                    }
                };
                timer.Start();
                action();
            }
            if (failure != null) throw new Exception("A window's step failed.", failure);
            return messages;
        }
    }
}
