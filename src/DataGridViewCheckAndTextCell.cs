using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing;

namespace Spa24H_Evo
{
    /// <summary>
    /// Paints its own checkbox and a text label to its right. The check state comes from the Value
    /// property declared here, which hides the base cell's Value, not from the value the grid
    /// passes to Paint.
    /// </summary>
    public class DataGridViewCheckAndTextCell : DataGridViewCheckBoxCell
    {
        private bool val;
        private bool enabled;
        private string text;
        private Color color;
        private Font font;

        public DataGridViewCheckAndTextCell()
        {
            // Enabled also sets ReadOnly, so a new cell starts editable.
            this.Enabled = true;
            this.TrueValue = true;
        }

        /// <summary>
        /// Get or sets the check state.
        /// </summary>
        public bool Value
        {
            get { return val; }
            set { val = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this cell can be checked.
        /// </summary>
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                // ReadOnly follows Enabled, so the grid will not toggle a disabled cell.
                this.ReadOnly = !enabled;
            }
        }

        /// <summary>
        /// Gets or sets the text to show next to the cell.
        /// </summary>
        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        /// <summary>
        /// Gets or sets the color of the text.
        /// </summary>
        public Color Color
        {
            get { return color; }
            set { color = value; }
        }

        /// <summary>
        /// Gets or sets the font of the text.
        /// </summary>
        public Font Font
        {
            get { return font; }
            set { font = value; }
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            // Font and Color fall back to the cell style on first paint and are stored. Later cell
            // style changes then no longer reach the text.
            if (Font == null)
                Font = cellStyle.Font;
            if (Color.IsEmpty)
                Color = cellStyle.ForeColor;

            // determine the visual state of the checkbox;
            CheckBoxState state;
            // Checked only when the Value property is true. The value and formattedValue arguments
            // do not affect the drawn state.
            bool isChecked = Value;
            if (this.enabled && isChecked) state = CheckBoxState.CheckedNormal;
            else if (this.enabled && !isChecked) state = CheckBoxState.UncheckedNormal;
            else if (!this.enabled && isChecked) state = CheckBoxState.CheckedDisabled;
            else state = CheckBoxState.UncheckedDisabled;

            // draw the check box
            Point pos = new Point(cellBounds.X + 2, cellBounds.Y + 2);
            // Drawn 2 px in from the cell's top-left corner, over what base.Paint drew.
            CheckBoxRenderer.DrawCheckBox(graphics, pos, state);

            // draw the text
            Rectangle rect = GetContentBounds(rowIndex);
            Point pos3 = new Point();
            pos3.Y = cellBounds.Y + 2;
            // GetContentBounds is relative to the cell, so cellBounds.X is added. The text starts
            // 2 px past the content's right edge.
            pos3.X = cellBounds.X + rect.Right + 2;
            // A disabled cell paints its text gray and keeps its Color for when it is enabled.
            using (SolidBrush brush = new SolidBrush(this.enabled ? this.Color : Color.Gray))
                graphics.DrawString(this.Text, this.Font, brush, pos3);
        }


    }
}
