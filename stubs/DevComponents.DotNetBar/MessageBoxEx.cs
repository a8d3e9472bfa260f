// Stands in for DotNetBar's MessageBoxEx and its localization hook (DevComponents.DotNetBar): a modal message
// box whose button captions are asked of LocalizationKeys.LocalizeString.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class LocalizeEventArgs : EventArgs
    {
        public LocalizeEventArgs(string key) { Key = key; }
        public string Key { get; }
        public string LocalizedValue { get; set; }
        public bool Handled { get; set; }
    }

    public static class LocalizationKeys
    {
        public const string MessageBoxYesButton = "messageboxyesbutton";
        public const string MessageBoxNoButton = "messageboxnobutton";
        public const string MessageBoxCancelButton = "messageboxcancelbutton";

        public static event EventHandler<LocalizeEventArgs> LocalizeString;

        /// <summary>The handler's text for the key, or the default when no handler takes it.</summary>
        internal static string Localize(string key, string defaultText)
        {
            var e = new LocalizeEventArgs(key);
            LocalizeString?.Invoke(null, e);
            return e.Handled ? e.LocalizedValue : defaultText;
        }
    }

    public static class MessageBoxEx
    {
        /// <summary>
        /// Kept but never read; the box is always a plain dialog.
        /// </summary>
        public static bool EnableGlass { get; set; }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(null, text, caption, buttons, icon);
        }

        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            using (var form = new Form { Text = caption, FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false,
                ShowInTaskbar = false, StartPosition = owner == null ? FormStartPosition.CenterScreen : FormStartPosition.CenterParent,
                AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Padding = new Padding(12) })
            {
                var layout = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, Dock = DockStyle.Fill };
                Icon ico = IconOf(icon);
                if (ico != null) layout.Controls.Add(new PictureBox { Image = ico.ToBitmap(), Size = ico.Size, Margin = new Padding(0, 0, 12, 0) }, 0, 0);
                layout.Controls.Add(new Label { Text = text, AutoSize = true, MaximumSize = new Size(500, 0), Margin = new Padding(0, 4, 0, 12) }, 1, 0);
                var row = new FlowLayoutPanel { AutoSize = true, FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill };
                layout.Controls.Add(row, 0, 1);
                layout.SetColumnSpan(row, 2);
                var results = ResultsOf(buttons);
                for (int i = results.Length - 1; i >= 0; i--)
                {
                    var b = new Button { Text = CaptionOf(results[i]), DialogResult = results[i] };
                    row.Controls.Add(b);
                    if (i == 0) form.AcceptButton = b;
                    if (results[i] == DialogResult.Cancel || results.Length == 1) form.CancelButton = b;
                }
                form.Controls.Add(layout);
                return owner == null ? form.ShowDialog() : form.ShowDialog(owner);
            }
        }

        static DialogResult[] ResultsOf(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
                case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
                case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
                default: return new[] { DialogResult.OK };
            }
        }

        /// <summary>
        /// Only the Yes, No and Cancel captions go through LocalizeString; OK, Abort, Retry and
        /// Ignore show their enum names, where DotNetBar has localization keys for them too.
        /// </summary>
        static string CaptionOf(DialogResult result)
        {
            switch (result)
            {
                case DialogResult.Yes: return LocalizationKeys.Localize(LocalizationKeys.MessageBoxYesButton, "Yes");
                case DialogResult.No: return LocalizationKeys.Localize(LocalizationKeys.MessageBoxNoButton, "No");
                case DialogResult.Cancel: return LocalizationKeys.Localize(LocalizationKeys.MessageBoxCancelButton, "Cancel");
                default: return result.ToString();
            }
        }

        static Icon IconOf(MessageBoxIcon icon)
        {
            switch (icon)
            {
                case MessageBoxIcon.Error: return SystemIcons.Error;
                case MessageBoxIcon.Warning: return SystemIcons.Warning;
                case MessageBoxIcon.Information: return SystemIcons.Information;
                case MessageBoxIcon.Question: return SystemIcons.Question;
                default: return null;
            }
        }
    }
}
