namespace Spa24H_Evo
{
  partial class NewLapForm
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
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewLapForm));
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.checkBox5 = new Telerik.WinControls.UI.RadCheckBox();
      this.radButton2 = new Telerik.WinControls.UI.RadButton();
      this.radButton1 = new Telerik.WinControls.UI.RadButton();
      this.label5 = new Telerik.WinControls.UI.RadLabel();
      this.checkBox4 = new Telerik.WinControls.UI.RadCheckBox();
      this.checkBox3 = new Telerik.WinControls.UI.RadCheckBox();
      this.checkBox2 = new Telerik.WinControls.UI.RadCheckBox();
      this.checkBox1 = new Telerik.WinControls.UI.RadCheckBox();
      this.label4 = new Telerik.WinControls.UI.RadLabel();
      this.numericUpDown3 = new Telerik.WinControls.UI.RadSpinEditor();
      this.label3 = new Telerik.WinControls.UI.RadLabel();
      this.fuelResetCheckBox = new Telerik.WinControls.UI.RadCheckBox();
      this.fullServiceCheckBox = new Telerik.WinControls.UI.RadCheckBox();
      this.label2 = new Telerik.WinControls.UI.RadLabel();
      this.label1 = new Telerik.WinControls.UI.RadLabel();
      this.refTimeNumeric = new Telerik.WinControls.UI.RadSpinEditor();
      this.refAmountNumeric = new Telerik.WinControls.UI.RadSpinEditor();
      this.driverComboBox = new System.Windows.Forms.ComboBox();
      this.tyresCheckBox = new Telerik.WinControls.UI.RadCheckBox();
      this.pitCheckBox = new Telerik.WinControls.UI.RadCheckBox();
      this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
      this.textBox1 = new Telerik.WinControls.UI.RadTextBoxControl();
      this.laptimeMaskedTextBox1 = new Telerik.WinControls.UI.RadMaskedEditBox();
      this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
      this.inHourTextBox = new Telerik.WinControls.UI.RadTextBox();
      this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
      this.outHourTextBox = new Telerik.WinControls.UI.RadTextBox();
      this.office2010BlackTheme1 = new Telerik.WinControls.Themes.Office2010BlackTheme();
      this.office2010SilverTheme1 = new Telerik.WinControls.Themes.Office2010SilverTheme();
      this.windows7Theme1 = new Telerik.WinControls.Themes.Windows7Theme();
      this.windows8Theme1 = new Telerik.WinControls.Themes.Windows8Theme();
      this.highContrastBlackTheme1 = new Telerik.WinControls.Themes.HighContrastBlackTheme();
      this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
      this.radToggleButton1 = new Telerik.WinControls.UI.RadToggleButton();
      ((System.ComponentModel.ISupportInitialize)(this.checkBox5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radButton2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkBox4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkBox3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkBox2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkBox1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.fuelResetCheckBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.fullServiceCheckBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.refTimeNumeric)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.refAmountNumeric)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.tyresCheckBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.pitCheckBox)).BeginInit();
      this.tableLayoutPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.laptimeMaskedTextBox1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.inHourTextBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.outHourTextBox)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.radToggleButton1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
      this.groupBox1.Location = new System.Drawing.Point(1, -5);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(437, 223);
      this.groupBox1.TabIndex = 0;
      this.groupBox1.TabStop = false;
      // 
      // checkBox5
      // 
      this.checkBox5.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.checkBox5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
      this.checkBox5.Location = new System.Drawing.Point(175, 4);
      this.checkBox5.Name = "checkBox5";
      this.checkBox5.Size = new System.Drawing.Size(67, 18);
      this.checkBox5.TabIndex = 16;
      this.checkBox5.Text = "Stop&&Go";
      this.checkBox5.ThemeName = "Office2010Black";
      this.checkBox5.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.checkBox5_ToggleStateChanged);
      // 
      // radButton2
      // 
      this.radButton2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.radButton2.Location = new System.Drawing.Point(698, 168);
      this.radButton2.Name = "radButton2";
      this.radButton2.Size = new System.Drawing.Size(70, 24);
      this.radButton2.TabIndex = 15;
      this.radButton2.Text = "&Cancel";
      this.radButton2.ThemeName = "Office2010Black";
      this.radButton2.Click += new System.EventHandler(this.radButton2_Click);
      // 
      // radButton1
      // 
      this.radButton1.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.radButton1.Location = new System.Drawing.Point(698, 138);
      this.radButton1.Name = "radButton1";
      this.radButton1.Size = new System.Drawing.Size(70, 24);
      this.radButton1.TabIndex = 14;
      this.radButton1.Text = "&OK";
      this.radButton1.ThemeName = "Office2010Black";
      this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
      // 
      // label5
      // 
      this.label5.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.tableLayoutPanel1.SetColumnSpan(this.label5, 2);
      this.label5.ForeColor = System.Drawing.Color.Black;
      this.label5.Location = new System.Drawing.Point(387, 113);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(60, 18);
      this.label5.TabIndex = 13;
      this.label5.Text = "Comments";
      this.label5.ThemeName = "Office2010Black";
      // 
      // checkBox4
      // 
      this.checkBox4.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.checkBox4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
      this.checkBox4.Location = new System.Drawing.Point(698, 113);
      this.checkBox4.Name = "checkBox4";
      this.checkBox4.Size = new System.Drawing.Size(61, 18);
      this.checkBox4.TabIndex = 7;
      this.checkBox4.Text = "&Wet Lap";
      this.checkBox4.ThemeName = "Office2010Black";
      // 
      // checkBox3
      // 
      this.checkBox3.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.checkBox3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
      this.checkBox3.Location = new System.Drawing.Point(698, 85);
      this.checkBox3.Name = "checkBox3";
      this.checkBox3.Size = new System.Drawing.Size(71, 18);
      this.checkBox3.TabIndex = 6;
      this.checkBox3.Text = "&Safety Car";
      this.checkBox3.ThemeName = "Office2010Black";
      // 
      // checkBox2
      // 
      this.checkBox2.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.checkBox2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
      this.checkBox2.Location = new System.Drawing.Point(698, 57);
      this.checkBox2.Name = "checkBox2";
      this.checkBox2.Size = new System.Drawing.Size(64, 18);
      this.checkBox2.TabIndex = 5;
      this.checkBox2.Text = "&Not AVG";
      this.checkBox2.ThemeName = "Office2010Black";
      // 
      // checkBox1
      // 
      this.checkBox1.Dock = System.Windows.Forms.DockStyle.Left;
      this.checkBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
      this.checkBox1.Location = new System.Drawing.Point(559, 112);
      this.checkBox1.Name = "checkBox1";
      this.checkBox1.Size = new System.Drawing.Size(73, 18);
      this.checkBox1.TabIndex = 4;
      this.checkBox1.Text = "&Confirmed";
      this.checkBox1.ThemeName = "Office2010Black";
      this.checkBox1.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.checkBox1_ToggleStateChanged);
      // 
      // label4
      // 
      this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.label4.ForeColor = System.Drawing.Color.Black;
      this.label4.Location = new System.Drawing.Point(420, 85);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(74, 18);
      this.label4.TabIndex = 3;
      this.label4.Text = "Fuel Number:";
      this.label4.ThemeName = "Office2010Black";
      // 
      // numericUpDown3
      // 
      this.numericUpDown3.DecimalPlaces = 2;
      this.numericUpDown3.Dock = System.Windows.Forms.DockStyle.Left;
      this.numericUpDown3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.numericUpDown3.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
      this.numericUpDown3.Location = new System.Drawing.Point(559, 82);
      this.numericUpDown3.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
      this.numericUpDown3.Name = "numericUpDown3";
      this.numericUpDown3.Size = new System.Drawing.Size(95, 24);
      this.numericUpDown3.TabIndex = 2;
      this.numericUpDown3.TabStop = false;
      this.numericUpDown3.ThemeName = "Office2010Black";
      // 
      // label3
      // 
      this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.label3.ForeColor = System.Drawing.Color.Black;
      this.label3.Location = new System.Drawing.Point(3, 57);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(46, 18);
      this.label3.TabIndex = 1;
      this.label3.Text = "Laptime";
      this.label3.ThemeName = "Office2010Black";
      // 
      // fuelResetCheckBox
      // 
      this.fuelResetCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.fuelResetCheckBox.Enabled = false;
      this.fuelResetCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
      this.fuelResetCheckBox.Location = new System.Drawing.Point(698, 30);
      this.fuelResetCheckBox.Name = "fuelResetCheckBox";
      this.fuelResetCheckBox.Size = new System.Drawing.Size(71, 18);
      this.fuelResetCheckBox.TabIndex = 8;
      this.fuelResetCheckBox.Text = "F&uel Reset";
      this.fuelResetCheckBox.ThemeName = "Office2010Black";
      this.fuelResetCheckBox.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.fuelResetCheckBox_CheckedChanged);
      // 
      // fullServiceCheckBox
      // 
      this.fullServiceCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.fullServiceCheckBox.Enabled = false;
      this.fullServiceCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
      this.fullServiceCheckBox.Location = new System.Drawing.Point(698, 4);
      this.fullServiceCheckBox.Name = "fullServiceCheckBox";
      this.fullServiceCheckBox.Size = new System.Drawing.Size(64, 18);
      this.fullServiceCheckBox.TabIndex = 7;
      this.fullServiceCheckBox.Text = "&Full Tank";
      this.fullServiceCheckBox.ThemeName = "Office2010Black";
      this.fullServiceCheckBox.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.fullServiceCheckBox_CheckedChanged);
      // 
      // label2
      // 
      this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.label2.ForeColor = System.Drawing.Color.Black;
      this.label2.Location = new System.Drawing.Point(420, 57);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(98, 18);
      this.label2.TabIndex = 6;
      this.label2.Text = "Refueling Time (s):";
      this.label2.ThemeName = "Office2010Black";
      // 
      // label1
      // 
      this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.label1.ForeColor = System.Drawing.Color.Black;
      this.label1.Location = new System.Drawing.Point(420, 4);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(73, 18);
      this.label1.TabIndex = 5;
      this.label1.Text = "Fuel Amount:";
      this.label1.ThemeName = "Office2010Black";
      // 
      // refTimeNumeric
      // 
      this.refTimeNumeric.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.refTimeNumeric.DecimalPlaces = 2;
      this.refTimeNumeric.Enabled = false;
      this.refTimeNumeric.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
      this.refTimeNumeric.Location = new System.Drawing.Point(559, 56);
      this.refTimeNumeric.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
      this.refTimeNumeric.Minimum = new decimal(new int[] { 9999, 0, 0, -2147483648 });
      this.refTimeNumeric.Name = "refTimeNumeric";
      this.refTimeNumeric.Size = new System.Drawing.Size(64, 20);
      this.refTimeNumeric.TabIndex = 4;
      this.refTimeNumeric.TabStop = false;
      this.refTimeNumeric.ThemeName = "Office2010Black";
      this.refTimeNumeric.ValueChanged += new System.EventHandler(this.refTimeNumeric_ValueChanged);
      // 
      // refAmountNumeric
      // 
      this.refAmountNumeric.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.refAmountNumeric.DecimalPlaces = 2;
      this.refAmountNumeric.Enabled = false;
      this.refAmountNumeric.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
      this.refAmountNumeric.Location = new System.Drawing.Point(559, 3);
      this.refAmountNumeric.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
      this.refAmountNumeric.Minimum = new decimal(new int[] { 9999, 0, 0, -2147483648 });
      this.refAmountNumeric.Name = "refAmountNumeric";
      this.refAmountNumeric.Size = new System.Drawing.Size(64, 20);
      this.refAmountNumeric.TabIndex = 3;
      this.refAmountNumeric.TabStop = false;
      this.refAmountNumeric.ThemeName = "Office2010Black";
      this.refAmountNumeric.ValueChanged += new System.EventHandler(this.refAmountNumeric_ValueChanged);
      // 
      // driverComboBox
      // 
      this.driverComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.tableLayoutPanel1.SetColumnSpan(this.driverComboBox, 2);
      this.driverComboBox.Enabled = false;
      this.driverComboBox.FormattingEnabled = true;
      this.driverComboBox.Location = new System.Drawing.Point(3, 29);
      this.driverComboBox.Name = "driverComboBox";
      this.driverComboBox.Size = new System.Drawing.Size(272, 21);
      this.driverComboBox.TabIndex = 2;
      // 
      // tyresCheckBox
      // 
      this.tyresCheckBox.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.tyresCheckBox.Enabled = false;
      this.tyresCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
      this.tyresCheckBox.Location = new System.Drawing.Point(324, 4);
      this.tyresCheckBox.Name = "tyresCheckBox";
      this.tyresCheckBox.Size = new System.Drawing.Size(46, 18);
      this.tyresCheckBox.TabIndex = 1;
      this.tyresCheckBox.Text = "&Tyres";
      this.tyresCheckBox.ThemeName = "Office2010Black";
      // 
      // pitCheckBox
      // 
      this.pitCheckBox.Anchor = System.Windows.Forms.AnchorStyles.None;
      this.pitCheckBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
      this.pitCheckBox.Location = new System.Drawing.Point(53, 4);
      this.pitCheckBox.Name = "pitCheckBox";
      this.pitCheckBox.Size = new System.Drawing.Size(33, 18);
      this.pitCheckBox.TabIndex = 0;
      this.pitCheckBox.Text = "&Pit";
      this.pitCheckBox.ThemeName = "Office2010Black";
      this.pitCheckBox.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.pitCheckBox_CheckedChanged);
      // 
      // tableLayoutPanel1
      // 
      this.tableLayoutPanel1.ColumnCount = 6;
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
      this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
      this.tableLayoutPanel1.Controls.Add(this.label5, 2, 4);
      this.tableLayoutPanel1.Controls.Add(this.radButton2, 5, 6);
      this.tableLayoutPanel1.Controls.Add(this.checkBox3, 5, 3);
      this.tableLayoutPanel1.Controls.Add(this.radButton1, 5, 5);
      this.tableLayoutPanel1.Controls.Add(this.checkBox4, 5, 4);
      this.tableLayoutPanel1.Controls.Add(this.checkBox2, 5, 2);
      this.tableLayoutPanel1.Controls.Add(this.pitCheckBox, 0, 0);
      this.tableLayoutPanel1.Controls.Add(this.checkBox5, 1, 0);
      this.tableLayoutPanel1.Controls.Add(this.tyresCheckBox, 2, 0);
      this.tableLayoutPanel1.Controls.Add(this.label1, 3, 0);
      this.tableLayoutPanel1.Controls.Add(this.refAmountNumeric, 4, 0);
      this.tableLayoutPanel1.Controls.Add(this.fullServiceCheckBox, 5, 0);
      this.tableLayoutPanel1.Controls.Add(this.label3, 0, 2);
      this.tableLayoutPanel1.Controls.Add(this.fuelResetCheckBox, 5, 1);
      this.tableLayoutPanel1.Controls.Add(this.driverComboBox, 0, 1);
      this.tableLayoutPanel1.Controls.Add(this.textBox1, 0, 5);
      this.tableLayoutPanel1.Controls.Add(this.laptimeMaskedTextBox1, 1, 2);
      this.tableLayoutPanel1.Controls.Add(this.radLabel1, 0, 3);
      this.tableLayoutPanel1.Controls.Add(this.inHourTextBox, 1, 3);
      this.tableLayoutPanel1.Controls.Add(this.radLabel2, 0, 4);
      this.tableLayoutPanel1.Controls.Add(this.outHourTextBox, 1, 4);
      this.tableLayoutPanel1.Controls.Add(this.checkBox1, 4, 4);
      this.tableLayoutPanel1.Controls.Add(this.numericUpDown3, 4, 3);
      this.tableLayoutPanel1.Controls.Add(this.label4, 3, 3);
      this.tableLayoutPanel1.Controls.Add(this.label2, 3, 2);
      this.tableLayoutPanel1.Controls.Add(this.refTimeNumeric, 4, 2);
      this.tableLayoutPanel1.Controls.Add(this.radToggleButton1, 4, 1);
      this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel1.Name = "tableLayoutPanel1";
      this.tableLayoutPanel1.RowCount = 7;
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel1.Size = new System.Drawing.Size(836, 250);
      this.tableLayoutPanel1.TabIndex = 17;
      this.tableLayoutPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel1_Paint);
      // 
      // textBox1
      // 
      this.tableLayoutPanel1.SetColumnSpan(this.textBox1, 5);
      this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.textBox1.Location = new System.Drawing.Point(3, 138);
      this.textBox1.Name = "textBox1";
      this.tableLayoutPanel1.SetRowSpan(this.textBox1, 2);
      this.textBox1.Size = new System.Drawing.Size(689, 113);
      this.textBox1.TabIndex = 17;
      this.textBox1.ThemeName = "Office2010Black";
      this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
      // 
      // laptimeMaskedTextBox1
      // 
      this.laptimeMaskedTextBox1.Dock = System.Windows.Forms.DockStyle.Left;
      this.laptimeMaskedTextBox1.Location = new System.Drawing.Point(142, 56);
      this.laptimeMaskedTextBox1.Mask = "00:00:00.000";
      this.laptimeMaskedTextBox1.MaskType = Telerik.WinControls.UI.MaskType.Standard;
      this.laptimeMaskedTextBox1.Name = "laptimeMaskedTextBox1";
      this.laptimeMaskedTextBox1.NullText = "__:__:__.___";
      this.laptimeMaskedTextBox1.Size = new System.Drawing.Size(100, 20);
      this.laptimeMaskedTextBox1.TabIndex = 18;
      this.laptimeMaskedTextBox1.TabStop = false;
      this.laptimeMaskedTextBox1.Text = "__:__:__.___";
      this.laptimeMaskedTextBox1.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
      this.laptimeMaskedTextBox1.ThemeName = "Office2010Black";
      this.laptimeMaskedTextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.laptimeMaskedTextBox1_KeyDown);
      this.laptimeMaskedTextBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.laptimeMaskedTextBox1_KeyPress);
      this.laptimeMaskedTextBox1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.laptimeMaskedTextBox1_KeyUp);
      // 
      // radLabel1
      // 
      this.radLabel1.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.radLabel1.Location = new System.Drawing.Point(3, 85);
      this.radLabel1.Name = "radLabel1";
      this.radLabel1.Size = new System.Drawing.Size(44, 18);
      this.radLabel1.TabIndex = 19;
      this.radLabel1.Text = "In Hour";
      // 
      // inHourTextBox
      // 
      this.inHourTextBox.Dock = System.Windows.Forms.DockStyle.Left;
      this.inHourTextBox.Location = new System.Drawing.Point(142, 82);
      this.inHourTextBox.Name = "inHourTextBox";
      this.inHourTextBox.Size = new System.Drawing.Size(100, 20);
      this.inHourTextBox.TabIndex = 20;
      this.inHourTextBox.Text = "0:00:00";
      this.inHourTextBox.ThemeName = "Office2010Black";
      this.inHourTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.inHourTextBox_Validating);
      this.inHourTextBox.Validated += new System.EventHandler(this.inHourTextBox_Validated);
      // 
      // radLabel2
      // 
      this.radLabel2.Anchor = System.Windows.Forms.AnchorStyles.Left;
      this.radLabel2.Location = new System.Drawing.Point(3, 113);
      this.radLabel2.Name = "radLabel2";
      this.radLabel2.Size = new System.Drawing.Size(53, 18);
      this.radLabel2.TabIndex = 22;
      this.radLabel2.Text = "Out Hour";
      // 
      // outHourTextBox
      // 
      this.outHourTextBox.Dock = System.Windows.Forms.DockStyle.Left;
      this.outHourTextBox.Location = new System.Drawing.Point(142, 112);
      this.outHourTextBox.Name = "outHourTextBox";
      this.outHourTextBox.Size = new System.Drawing.Size(100, 20);
      this.outHourTextBox.TabIndex = 21;
      this.outHourTextBox.Text = "0:00:00";
      this.outHourTextBox.ThemeName = "Office2010Black";
      this.outHourTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.inHourTextBox_Validating);
      this.outHourTextBox.Validated += new System.EventHandler(this.inHourTextBox_Validated);
      // 
      // errorProvider1
      // 
      this.errorProvider1.ContainerControl = this;
      // 
      // radToggleButton1
      // 
      this.radToggleButton1.Enabled = false;
      this.radToggleButton1.Image = global::Spa24H_Evo.Properties.Resources.chain;
      this.radToggleButton1.Location = new System.Drawing.Point(559, 29);
      this.radToggleButton1.Name = "radToggleButton1";
      this.radToggleButton1.Size = new System.Drawing.Size(18, 18);
      this.radToggleButton1.TabIndex = 23;
      this.radToggleButton1.ThemeName = "Office2010Black";
      this.radToggleButton1.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radToggleButton1_ToggleStateChanged);
      // 
      // NewLapForm
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.CancelButton = this.radButton2;
      this.ClientSize = new System.Drawing.Size(836, 250);
      this.Controls.Add(this.tableLayoutPanel1);
      this.Controls.Add(this.groupBox1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.Name = "NewLapForm";
      this.RootElement.ApplyShapeToControl = true;
      this.RootElement.MaxSize = new System.Drawing.Size(0, 0);
      this.ShowInTaskbar = false;
      this.Text = "New Lap";
      this.ThemeName = "Office2010Black";
      this.TopMost = true;
      this.Load += new System.EventHandler(this.NewLapForm_Load);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.NewLapForm_KeyDown);
      this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.NewLapForm_KeyPress);
      ((System.ComponentModel.ISupportInitialize)(this.checkBox5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radButton2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkBox4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkBox3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkBox2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.checkBox1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.fuelResetCheckBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.fullServiceCheckBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.refTimeNumeric)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.refAmountNumeric)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.tyresCheckBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.pitCheckBox)).EndInit();
      this.tableLayoutPanel1.ResumeLayout(false);
      this.tableLayoutPanel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.laptimeMaskedTextBox1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.inHourTextBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.outHourTextBox)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.radToggleButton1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
      this.ResumeLayout(false);

    }

    private System.Windows.Forms.GroupBox groupBox1;
    private Telerik.WinControls.UI.RadSpinEditor refTimeNumeric;
    private Telerik.WinControls.UI.RadSpinEditor refAmountNumeric;
    private System.Windows.Forms.ComboBox driverComboBox;
    private Telerik.WinControls.UI.RadCheckBox tyresCheckBox;
    private Telerik.WinControls.UI.RadCheckBox pitCheckBox;
    private Telerik.WinControls.UI.RadCheckBox checkBox4;
    private Telerik.WinControls.UI.RadCheckBox checkBox3;
    private Telerik.WinControls.UI.RadCheckBox checkBox2;
    private Telerik.WinControls.UI.RadCheckBox checkBox1;
    private Telerik.WinControls.UI.RadLabel label4;
    private Telerik.WinControls.UI.RadSpinEditor numericUpDown3;
    private Telerik.WinControls.UI.RadLabel label3;
    private Telerik.WinControls.UI.RadCheckBox fuelResetCheckBox;
    private Telerik.WinControls.UI.RadCheckBox fullServiceCheckBox;
    private Telerik.WinControls.UI.RadLabel label2;
    private Telerik.WinControls.UI.RadLabel label1;
    private Telerik.WinControls.UI.RadLabel label5;
    private Telerik.WinControls.UI.RadButton radButton2;
    private Telerik.WinControls.UI.RadButton radButton1;
    private Telerik.WinControls.UI.RadCheckBox checkBox5;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
    private Telerik.WinControls.Themes.Office2010BlackTheme office2010BlackTheme1;
    private Telerik.WinControls.UI.RadTextBoxControl textBox1;
    private Telerik.WinControls.Themes.Office2010SilverTheme office2010SilverTheme1;
    private Telerik.WinControls.Themes.Windows7Theme windows7Theme1;
    private Telerik.WinControls.Themes.Windows8Theme windows8Theme1;
    private Telerik.WinControls.Themes.HighContrastBlackTheme highContrastBlackTheme1;
    private Telerik.WinControls.UI.RadMaskedEditBox laptimeMaskedTextBox1;
    private System.Windows.Forms.ErrorProvider errorProvider1;
    private Telerik.WinControls.UI.RadLabel radLabel1;
    private Telerik.WinControls.UI.RadTextBox inHourTextBox;
    private Telerik.WinControls.UI.RadTextBox outHourTextBox;
    private Telerik.WinControls.UI.RadLabel radLabel2;
    private Telerik.WinControls.UI.RadToggleButton radToggleButton1;
  }
}
