// Stand-in for Telerik UI for WinForms (no registry serves it), built on Windows Forms: the
// controls, menus and themes that the program's forms use, with only the members that they call.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Telerik.WinControls
{
    public enum ElementVisibility
    {
        Visible,
        Collapsed
    }

    public enum GradientStyles
    {
        Solid
    }

    /// <summary>
    /// An item of a RadMenu.
    /// </summary>
    public class RadItem : ToolStripMenuItem
    {
    }
}

namespace Telerik.WinControls.Themes
{
    // Themes change nothing in this stand-in: the controls keep the Windows Forms look.
    public class Office2010BlackTheme : Component { }

    public class Office2010SilverTheme : Component { }

    public class Windows7Theme : Component { }

    public class Windows8Theme : Component { }

    public class HighContrastBlackTheme : Component { }
}

namespace Telerik.WinControls.UI
{
    public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);

    public class StateChangedEventArgs : EventArgs
    {
        public StateChangedEventArgs(CheckState toggleState)
        {
            ToggleState = toggleState;
        }

        public CheckState ToggleState { get; }
    }

    public enum MaskType
    {
        Standard
    }

    public class RadButton : Button, ISupportInitialize
    {
        public string ThemeName { get; set; }

        /// <summary>
        /// Raises Click, also while the button's form is not shown yet.
        /// </summary>
        public new void PerformClick()
        {
            OnClick(EventArgs.Empty);
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    public class RadLabel : Label, ISupportInitialize
    {
        public RadLabel()
        {
            AutoSize = true;
        }

        public string ThemeName { get; set; }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    /// <summary>
    /// ToggleStateChanged is raised whenever Checked changes, also when code sets it.
    /// </summary>
    public class RadCheckBox : CheckBox, ISupportInitialize
    {
        public RadCheckBox()
        {
            AutoSize = true;
        }

        public string ThemeName { get; set; }

        public event StateChangedEventHandler ToggleStateChanged;

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(CheckState));
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    public class RadToggleButton : CheckBox, ISupportInitialize
    {
        public RadToggleButton()
        {
            Appearance = Appearance.Button;
        }

        public string ThemeName { get; set; }

        public event StateChangedEventHandler ToggleStateChanged;

        protected override void OnCheckStateChanged(EventArgs e)
        {
            base.OnCheckStateChanged(e);
            ToggleStateChanged?.Invoke(this, new StateChangedEventArgs(CheckState));
        }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    public class RadSpinEditor : NumericUpDown
    {
        public string ThemeName { get; set; }
    }

    public class RadTextBox : TextBox, ISupportInitialize
    {
        public string ThemeName { get; set; }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    public class RadTextBoxControl : TextBox, ISupportInitialize
    {
        public string ThemeName { get; set; }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    /// <summary>
    /// Text is read and written with the mask's literals, e.g. "00:01:52.345"; TextMaskFormat
    /// only tells how the value without them would be given. The mask's ':' and '.' are taken
    /// in the invariant culture.
    /// </summary>
    public class RadMaskedEditBox : MaskedTextBox, ISupportInitialize
    {
        public RadMaskedEditBox()
        {
            Culture = CultureInfo.InvariantCulture;
        }

        public string ThemeName { get; set; }

        public MaskType MaskType { get; set; }

        public string NullText { get; set; }

        public new MaskFormat TextMaskFormat { get; set; }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    public class RadMenu : MenuStrip, ISupportInitialize
    {
        public string ThemeName { get; set; }

        void ISupportInitialize.BeginInit() { }

        void ISupportInitialize.EndInit() { }
    }

    public class RadMenuItem : RadItem
    {
        public bool IsChecked
        {
            get { return Checked; }
            set { Checked = value; }
        }

        public ElementVisibility Visibility
        {
            get { return Available ? ElementVisibility.Visible : ElementVisibility.Collapsed; }
            set { Available = value == ElementVisibility.Visible; }
        }

        /// <summary>
        /// The items shown under this one.
        /// </summary>
        public ToolStripItemCollection Items
        {
            get { return DropDownItems; }
        }
    }
}
