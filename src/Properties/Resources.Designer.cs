namespace TalvaDor.Properties
{
    // Strongly typed access to Properties/Resources.resx.
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("TalvaDor.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Donate
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Donate"); }
        }

        internal static global::System.Drawing.Bitmap Donate2
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Donate2"); }
        }
    }
}
