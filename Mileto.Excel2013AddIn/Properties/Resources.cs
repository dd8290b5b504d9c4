using System.Drawing;

namespace Mileto.Excel2013AddIn.Properties
{
    /// <summary>
    /// The ribbon's images, embedded from src/Resources. The art is missing: each is a blank 64x64
    /// placeholder until the real image replaces its file.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap mileto_swirl_64x64 => Image("mileto_swirl_64x64");

        internal static Bitmap X_Add_on_Maps_icon_64x64 => Image("X_Add_on_Maps_icon_64x64");

        internal static Bitmap X_Add_on_Upload_icon_64x64 => Image("X_Add_on_Upload_icon_64x64");

        internal static Bitmap X_Add_on_Replace_icon_64x64 => Image("X_Add_on_Replace_icon_64x64");

        internal static Bitmap X_Add_on_Download_icon_64x64 => Image("X_Add_on_Download_icon_64x64");

        internal static Bitmap X_Add_on_Logout_icon_64x64 => Image("X_Add_on_Logout_icon_64x64");

        internal static Bitmap X_Add_on_Help_icon_64x64 => Image("X_Add_on_Help_icon_64x64");

        internal static Bitmap X_Add_on_Update_icon_64x64 => Image("X_Add_on_Update_icon_64x64");

        private static Bitmap Image(string name)
        {
            return new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("Mileto.Excel2013AddIn.Resources." + name + ".png"));
        }
    }
}
