namespace AsDim.Einstellungen
{
    partial class EditParameters
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.konstantenBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.konstantenTableAdapter = new AsDim.AsDimDataSetTableAdapters.KonstantenTableAdapter();
            this.pnlParameter = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.konstantenBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(182, 290);
            this.btnOK.Text = "Speichern";
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(300, 290);
            // 
            // konstantenBindingSource
            // 
            this.konstantenBindingSource.DataMember = "Konstanten";
            this.konstantenBindingSource.DataSource = this.ds;
            // 
            // konstantenTableAdapter
            // 
            this.konstantenTableAdapter.ClearBeforeFill = true;
            // 
            // pnlParameter
            // 
            this.pnlParameter.AutoScroll = true;
            this.pnlParameter.Location = new System.Drawing.Point(12, 12);
            this.pnlParameter.Name = "pnlParameter";
            this.pnlParameter.Size = new System.Drawing.Size(568, 268);
            this.pnlParameter.TabIndex = 0;
            // 
            // EditParameters
            // 
            this.ClientSize = new System.Drawing.Size(592, 325);
            this.Controls.Add(this.pnlParameter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditParameters";
            this.Load += new System.EventHandler(this.EditParameters_Load);
            ((System.ComponentModel.ISupportInitialize)(this.konstantenBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.BindingSource konstantenBindingSource;
        private AsDim.AsDimDataSetTableAdapters.KonstantenTableAdapter konstantenTableAdapter;
        private System.Windows.Forms.Panel pnlParameter;
    }
}
