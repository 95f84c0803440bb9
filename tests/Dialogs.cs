// Test helper: answers the dialogs and message boxes that a script opens, as a user would.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Tests
{
    internal static class Dialogs
    {
        /// <summary>A message box's text (Mono draws it rather than holding it in a control).</summary>
        internal static string MessageText(Form f) =>
            f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(f) as string;

        /// <summary>Runs the script while a timer on the host's thread hands each newly opened form to answer
        /// (once); forms the handler leaves open, and message boxes, are then closed. Returns the transcript
        /// and the titles (and, for message boxes, the texts) of the forms that showed.</summary>
        internal static string Run(string script, Action<Form> answer, List<string> shown, params string[] parts)
        {
            var seen = new HashSet<Form>();
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Visible || !seen.Add(f)) continue;
                    shown?.Add(f.Text + ": " + (MessageText(f) ?? string.Join(" | ", f.Controls.Cast<Control>().Select(c => c.Text).Where(t => t.Length > 0))));
                    answer?.Invoke(f);
                    if (!f.IsDisposed && f.Visible) f.Close();
                }
            };
            timer.Start();
            try { return HostRun.Run(script, parts); }
            finally { timer.Stop(); timer.Dispose(); }
        }
    }
}
