// Test helper: answers the dialogs and message boxes that a script opens, as a user would.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Tests
{
    internal static class Dialogs
    {
        /// <summary>The form's control of that name, at any depth.</summary>
        internal static Control Find(Control parent, string name) => parent.Controls.Find(name, true).FirstOrDefault() ?? throw new ArgumentException("no control " + name);

        /// <summary>Clicks the button once the timer's turn is over, so that a dialog it opens can be answered too.</summary>
        internal static void Click(Form f, string button) => f.BeginInvoke((Action)(() => ((Button)Find(f, button)).PerformClick()));

        /// <summary>A message box's text (Mono draws it rather than holding it in a control).</summary>
        internal static string MessageText(Form f) =>
            f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(f) as string;

        /// <summary>Runs a call that shows message boxes: a timer closes each box (noting its text in texts, when
        /// given) while the call runs, as Dialogs.Run's timer may be busy in an answer.</summary>
        internal static void ThroughMessages(Action call, List<string> texts = null)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(b => b.Visible && MessageText(b) != null).ToList())
                {
                    texts?.Add(MessageText(box));
                    box.Close();
                }
            };
            timer.Start();
            try { call(); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        /// <summary>Runs the script while a timer on the host's thread hands each newly opened form to answer
        /// (once); message boxes are then closed, and so is a form the handler leaves open for 5 s. Returns the transcript
        /// and the titles (and, for message boxes, the texts) of the forms that showed.</summary>
        internal static string Run(string script, Action<Form> answer, List<string> shown, params string[] parts) =>
            Run(new System.IO.StringReader(script), answer, shown, parts);

        internal static string Run(System.IO.TextReader script, Action<Form> answer, List<string> shown, params string[] parts)
        {
            var seen = new Dictionary<Form, DateTime>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Visible) continue;
                    string message = MessageText(f);
                    if (!seen.ContainsKey(f))
                    {
                        seen[f] = DateTime.Now;
                        shown?.Add(f.Text + ": " + (message ?? string.Join(" | ", f.Controls.Cast<Control>().Select(c => c.Text).Where(t => t.Length > 0))));
                        answer?.Invoke(f);
                        if (answer != null && message == null) continue;
                    }
                    else if (DateTime.Now - seen[f] < TimeSpan.FromSeconds(5)) continue;
                    if (!f.IsDisposed && f.Visible) f.Close();
                }
            };
            timer.Start();
            try { return HostRun.Run(script, parts); }
            finally { timer.Stop(); timer.Dispose(); }
        }
    }
}
