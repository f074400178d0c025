namespace Spa24H_Evo
{
    partial class FuelRigHistory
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn1 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn2 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            Telerik.WinControls.UI.GridViewDecimalColumn gridViewDecimalColumn3 = new Telerik.WinControls.UI.GridViewDecimalColumn();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.fuelGridView = new Telerik.WinControls.UI.RadGridView();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.radButton1 = new Telerik.WinControls.UI.RadButton();
            this.radButton3 = new Telerik.WinControls.UI.RadButton();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.radTextBoxControl1 = new Telerik.WinControls.UI.RadTextBoxControl();
            this.radTextBoxControl2 = new Telerik.WinControls.UI.RadTextBoxControl();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fuelGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fuelGridView.MasterTemplate)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 24.83221F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75.16779F));
            this.tableLayoutPanel1.Controls.Add(this.fuelGridView, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.radLabel1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.radLabel2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.radTextBoxControl1, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.radTextBoxControl2, 1, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(298, 343);
            this.tableLayoutPanel1.TabIndex = 0;
            this.tableLayoutPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel1_Paint);
            // 
            // fuelGridView
            // 
            this.fuelGridView.BackColor = System.Drawing.Color.FromArgb(146, 146, 146);
            this.tableLayoutPanel1.SetColumnSpan(this.fuelGridView, 2);
            this.fuelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fuelGridView.EnableHotTracking = false;
            this.fuelGridView.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.fuelGridView.ForeColor = System.Drawing.SystemColors.ControlText;
            this.fuelGridView.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.fuelGridView.Location = new System.Drawing.Point(3, 3);
            // 
            // fuelGridView
            // 
            this.fuelGridView.MasterTemplate.AddNewRowPosition = Telerik.WinControls.UI.SystemRowPosition.Bottom;
            this.fuelGridView.MasterTemplate.AllowColumnChooser = false;
            this.fuelGridView.MasterTemplate.AllowColumnReorder = false;
            this.fuelGridView.MasterTemplate.AllowDragToGroup = false;
            this.fuelGridView.MasterTemplate.AllowRowResize = false;
            this.fuelGridView.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            gridViewDecimalColumn1.AllowGroup = false;
            gridViewDecimalColumn1.AllowSort = false;
            gridViewDecimalColumn1.EnableExpressionEditor = false;
            gridViewDecimalColumn1.HeaderText = "Fuel Amount";
            gridViewDecimalColumn1.Name = "column1";
            gridViewDecimalColumn1.VisibleInColumnChooser = false;
            gridViewDecimalColumn1.Width = 80;
            gridViewDecimalColumn2.AllowResize = false;
            gridViewDecimalColumn2.AllowSort = false;
            gridViewDecimalColumn2.EnableExpressionEditor = false;
            gridViewDecimalColumn2.HeaderText = "Time (s)";
            gridViewDecimalColumn2.Name = "column2";
            gridViewDecimalColumn2.VisibleInColumnChooser = false;
            gridViewDecimalColumn3.AllowGroup = false;
            gridViewDecimalColumn3.AllowSort = false;
            gridViewDecimalColumn3.EnableExpressionEditor = false;
            gridViewDecimalColumn3.HeaderText = "Performance";
            gridViewDecimalColumn3.Name = "column3";
            gridViewDecimalColumn3.VisibleInColumnChooser = false;
            gridViewDecimalColumn3.Width = 144;
            this.fuelGridView.MasterTemplate.Columns.AddRange(new Telerik.WinControls.UI.GridViewDataColumn[] {
            gridViewDecimalColumn1,
            gridViewDecimalColumn2,
            gridViewDecimalColumn3});
            this.fuelGridView.MasterTemplate.EnableAlternatingRowColor = true;
            this.fuelGridView.MasterTemplate.EnableGrouping = false;
            this.fuelGridView.MasterTemplate.EnableSorting = false;
            this.fuelGridView.MasterTemplate.ShowFilteringRow = false;
            this.fuelGridView.Name = "fuelGridView";
            this.fuelGridView.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tableLayoutPanel1.SetRowSpan(this.fuelGridView, 2);
            this.fuelGridView.ShowGroupPanel = false;
            this.fuelGridView.Size = new System.Drawing.Size(292, 246);
            this.fuelGridView.TabIndex = 0;
            this.fuelGridView.Text = "fuelGridView";
            this.fuelGridView.ThemeName = "Office2010Black";
            this.fuelGridView.ValueChanged += new System.EventHandler(this.fuelGridView_ValueChanged);
            this.fuelGridView.CellValueChanged += new Telerik.WinControls.UI.GridViewCellEventHandler(this.fuelGridView_CellValueChanged);
            // 
            // flowLayoutPanel1
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel1, 2);
            this.flowLayoutPanel1.Controls.Add(this.radButton1);
            this.flowLayoutPanel1.Controls.Add(this.radButton3);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 310);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(292, 30);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // radButton1
            // 
            this.radButton1.Location = new System.Drawing.Point(3, 3);
            this.radButton1.Name = "radButton1";
            this.radButton1.Size = new System.Drawing.Size(69, 24);
            this.radButton1.TabIndex = 0;
            this.radButton1.Text = "OK";
            this.radButton1.ThemeName = "Office2010Black";
            this.radButton1.Click += new System.EventHandler(this.radButton1_Click);
            // 
            // radButton3
            // 
            this.radButton3.Location = new System.Drawing.Point(78, 3);
            this.radButton3.Name = "radButton3";
            this.radButton3.Size = new System.Drawing.Size(73, 24);
            this.radButton3.TabIndex = 0;
            this.radButton3.Text = "Interpolate";
            this.radButton3.ThemeName = "Office2010Black";
            this.radButton3.Click += new System.EventHandler(this.radButton3_Click);
            // 
            // radLabel1
            // 
            this.radLabel1.Location = new System.Drawing.Point(3, 255);
            this.radLabel1.Name = "radLabel1";
            this.radLabel1.Size = new System.Drawing.Size(39, 18);
            this.radLabel1.TabIndex = 2;
            this.radLabel1.Text = "Linear:";
            // 
            // radLabel2
            // 
            this.radLabel2.Location = new System.Drawing.Point(3, 282);
            this.radLabel2.Name = "radLabel2";
            this.radLabel2.Size = new System.Drawing.Size(64, 18);
            this.radLabel2.TabIndex = 3;
            this.radLabel2.Text = "Polynomial:";
            // 
            // radTextBoxControl1
            // 
            this.radTextBoxControl1.Location = new System.Drawing.Point(76, 255);
            this.radTextBoxControl1.Name = "radTextBoxControl1";
            this.radTextBoxControl1.Size = new System.Drawing.Size(210, 20);
            this.radTextBoxControl1.TabIndex = 4;
            // 
            // radTextBoxControl2
            // 
            this.radTextBoxControl2.Location = new System.Drawing.Point(76, 282);
            this.radTextBoxControl2.Name = "radTextBoxControl2";
            this.radTextBoxControl2.Size = new System.Drawing.Size(210, 20);
            this.radTextBoxControl2.TabIndex = 5;
            // 
            // FuelRigHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(298, 343);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "FuelRigHistory";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "FuelRigHistory";
            this.ThemeName = "Office2010Black";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FuelRigHistory_FormClosing);
            this.Load += new System.EventHandler(this.FuelRigHistory_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fuelGridView.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fuelGridView)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radButton1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radButton3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radTextBoxControl2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Telerik.WinControls.UI.RadGridView fuelGridView;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Telerik.WinControls.UI.RadButton radButton1;
        private Telerik.WinControls.UI.RadButton radButton3;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadTextBoxControl radTextBoxControl1;
        private Telerik.WinControls.UI.RadTextBoxControl radTextBoxControl2;
    }
}
