namespace TalviNo
{
    partial class ObratorComboBoxXNullable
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
            this.ComboBox = new ObratorComboBoxEx();
            this.ResetButton = new DevComponents.DotNetBar.ButtonX();
            this.btnOpenList = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // ComboBox
            // 
            this.ComboBox.DisplayMember = "Text";
            this.ComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ComboBox.FocusCuesEnabled = false;
            this.ComboBox.FormattingEnabled = true;
            this.ComboBox.Location = new System.Drawing.Point(0, 0);
            this.ComboBox.Name = "ComboBox";
            this.ComboBox.Size = new System.Drawing.Size(160, 21);
            this.ComboBox.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2016;
            this.ComboBox.TabIndex = 0;
            this.ComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.ComboBox.ItemHeight = 15;
            this.ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // 
            // ResetButton
            // 
            this.ResetButton.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.ResetButton.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            this.ResetButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.ResetButton.FocusCuesEnabled = false;
            this.ResetButton.Location = new System.Drawing.Point(180, 0);
            this.ResetButton.Name = "ResetButton";
            this.ResetButton.Size = new System.Drawing.Size(20, 21);
            this.ResetButton.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2016;
            this.ResetButton.TabIndex = 1;
            this.ResetButton.Symbol = "\uf00d";
            this.ResetButton.SymbolColor = System.Drawing.Color.Red;
            this.ResetButton.SymbolSize = 12F;
            this.ResetButton.Click += new System.EventHandler(this.ResetButton_Click);
            // 
            // btnOpenList
            // 
            this.btnOpenList.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnOpenList.ColorTable = DevComponents.DotNetBar.eButtonColor.Magenta;
            this.btnOpenList.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOpenList.FocusCuesEnabled = false;
            this.btnOpenList.Location = new System.Drawing.Point(160, 0);
            this.btnOpenList.Name = "btnOpenList";
            this.btnOpenList.Size = new System.Drawing.Size(20, 21);
            this.btnOpenList.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2016;
            this.btnOpenList.TabIndex = 2;
            this.btnOpenList.Margin = new System.Windows.Forms.Padding(0);
            this.btnOpenList.Symbol = "\uf0ca";
            this.btnOpenList.SymbolSize = 12F;
            this.btnOpenList.Visible = false;
            this.btnOpenList.Click += new System.EventHandler(this.btnOpenList_Click);

            // 
            // ObratorComboBoxXNullable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ComboBox);
            this.Controls.Add(this.btnOpenList);
            this.Controls.Add(this.ResetButton);
            this.MaximumSize = new System.Drawing.Size(4000, 21);
            this.Name = "ObratorComboBoxXNullable";
            this.Size = new System.Drawing.Size(200, 21);
            this.ResumeLayout(false);

        }

        #endregion

        public ObratorComboBoxEx ComboBox;
        public DevComponents.DotNetBar.ButtonX ResetButton;
        private DevComponents.DotNetBar.ButtonX btnOpenList;
    }
}
