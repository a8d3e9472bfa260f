namespace AsDim.Fahrzeug
{
    partial class AddEditFahrzeugBerechnung
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.BindingSource berechnungFahrzeugBindingSource;
        private System.Windows.Forms.PictureBox iconPictureBox;
        private System.Windows.Forms.BindingSource berechnungFahrzeugAchseBindingSource;
        private DevComponents.DotNetBar.Controls.DataGridViewX fahrzeugAchseDataGridViewX;
        private DevComponents.DotNetBar.PanelEx panelEx2;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.Editors.DoubleInput g2DoubleInput;
        private DevComponents.Editors.DoubleInput sigma2DoubleInput;
        private DevComponents.Editors.DoubleInput sigma1DoubleInput;
        private DevComponents.Editors.DoubleInput mu1DoubleInput;
        private DevComponents.Editors.DoubleInput g1DoubleInput;
        private DevComponents.Editors.DoubleInput muDoubleInput;
        private DevComponents.Editors.DoubleInput doubleInput2;
        private DevComponents.Editors.DoubleInput mu2DoubleInput;
        private long intFahrzeugID;
        private DevComponents.Editors.DoubleInput mu2;
        private DevComponents.DotNetBar.PanelEx pnlHeader;
        private DevComponents.DotNetBar.PanelEx panelEx3;
        private System.Windows.Forms.DataGridViewTextBoxColumn nummerachseDataGridViewTextBoxColumn;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn aDataGridViewTextBoxColumn;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn bDataGridViewTextBoxColumn;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn achsposminDataGridViewTextBoxColumn;
        private DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn achsposmaxDataGridViewTextBoxColumn;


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
            DevComponents.DotNetBar.LabelX labelX9;
            DevComponents.DotNetBar.LabelX labelX10;
            DevComponents.DotNetBar.LabelX labelX11;
            DevComponents.DotNetBar.LabelX labelX12;
            DevComponents.DotNetBar.LabelX labelX13;
            DevComponents.DotNetBar.LabelX labelX14;
            DevComponents.DotNetBar.LabelX labelX5;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.berechnungFahrzeugBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.iconPictureBox = new System.Windows.Forms.PictureBox();
            this.berechnungFahrzeugAchseBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.fahrzeugAchseDataGridViewX = new DevComponents.DotNetBar.Controls.DataGridViewX();
            this.nummerachseDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aDataGridViewTextBoxColumn = new DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn();
            this.bDataGridViewTextBoxColumn = new DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn();
            this.achsposminDataGridViewTextBoxColumn = new DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn();
            this.achsposmaxDataGridViewTextBoxColumn = new DevComponents.DotNetBar.Controls.DataGridViewDoubleInputColumn();
            this.panelEx2 = new DevComponents.DotNetBar.PanelEx();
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
            this.pnlHeader = new DevComponents.DotNetBar.PanelEx();
            this.panelEx3 = new DevComponents.DotNetBar.PanelEx();
            labelX5 = new DevComponents.DotNetBar.LabelX();
            labelX9 = new DevComponents.DotNetBar.LabelX();
            labelX10 = new DevComponents.DotNetBar.LabelX();
            labelX11 = new DevComponents.DotNetBar.LabelX();
            labelX12 = new DevComponents.DotNetBar.LabelX();
            labelX13 = new DevComponents.DotNetBar.LabelX();
            labelX14 = new DevComponents.DotNetBar.LabelX();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.berechnungFahrzeugBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.berechnungFahrzeugAchseBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fahrzeugAchseDataGridViewX)).BeginInit();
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
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(229, 370);
            this.btnCancel.TabIndex = 12;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(111, 370);
            this.btnOK.TabIndex = 11;
            // 
            // labelX5
            // 
            labelX5.AutoSize = true;
            // 
            // 
            // 
            labelX5.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelX5.Location = new System.Drawing.Point(383, 12);
            labelX5.Name = "labelX5";
            labelX5.Size = new System.Drawing.Size(0, 0);
            labelX5.TabIndex = 10;
            // 
            // labelX9
            // 
            labelX9.AutoSize = true;
            // 
            // 
            // 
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
            // 
            // 
            // 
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
            // 
            // 
            // 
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
            // 
            // 
            // 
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
            // 
            // 
            // 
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
            // 
            // 
            // 
            labelX14.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            labelX14.Location = new System.Drawing.Point(276, 36);
            labelX14.Name = "labelX14";
            labelX14.Size = new System.Drawing.Size(18, 15);
            labelX14.TabIndex = 10;
            labelX14.Text = "σ2:";
            // 
            // berechnungFahrzeugBindingSource
            // 
            this.berechnungFahrzeugBindingSource.DataMember = "BerechnungFahrzeug";
            this.berechnungFahrzeugBindingSource.DataSource = this.ds;
            // 
            // iconPictureBox
            // 
            this.iconPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.iconPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
            this.iconPictureBox.Location = new System.Drawing.Point(132, 33);
            this.iconPictureBox.Name = "iconPictureBox";
            this.iconPictureBox.Size = new System.Drawing.Size(150, 50);
            this.iconPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.iconPictureBox.TabIndex = 7;
            this.iconPictureBox.TabStop = false;
            // 
            // berechnungFahrzeugAchseBindingSource
            // 
            this.berechnungFahrzeugAchseBindingSource.DataMember = "BerechnungFahrzeug_BerechnungFahrzeugAchse";
            this.berechnungFahrzeugAchseBindingSource.DataSource = this.berechnungFahrzeugBindingSource;
            this.berechnungFahrzeugAchseBindingSource.Sort = "";
            // 
            // fahrzeugAchseDataGridViewX
            // 
            this.fahrzeugAchseDataGridViewX.AllowUserToAddRows = false;
            this.fahrzeugAchseDataGridViewX.AllowUserToDeleteRows = false;
            this.fahrzeugAchseDataGridViewX.AllowUserToResizeColumns = false;
            this.fahrzeugAchseDataGridViewX.AllowUserToResizeRows = false;
            this.fahrzeugAchseDataGridViewX.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.nummerachseDataGridViewTextBoxColumn,
            this.aDataGridViewTextBoxColumn,
            this.bDataGridViewTextBoxColumn,
            this.achsposminDataGridViewTextBoxColumn,
            this.achsposmaxDataGridViewTextBoxColumn});
            this.fahrzeugAchseDataGridViewX.DataSource = this.berechnungFahrzeugAchseBindingSource;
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
            this.fahrzeugAchseDataGridViewX.HighlightSelectedColumnHeaders = false;
            this.fahrzeugAchseDataGridViewX.Location = new System.Drawing.Point(12, 200);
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
            this.fahrzeugAchseDataGridViewX.Size = new System.Drawing.Size(387, 164);
            this.fahrzeugAchseDataGridViewX.TabIndex = 3;
            this.fahrzeugAchseDataGridViewX.UseCustomBackgroundColor = true;
            // 
            // nummerachseDataGridViewTextBoxColumn
            // 
            this.nummerachseDataGridViewTextBoxColumn.DataPropertyName = "Nummer_achse";
            this.nummerachseDataGridViewTextBoxColumn.HeaderText = "Achse";
            this.nummerachseDataGridViewTextBoxColumn.Name = "nummerachseDataGridViewTextBoxColumn";
            this.nummerachseDataGridViewTextBoxColumn.ReadOnly = true;
            this.nummerachseDataGridViewTextBoxColumn.Width = 62;
            // 
            // aDataGridViewTextBoxColumn
            // 
            this.aDataGridViewTextBoxColumn.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.aDataGridViewTextBoxColumn.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.aDataGridViewTextBoxColumn.DataPropertyName = "a";
            this.aDataGridViewTextBoxColumn.DisplayFormat = "F4";
            this.aDataGridViewTextBoxColumn.HeaderText = "a";
            this.aDataGridViewTextBoxColumn.Increment = 0.1D;
            this.aDataGridViewTextBoxColumn.Name = "aDataGridViewTextBoxColumn";
            this.aDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.aDataGridViewTextBoxColumn.ShowUpDown = true;
            this.aDataGridViewTextBoxColumn.Width = 38;
            // 
            // bDataGridViewTextBoxColumn
            // 
            this.bDataGridViewTextBoxColumn.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.bDataGridViewTextBoxColumn.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.bDataGridViewTextBoxColumn.DataPropertyName = "b";
            this.bDataGridViewTextBoxColumn.DisplayFormat = "F4";
            this.bDataGridViewTextBoxColumn.HeaderText = "b";
            this.bDataGridViewTextBoxColumn.Increment = 0.1D;
            this.bDataGridViewTextBoxColumn.Name = "bDataGridViewTextBoxColumn";
            this.bDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.bDataGridViewTextBoxColumn.ShowUpDown = true;
            this.bDataGridViewTextBoxColumn.Width = 38;
            // 
            // achsposminDataGridViewTextBoxColumn
            // 
            this.achsposminDataGridViewTextBoxColumn.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.achsposminDataGridViewTextBoxColumn.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.achsposminDataGridViewTextBoxColumn.DataPropertyName = "Achspos_min";
            this.achsposminDataGridViewTextBoxColumn.DisplayFormat = "F2";
            this.achsposminDataGridViewTextBoxColumn.HeaderText = "Achspos. Min.";
            this.achsposminDataGridViewTextBoxColumn.Increment = 1D;
            this.achsposminDataGridViewTextBoxColumn.Name = "achsposminDataGridViewTextBoxColumn";
            this.achsposminDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.achsposminDataGridViewTextBoxColumn.ShowUpDown = true;
            this.achsposminDataGridViewTextBoxColumn.Width = 99;
            // 
            // achsposmaxDataGridViewTextBoxColumn
            // 
            this.achsposmaxDataGridViewTextBoxColumn.BackgroundStyle.Class = "DataGridViewNumericBorder";
            this.achsposmaxDataGridViewTextBoxColumn.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.achsposmaxDataGridViewTextBoxColumn.DataPropertyName = "Achspos_max";
            this.achsposmaxDataGridViewTextBoxColumn.DisplayFormat = "F2";
            this.achsposmaxDataGridViewTextBoxColumn.HeaderText = "Achspos. Max.";
            this.achsposmaxDataGridViewTextBoxColumn.Increment = 1D;
            this.achsposmaxDataGridViewTextBoxColumn.Name = "achsposmaxDataGridViewTextBoxColumn";
            this.achsposmaxDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.achsposmaxDataGridViewTextBoxColumn.ShowUpDown = true;
            this.achsposmaxDataGridViewTextBoxColumn.Width = 102;
            // 
            // panelEx2
            // 
            this.panelEx2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx2.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx2.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx2.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelEx2.Location = new System.Drawing.Point(12, 89);
            this.panelEx2.Name = "panelEx2";
            this.panelEx2.Size = new System.Drawing.Size(387, 22);
            this.panelEx2.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx2.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx2.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx2.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx2.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx2.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx2.Style.GradientAngle = 90;
            this.panelEx2.TabIndex = 18;
            this.panelEx2.Text = "Parameter für Gesamtgewichtsverteilung";
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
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
            this.panel1.Location = new System.Drawing.Point(12, 110);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(387, 63);
            this.panel1.TabIndex = 21;
            // 
            // g2DoubleInput
            // 
            this.g2DoubleInput.AllowEmptyState = false;
            // 
            // 
            // 
            this.g2DoubleInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.g2DoubleInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.g2DoubleInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.g2DoubleInput.DataBindings.Add(new System.Windows.Forms.Binding("ValueObject", this.berechnungFahrzeugBindingSource, "g2", true));
            this.g2DoubleInput.DisplayFormat = "F4";
            this.g2DoubleInput.Increment = 1D;
            this.g2DoubleInput.IsInputReadOnly = true;
            this.g2DoubleInput.Location = new System.Drawing.Point(120, 33);
            this.g2DoubleInput.MaxValue = 1D;
            this.g2DoubleInput.MinValue = 0D;
            this.g2DoubleInput.Name = "g2DoubleInput";
            this.g2DoubleInput.Size = new System.Drawing.Size(60, 20);
            this.g2DoubleInput.TabIndex = 3;
            this.errorProvider.SetIconAlignment(this.g2DoubleInput, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.errorProvider.SetIconPadding(this.g2DoubleInput, 2);
            // 
            // sigma2DoubleInput
            // 
            this.sigma2DoubleInput.AllowEmptyState = false;
            // 
            // 
            // 
            this.sigma2DoubleInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.sigma2DoubleInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sigma2DoubleInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.sigma2DoubleInput.DataBindings.Add(new System.Windows.Forms.Binding("ValueObject", this.berechnungFahrzeugBindingSource, "sigma2", true));
            this.sigma2DoubleInput.DisplayFormat = "F2";
            this.sigma2DoubleInput.Increment = 1D;
            this.sigma2DoubleInput.IsInputReadOnly = true;
            this.sigma2DoubleInput.Location = new System.Drawing.Point(300, 33);
            this.sigma2DoubleInput.MaxValue = 100000000000D;
            this.sigma2DoubleInput.MinValue = 0D;
            this.sigma2DoubleInput.Name = "sigma2DoubleInput";
            this.sigma2DoubleInput.Size = new System.Drawing.Size(60, 20);
            this.sigma2DoubleInput.TabIndex = 5;
            // 
            // sigma1DoubleInput
            // 
            this.sigma1DoubleInput.AllowEmptyState = false;
            // 
            // 
            // 
            this.sigma1DoubleInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.sigma1DoubleInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.sigma1DoubleInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.sigma1DoubleInput.DataBindings.Add(new System.Windows.Forms.Binding("ValueObject", this.berechnungFahrzeugBindingSource, "sigma1", true));
            this.sigma1DoubleInput.DisplayFormat = "F2";
            this.sigma1DoubleInput.Increment = 1D;
            this.sigma1DoubleInput.IsInputReadOnly = true;
            this.sigma1DoubleInput.Location = new System.Drawing.Point(300, 7);
            this.sigma1DoubleInput.MaxValue = 100000000000D;
            this.sigma1DoubleInput.MinValue = 0D;
            this.sigma1DoubleInput.Name = "sigma1DoubleInput";
            this.sigma1DoubleInput.Size = new System.Drawing.Size(60, 20);
            this.sigma1DoubleInput.TabIndex = 2;
            // 
            // mu2DoubleInput
            // 
            this.mu2DoubleInput.AllowEmptyState = false;
            // 
            // 
            // 
            this.mu2DoubleInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.mu2DoubleInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.mu2DoubleInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.mu2DoubleInput.DataBindings.Add(new System.Windows.Forms.Binding("ValueObject", this.berechnungFahrzeugBindingSource, "mu2", true));
            this.mu2DoubleInput.DisplayFormat = "F2";
            this.mu2DoubleInput.Increment = 1D;
            this.mu2DoubleInput.IsInputReadOnly = true;
            this.mu2DoubleInput.Location = new System.Drawing.Point(210, 33);
            this.mu2DoubleInput.MaxValue = 10000000000D;
            this.mu2DoubleInput.MinValue = 0D;
            this.mu2DoubleInput.Name = "mu2DoubleInput";
            this.mu2DoubleInput.Size = new System.Drawing.Size(60, 20);
            this.mu2DoubleInput.TabIndex = 4;
            // 
            // mu1DoubleInput
            // 
            this.mu1DoubleInput.AllowEmptyState = false;
            // 
            // 
            // 
            this.mu1DoubleInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.mu1DoubleInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.mu1DoubleInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.mu1DoubleInput.DataBindings.Add(new System.Windows.Forms.Binding("ValueObject", this.berechnungFahrzeugBindingSource, "mu1", true));
            this.mu1DoubleInput.DisplayFormat = "F2";
            this.mu1DoubleInput.Increment = 1D;
            this.mu1DoubleInput.IsInputReadOnly = true;
            this.mu1DoubleInput.Location = new System.Drawing.Point(210, 7);
            this.mu1DoubleInput.MaxValue = 10000000000D;
            this.mu1DoubleInput.MinValue = 0D;
            this.mu1DoubleInput.Name = "mu1DoubleInput";
            this.mu1DoubleInput.Size = new System.Drawing.Size(60, 20);
            this.mu1DoubleInput.TabIndex = 1;
            // 
            // g1DoubleInput
            // 
            this.g1DoubleInput.AllowEmptyState = false;
            // 
            // 
            // 
            this.g1DoubleInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.g1DoubleInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.g1DoubleInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.g1DoubleInput.DataBindings.Add(new System.Windows.Forms.Binding("ValueObject", this.berechnungFahrzeugBindingSource, "g1", true));
            this.g1DoubleInput.DisplayFormat = "F4";
            this.g1DoubleInput.Increment = 0.1D;
            this.g1DoubleInput.IsInputReadOnly = true;
            this.g1DoubleInput.Location = new System.Drawing.Point(120, 7);
            this.g1DoubleInput.MaxValue = 1D;
            this.g1DoubleInput.MinValue = 0D;
            this.g1DoubleInput.Name = "g1DoubleInput";
            this.g1DoubleInput.Size = new System.Drawing.Size(60, 20);
            this.g1DoubleInput.TabIndex = 0;
            this.errorProvider.SetIconAlignment(this.g1DoubleInput, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
            this.errorProvider.SetIconPadding(this.g1DoubleInput, 2);
            // 
            // muDoubleInput
            // 
            this.muDoubleInput.AllowEmptyState = false;
            // 
            // 
            // 
            this.muDoubleInput.BackgroundStyle.Class = "DateTimeInputBackground";
            this.muDoubleInput.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.muDoubleInput.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.muDoubleInput.DataBindings.Add(new System.Windows.Forms.Binding("ValueObject", this.berechnungFahrzeugBindingSource, "mu1", true));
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
            // 
            // 
            // 
            this.doubleInput2.BackgroundStyle.Class = "DateTimeInputBackground";
            this.doubleInput2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.doubleInput2.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.doubleInput2.DataBindings.Add(new System.Windows.Forms.Binding("ValueObject", this.berechnungFahrzeugBindingSource, "mu2", true));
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
            // 
            // 
            // 
            this.mu2.BackgroundStyle.CornerType = DevComponents.DotNetBar.eCornerType.Square;
            this.mu2.ButtonFreeText.Shortcut = DevComponents.DotNetBar.eShortcut.F2;
            this.mu2.DataBindings.Add(new System.Windows.Forms.Binding("ValueObject", this.berechnungFahrzeugBindingSource, "mu2", true));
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
            // pnlHeader
            // 
            this.pnlHeader.CanvasColor = System.Drawing.SystemColors.Control;
            this.pnlHeader.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.pnlHeader.DisabledBackColor = System.Drawing.Color.Empty;
            this.pnlHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pnlHeader.Location = new System.Drawing.Point(132, 12);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new System.Drawing.Size(150, 22);
            this.pnlHeader.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.pnlHeader.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.pnlHeader.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.pnlHeader.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.pnlHeader.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.pnlHeader.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.pnlHeader.Style.GradientAngle = 90;
            this.pnlHeader.TabIndex = 18;
            this.pnlHeader.Text = "FK3-3";
            // 
            // panelEx3
            // 
            this.panelEx3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelEx3.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx3.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.StyleManagerControlled;
            this.panelEx3.DisabledBackColor = System.Drawing.Color.Empty;
            this.panelEx3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelEx3.Location = new System.Drawing.Point(12, 179);
            this.panelEx3.Name = "panelEx3";
            this.panelEx3.Size = new System.Drawing.Size(387, 22);
            this.panelEx3.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx3.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx3.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx3.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx3.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx3.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx3.Style.GradientAngle = 90;
            this.panelEx3.TabIndex = 18;
            this.panelEx3.Text = "Achslastkoeffizienten und Achspositionen";
            // 
            // AddEditFahrzeugBerechnung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(415, 405);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnlHeader);
            this.Controls.Add(this.panelEx3);
            this.Controls.Add(this.panelEx2);
            this.Controls.Add(this.fahrzeugAchseDataGridViewX);
            this.Controls.Add(labelX5);
            this.Controls.Add(this.iconPictureBox);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddEditFahrzeugBerechnung";
            this.Load += new System.EventHandler(this.FahrzeugAddEdit_Load);
            this.Controls.SetChildIndex(this.btnOK, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.iconPictureBox, 0);
            this.Controls.SetChildIndex(labelX5, 0);
            this.Controls.SetChildIndex(this.fahrzeugAchseDataGridViewX, 0);
            this.Controls.SetChildIndex(this.panelEx2, 0);
            this.Controls.SetChildIndex(this.panelEx3, 0);
            this.Controls.SetChildIndex(this.pnlHeader, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.berechnungFahrzeugBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.iconPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.berechnungFahrzeugAchseBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fahrzeugAchseDataGridViewX)).EndInit();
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
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
