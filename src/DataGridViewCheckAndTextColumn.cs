/*
 * A checkbox column whose new cells are copied from a DataGridViewCheckAndTextCell template.
 */
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Spa24H_Evo
{
    public class DataGridViewCheckAndTextColumn : DataGridViewCheckBoxColumn
    {
        public DataGridViewCheckAndTextColumn()
        {
            CellTemplate = new DataGridViewCheckAndTextCell();
        }
    }
}
