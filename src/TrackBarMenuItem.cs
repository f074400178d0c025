using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Spa24H_Evo
{
    // You can use ToolStripItemDesignerAvailability to 
    // designate designer availability in a menu strip or a 
    // context menu strip. 

    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.MenuStrip |
                                       ToolStripItemDesignerAvailability.ContextMenuStrip)]
    class TrackBarMenuItem : ToolStripControlHost
    {
        /// <summary>
        /// Hosts a standard TrackBar as a menu item; the map window uses it to rotate the track.
        /// </summary>
        public TrackBar trackBar;

        public TrackBarMenuItem()
            : base(new TrackBar())
        {
            trackBar = Control as TrackBar;
            // With no ticks and AutoSize off, the bar can be held at 25 pixels to fit a menu row.
            trackBar.TickStyle = TickStyle.None;
            trackBar.AutoSize = false;
            trackBar.Height = 25;
        }
    }
}
