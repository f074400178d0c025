namespace Spa24H_Evo.Properties
{
    /// <summary>
    /// The images in Resources.resx: blank placeholders for the logo and the chain icons.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("Spa24H_Evo.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Logo_Mail_02
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Logo_Mail_02"); }
        }

        internal static global::System.Drawing.Bitmap chain
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("chain"); }
        }

        internal static global::System.Drawing.Bitmap chain_unchain
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("chain_unchain"); }
        }
    }
}
