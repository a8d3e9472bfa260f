/*
 * Shows progress of BackgroundWorker work in a small window: callers set the label, progress texts
 * and clamped bar values through the setters, and hiding the bottom bar moves the cancel button up
 * and shrinks the window to fit. Cancelling disables the button, shows a cancelling text and calls
 * CancelAsync on the worker held in BGW.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevComponents.DotNetBar.Controls;

namespace AsDim.Helpers
{
    /// <summary>
    /// Non-modal progress window for a BackgroundWorker: a label, one or two bars with their progress
    /// texts and a cancel button that asks BGW to stop.
    /// </summary>
    public partial class WaitDialog : Form
    {
        public WaitDialog()
        {
            InitializeComponent();
            Icon = Utils.GetSoftwareIcon();
            Text = Utils.SoftwareName;
        }

        /// <summary>
        /// Read only by the cancel button; a worker without WorkerSupportsCancellation makes
        /// CancelAsync throw InvalidOperationException.
        /// </summary>
        public BackgroundWorker BGW { get; set; }

        public ProgressBarX TopProgressBar { get { return pbTop; } }
        public ProgressBarX BottomProgressBar { get { return pbBottom; } }

        public bool ShowBottomProgressBar
        {
            get { return pbBottom.Visible; }
            set
            {
                pbBottom.Visible = lblBottomProgress.Visible = value;
                // With the designer layout, showing puts the button at 132 + 8 = 140 and the
                // client height at 140 + 23 + 12 = 175; hiding moves it into the bar's slot at 88,
                // giving a height of 123.
                btnCancel.Top = value ? lblBottomProgress.Bottom + 8 : pbBottom.Top;
                ClientSize = new System.Drawing.Size(ClientSize.Width, btnCancel.Bottom + 12);
            }
        }

        public bool CancelButtonVisible
        {
            get { return btnCancel.Visible; }
            set { btnCancel.Visible = value; }
        }

        public void SetTopLabelText(string text) { lblTop.Text = text; }
        public void SetTopProgressBarText(string text) { lblTopProgress.Text = text; }
        public void SetBottomProgressBarText(string text) { lblBottomProgress.Text = text; }
        public void SetTopProgressBarValue(int value) { SetValue(pbTop, value); }
        public void SetBottomProgressBarValue(int value) { SetValue(pbBottom, value); }

        private static void SetValue(ProgressBarX bar, int value)
        {
            // Out-of-range values are pinned to the nearest end, so with a range of 0..100 a value
            // of 150 shows 100 and -5 shows 0.
            bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, value));
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The worker stops at its next CancellationPending check and completes as usual.
            btnCancel.Enabled = false;
            lblTop.Text = "Wird abgebrochen...";
            if (BGW != null) BGW.CancelAsync();
        }
    }
}
