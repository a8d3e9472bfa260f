namespace AsDim.Temperatur
{
    partial class AddEditTemp
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private AsDimDataSetTableAdapters.TempzoneTableAdapter tempzoneTableAdapter;
        private AsDimDataSetTableAdapters.TempprofilTableAdapter tempprofilTableAdapter;
        private DevComponents.DotNetBar.Controls.ComboBoxEx comboBoxEx1;
        private DevComponents.DotNetBar.LabelX lblAnmerkung;
        private System.Windows.Forms.BindingSource tempzoneBindingSource;
        private DevComponents.DotNetBar.SuperGrid.SuperGridControl sg;
        private DevComponents.DotNetBar.SuperGrid.GridColumn colH1;
        private DevComponents.DotNetBar.SuperGrid.GridColumn colTemp1;
        private DevComponents.DotNetBar.SuperGrid.GridColumn colTemp2;
        private DevComponents.DotNetBar.SuperGrid.GridColumn colTemp3;
        private DevComponents.DotNetBar.SuperGrid.GridColumn colTemp4;
        private DevComponents.DotNetBar.SuperGrid.GridColumn colTemp5;
        private DevComponents.DotNetBar.SuperGrid.GridColumn colTemp6;
        private DevComponents.DotNetBar.SuperGrid.GridColumn colTemp7;
        private DevComponents.DotNetBar.SuperGrid.GridColumn colTemp8;
        private DevComponents.DotNetBar.SuperGrid.GridColumn colTemp9;
        private DevComponents.DotNetBar.SuperGrid.GridColumn colTemp10;
        private DevComponents.DotNetBar.SuperGrid.GridColumn colTemp11;
        private DevComponents.DotNetBar.SuperGrid.GridColumn colTemp12;
        private System.Windows.Forms.BindingSource tempprofilBindingSource;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tempzoneTableAdapter = new AsDim.AsDimDataSetTableAdapters.TempzoneTableAdapter();
            this.tempprofilTableAdapter = new AsDim.AsDimDataSetTableAdapters.TempprofilTableAdapter();
            this.comboBoxEx1 = new DevComponents.DotNetBar.Controls.ComboBoxEx();
            this.tempzoneBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lblAnmerkung = new DevComponents.DotNetBar.LabelX();
            this.sg = new DevComponents.DotNetBar.SuperGrid.SuperGridControl();
            this.colH1 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.colTemp1 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.colTemp2 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.colTemp3 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.colTemp4 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.colTemp5 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.colTemp6 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.colTemp7 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.colTemp8 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.colTemp9 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.colTemp10 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.colTemp11 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.colTemp12 = new DevComponents.DotNetBar.SuperGrid.GridColumn();
            this.tempprofilBindingSource = new System.Windows.Forms.BindingSource(this.components);
            DevComponents.DotNetBar.LabelX labelX1 = new DevComponents.DotNetBar.LabelX();
            DevComponents.DotNetBar.LabelX labelX2 = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempzoneBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempprofilBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(526, 695);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(408, 695);
            this.btnOK.Text = "Speichern";
            // 
            // labelX1
            // 
            labelX1.AutoSize = true;
            labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelX1.Location = new System.Drawing.Point(13, 16);
            labelX1.Name = "labelX1";
            labelX1.Size = new System.Drawing.Size(142, 15);
            labelX1.TabIndex = 2;
            labelX1.Text = "Temperaturzone auswählen:";
            // 
            // labelX2
            // 
            labelX2.AutoSize = true;
            labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelX2.Location = new System.Drawing.Point(377, 16);
            labelX2.Name = "labelX2";
            labelX2.Size = new System.Drawing.Size(62, 15);
            labelX2.TabIndex = 2;
            labelX2.Text = "Anmerkung:";
            // 
            // tempzoneTableAdapter
            // 
            this.tempzoneTableAdapter.ClearBeforeFill = true;
            // 
            // tempprofilTableAdapter
            // 
            this.tempprofilTableAdapter.ClearBeforeFill = true;
            // 
            // comboBoxEx1
            // 
            this.comboBoxEx1.DataSource = this.tempzoneBindingSource;
            this.comboBoxEx1.DisplayMember = "Bezeichnung";
            this.comboBoxEx1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.comboBoxEx1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxEx1.FormattingEnabled = true;
            this.comboBoxEx1.ItemHeight = 14;
            this.comboBoxEx1.Location = new System.Drawing.Point(161, 15);
            this.comboBoxEx1.Name = "comboBoxEx1";
            this.comboBoxEx1.Size = new System.Drawing.Size(210, 20);
            this.comboBoxEx1.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.comboBoxEx1.TabIndex = 1;
            this.comboBoxEx1.ValueMember = "ID_tempzone";
            // 
            // tempzoneBindingSource
            // 
            this.tempzoneBindingSource.DataMember = "Tempzone";
            this.tempzoneBindingSource.DataSource = this.ds;
            // 
            // lblAnmerkung
            // 
            this.lblAnmerkung.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAnmerkung.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.lblAnmerkung.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.lblAnmerkung.BackgroundStyle.BorderBottomWidth = 1;
            this.lblAnmerkung.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemBorder;
            this.lblAnmerkung.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.lblAnmerkung.BackgroundStyle.BorderLeftWidth = 1;
            this.lblAnmerkung.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.lblAnmerkung.BackgroundStyle.BorderRightWidth = 1;
            this.lblAnmerkung.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.lblAnmerkung.BackgroundStyle.BorderTopWidth = 1;
            this.lblAnmerkung.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblAnmerkung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.tempzoneBindingSource, "Anmerkung", true));
            this.lblAnmerkung.Location = new System.Drawing.Point(445, 12);
            this.lblAnmerkung.Name = "lblAnmerkung";
            this.lblAnmerkung.Size = new System.Drawing.Size(551, 23);
            this.lblAnmerkung.TabIndex = 3;
            // 
            // sg
            // 
            this.sg.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sg.DefaultVisualStyles.CaptionStyles.Default.Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleCenter;
            this.sg.DefaultVisualStyles.CaptionStyles.Default.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sg.FilterExprColors.SysFunction = System.Drawing.Color.DarkRed;
            this.sg.LicenseKey = "YOUR-SUPERGRID-LICENSE-KEY";
            this.sg.Location = new System.Drawing.Point(13, 41);
            this.sg.Name = "sg";
            this.sg.PrimaryGrid.Caption.RowHeight = 30;
            this.sg.PrimaryGrid.Caption.Text = "Bemessungstemperatur [°C]";
            this.sg.PrimaryGrid.ColumnGroupHeaderClickBehavior = DevComponents.DotNetBar.SuperGrid.ColumnHeaderClickBehavior.NormalSelect;
            this.sg.PrimaryGrid.ColumnHeader.AllowSelection = false;
            this.sg.PrimaryGrid.ColumnHeader.RowHeight = 35;
            this.sg.PrimaryGrid.ColumnHeaderClickBehavior = DevComponents.DotNetBar.SuperGrid.ColumnHeaderClickBehavior.NormalSelect;
            this.sg.PrimaryGrid.Columns.Add(this.colH1);
            this.sg.PrimaryGrid.Columns.Add(this.colTemp1);
            this.sg.PrimaryGrid.Columns.Add(this.colTemp2);
            this.sg.PrimaryGrid.Columns.Add(this.colTemp3);
            this.sg.PrimaryGrid.Columns.Add(this.colTemp4);
            this.sg.PrimaryGrid.Columns.Add(this.colTemp5);
            this.sg.PrimaryGrid.Columns.Add(this.colTemp6);
            this.sg.PrimaryGrid.Columns.Add(this.colTemp7);
            this.sg.PrimaryGrid.Columns.Add(this.colTemp8);
            this.sg.PrimaryGrid.Columns.Add(this.colTemp9);
            this.sg.PrimaryGrid.Columns.Add(this.colTemp10);
            this.sg.PrimaryGrid.Columns.Add(this.colTemp11);
            this.sg.PrimaryGrid.Columns.Add(this.colTemp12);
            this.sg.PrimaryGrid.DataSource = this.tempprofilBindingSource;
            this.sg.PrimaryGrid.FocusCuesEnabled = false;
            this.sg.PrimaryGrid.MultiSelect = false;
            this.sg.PrimaryGrid.ShowRowHeaders = false;
            this.sg.Size = new System.Drawing.Size(983, 648);
            this.sg.TabIndex = 4;
            this.sg.TouchEnabled = false;
            // 
            // colH1
            // 
            this.colH1.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
            this.colH1.DataPropertyName = "h1";
            this.colH1.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            this.colH1.HeaderStyles.Default.Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleCenter;
            this.colH1.HeaderStyles.Default.AllowWrap = DevComponents.DotNetBar.SuperGrid.Style.Tbool.True;
            this.colH1.HeaderText = "h1 [cm]";
            this.colH1.Name = "h1";
            this.colH1.Width = 70;
            // 
            // colTemp1
            // 
            this.colTemp1.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
            this.colTemp1.DataPropertyName = "Bemessungstemperatur1";
            this.colTemp1.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            this.colTemp1.HeaderStyles.Default.Alignment = DevComponents.DotNetBar.SuperGrid.Style.Alignment.MiddleCenter;
            this.colTemp1.HeaderStyles.Default.AllowWrap = DevComponents.DotNetBar.SuperGrid.Style.Tbool.True;
            this.colTemp1.HeaderText = "Temp. periode 1";
            this.colTemp1.Name = "Bemessungstemperatur1";
            this.colTemp1.Width = 70;
            // 
            // colTemp2
            // 
            this.colTemp2.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
            this.colTemp2.DataPropertyName = "Bemessungstemperatur2";
            this.colTemp2.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            this.colTemp2.HeaderText = "Temp. periode 2";
            this.colTemp2.Name = "Bemessungstemperatur2";
            this.colTemp2.Width = 70;
            // 
            // colTemp3
            // 
            this.colTemp3.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
            this.colTemp3.DataPropertyName = "Bemessungstemperatur3";
            this.colTemp3.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            this.colTemp3.HeaderText = "Temp.periode 3";
            this.colTemp3.Name = "Bemessungstemperatur3";
            this.colTemp3.Width = 70;
            // 
            // colTemp4
            // 
            this.colTemp4.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
            this.colTemp4.DataPropertyName = "Bemessungstemperatur4";
            this.colTemp4.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            this.colTemp4.HeaderText = "Temp.periode 4";
            this.colTemp4.Name = "Bemessungstemperatur4";
            this.colTemp4.Width = 70;
            // 
            // colTemp5
            // 
            this.colTemp5.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
            this.colTemp5.DataPropertyName = "Bemessungstemperatur5";
            this.colTemp5.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            this.colTemp5.HeaderText = "Temp.periode 5";
            this.colTemp5.Name = "Bemessungstemperatur5";
            this.colTemp5.Width = 70;
            // 
            // colTemp6
            // 
            this.colTemp6.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
            this.colTemp6.DataPropertyName = "Bemessungstemperatur6";
            this.colTemp6.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            this.colTemp6.HeaderText = "Temp.periode 6";
            this.colTemp6.Name = "Bemessungstemperatur6";
            this.colTemp6.Width = 70;
            // 
            // colTemp7
            // 
            this.colTemp7.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
            this.colTemp7.DataPropertyName = "Bemessungstemperatur7";
            this.colTemp7.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            this.colTemp7.HeaderText = "Temp.periode 7";
            this.colTemp7.Name = "Bemessungstemperatur7";
            this.colTemp7.Width = 70;
            // 
            // colTemp8
            // 
            this.colTemp8.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
            this.colTemp8.DataPropertyName = "Bemessungstemperatur8";
            this.colTemp8.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            this.colTemp8.HeaderText = "Bemessungstemperatur8";
            this.colTemp8.Name = "Bemessungstemperatur8";
            this.colTemp8.Width = 70;
            // 
            // colTemp9
            // 
            this.colTemp9.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
            this.colTemp9.DataPropertyName = "Bemessungstemperatur9";
            this.colTemp9.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            this.colTemp9.HeaderText = "Bemessungstemperatur9";
            this.colTemp9.Name = "Bemessungstemperatur9";
            this.colTemp9.Width = 70;
            // 
            // colTemp10
            // 
            this.colTemp10.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
            this.colTemp10.DataPropertyName = "Bemessungstemperatur10";
            this.colTemp10.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            this.colTemp10.HeaderText = "Bemessungstemperatur10";
            this.colTemp10.Name = "Bemessungstemperatur10";
            this.colTemp10.Width = 70;
            // 
            // colTemp11
            // 
            this.colTemp11.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
            this.colTemp11.DataPropertyName = "Bemessungstemperatur11";
            this.colTemp11.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            this.colTemp11.HeaderText = "Bemessungstemperatur11";
            this.colTemp11.Name = "Bemessungstemperatur11";
            this.colTemp11.Width = 70;
            // 
            // colTemp12
            // 
            this.colTemp12.AutoSizeMode = DevComponents.DotNetBar.SuperGrid.ColumnAutoSizeMode.Fill;
            this.colTemp12.DataPropertyName = "Bemessungstemperatur12";
            this.colTemp12.EditorType = typeof(DevComponents.DotNetBar.SuperGrid.GridDoubleInputEditControl);
            this.colTemp12.HeaderText = "Bemessungstemperatur12";
            this.colTemp12.Name = "Bemessungstemperatur12";
            this.colTemp12.Width = 70;
            // 
            // tempprofilBindingSource
            // 
            this.tempprofilBindingSource.DataMember = "FK_Tempprofil_0_0";
            this.tempprofilBindingSource.DataSource = this.tempzoneBindingSource;
            // 
            // AddEditTemp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1008, 730);
            this.Controls.Add(this.sg);
            this.Controls.Add(this.lblAnmerkung);
            this.Controls.Add(labelX2);
            this.Controls.Add(labelX1);
            this.Controls.Add(this.comboBoxEx1);
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(1024, 768);
            this.Name = "AddEditTemp";
            this.Text = "AddEditTemp";
            this.Load += new System.EventHandler(this.AddEditTemp_Load);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.comboBoxEx1, 0);
            this.Controls.SetChildIndex(labelX1, 0);
            this.Controls.SetChildIndex(labelX2, 0);
            this.Controls.SetChildIndex(this.lblAnmerkung, 0);
            this.Controls.SetChildIndex(this.sg, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempzoneBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempprofilBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
