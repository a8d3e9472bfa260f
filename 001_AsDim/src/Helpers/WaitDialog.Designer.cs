namespace AsDim.Helpers
{
    partial class WaitDialog
    {
        private void InitializeComponent()
        {
            this.lblTop = new System.Windows.Forms.Label();
            this.pbTop = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.lblTopProgress = new System.Windows.Forms.Label();
            this.pbBottom = new DevComponents.DotNetBar.Controls.ProgressBarX();
            this.lblBottomProgress = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTop
            // 
            this.lblTop.Location = new System.Drawing.Point(12, 12);
            this.lblTop.Size = new System.Drawing.Size(396, 20);
            // 
            // pbTop
            // 
            this.pbTop.Location = new System.Drawing.Point(12, 38);
            this.pbTop.Size = new System.Drawing.Size(396, 23);
            // 
            // lblTopProgress
            // 
            this.lblTopProgress.Location = new System.Drawing.Point(12, 64);
            this.lblTopProgress.Size = new System.Drawing.Size(396, 18);
            // 
            // pbBottom
            // 
            this.pbBottom.Location = new System.Drawing.Point(12, 88);
            this.pbBottom.Size = new System.Drawing.Size(396, 23);
            // 
            // lblBottomProgress
            // 
            this.lblBottomProgress.Location = new System.Drawing.Point(12, 114);
            this.lblBottomProgress.Size = new System.Drawing.Size(396, 18);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(318, 140);
            this.btnCancel.Size = new System.Drawing.Size(90, 23);
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // WaitDialog
            // 
            this.ClientSize = new System.Drawing.Size(420, 175);
            this.Controls.Add(this.lblTop);
            this.Controls.Add(this.pbTop);
            this.Controls.Add(this.lblTopProgress);
            this.Controls.Add(this.pbBottom);
            this.Controls.Add(this.lblBottomProgress);
            this.Controls.Add(this.btnCancel);
            this.ControlBox = false;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "WaitDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblTop;
        private DevComponents.DotNetBar.Controls.ProgressBarX pbTop;
        private System.Windows.Forms.Label lblTopProgress;
        private DevComponents.DotNetBar.Controls.ProgressBarX pbBottom;
        private System.Windows.Forms.Label lblBottomProgress;
        private System.Windows.Forms.Button btnCancel;
    }
}
