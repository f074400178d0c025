namespace Spa24H_Evo
{
    partial class Track
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.PictureBox picGraph;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Track));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.picGraph = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picGraph)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 40;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 1000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // picGraph
            // 
            this.picGraph.BackColor = System.Drawing.Color.Silver;
            this.picGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picGraph.Location = new System.Drawing.Point(0, 0);
            this.picGraph.Name = "picGraph";
            this.picGraph.Size = new System.Drawing.Size(298, 279);
            this.picGraph.TabIndex = 0;
            this.picGraph.TabStop = false;
            this.picGraph.SizeChanged += new System.EventHandler(this.picGraph_SizeChanged);
            this.picGraph.Click += new System.EventHandler(this.picGraph_Click);
            this.picGraph.DoubleClick += new System.EventHandler(this.picGraph_DoubleClick);
            this.picGraph.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.picGraph_PreviewKeyDown);
            // 
            // Track
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(298, 279);
            this.Controls.Add(this.picGraph);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Track";
            this.RootElement.ApplyShapeToControl = true;
            this.Text = "Track";
            this.ThemeName = "ControlDefault";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Track_FormClosing);
            this.Load += new System.EventHandler(this.Track_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Track_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Track_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Track_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.picGraph)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
