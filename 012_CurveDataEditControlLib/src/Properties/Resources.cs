namespace CurveDataEditControlLib.Properties
{
    /// <summary>
    /// The library's embedded resources: the cursor icons GraphSetting turns into WPF cursors.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                // Built on first use. The base name must match the embedded resource's full name,
                // or lookups throw MissingManifestResourceException.
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("CurveDataEditControlLib.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Icon cursorSelect
        {
            // GetObject gives null for a missing name, and the cast then passes the null on.
            get { return (System.Drawing.Icon)ResourceManager.GetObject("cursorSelect"); }
        }

        internal static System.Drawing.Icon cursorMove
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("cursorMove"); }
        }

        internal static System.Drawing.Icon cursorAdd
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("cursorAdd"); }
        }

        internal static System.Drawing.Icon cursorZoom
        {
            get { return (System.Drawing.Icon)ResourceManager.GetObject("cursorZoom"); }
        }
    }
}
