namespace Spa24H_Evo
{
    partial class splash
    {
        private System.ComponentModel.IContainer components = null;
        private Telerik.WinControls.CustomShape customShape2;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Telerik.WinControls.RoundRectShape roundRectShape1;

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
            this.customShape2 = new Telerik.WinControls.CustomShape(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.roundRectShape1 = new Telerik.WinControls.RoundRectShape(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // customShape2
            // 
            this.customShape2.AsString = "20,20,200,100:20,20,False,0,0,0,0,0:220,20,False,0,0,0,0,0:220,120,False,0,0,0,0,0:20,120,False,0,0,0,0,0:";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::Spa24H_Evo.Properties.Resources.Logo_Mail_02;
            this.pictureBox1.Location = new System.Drawing.Point(13, 15);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(247, 33);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // splash
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.BorderColor = System.Drawing.Color.FromArgb(20, 75, 149);
            this.BorderWidth = 5;
            this.ClientSize = new System.Drawing.Size(272, 62);
            this.Controls.Add(this.pictureBox1);
            this.Name = "splash";
            this.Shape = this.roundRectShape1;
            this.ShowInTaskbar = false;
            this.Text = "splash";
            this.Shown += new System.EventHandler(this.SplashScreen_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.splash_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.splash_KeyPress);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
