/*
 * Clips the button to an ellipse inset a few pixels from its edges. The window region is rebuilt
 * on every paint and the region it replaces is disposed before normal drawing.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace Spa24H_Evo
{
    public class RoundButton : RadButton
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            using (GraphicsPath gp = new GraphicsPath())
            {
                gp.AddEllipse(3, 2, Width - 5, Height - 4);
                Region old = this.Region;
                this.Region = new Region(gp);
                old?.Dispose();
            }
            base.OnPaint(e);
        }
    }
}
