namespace Spa24H_Evo
{
    partial class RadForm2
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RadForm2));
            this.radMenuItem1 = new Telerik.WinControls.UI.RadMenuItem();
            this.radMenuButtonItem1 = new Telerik.WinControls.UI.RadMenuItem();
            this.dataGridView1 = new Telerik.WinControls.UI.RadGridView();
            this.radMenu1 = new Telerik.WinControls.UI.RadMenu();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1.MasterTemplate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // radMenuItem1
            // 
            this.radMenuItem1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuButtonItem1});
            this.radMenuItem1.AccessibleDescription = "Setup";
            this.radMenuItem1.AccessibleName = "Setup";
            this.radMenuItem1.Name = "radMenuItem1";
            this.radMenuItem1.Text = "Setup";
            this.radMenuItem1.Visibility = Telerik.WinControls.ElementVisibility.Visible;
            // 
            // radMenuButtonItem1
            // 
            this.radMenuButtonItem1.Name = "radMenuButtonItem1";
            this.radMenuButtonItem1.Text = "Add competitor";
            this.radMenuButtonItem1.Click += new System.EventHandler(this.radMenuButtonItem1_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AutoSizeRows = true;
            this.dataGridView1.BackColor = System.Drawing.Color.FromArgb(191, 219, 255);
            this.dataGridView1.Cursor = System.Windows.Forms.Cursors.Default;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.EnableHotTracking = false;
            this.dataGridView1.EnableTheming = false;
            this.dataGridView1.Font = new System.Drawing.Font("Arial", 8.25F);
            this.dataGridView1.ForeColor = System.Drawing.Color.Black;
            this.dataGridView1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dataGridView1.Location = new System.Drawing.Point(0, 21);
            // 
            // 
            // 
            this.dataGridView1.MasterTemplate.AllowAddNewRow = false;
            this.dataGridView1.MasterTemplate.AllowCellContextMenu = false;
            this.dataGridView1.MasterTemplate.AllowColumnChooser = false;
            this.dataGridView1.MasterTemplate.AllowColumnHeaderContextMenu = false;
            this.dataGridView1.MasterTemplate.AllowColumnReorder = false;
            this.dataGridView1.MasterTemplate.AllowDeleteRow = false;
            this.dataGridView1.MasterTemplate.AllowDragToGroup = false;
            this.dataGridView1.MasterTemplate.AutoSizeColumnsMode = Telerik.WinControls.UI.GridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.MasterTemplate.EnableAlternatingRowColor = true;
            this.dataGridView1.MasterTemplate.EnableGrouping = false;
            this.dataGridView1.MasterTemplate.EnableSorting = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.dataGridView1.Size = new System.Drawing.Size(407, 258);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.CellPaint += new Telerik.WinControls.UI.GridViewCellPaintEventHandler(this.dataGridView1_CellPaint);
            this.dataGridView1.RowFormatting += new Telerik.WinControls.UI.RowFormattingEventHandler(this.dataGridView1_RowFormatting);
            this.dataGridView1.CellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.ViewCellFormatting += new Telerik.WinControls.UI.CellFormattingEventHandler(this.dataGridView1_ViewCellFormatting);
            this.dataGridView1.ValueChanged += new System.EventHandler(this.dataGridView1_ValueChanged);
            this.dataGridView1.CellClick += new Telerik.WinControls.UI.GridViewCellEventHandler(this.MasterTemplate_CellClick);
            this.dataGridView1.CellValueChanged += new Telerik.WinControls.UI.GridViewCellEventHandler(this.MasterTemplate_CellValueChanged);
            // 
            // radMenu1
            // 
            this.radMenu1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.radMenuItem1});
            this.radMenu1.Location = new System.Drawing.Point(0, 0);
            this.radMenu1.Name = "radMenu1";
            this.radMenu1.Size = new System.Drawing.Size(407, 21);
            this.radMenu1.TabIndex = 1;
            this.radMenu1.Text = "radMenu1";
            this.radMenu1.ThemeName = "Office2010Black";
            // 
            // RadForm2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(407, 279);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.radMenu1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "RadForm2";
            // 
            // 
            // 
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "Competitors";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RadForm2_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1.MasterTemplate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Telerik.WinControls.UI.RadMenuItem radMenuItem1;
        private Telerik.WinControls.UI.RadMenuItem radMenuButtonItem1;
        private Telerik.WinControls.UI.RadGridView dataGridView1;
        private Telerik.WinControls.UI.RadMenu radMenu1;
    }
}
