namespace TalviNo.UserControls
{
    partial class ObratorListButtonComboBox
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
            this.combo = new ObratorComboBoxEx();
            this.btnOpenList = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // combo
            // 
            this.combo.DisplayMember = "Text";
            this.combo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.combo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.combo.ForeColor = System.Drawing.Color.Black;
            this.combo.FormattingEnabled = true;
            this.combo.ItemHeight = 14;
            this.combo.Location = new System.Drawing.Point(0, 0);
            this.combo.Name = "combo";
            this.combo.Size = new System.Drawing.Size(130, 20);
            this.combo.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.combo.TabIndex = 0;
            // 
            // btnOpenList
            // 
            this.btnOpenList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOpenList.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnOpenList.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOpenList.FocusCuesEnabled = false;
            this.btnOpenList.Location = new System.Drawing.Point(130, 0);
            this.btnOpenList.Margin = new System.Windows.Forms.Padding(0);
            this.btnOpenList.Name = "btnOpenList";
            this.btnOpenList.Size = new System.Drawing.Size(20, 21);
            this.btnOpenList.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnOpenList.Symbol = "\uF0CA";
            this.btnOpenList.SymbolSize = 12F;
            this.btnOpenList.TabIndex = 1;
            this.btnOpenList.Click += new System.EventHandler(this.btnOpenList_Click);
            // 
            // ObratorListButtonComboBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.combo);
            this.Controls.Add(this.btnOpenList);
            this.MaximumSize = new System.Drawing.Size(5000, 21);
            this.Name = "ObratorListButtonComboBox";
            this.Size = new System.Drawing.Size(150, 21);
            this.ResumeLayout(false);

        }

        #endregion

        private ObratorComboBoxEx combo;
        private DevComponents.DotNetBar.ButtonX btnOpenList;
    }
}
