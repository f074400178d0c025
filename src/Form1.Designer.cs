namespace Spa24H_Evo
{
    partial class Form1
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
            this.radMenu1 = new Telerik.WinControls.UI.RadMenu();
            this.lapsMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.saveLapsMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.openLapsMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.raceMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.wetRaceMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.safetyCarMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.windowsMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.trackMapMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.competitorsMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.fuelRigMenuItem = new Telerik.WinControls.UI.RadMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.raceGridView = new System.Windows.Forms.DataGridView();
            this.valueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.driversGridView = new System.Windows.Forms.DataGridView();
            this.driverNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bestLapColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.rankColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.consumptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.startColumn = new Spa24H_Evo.DataGridViewCheckAndTextColumn();
            this.consStintsColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maxStintColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.minStintColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maxDrivingColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.minDrivingColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lapsGridView = new System.Windows.Forms.DataGridView();
            this.lapNumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.driverColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.laptimeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.todColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fuelColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.predFuelColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.realFuelColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pitColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.refuelColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tyresColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.commentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.saveSetupButton = new Telerik.WinControls.UI.RadButton();
            this.addDriverButton = new Telerik.WinControls.UI.RadButton();
            this.removeDriverButton = new Telerik.WinControls.UI.RadButton();
            this.startRaceButton = new Telerik.WinControls.UI.RadButton();
            this.newLapButton = new Spa24H_Evo.RoundButton();
            ((System.ComponentModel.ISupportInitialize)(this.radMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.raceGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.driversGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lapsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveSetupButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.addDriverButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.removeDriverButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.startRaceButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newLapButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // radMenu1
            // 
            this.radMenu1.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.lapsMenuItem,
            this.raceMenuItem,
            this.windowsMenuItem});
            this.radMenu1.Location = new System.Drawing.Point(0, 0);
            this.radMenu1.Name = "radMenu1";
            this.radMenu1.Size = new System.Drawing.Size(1184, 24);
            this.radMenu1.TabIndex = 0;
            this.radMenu1.ThemeName = "Office2010Black";
            // 
            // lapsMenuItem
            // 
            this.lapsMenuItem.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.saveLapsMenuItem,
            this.openLapsMenuItem});
            this.lapsMenuItem.Name = "lapsMenuItem";
            this.lapsMenuItem.Text = "Laps";
            // 
            // saveLapsMenuItem
            // 
            this.saveLapsMenuItem.Name = "saveLapsMenuItem";
            this.saveLapsMenuItem.Text = "Save laps";
            this.saveLapsMenuItem.Click += new System.EventHandler(this.saveLapsMenuItem_Click);
            // 
            // openLapsMenuItem
            // 
            this.openLapsMenuItem.Name = "openLapsMenuItem";
            this.openLapsMenuItem.Text = "Open laps";
            this.openLapsMenuItem.Click += new System.EventHandler(this.openLapsMenuItem_Click);
            // 
            // raceMenuItem
            // 
            this.raceMenuItem.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.wetRaceMenuItem,
            this.safetyCarMenuItem});
            this.raceMenuItem.Name = "raceMenuItem";
            this.raceMenuItem.Text = "Race";
            // 
            // wetRaceMenuItem
            // 
            this.wetRaceMenuItem.CheckOnClick = true;
            this.wetRaceMenuItem.Name = "wetRaceMenuItem";
            this.wetRaceMenuItem.Text = "Wet race";
            this.wetRaceMenuItem.Click += new System.EventHandler(this.wetRaceMenuItem_Click);
            // 
            // safetyCarMenuItem
            // 
            this.safetyCarMenuItem.CheckOnClick = true;
            this.safetyCarMenuItem.Name = "safetyCarMenuItem";
            this.safetyCarMenuItem.Text = "Safety car";
            this.safetyCarMenuItem.Click += new System.EventHandler(this.safetyCarMenuItem_Click);
            // 
            // windowsMenuItem
            // 
            this.windowsMenuItem.Items.AddRange(new Telerik.WinControls.RadItem[] {
            this.trackMapMenuItem,
            this.competitorsMenuItem,
            this.fuelRigMenuItem});
            this.windowsMenuItem.Name = "windowsMenuItem";
            this.windowsMenuItem.Text = "Windows";
            // 
            // trackMapMenuItem
            // 
            this.trackMapMenuItem.CheckOnClick = true;
            this.trackMapMenuItem.Name = "trackMapMenuItem";
            this.trackMapMenuItem.Text = "Track map";
            this.trackMapMenuItem.Click += new System.EventHandler(this.trackMapMenuItem_Click);
            // 
            // competitorsMenuItem
            // 
            this.competitorsMenuItem.Name = "competitorsMenuItem";
            this.competitorsMenuItem.Text = "Competitors";
            this.competitorsMenuItem.Click += new System.EventHandler(this.competitorsMenuItem_Click);
            // 
            // fuelRigMenuItem
            // 
            this.fuelRigMenuItem.Name = "fuelRigMenuItem";
            this.fuelRigMenuItem.Text = "Fuel rig";
            this.fuelRigMenuItem.Click += new System.EventHandler(this.fuelRigMenuItem_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanel1.Controls.Add(this.raceGridView, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.driversGridView, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lapsGridView, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.newLapButton, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 24);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 76F));
            this.tableLayoutPanel1.SetRowSpan(this.lapsGridView, 2);
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1184, 657);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // raceGridView
            // 
            this.raceGridView.AllowUserToAddRows = false;
            this.raceGridView.AllowUserToDeleteRows = false;
            this.raceGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.raceGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.valueColumn});
            this.raceGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.raceGridView.Name = "raceGridView";
            this.raceGridView.RowHeadersWidth = 240;
            // 
            // valueColumn
            // 
            this.valueColumn.HeaderText = "Value";
            this.valueColumn.Name = "valueColumn";
            // 
            // driversGridView
            // 
            this.driversGridView.AllowUserToAddRows = false;
            this.driversGridView.AllowUserToDeleteRows = false;
            this.driversGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.driversGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.driverNameColumn,
            this.bestLapColumn,
            this.rankColumn,
            this.consumptionColumn,
            this.startColumn,
            this.consStintsColumn,
            this.maxStintColumn,
            this.minStintColumn,
            this.maxDrivingColumn,
            this.minDrivingColumn});
            this.driversGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.driversGridView.Name = "driversGridView";
            this.driversGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.driversGridView_CellValueChanged);
            this.driversGridView.CurrentCellDirtyStateChanged += new System.EventHandler(this.driversGridView_CurrentCellDirtyStateChanged);
            // 
            // driverNameColumn
            // 
            this.driverNameColumn.HeaderText = "Driver";
            this.driverNameColumn.Name = "driverNameColumn";
            // 
            // bestLapColumn
            // 
            this.bestLapColumn.HeaderText = "Best lap";
            this.bestLapColumn.Name = "bestLapColumn";
            // 
            // rankColumn
            // 
            this.rankColumn.HeaderText = "Rank";
            this.rankColumn.Name = "rankColumn";
            // 
            // consumptionColumn
            // 
            this.consumptionColumn.HeaderText = "Consumption";
            this.consumptionColumn.Name = "consumptionColumn";
            // 
            // startColumn
            // 
            this.startColumn.HeaderText = "Start";
            this.startColumn.Name = "startColumn";
            // 
            // consStintsColumn
            // 
            this.consStintsColumn.HeaderText = "Cons. stints";
            this.consStintsColumn.Name = "consStintsColumn";
            // 
            // maxStintColumn
            // 
            this.maxStintColumn.HeaderText = "Max stint";
            this.maxStintColumn.Name = "maxStintColumn";
            // 
            // minStintColumn
            // 
            this.minStintColumn.HeaderText = "Min stint";
            this.minStintColumn.Name = "minStintColumn";
            // 
            // maxDrivingColumn
            // 
            this.maxDrivingColumn.HeaderText = "Max driving";
            this.maxDrivingColumn.Name = "maxDrivingColumn";
            // 
            // minDrivingColumn
            // 
            this.minDrivingColumn.HeaderText = "Min driving";
            this.minDrivingColumn.Name = "minDrivingColumn";
            // 
            // lapsGridView
            // 
            this.lapsGridView.AllowUserToAddRows = false;
            this.lapsGridView.AllowUserToDeleteRows = false;
            this.lapsGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.lapsGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.lapNumberColumn,
            this.driverColumn,
            this.laptimeColumn,
            this.todColumn,
            this.fuelColumn,
            this.predFuelColumn,
            this.realFuelColumn,
            this.pitColumn,
            this.refuelColumn,
            this.tyresColumn,
            this.commentColumn});
            this.lapsGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lapsGridView.Name = "lapsGridView";
            this.lapsGridView.ReadOnly = true;
            this.lapsGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.lapsGridView.VirtualMode = true;
            this.lapsGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.lapsGridView_CellDoubleClick);
            this.lapsGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.lapsGridView_CellFormatting);
            this.lapsGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.lapsGridView_CellValueNeeded);
            // 
            // lapNumberColumn
            // 
            this.lapNumberColumn.HeaderText = "Lap";
            this.lapNumberColumn.Name = "lapNumberColumn";
            // 
            // driverColumn
            // 
            this.driverColumn.HeaderText = "Driver";
            this.driverColumn.Name = "driverColumn";
            // 
            // laptimeColumn
            // 
            this.laptimeColumn.HeaderText = "Laptime";
            this.laptimeColumn.Name = "laptimeColumn";
            // 
            // todColumn
            // 
            this.todColumn.HeaderText = "Time of day";
            this.todColumn.Name = "todColumn";
            // 
            // fuelColumn
            // 
            this.fuelColumn.HeaderText = "Fuel";
            this.fuelColumn.Name = "fuelColumn";
            // 
            // predFuelColumn
            // 
            this.predFuelColumn.HeaderText = "Pred. fuel no.";
            this.predFuelColumn.Name = "predFuelColumn";
            // 
            // realFuelColumn
            // 
            this.realFuelColumn.HeaderText = "Real fuel no.";
            this.realFuelColumn.Name = "realFuelColumn";
            // 
            // pitColumn
            // 
            this.pitColumn.HeaderText = "Pit";
            this.pitColumn.Name = "pitColumn";
            // 
            // refuelColumn
            // 
            this.refuelColumn.HeaderText = "Refuel";
            this.refuelColumn.Name = "refuelColumn";
            // 
            // tyresColumn
            // 
            this.tyresColumn.HeaderText = "Tyres";
            this.tyresColumn.Name = "tyresColumn";
            // 
            // commentColumn
            // 
            this.commentColumn.HeaderText = "Comment";
            this.commentColumn.Name = "commentColumn";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.saveSetupButton);
            this.flowLayoutPanel1.Controls.Add(this.addDriverButton);
            this.flowLayoutPanel1.Controls.Add(this.removeDriverButton);
            this.flowLayoutPanel1.Controls.Add(this.startRaceButton);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // saveSetupButton
            // 
            this.saveSetupButton.Name = "saveSetupButton";
            this.saveSetupButton.Size = new System.Drawing.Size(100, 24);
            this.saveSetupButton.Text = "Save setup";
            this.saveSetupButton.ThemeName = "Office2010Black";
            this.saveSetupButton.Click += new System.EventHandler(this.saveSetupButton_Click);
            // 
            // addDriverButton
            // 
            this.addDriverButton.Name = "addDriverButton";
            this.addDriverButton.Size = new System.Drawing.Size(100, 24);
            this.addDriverButton.Text = "Add driver";
            this.addDriverButton.ThemeName = "Office2010Black";
            this.addDriverButton.Click += new System.EventHandler(this.addDriverButton_Click);
            // 
            // removeDriverButton
            // 
            this.removeDriverButton.Name = "removeDriverButton";
            this.removeDriverButton.Size = new System.Drawing.Size(100, 24);
            this.removeDriverButton.Text = "Remove driver";
            this.removeDriverButton.ThemeName = "Office2010Black";
            this.removeDriverButton.Click += new System.EventHandler(this.removeDriverButton_Click);
            // 
            // startRaceButton
            // 
            this.startRaceButton.Name = "startRaceButton";
            this.startRaceButton.Size = new System.Drawing.Size(100, 24);
            this.startRaceButton.Text = "Start race";
            this.startRaceButton.ThemeName = "Office2010Black";
            this.startRaceButton.Click += new System.EventHandler(this.startRaceButton_Click);
            // 
            // newLapButton
            // 
            this.newLapButton.Enabled = false;
            this.newLapButton.Name = "newLapButton";
            this.newLapButton.Size = new System.Drawing.Size(70, 70);
            this.newLapButton.Text = "New lap";
            this.newLapButton.ThemeName = "Office2010Black";
            this.newLapButton.Click += new System.EventHandler(this.newLapButton_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 681);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.radMenu1);
            this.MainMenuStrip = this.radMenu1;
            this.Name = "Form1";
            this.RootElement.ApplyShapeToControl = true;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Spa24H Evo";
            this.ThemeName = "Office2010Black";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            ((System.ComponentModel.ISupportInitialize)(this.radMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.raceGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.driversGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lapsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.saveSetupButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.addDriverButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.removeDriverButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.startRaceButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.newLapButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Telerik.WinControls.UI.RadMenu radMenu1;
        private Telerik.WinControls.UI.RadMenuItem lapsMenuItem;
        private Telerik.WinControls.UI.RadMenuItem saveLapsMenuItem;
        private Telerik.WinControls.UI.RadMenuItem openLapsMenuItem;
        private Telerik.WinControls.UI.RadMenuItem raceMenuItem;
        private Telerik.WinControls.UI.RadMenuItem wetRaceMenuItem;
        private Telerik.WinControls.UI.RadMenuItem safetyCarMenuItem;
        private Telerik.WinControls.UI.RadMenuItem windowsMenuItem;
        public Telerik.WinControls.UI.RadMenuItem trackMapMenuItem;
        private Telerik.WinControls.UI.RadMenuItem competitorsMenuItem;
        private Telerik.WinControls.UI.RadMenuItem fuelRigMenuItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DataGridView raceGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn valueColumn;
        private System.Windows.Forms.DataGridView driversGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn driverNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn bestLapColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn rankColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn consumptionColumn;
        private Spa24H_Evo.DataGridViewCheckAndTextColumn startColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn consStintsColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn maxStintColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn minStintColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn maxDrivingColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn minDrivingColumn;
        private System.Windows.Forms.DataGridView lapsGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn lapNumberColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn driverColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn laptimeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn todColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fuelColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn predFuelColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn realFuelColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pitColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn refuelColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tyresColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn commentColumn;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Telerik.WinControls.UI.RadButton saveSetupButton;
        private Telerik.WinControls.UI.RadButton addDriverButton;
        private Telerik.WinControls.UI.RadButton removeDriverButton;
        private Telerik.WinControls.UI.RadButton startRaceButton;
        private Spa24H_Evo.RoundButton newLapButton;
    }
}
