using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace AsDim.Tests
{
    /// <summary>
    /// Test helper: runs an action on the calling (UI) thread and closes every modal dialog that opens during it
    /// (MessageBox under Mono WinForms or any Form shown with ShowDialog), returning one text per dialog in the
    /// order they opened: caption, message and the texts of its labels, joined by "\n".
    /// By default a dialog is closed with DialogResult.Cancel; <paramref name="button"/> clicks the button with that
    /// text instead (e.g. "OK", "Ja"); <paramref name="handle"/> gets the dialog to fill and close itself.
    /// </summary>
    public static class ModalCloser
    {
        public static List<string> Run(Action action, string button = null, Action<Form> handle = null)
        {
            var texts = new List<string>();
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (var f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || !f.Visible || !seen.Add(f)) continue;
                    texts.Add(TextOf(f));
                    var b = button == null ? null : FormKit.Controls(f).OfType<Button>().FirstOrDefault(c => c.Text.Replace("&", "") == button);
                    if (handle != null) handle(f);
                    else if (b != null) b.PerformClick();
                    else f.DialogResult = DialogResult.Cancel;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        /// <summary>Caption, Mono's MessageBox text (private field msgbox_text) and all label/text box texts.</summary>
        public static string TextOf(Form f)
        {
            var parts = new List<string> { f.Text };
            for (var t = f.GetType(); t != null && t != typeof(Form); t = t.BaseType)
                if (t.GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(f) is string m) parts.Add(m);
            parts.AddRange(FormKit.Controls(f).Where(c => c is Label || c is TextBoxBase).Select(c => c.Text));
            return string.Join("\n", parts.Where(p => !string.IsNullOrEmpty(p)));
        }
    }
}
