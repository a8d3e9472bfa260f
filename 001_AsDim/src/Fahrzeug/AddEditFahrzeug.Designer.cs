namespace AsDim.Fahrzeug
{
    partial class AddEditFahrzeug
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
            DevComponents.DotNetBar.LabelX labelX1;
            DevComponents.DotNetBar.LabelX labelX2;
            DevComponents.DotNetBar.LabelX labelX3;
            DevComponents.DotNetBar.LabelX labelX4;
            DevComponents.DotNetBar.LabelX labelX5;
            DevComponents.DotNetBar.LabelX labelX7;
            DevComponents.DotNetBar.LabelX labelX8;
            DevComponents.DotNetBar.LabelX labelX9;
            DevComponents.DotNetBar.LabelX labelX10;
            DevComponents.DotNetBar.LabelX labelX11;
            DevComponents.DotNetBar.LabelX labelX12;
            DevComponents.DotNetBar.LabelX labelX13;
            DevComponents.DotNetBar.LabelX labelX14;
            DevComponents.DotNetBar.LabelX labelX15;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblSummeQ = new DevComponents.DotNetBar.LabelX();
            this.bezeichnungTextBoxX = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.fahrzeugBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.iconPictureBox = new System.Windows.Forms.PictureBox();
            this.anmerkungTextBoxX = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.btnDelIcon = new DevComponents.DotNetBar.ButtonX();
            this.iiNumAchsen = new DevComponents.Editors.IntegerInput();
            this.fahrzeugAchseBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.fahrzeugAchseDataGridViewX = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAchseA = new DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn();
            this.colAchseB = new DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn();
            this.dataGridViewTextBoxColumn6 = new DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn();
            this.dataGridViewTextBoxColumn7 = new DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn();
            this.iiGesamtgewichtBereichAbstand = new DevComponents.Editors.IntegerInput();
            this.fahrzeugGesamtgewichtBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dgvGW = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.colGesamtgewicht = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGesamtgewichtQ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
            this.line1 = new DevComponents.DotNetBar.Controls.Line();
            this.line2 = new DevComponents.DotNetBar.Controls.Line();
            this.panel1 = new System.Windows.Forms.Panel();
            this.g2DoubleInput = new DevComponents.Editors.DoubleInput();
            this.sigma2DoubleInput = new DevComponents.Editors.DoubleInput();
            this.sigma1DoubleInput = new DevComponents.Editors.DoubleInput();
            this.mu2DoubleInput = new DevComponents.Editors.DoubleInput();
            this.mu1DoubleInput = new DevComponents.Editors.DoubleInput();
            this.g1DoubleInput = new DevComponents.Editors.DoubleInput();
            this.muDoubleInput = new DevComponents.Editors.DoubleInput();
            this.doubleInput2 = new DevComponents.Editors.DoubleInput();
            this.mu2 = new DevComponents.Editors.DoubleInput();
            this.fahrzeugTableAdapter = new AsDim.AsDimDataSetTableAdapters.FahrzeugTableAdapter();
            this.fahrzeugGesamtgewichtTableAdapter = new AsDim.AsDimDataSetTableAdapters.FahrzeugGesamtgewichtTableAdapter();
            this.fahrzeugAchseTableAdapter = new AsDim.AsDimDataSetTableAdapters.FahrzeugAchseTableAdapter();
            this.btnCalcQ = new DevComponents.DotNetBar.ButtonX();
            this.haeufigkeit_gruppeDoubleInput = new DevComponents.Editors.DoubleInput();
            this.fahrzeugGesamtgewichtDataGridViewX = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.tableAdapterManager = new AsDim.AsDimDataSetTableAdapters.TableAdapterManager();
            labelX1 = new DevComponents.DotNetBar.LabelX();
            labelX2 = new DevComponents.DotNetBar.LabelX();
            labelX3 = new DevComponents.DotNetBar.LabelX();
            labelX4 = new DevComponents.DotNetBar.LabelX();
            labelX5 = new DevComponents.DotNetBar.LabelX();
            labelX7 = new DevComponents.DotNetBar.LabelX();
            labelX8 = new DevComponents.DotNetBar.LabelX();
            labelX9 = new DevComponents.DotNetBar.LabelX();
            labelX10 = new DevComponents.DotNetBar.LabelX();
            labelX11 = new DevComponents.DotNetBar.LabelX();
            labelX12 = new DevComponents.DotNetBar.LabelX();
            labelX13 = new DevComponents.DotNetBar.LabelX();
            labelX14 = new DevComponents.DotNetBar.LabelX();
            labelX15 = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fahrzeugBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iiNumAchsen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fahrzeugAchseBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fahrzeugAchseDataGridViewX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iiGesamtgewichtBereichAbstand)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fahrzeugGesamtgewichtBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGW)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g2DoubleInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sigma2DoubleInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sigma1DoubleInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mu2DoubleInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mu1DoubleInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.g1DoubleInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.muDoubleInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.doubleInput2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mu2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.haeufigkeit_gruppeDoubleInput)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fahrzeugGesamtgewichtDataGridViewX)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(521, 437);
            this.btnCancel.TabIndex = 12;
            // 
            // labelX1
            // 
            labelX1.AutoSize = true;
            labelX1.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelX1.Location = new System.Drawing.Point(12, 12);
            labelX1.Name = "labelX1";
            labelX1.Size = new System.Drawing.Size(69, 15);
            labelX1.TabIndex = 10;
            labelX1.Text = "Bezeichnung:";
            // 
            // labelX2
            // 
            labelX2.AutoSize = true;
            labelX2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelX2.Location = new System.Drawing.Point(12, 46);
            labelX2.Name = "labelX2";
            labelX2.Size = new System.Drawing.Size(26, 15);
            labelX2.TabIndex = 10;
            labelX2.Text = "Icon:";
            // 
            // labelX3
            // 
            labelX3.AutoSize = true;
            labelX3.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelX3.Location = new System.Drawing.Point(12, 94);
            labelX3.Name = "labelX3";
            labelX3.Size = new System.Drawing.Size(62, 15);
            labelX3.TabIndex = 10;
            labelX3.Text = "Anmerkung:";
            // 
            // labelX4
            // 
            labelX4.AutoSize = true;
            labelX4.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelX4.Location = new System.Drawing.Point(12, 232);
            labelX4.Name = "labelX4";
            labelX4.Size = new System.Drawing.Size(42, 15);
            labelX4.TabIndex = 10;
            labelX4.Text = "Achsen:";
            // 
            // labelX5
            // 
            labelX5.AutoSize = true;
            labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelX5.Location = new System.Drawing.Point(383, 12);
            labelX5.Name = "labelX5";
            labelX5.Size = new System.Drawing.Size(0, 0);
            labelX5.TabIndex = 10;
            // 
            // labelX7
            // 
            labelX7.AutoSize = true;
            labelX7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelX7.Location = new System.Drawing.Point(391, 43);
            labelX7.Name = "labelX7";
            labelX7.Size = new System.Drawing.Size(139, 15);
            labelX7.TabIndex = 17;
            labelX7.Text = "Intervall für Gesamtgewicht:";
            // 
            // labelX8
            // 
            labelX8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            labelX8.AutoSize = true;
            labelX8.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelX8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            labelX8.Location = new System.Drawing.Point(431, 404);
            labelX8.Name = "labelX8";
            labelX8.Size = new System.Drawing.Size(54, 15);
            labelX8.TabIndex = 10;
            labelX8.Text = "Summe q:";
            // 
            // labelX9
            // 
            labelX9.AutoSize = true;
            labelX9.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelX9.Location = new System.Drawing.Point(2, 10);
            labelX9.Name = "labelX9";
            labelX9.Size = new System.Drawing.Size(112, 15);
            labelX9.TabIndex = 10;
            labelX9.Text = "Gewichtungsfaktor g1:";
            // 
            // labelX10
            // 
            labelX10.AutoSize = true;
            labelX10.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelX10.Location = new System.Drawing.Point(2, 36);
            labelX10.Name = "labelX10";
            labelX10.Size = new System.Drawing.Size(112, 15);
            labelX10.TabIndex = 10;
            labelX10.Text = "Gewichtungsfaktor g2:";
            // 
            // labelX11
            // 
            labelX11.AutoSize = true;
            labelX11.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelX11.Location = new System.Drawing.Point(186, 10);
            labelX11.Name = "labelX11";
            labelX11.Size = new System.Drawing.Size(18, 15);
            labelX11.TabIndex = 10;
            labelX11.Text = "µ1:";
            // 
            // labelX12
            // 
            labelX12.AutoSize = true;
            labelX12.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelX12.Location = new System.Drawing.Point(186, 36);
            labelX12.Name = "labelX12";
            labelX12.Size = new System.Drawing.Size(18, 15);
            labelX12.TabIndex = 10;
            labelX12.Text = "µ2:";
            // 
            // labelX13
            // 
            labelX13.AutoSize = true;
            labelX13.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelX13.Location = new System.Drawing.Point(276, 10);
            labelX13.Name = "labelX13";
            labelX13.Size = new System.Drawing.Size(18, 15);
            labelX13.TabIndex = 10;
            labelX13.Text = "σ1:";
            // 
            // labelX14
            // 
            labelX14.AutoSize = true;
            labelX14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelX14.Location = new System.Drawing.Point(276, 36);
            labelX14.Name = "labelX14";
            labelX14.Size = new System.Drawing.Size(18, 15);
            labelX14.TabIndex = 10;
            labelX14.Text = "σ2:";
            // 
            // labelX15
            // 
            labelX15.AutoSize = true;
            labelX15.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelX15.Location = new System.Drawing.Point(100, 232);
            labelX15.Name = "labelX15";
            labelX15.Size = new System.Drawing.Size(204, 15);
            labelX15.TabIndex = 10;
            labelX15.Text = "Auftrittshäufigkeit in Fahrzeuggruppe [%]:";
            // 
            // lblSummeQ
            // 
            this.lblSummeQ.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSummeQ.BackColor = System.Drawing.Color.White;
            this.lblSummeQ.BackgroundStyle.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.lblSummeQ.BackgroundStyle.BorderBottomWidth = 1;
            this.lblSummeQ.BackgroundStyle.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.lblSummeQ.BackgroundStyle.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.lblSummeQ.BackgroundStyle.BorderLeftWidth = 1;
            this.lblSummeQ.BackgroundStyle.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.lblSummeQ.BackgroundStyle.BorderRightWidth = 1;
            this.lblSummeQ.BackgroundStyle.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.lblSummeQ.BackgroundStyle.BorderTopWidth = 1;
            this.lblSummeQ.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.lblSummeQ.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.errorProvider.SetIconAlignment(this.lblSummeQ, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.errorProvider.SetIconPadding(this.lblSummeQ, 2);
            this.lblSummeQ.Location = new System.Drawing.Point(504, 399);
            this.lblSummeQ.Name = "lblSummeQ";
            this.lblSummeQ.PaddingLeft = 3;
            this.lblSummeQ.Size = new System.Drawing.Size(70, 25);
            this.lblSummeQ.TabIndex = 10;
            this.lblSummeQ.Text = "0";
            // 
            // bezeichnungTextBoxX
            // 
            this.bezeichnungTextBoxX.BackColor = System.Drawing.Color.White;
            this.bezeichnungTextBoxX.Border.Class = "TextBoxBorder";
            this.bezeichnungTextBoxX.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.bezeichnungTextBoxX.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fahrzeugBindingSource, "Bezeichnung", true));
            this.bezeichnungTextBoxX.DisabledBackColor = System.Drawing.Color.White;
            this.bezeichnungTextBoxX.ForeColor = System.Drawing.Color.Black;
            this.highlighter.SetHighlightOnFocus(this.bezeichnungTextBoxX, true);
            this.errorProvider.SetIconAlignment(this.bezeichnungTextBoxX, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.errorProvider.SetIconPadding(this.bezeichnungTextBoxX, 2);
            this.bezeichnungTextBoxX.Location = new System.Drawing.Point(87, 11);
            this.bezeichnungTextBoxX.MaxLength = 50;
            this.bezeichnungTextBoxX.Name = "bezeichnungTextBoxX";
            this.bezeichnungTextBoxX.PreventEnterBeep = true;
            this.bezeichnungTextBoxX.Size = new System.Drawing.Size(290, 20);
            this.bezeichnungTextBoxX.TabIndex = 0;
            // 
            // fahrzeugBindingSource
            // 
            this.fahrzeugBindingSource.DataMember = "Fahrzeug";
            this.fahrzeugBindingSource.DataSource = this.ds;
            // 
            // iconPictureBox
            // 
            this.iconPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.iconPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.iconPictureBox.DataBindings.Add(new System.Windows.Forms.Binding("Image", this.fahrzeugBindingSource, "Icon", true));
            this.iconPictureBox.Location = new System.Drawing.Point(87, 37);
            this.iconPictureBox.Name = "iconPictureBox";
            this.iconPictureBox.Size = new System.Drawing.Size(150, 50);
            this.iconPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.iconPictureBox.TabIndex = 7;
            this.iconPictureBox.TabStop = false;
            this.iconPictureBox.Click += new System.EventHandler(this.iconPictureBox_Click);
            // 
            // anmerkungTextBoxX
            // 
            this.anmerkungTextBoxX.BackColor = System.Drawing.Color.White;
            this.anmerkungTextBoxX.Border.Class = "TextBoxBorder";
            this.anmerkungTextBoxX.Border.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.anmerkungTextBoxX.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.fahrzeugBindingSource, "Anmerkung", true));
            this.anmerkungTextBoxX.DisabledBackColor = System.Drawing.Color.White;
            this.anmerkungTextBoxX.ForeColor = System.Drawing.Color.Black;
            this.highlighter.SetHighlightOnFocus(this.anmerkungTextBoxX, true);
            this.anmerkungTextBoxX.Location = new System.Drawing.Point(87, 93);
            this.anmerkungTextBoxX.MaxLength = 500;
            this.anmerkungTextBoxX.Multiline = true;
            this.anmerkungTextBoxX.Name = "anmerkungTextBoxX";
            this.anmerkungTextBoxX.PreventEnterBeep = true;
            this.anmerkungTextBoxX.Size = new System.Drawing.Size(290, 40);
            this.anmerkungTextBoxX.TabIndex = 1;
            // 
            // btnDelIcon
            // 
            this.btnDelIcon.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnDelIcon.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnDelIcon.FocusCuesEnabled = false;
            this.btnDelIcon.Image = global::AsDim.Properties.Resources.Delete16;
            this.btnDelIcon.Location = new System.Drawing.Point(243, 37);
            this.btnDelIcon.Name = "btnDelIcon";
            this.btnDelIcon.Size = new System.Drawing.Size(110, 23);
            this.btnDelIcon.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnDelIcon.TabIndex = 1;
            this.btnDelIcon.Text = "Icon entfernen";
            this.btnDelIcon.TextAlignment = DevComponents.DotNetBar.eButtonTextAlignment.Left;
            this.btnDelIcon.Click += new System.EventHandler(this.btnDelIcon_Click);
            // 
            // iiNumAchsen
            // 
            this.iiNumAchsen.AllowEmptyState = false;
            this.iiNumAchsen.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iiNumAchsen.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.iiNumAchsen.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.highlighter.SetHighlightOnFocus(this.iiNumAchsen, true);
            this.iiNumAchsen.InputMouseWheelEnabled = false;
            this.iiNumAchsen.IsInputReadOnly = true;
            this.iiNumAchsen.Location = new System.Drawing.Point(60, 229);
            this.iiNumAchsen.MaxValue = 5;
            this.iiNumAchsen.MinValue = 2;
            this.iiNumAchsen.MouseWheelValueChangeEnabled = false;
            this.iiNumAchsen.Name = "iiNumAchsen";
            this.iiNumAchsen.ShowUpDown = true;
            this.iiNumAchsen.Size = new System.Drawing.Size(34, 20);
            this.iiNumAchsen.TabIndex = 2;
            this.iiNumAchsen.Value = 2;
            this.iiNumAchsen.ValueChanged += new System.EventHandler(this.iiNumAchsen_ValueChanged);
            // 
            // fahrzeugAchseBindingSource
            // 
            this.fahrzeugAchseBindingSource.DataMember = "FK_FahrzeugAchse_Fahrzeug";
            this.fahrzeugAchseBindingSource.DataSource = this.fahrzeugBindingSource;
            // 
            // fahrzeugAchseDataGridViewX
            // 
            this.fahrzeugAchseDataGridViewX.AllowUserToAddRows = false;
            this.fahrzeugAchseDataGridViewX.AllowUserToDeleteRows = false;
            this.fahrzeugAchseDataGridViewX.AllowUserToResizeColumns = false;
            this.fahrzeugAchseDataGridViewX.AllowUserToResizeRows = false;
            this.fahrzeugAchseDataGridViewX.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.fahrzeugAchseDataGridViewX.AutoGenerateColumns = false;
            this.fahrzeugAchseDataGridViewX.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.fahrzeugAchseDataGridViewX.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.fahrzeugAchseDataGridViewX.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.fahrzeugAchseDataGridViewX.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.fahrzeugAchseDataGridViewX.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.colAchseA,
            this.colAchseB,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7});
            this.fahrzeugAchseDataGridViewX.DataSource = this.fahrzeugAchseBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.fahrzeugAchseDataGridViewX.DefaultCellStyle = dataGridViewCellStyle2;
            this.fahrzeugAchseDataGridViewX.EnableHeadersVisualStyles = false;
            this.fahrzeugAchseDataGridViewX.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.highlighter.SetHighlightOnFocus(this.fahrzeugAchseDataGridViewX, true);
            this.fahrzeugAchseDataGridViewX.HighlightSelectedColumnHeaders = false;
            this.fahrzeugAchseDataGridViewX.Location = new System.Drawing.Point(12, 255);
            this.fahrzeugAchseDataGridViewX.MultiSelect = false;
            this.fahrzeugAchseDataGridViewX.Name = "fahrzeugAchseDataGridViewX";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.fahrzeugAchseDataGridViewX.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.fahrzeugAchseDataGridViewX.RowHeadersVisible = false;
            this.fahrzeugAchseDataGridViewX.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.fahrzeugAchseDataGridViewX.Size = new System.Drawing.Size(365, 138);
            this.fahrzeugAchseDataGridViewX.TabIndex = 3;
            this.fahrzeugAchseDataGridViewX.UseCustomBackgroundColor = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "Nummer";
            this.dataGridViewTextBoxColumn3.HeaderText = "Achse";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Width = 43;
            // 
            // colAchseA
            // 
            this.colAchseA.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.colAchseA.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.colAchseA.DataPropertyName = "a";
            this.colAchseA.DisplayFormat = "N4";
            this.colAchseA.HeaderText = "a";
            this.colAchseA.Increment = 1D;
            this.colAchseA.Name = "colAchseA";
            this.colAchseA.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colAchseA.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAchseA.Width = 19;
            // 
            // colAchseB
            // 
            this.colAchseB.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.colAchseB.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.colAchseB.DataPropertyName = "b";
            this.colAchseB.DisplayFormat = "N4";
            this.colAchseB.HeaderText = "b";
            this.colAchseB.Increment = 1D;
            this.colAchseB.Name = "colAchseB";
            this.colAchseB.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colAchseB.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAchseB.Width = 19;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.dataGridViewTextBoxColumn6.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dataGridViewTextBoxColumn6.DataPropertyName = "Achspos_min";
            this.dataGridViewTextBoxColumn6.DisplayFormat = "N2";
            this.dataGridViewTextBoxColumn6.HeaderText = "Achspos. min.";
            this.dataGridViewTextBoxColumn6.Increment = 1D;
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn6.Width = 79;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.dataGridViewTextBoxColumn7.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.dataGridViewTextBoxColumn7.DataPropertyName = "Achspos_max";
            this.dataGridViewTextBoxColumn7.DisplayFormat = "N2";
            this.dataGridViewTextBoxColumn7.HeaderText = "Achspos. max.";
            this.dataGridViewTextBoxColumn7.Increment = 1D;
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn7.Width = 82;
            // 
            // iiGesamtgewichtBereichAbstand
            // 
            this.iiGesamtgewichtBereichAbstand.AllowEmptyState = false;
            this.iiGesamtgewichtBereichAbstand.BackgroundStyle.Class = "DateTimeInputBackground";
            this.iiGesamtgewichtBereichAbstand.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.iiGesamtgewichtBereichAbstand.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.highlighter.SetHighlightOnFocus(this.iiGesamtgewichtBereichAbstand, true);
            this.errorProvider.SetIconAlignment(this.iiGesamtgewichtBereichAbstand, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.errorProvider.SetIconPadding(this.iiGesamtgewichtBereichAbstand, 2);
            this.iiGesamtgewichtBereichAbstand.Location = new System.Drawing.Point(536, 40);
            this.iiGesamtgewichtBereichAbstand.MaxValue = 999999;
            this.iiGesamtgewichtBereichAbstand.MinValue = 1;
            this.iiGesamtgewichtBereichAbstand.Name = "iiGesamtgewichtBereichAbstand";
            this.iiGesamtgewichtBereichAbstand.ShowUpDown = true;
            this.iiGesamtgewichtBereichAbstand.Size = new System.Drawing.Size(60, 20);
            this.iiGesamtgewichtBereichAbstand.TabIndex = 6;
            this.iiGesamtgewichtBereichAbstand.Value = 1;
            // 
            // fahrzeugGesamtgewichtBindingSource
            // 
            this.fahrzeugGesamtgewichtBindingSource.DataMember = "FK_FahrzeugGesamtgewicht_Fahrzeug";
            this.fahrzeugGesamtgewichtBindingSource.DataSource = this.fahrzeugBindingSource;
            // 
            // dgvGW
            // 
            this.dgvGW.AllowUserToAddRows = false;
            this.dgvGW.AllowUserToDeleteRows = false;
            this.dgvGW.AllowUserToResizeColumns = false;
            this.dgvGW.AllowUserToResizeRows = false;
            this.dgvGW.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvGW.AutoGenerateColumns = false;
            this.dgvGW.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.dgvGW.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvGW.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvGW.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvGW.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colGesamtgewicht,
            this.colGesamtgewichtQ,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewTextBoxColumn14,
            this.dataGridViewTextBoxColumn16,
            this.dataGridViewTextBoxColumn18});
            this.dgvGW.DataSource = this.fahrzeugGesamtgewichtBindingSource;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvGW.DefaultCellStyle = dataGridViewCellStyle5;
            this.dgvGW.EnableHeadersVisualStyles = false;
            this.dgvGW.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.highlighter.SetHighlightOnFocus(this.dgvGW, true);
            this.dgvGW.HighlightSelectedColumnHeaders = false;
            this.dgvGW.Location = new System.Drawing.Point(383, 67);
            this.dgvGW.MultiSelect = false;
            this.dgvGW.Name = "dgvGW";
            this.dgvGW.ReadOnly = true;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvGW.RowHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvGW.RowHeadersVisible = false;
            this.dgvGW.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvGW.Size = new System.Drawing.Size(613, 326);
            this.dgvGW.TabIndex = 11;
            this.dgvGW.UseCustomBackgroundColor = true;
            // 
            // colGesamtgewicht
            // 
            this.colGesamtgewicht.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colGesamtgewicht.DataPropertyName = "Gesamtgewicht";
            this.colGesamtgewicht.HeaderText = "Gesamtgewicht [kN]";
            this.colGesamtgewicht.Name = "colGesamtgewicht";
            this.colGesamtgewicht.ReadOnly = true;
            this.colGesamtgewicht.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colGesamtgewicht.Width = 120;
            // 
            // colGesamtgewichtQ
            // 
            this.colGesamtgewichtQ.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.colGesamtgewichtQ.DataPropertyName = "q";
            dataGridViewCellStyle7.Format = "N6";
            dataGridViewCellStyle7.NullValue = null;
            this.colGesamtgewichtQ.DefaultCellStyle = dataGridViewCellStyle7;
            this.colGesamtgewichtQ.HeaderText = "q";
            this.colGesamtgewichtQ.Name = "colGesamtgewichtQ";
            this.colGesamtgewichtQ.ReadOnly = true;
            this.colGesamtgewichtQ.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colGesamtgewichtQ.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colGesamtgewichtQ.Width = 70;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.DataPropertyName = "Last1";
            dataGridViewCellStyle8.Format = "N4";
            this.dataGridViewTextBoxColumn10.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewTextBoxColumn10.HeaderText = "Last Achse 1";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            this.dataGridViewTextBoxColumn10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn10.Width = 60;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.DataPropertyName = "Last2";
            dataGridViewCellStyle9.Format = "N4";
            this.dataGridViewTextBoxColumn12.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewTextBoxColumn12.HeaderText = "Last Achse 2";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            this.dataGridViewTextBoxColumn12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn12.Width = 60;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.DataPropertyName = "Last3";
            dataGridViewCellStyle10.Format = "N4";
            dataGridViewCellStyle10.NullValue = "-";
            this.dataGridViewTextBoxColumn14.DefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewTextBoxColumn14.HeaderText = "Last Achse 3";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            this.dataGridViewTextBoxColumn14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn14.Width = 60;
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.DataPropertyName = "Last4";
            dataGridViewCellStyle11.Format = "N4";
            dataGridViewCellStyle11.NullValue = "-";
            this.dataGridViewTextBoxColumn16.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewTextBoxColumn16.HeaderText = "Last Achse 4";
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.ReadOnly = true;
            this.dataGridViewTextBoxColumn16.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn16.Width = 60;
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.DataPropertyName = "Last5";
            dataGridViewCellStyle12.Format = "N4";
            dataGridViewCellStyle12.NullValue = "-";
            this.dataGridViewTextBoxColumn18.DefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewTextBoxColumn18.HeaderText = "Last Achse 5";
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.ReadOnly = true;
            this.dataGridViewTextBoxColumn18.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn18.Width = 60;
            // 
            // panelEx1
            // 
            this.panelEx1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx1.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelEx1.Location = new System.Drawing.Point(383, 11);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(613, 22);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.TabIndex = 18;
            this.panelEx1.Text = "Gesamtgewicht [kN]";
            // 
            // panelEx2
            // 
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelEx2.Location = new System.Drawing.Point(12, 139);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(365, 22);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 18;
            this.panelEx2.Text = "Parameter für Gesamtgewichtsverteilung";
            // 
            // line1
            // 
            this.line1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.line1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.line1.Location = new System.Drawing.Point(995, 33);
            this.line1.Name = "line1";
            this.line1.Size = new System.Drawing.Size(1, 76);
            this.line1.TabIndex = 19;
            this.line1.VerticalLine = true;
            // 
            // line2
            // 
            this.line2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(108)))), ((int)(((byte)(122)))));
            this.line2.Location = new System.Drawing.Point(382, 33);
            this.line2.Name = "line2";
            this.line2.Size = new System.Drawing.Size(3, 76);
            this.line2.TabIndex = 20;
            this.line2.VerticalLine = true;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.g2DoubleInput);
            this.panel1.Controls.Add(this.sigma2DoubleInput);
            this.panel1.Controls.Add(this.sigma1DoubleInput);
            this.panel1.Controls.Add(this.mu2DoubleInput);
            this.panel1.Controls.Add(this.mu1DoubleInput);
            this.panel1.Controls.Add(this.g1DoubleInput);
            this.panel1.Controls.Add(labelX10);
            this.panel1.Controls.Add(labelX14);
            this.panel1.Controls.Add(labelX12);
            this.panel1.Controls.Add(labelX13);
            this.panel1.Controls.Add(labelX11);
            this.panel1.Controls.Add(labelX9);
            this.panel1.Location = new System.Drawing.Point(12, 160);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(365, 63);
            this.panel1.TabIndex = 21;
            // 
            // g2DoubleInput
            // 
            this.g2DoubleInput.AllowEmptyState = false;
            this.g2DoubleInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.g2DoubleInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.g2DoubleInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.g2DoubleInput.DataBindings.Add(new System.Windows.Forms.Binding("ValueObject", this.fahrzeugBindingSource, "g2", true));
            this.g2DoubleInput.DisplayFormat = "F4";
            this.errorProvider.SetIconAlignment(this.g2DoubleInput, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.errorProvider.SetIconPadding(this.g2DoubleInput, 2);
            this.g2DoubleInput.Increment = 1D;
            this.g2DoubleInput.Location = new System.Drawing.Point(120, 33);
            this.g2DoubleInput.MaxValue = 1D;
            this.g2DoubleInput.MinValue = 0D;
            this.g2DoubleInput.Name = "g2DoubleInput";
            this.g2DoubleInput.ShowUpDown = true;
            this.g2DoubleInput.Size = new System.Drawing.Size(60, 20);
            this.g2DoubleInput.TabIndex = 3;
            // 
            // sigma2DoubleInput
            // 
            this.sigma2DoubleInput.AllowEmptyState = false;
            this.sigma2DoubleInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.sigma2DoubleInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sigma2DoubleInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.sigma2DoubleInput.DataBindings.Add(new System.Windows.Forms.Binding("ValueObject", this.fahrzeugBindingSource, "sigma2", true));
            this.sigma2DoubleInput.DisplayFormat = "F2";
            this.sigma2DoubleInput.Increment = 1D;
            this.sigma2DoubleInput.Location = new System.Drawing.Point(300, 33);
            this.sigma2DoubleInput.MaxValue = 100000000000D;
            this.sigma2DoubleInput.MinValue = 0D;
            this.sigma2DoubleInput.Name = "sigma2DoubleInput";
            this.sigma2DoubleInput.ShowUpDown = true;
            this.sigma2DoubleInput.Size = new System.Drawing.Size(60, 20);
            this.sigma2DoubleInput.TabIndex = 5;
            // 
            // sigma1DoubleInput
            // 
            this.sigma1DoubleInput.AllowEmptyState = false;
            this.sigma1DoubleInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.sigma1DoubleInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sigma1DoubleInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.sigma1DoubleInput.DataBindings.Add(new System.Windows.Forms.Binding("ValueObject", this.fahrzeugBindingSource, "sigma1", true));
            this.sigma1DoubleInput.DisplayFormat = "F2";
            this.sigma1DoubleInput.Increment = 1D;
            this.sigma1DoubleInput.Location = new System.Drawing.Point(300, 7);
            this.sigma1DoubleInput.MaxValue = 100000000000D;
            this.sigma1DoubleInput.MinValue = 0D;
            this.sigma1DoubleInput.Name = "sigma1DoubleInput";
            this.sigma1DoubleInput.ShowUpDown = true;
            this.sigma1DoubleInput.Size = new System.Drawing.Size(60, 20);
            this.sigma1DoubleInput.TabIndex = 2;
            // 
            // mu2DoubleInput
            // 
            this.mu2DoubleInput.AllowEmptyState = false;
            this.mu2DoubleInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.mu2DoubleInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.mu2DoubleInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.mu2DoubleInput.DataBindings.Add(new System.Windows.Forms.Binding("ValueObject", this.fahrzeugBindingSource, "mu2", true));
            this.mu2DoubleInput.DisplayFormat = "F2";
            this.mu2DoubleInput.Increment = 1D;
            this.mu2DoubleInput.Location = new System.Drawing.Point(210, 33);
            this.mu2DoubleInput.MaxValue = 10000000000D;
            this.mu2DoubleInput.MinValue = 0D;
            this.mu2DoubleInput.Name = "mu2DoubleInput";
            this.mu2DoubleInput.ShowUpDown = true;
            this.mu2DoubleInput.Size = new System.Drawing.Size(60, 20);
            this.mu2DoubleInput.TabIndex = 4;
            // 
            // mu1DoubleInput
            // 
            this.mu1DoubleInput.AllowEmptyState = false;
            this.mu1DoubleInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.mu1DoubleInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.mu1DoubleInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.mu1DoubleInput.DataBindings.Add(new System.Windows.Forms.Binding("ValueObject", this.fahrzeugBindingSource, "mu1", true));
            this.mu1DoubleInput.DisplayFormat = "F2";
            this.mu1DoubleInput.Increment = 1D;
            this.mu1DoubleInput.Location = new System.Drawing.Point(210, 7);
            this.mu1DoubleInput.MaxValue = 10000000000D;
            this.mu1DoubleInput.MinValue = 0D;
            this.mu1DoubleInput.Name = "mu1DoubleInput";
            this.mu1DoubleInput.ShowUpDown = true;
            this.mu1DoubleInput.Size = new System.Drawing.Size(60, 20);
            this.mu1DoubleInput.TabIndex = 1;
            // 
            // g1DoubleInput
            // 
            this.g1DoubleInput.AllowEmptyState = false;
            this.g1DoubleInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.g1DoubleInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.g1DoubleInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.g1DoubleInput.DataBindings.Add(new System.Windows.Forms.Binding("ValueObject", this.fahrzeugBindingSource, "g1", true));
            this.g1DoubleInput.DisplayFormat = "F4";
            this.errorProvider.SetIconAlignment(this.g1DoubleInput, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.errorProvider.SetIconPadding(this.g1DoubleInput, 2);
            this.g1DoubleInput.Increment = 0.1D;
            this.g1DoubleInput.Location = new System.Drawing.Point(120, 7);
            this.g1DoubleInput.MaxValue = 1D;
            this.g1DoubleInput.MinValue = 0D;
            this.g1DoubleInput.Name = "g1DoubleInput";
            this.g1DoubleInput.ShowUpDown = true;
            this.g1DoubleInput.Size = new System.Drawing.Size(60, 20);
            this.g1DoubleInput.TabIndex = 0;
            // 
            // muDoubleInput
            // 
            this.muDoubleInput.AllowEmptyState = false;
            this.muDoubleInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.muDoubleInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.muDoubleInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.muDoubleInput.DataBindings.Add(new System.Windows.Forms.Binding("ValueObject", this.fahrzeugBindingSource, "mu1", true));
            this.muDoubleInput.DisplayFormat = "F2";
            this.muDoubleInput.Increment = 1D;
            this.muDoubleInput.Location = new System.Drawing.Point(210, 7);
            this.muDoubleInput.MaxValue = 100000000000D;
            this.muDoubleInput.MinValue = 0D;
            this.muDoubleInput.Name = "muDoubleInput";
            this.muDoubleInput.ShowUpDown = true;
            this.muDoubleInput.Size = new System.Drawing.Size(60, 20);
            this.muDoubleInput.TabIndex = 1;
            // 
            // doubleInput2
            // 
            this.doubleInput2.AllowEmptyState = false;
            this.doubleInput2.BackgroundStyle.Class = "DateTimeInputBackground";
            this.doubleInput2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.doubleInput2.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.doubleInput2.DataBindings.Add(new System.Windows.Forms.Binding("ValueObject", this.fahrzeugBindingSource, "mu2", true));
            this.doubleInput2.DisplayFormat = "F2";
            this.doubleInput2.Increment = 1D;
            this.doubleInput2.Location = new System.Drawing.Point(210, 33);
            this.doubleInput2.MaxValue = 100000000000D;
            this.doubleInput2.MinValue = 0D;
            this.doubleInput2.Name = "doubleInput2";
            this.doubleInput2.ShowUpDown = true;
            this.doubleInput2.Size = new System.Drawing.Size(60, 20);
            this.doubleInput2.TabIndex = 1;
            // 
            // mu2
            // 
            this.mu2.AllowEmptyState = false;
            this.mu2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.mu2.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.mu2.DataBindings.Add(new System.Windows.Forms.Binding("ValueObject", this.fahrzeugBindingSource, "mu2", true));
            this.mu2.DisplayFormat = "F2";
            this.mu2.Increment = 1D;
            this.mu2.Location = new System.Drawing.Point(210, 33);
            this.mu2.MaxValue = 100000000000D;
            this.mu2.MinValue = 0D;
            this.mu2.Name = "mu2";
            this.mu2.ShowUpDown = true;
            this.mu2.Size = new System.Drawing.Size(60, 20);
            this.mu2.TabIndex = 1;
            // 
            // fahrzeugTableAdapter
            // 
            this.fahrzeugTableAdapter.ClearBeforeFill = true;
            // 
            // fahrzeugGesamtgewichtTableAdapter
            // 
            this.fahrzeugGesamtgewichtTableAdapter.ClearBeforeFill = true;
            // 
            // fahrzeugAchseTableAdapter
            // 
            this.fahrzeugAchseTableAdapter.ClearBeforeFill = true;
            // 
            // btnCalcQ
            // 
            this.btnCalcQ.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCalcQ.ColorTable = DevComponents.DotNetBar.eButtonColor.OrangeWithBackground;
            this.btnCalcQ.FocusCuesEnabled = false;
            this.btnCalcQ.Image = global::AsDim.Properties.Resources.Gears16;
            this.btnCalcQ.Location = new System.Drawing.Point(602, 38);
            this.btnCalcQ.Name = "btnCalcQ";
            this.btnCalcQ.Size = new System.Drawing.Size(230, 24);
            this.btnCalcQ.Style = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.btnCalcQ.TabIndex = 10;
            this.btnCalcQ.Text = "Gesamtsgewichtsverteilung berechnen";
            this.btnCalcQ.Click += new System.EventHandler(this.btnCalcQ_Click);
            // 
            // haeufigkeit_gruppeDoubleInput
            // 
            this.haeufigkeit_gruppeDoubleInput.AllowEmptyState = false;
            this.haeufigkeit_gruppeDoubleInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.haeufigkeit_gruppeDoubleInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.haeufigkeit_gruppeDoubleInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.haeufigkeit_gruppeDoubleInput.DataBindings.Add(new System.Windows.Forms.Binding("ValueObject", this.fahrzeugBindingSource, "Haeufigkeit_gruppe", true));
            this.haeufigkeit_gruppeDoubleInput.DisplayFormat = "F2";
            this.haeufigkeit_gruppeDoubleInput.Increment = 1D;
            this.haeufigkeit_gruppeDoubleInput.Location = new System.Drawing.Point(313, 229);
            this.haeufigkeit_gruppeDoubleInput.MaxValue = 100D;
            this.haeufigkeit_gruppeDoubleInput.MinValue = 0D;
            this.haeufigkeit_gruppeDoubleInput.Name = "haeufigkeit_gruppeDoubleInput";
            this.haeufigkeit_gruppeDoubleInput.ShowUpDown = true;
            this.haeufigkeit_gruppeDoubleInput.Size = new System.Drawing.Size(60, 20);
            this.haeufigkeit_gruppeDoubleInput.TabIndex = 35;
            // 
            // fahrzeugGesamtgewichtDataGridViewX
            // 
            this.fahrzeugGesamtgewichtDataGridViewX.AllowUserToAddRows = false;
            this.fahrzeugGesamtgewichtDataGridViewX.AllowUserToDeleteRows = false;
            this.fahrzeugGesamtgewichtDataGridViewX.AllowUserToResizeColumns = false;
            this.fahrzeugGesamtgewichtDataGridViewX.AllowUserToResizeRows = false;
            this.fahrzeugGesamtgewichtDataGridViewX.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fahrzeugGesamtgewichtDataGridViewX.AutoGenerateColumns = false;
            this.fahrzeugGesamtgewichtDataGridViewX.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.fahrzeugGesamtgewichtDataGridViewX.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.fahrzeugGesamtgewichtDataGridViewX.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle13;
            this.fahrzeugGesamtgewichtDataGridViewX.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.fahrzeugGesamtgewichtDataGridViewX.DataSource = this.fahrzeugGesamtgewichtBindingSource;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.fahrzeugGesamtgewichtDataGridViewX.DefaultCellStyle = dataGridViewCellStyle14;
            this.fahrzeugGesamtgewichtDataGridViewX.EnableHeadersVisualStyles = false;
            this.fahrzeugGesamtgewichtDataGridViewX.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(170)))), ((int)(((byte)(170)))), ((int)(((byte)(170)))));
            this.highlighter.SetHighlightOnFocus(this.fahrzeugGesamtgewichtDataGridViewX, true);
            this.fahrzeugGesamtgewichtDataGridViewX.HighlightSelectedColumnHeaders = false;
            this.fahrzeugGesamtgewichtDataGridViewX.Location = new System.Drawing.Point(383, 100);
            this.fahrzeugGesamtgewichtDataGridViewX.MultiSelect = false;
            this.fahrzeugGesamtgewichtDataGridViewX.Name = "fahrzeugGesamtgewichtDataGridViewX";
            this.fahrzeugGesamtgewichtDataGridViewX.ReadOnly = true;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle15.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle15.SelectionForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.fahrzeugGesamtgewichtDataGridViewX.RowHeadersDefaultCellStyle = dataGridViewCellStyle15;
            this.fahrzeugGesamtgewichtDataGridViewX.RowHeadersVisible = false;
            this.fahrzeugGesamtgewichtDataGridViewX.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.fahrzeugGesamtgewichtDataGridViewX.Size = new System.Drawing.Size(613, 293);
            this.fahrzeugGesamtgewichtDataGridViewX.TabIndex = 11;
            this.fahrzeugGesamtgewichtDataGridViewX.UseCustomBackgroundColor = true;
            // 
            // tableAdapterManager
            // 
            this.tableAdapterManager.BackupDataSetBeforeUpdate = false;
            this.tableAdapterManager.BemessungsstufeVerkehrTableAdapter = null;
            this.tableAdapterManager.BerechnungEModKonstantenTableAdapter = null;
            this.tableAdapterManager.BerechnungFahrzeugAchseTableAdapter = null;
            this.tableAdapterManager.BerechnungFahrzeugTableAdapter = null;
            this.tableAdapterManager.BerechnungSchichtTableAdapter = null;
            this.tableAdapterManager.BerechnungTableAdapter = null;
            this.tableAdapterManager.BerechnungTemperaturTableAdapter = null;
            this.tableAdapterManager.BitumenTableAdapter = null;
            this.tableAdapterManager.FahrzeugAchseTableAdapter = this.fahrzeugAchseTableAdapter;
            this.tableAdapterManager.FahrzeugGesamtgewichtTableAdapter = this.fahrzeugGesamtgewichtTableAdapter;
            this.tableAdapterManager.FahrzeugTableAdapter = this.fahrzeugTableAdapter;
            this.tableAdapterManager.KonstantenTableAdapter = null;
            this.tableAdapterManager.ProjektdatenTableAdapter = null;
            this.tableAdapterManager.RVSVersionTableAdapter = null;
            this.tableAdapterManager.sqlite_sequenceTableAdapter = null;
            this.tableAdapterManager.TempprofilTableAdapter = null;
            this.tableAdapterManager.TempzoneOrtTableAdapter = null;
            this.tableAdapterManager.TempzonePolygonPointTableAdapter = null;
            this.tableAdapterManager.TempzonePolygonTableAdapter = null;
            this.tableAdapterManager.TempzoneTableAdapter = null;
            this.tableAdapterManager.UpdateOrder = AsDim.AsDimDataSetTableAdapters.TableAdapterManager.UpdateOrderOption.InsertUpdateDelete;
            // 
            // AddEditFahrzeug
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(1008, 472);
            this.Controls.Add(this.haeufigkeit_gruppeDoubleInput);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.line2);
            this.Controls.Add(this.line1);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.dgvGW);
            this.Controls.Add(this.btnCalcQ);
            this.Controls.Add(this.iiGesamtgewichtBereichAbstand);
            this.Controls.Add(labelX7);
            this.Controls.Add(this.fahrzeugAchseDataGridViewX);
            this.Controls.Add(this.iiNumAchsen);
            this.Controls.Add(this.btnDelIcon);
            this.Controls.Add(this.anmerkungTextBoxX);
            this.Controls.Add(labelX15);
            this.Controls.Add(labelX4);
            this.Controls.Add(labelX3);
            this.Controls.Add(labelX2);
            this.Controls.Add(this.lblSummeQ);
            this.Controls.Add(labelX8);
            this.Controls.Add(labelX5);
            this.Controls.Add(labelX1);
            this.Controls.Add(this.bezeichnungTextBoxX);
            this.Controls.Add(this.iconPictureBox);
            this.MinimumSize = new System.Drawing.Size(1024, 510);
            this.Name = "AddEditFahrzeug";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddEditFahrzeug_FormClosing);
            this.Load += new System.EventHandler(this.FahrzeugAddEdit_Load);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.iconPictureBox, 0);
            this.Controls.SetChildIndex(this.bezeichnungTextBoxX, 0);
            this.Controls.SetChildIndex(labelX1, 0);
            this.Controls.SetChildIndex(labelX5, 0);
            this.Controls.SetChildIndex(labelX8, 0);
            this.Controls.SetChildIndex(this.lblSummeQ, 0);
            this.Controls.SetChildIndex(labelX2, 0);
            this.Controls.SetChildIndex(labelX3, 0);
            this.Controls.SetChildIndex(labelX4, 0);
            this.Controls.SetChildIndex(labelX15, 0);
            this.Controls.SetChildIndex(this.anmerkungTextBoxX, 0);
            this.Controls.SetChildIndex(this.btnDelIcon, 0);
            this.Controls.SetChildIndex(this.iiNumAchsen, 0);
            this.Controls.SetChildIndex(this.fahrzeugAchseDataGridViewX, 0);
            this.Controls.SetChildIndex(labelX7, 0);
            this.Controls.SetChildIndex(this.iiGesamtgewichtBereichAbstand, 0);
            this.Controls.SetChildIndex(this.btnCalcQ, 0);
            this.Controls.SetChildIndex(this.dgvGW, 0);
            this.Controls.SetChildIndex(this.panelEx1, 0);
            this.Controls.SetChildIndex(this.panelEx2, 0);
            this.Controls.SetChildIndex(this.line1, 0);
            this.Controls.SetChildIndex(this.line2, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.haeufigkeit_gruppeDoubleInput, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fahrzeugBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iiNumAchsen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fahrzeugAchseBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fahrzeugAchseDataGridViewX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iiGesamtgewichtBereichAbstand)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fahrzeugGesamtgewichtBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGW)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.g2DoubleInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sigma2DoubleInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sigma1DoubleInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mu2DoubleInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mu1DoubleInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.g1DoubleInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.muDoubleInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.doubleInput2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mu2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.haeufigkeit_gruppeDoubleInput)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fahrzeugGesamtgewichtDataGridViewX)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.BindingSource fahrzeugBindingSource;
        private DevComponents.DotNetBar.Controls.TextBoxX bezeichnungTextBoxX;
        private System.Windows.Forms.PictureBox iconPictureBox;
        private DevComponents.DotNetBar.Controls.TextBoxX anmerkungTextBoxX;
        private DevComponents.DotNetBar.ButtonX btnDelIcon;
        private DevComponents.Editors.IntegerInput iiNumAchsen;
        private System.Windows.Forms.BindingSource fahrzeugAchseBindingSource;
        private DevComponents.DotNetBar.Controls.DataGridViewX fahrzeugAchseDataGridViewX;
        private DevComponents.Editors.IntegerInput iiGesamtgewichtBereichAbstand;
        private System.Windows.Forms.BindingSource fahrzeugGesamtgewichtBindingSource;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvGW;
        private DevComponents.DotNetBar.LabelX lblSummeQ;
        private DevComponents.DotNetBar.PanelEx panelEx1;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private DevComponents.DotNetBar.Controls.Line line1;
        private DevComponents.DotNetBar.Controls.Line line2;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.Editors.DoubleInput g2DoubleInput;
        private DevComponents.Editors.DoubleInput sigma2DoubleInput;
        private DevComponents.Editors.DoubleInput sigma1DoubleInput;
        private DevComponents.Editors.DoubleInput mu1DoubleInput;
        private DevComponents.Editors.DoubleInput g1DoubleInput;
        private DevComponents.Editors.DoubleInput muDoubleInput;
        private DevComponents.Editors.DoubleInput doubleInput2;
        private DevComponents.Editors.DoubleInput mu2DoubleInput;
        private DevComponents.Editors.DoubleInput mu2;
        private AsDim.AsDimDataSetTableAdapters.FahrzeugTableAdapter fahrzeugTableAdapter;
        private AsDim.AsDimDataSetTableAdapters.FahrzeugGesamtgewichtTableAdapter fahrzeugGesamtgewichtTableAdapter;
        private AsDim.AsDimDataSetTableAdapters.FahrzeugAchseTableAdapter fahrzeugAchseTableAdapter;
        private DevComponents.DotNetBar.ButtonX btnCalcQ;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colAchseA;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn colAchseB;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn dataGridViewTextBoxColumn6;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGesamtgewicht;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGesamtgewichtQ;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private DevComponents.Editors.DoubleInput haeufigkeit_gruppeDoubleInput;
        private DevComponents.DotNetBar.Controls.DataGridViewX fahrzeugGesamtgewichtDataGridViewX;
        private AsDim.AsDimDataSetTableAdapters.TableAdapterManager tableAdapterManager;
    }
}
