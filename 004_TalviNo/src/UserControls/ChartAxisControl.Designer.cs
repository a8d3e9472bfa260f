namespace TalviNo.UserControls
{
    partial class ChartAxisControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.diXMin = new DevComponents.Editors.DoubleInput();
            this.diXMax = new DevComponents.Editors.DoubleInput();
            this.diYMin = new DevComponents.Editors.DoubleInput();
            this.diYMax = new DevComponents.Editors.DoubleInput();
            this.btnOK = new DevComponents.DotNetBar.ButtonX();
            this.diXInterval = new DevComponents.Editors.DoubleInput();
            this.diYInterval = new DevComponents.Editors.DoubleInput();
            System.Windows.Forms.Label label5 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label6 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label7 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label8 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label1 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.diXMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diXMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diYMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diYMax)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diXInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diYInterval)).BeginInit();
            this.SuspendLayout();
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.BackColor = System.Drawing.Color.White;
            label5.ForeColor = System.Drawing.Color.Black;
            label5.Location = new System.Drawing.Point(6, 9);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(76, 13);
            label5.TabIndex = 22;
            label5.Text = "X-Achse: Min.:";
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.BackColor = System.Drawing.Color.White;
            label6.ForeColor = System.Drawing.Color.Black;
            label6.Location = new System.Drawing.Point(174, 9);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(33, 13);
            label6.TabIndex = 23;
            label6.Text = "Max.:";
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.BackColor = System.Drawing.Color.White;
            label7.ForeColor = System.Drawing.Color.Black;
            label7.Location = new System.Drawing.Point(6, 35);
            label7.Name = "label7";
            label7.Size = new System.Drawing.Size(76, 13);
            label7.TabIndex = 24;
            label7.Text = "Y-Achse: Min.:";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.BackColor = System.Drawing.Color.White;
            label8.ForeColor = System.Drawing.Color.Black;
            label8.Location = new System.Drawing.Point(174, 35);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(33, 13);
            label8.TabIndex = 25;
            label8.Text = "Max.:";
            // 
            // diXMin
            // 
            this.diXMin.AllowEmptyState = false;
            // 
            // 
            // 
            this.diXMin.BackgroundStyle.Class = "DateTimeInputBackground";
            this.diXMin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.diXMin.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.diXMin.DisplayFormat = "#,##0.##";
            this.diXMin.Increment = 1D;
            this.diXMin.Location = new System.Drawing.Point(88, 5);
            this.diXMin.MinValue = 1D;
            this.diXMin.Name = "diXMin";
            this.diXMin.ShowUpDown = true;
            this.diXMin.Size = new System.Drawing.Size(80, 20);
            this.diXMin.TabIndex = 26;
            this.diXMin.Value = 1D;
            // 
            // diXMax
            // 
            this.diXMax.AllowEmptyState = false;
            // 
            // 
            // 
            this.diXMax.BackgroundStyle.Class = "DateTimeInputBackground";
            this.diXMax.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.diXMax.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.diXMax.DisplayFormat = "#,##0.##";
            this.diXMax.Increment = 1D;
            this.diXMax.Location = new System.Drawing.Point(213, 5);
            this.diXMax.MinValue = 1D;
            this.diXMax.Name = "diXMax";
            this.diXMax.ShowUpDown = true;
            this.diXMax.Size = new System.Drawing.Size(80, 20);
            this.diXMax.TabIndex = 27;
            this.diXMax.Value = 10000000D;
            // 
            // diYMin
            // 
            this.diYMin.AllowEmptyState = false;
            // 
            // 
            // 
            this.diYMin.BackgroundStyle.Class = "DateTimeInputBackground";
            this.diYMin.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.diYMin.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.diYMin.DisplayFormat = "#,##0.##";
            this.diYMin.Increment = 1D;
            this.diYMin.Location = new System.Drawing.Point(88, 31);
            this.diYMin.MinValue = 0D;
            this.diYMin.Name = "diYMin";
            this.diYMin.ShowUpDown = true;
            this.diYMin.Size = new System.Drawing.Size(80, 20);
            this.diYMin.TabIndex = 28;
            this.diYMin.Value = 1D;
            // 
            // diYMax
            // 
            this.diYMax.AllowEmptyState = false;
            // 
            // 
            // 
            this.diYMax.BackgroundStyle.Class = "DateTimeInputBackground";
            this.diYMax.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.diYMax.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.diYMax.DisplayFormat = "#,##0.##";
            this.diYMax.Increment = 1D;
            this.diYMax.Location = new System.Drawing.Point(213, 31);
            this.diYMax.MinValue = 0D;
            this.diYMax.Name = "diYMax";
            this.diYMax.ShowUpDown = true;
            this.diYMax.Size = new System.Drawing.Size(80, 20);
            this.diYMax.TabIndex = 29;
            this.diYMax.Value = 1D;
            // 
            // btnOK
            // 
            this.btnOK.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOK.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOK.FocusCuesEnabled = false;
            this.btnOK.Image = global::TalviNo.Properties.Resources.Accept16;
            this.btnOK.Location = new System.Drawing.Point(418, 5);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(20, 46);
            this.btnOK.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOK.TabIndex = 30;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.BackColor = System.Drawing.Color.White;
            label1.ForeColor = System.Drawing.Color.Black;
            label1.Location = new System.Drawing.Point(299, 9);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(47, 13);
            label1.TabIndex = 23;
            label1.Text = "Intervall:";
            // 
            // diXInterval
            // 
            this.diXInterval.AllowEmptyState = false;
            // 
            // 
            // 
            this.diXInterval.BackgroundStyle.Class = "DateTimeInputBackground";
            this.diXInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.diXInterval.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.diXInterval.DisplayFormat = "#,##0.##";
            this.diXInterval.Increment = 1D;
            this.diXInterval.Location = new System.Drawing.Point(352, 5);
            this.diXInterval.MinValue = 0.001D;
            this.diXInterval.Name = "diXInterval";
            this.diXInterval.ShowUpDown = true;
            this.diXInterval.Size = new System.Drawing.Size(60, 20);
            this.diXInterval.TabIndex = 29;
            this.diXInterval.Value = 0.001D;
            // 
            // diYInterval
            // 
            this.diYInterval.AllowEmptyState = false;
            // 
            // 
            // 
            this.diYInterval.BackgroundStyle.Class = "DateTimeInputBackground";
            this.diYInterval.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            // 
            // 
            // 
            this.diYInterval.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.diYInterval.DisplayFormat = "#,##0.##";
            this.diYInterval.Increment = 1D;
            this.diYInterval.Location = new System.Drawing.Point(352, 31);
            this.diYInterval.MinValue = 0.001D;
            this.diYInterval.Name = "diYInterval";
            this.diYInterval.ShowUpDown = true;
            this.diYInterval.Size = new System.Drawing.Size(60, 20);
            this.diYInterval.TabIndex = 29;
            this.diYInterval.Value = 1D;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.BackColor = System.Drawing.Color.White;
            label2.ForeColor = System.Drawing.Color.Black;
            label2.Location = new System.Drawing.Point(299, 35);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(47, 13);
            label2.TabIndex = 23;
            label2.Text = "Intervall:";
            // 
            // ChartAxisControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(label5);
            this.Controls.Add(this.diXMin);
            this.Controls.Add(label2);
            this.Controls.Add(label1);
            this.Controls.Add(label6);
            this.Controls.Add(this.diXMax);
            this.Controls.Add(label7);
            this.Controls.Add(this.diYMin);
            this.Controls.Add(label8);
            this.Controls.Add(this.diYInterval);
            this.Controls.Add(this.diXInterval);
            this.Controls.Add(this.diYMax);
            this.Name = "ChartAxisControl";
            this.Size = new System.Drawing.Size(447, 58);
            ((System.ComponentModel.ISupportInitialize)(this.diXMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diXMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diYMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diYMax)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diXInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diYInterval)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.Editors.DoubleInput diXMin;
        private DevComponents.Editors.DoubleInput diXMax;
        private DevComponents.Editors.DoubleInput diYMin;
        private DevComponents.Editors.DoubleInput diYMax;
        private DevComponents.DotNetBar.ButtonX btnOK;
        private DevComponents.Editors.DoubleInput diXInterval;
        private DevComponents.Editors.DoubleInput diYInterval;
    }
}
