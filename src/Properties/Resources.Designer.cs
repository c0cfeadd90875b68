namespace china_touch_type.Properties
{
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("china_touch_type.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap cog1
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("cog1")));
            }
        }
    }
}
