using System.Drawing;
using System.Globalization;
using System.Resources;

namespace ZENROVIA.Audit.DataCompare.Properties
{
    /// <summary>
    /// The toolbar images of the main screen, read from Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("ZENROVIA.Audit.DataCompare.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        private static Bitmap GetBitmap(string name)
        {
            return (Bitmap)ResourceManager.GetObject(name, Culture);
        }

        internal static Bitmap Refresh1 { get { return GetBitmap("Refresh1"); } }
        internal static Bitmap Add { get { return GetBitmap("Add"); } }
        internal static Bitmap Save { get { return GetBitmap("Save"); } }
        internal static Bitmap _02_48_ { get { return GetBitmap("_02_48_"); } }
        internal static Bitmap Table { get { return GetBitmap("Table"); } }
        internal static Bitmap Edit { get { return GetBitmap("Edit"); } }
    }
}
