using System;
using System.IO;

namespace Main
{
    public static class Define
    {
        // The profile (0 to 3) that the window shows and writes.
        public static byte Profile;

        // Byte offsets in one profile's data. Bytes 20 to 40 are seven RGB triplets.
        public const int POLLING = 0;
        public const int DPILEVEL = 1;
        public const int LOGOLED = 2;
        public const int DPI1 = 3;
        public const int DPI2 = 4;
        public const int DPI3 = 5;
        public const int DPI4 = 6;
        public const int DPI_SNIPER = 7;
        public const int SIDELED = 8;
        public const int BOTTOMLED = 9;
        public const int LED_SPEED = 10;
        public const int LED_BRIGHT = 11;
        public const int AngleSnap = 12;
        public const int LiftOff_Det = 13;
        public const int ProfileLength = 41;

        // The registry key is HKCU\Software\Company\Product.
        public const string Company = "GALRAZO GLOBAL";
        public const string Product = "R.A.T. 2+";
        public const string RegistryPath = "Software\\" + Company + "\\" + Product;

        // File names are appended to these folders, so each ends with a separator.
        public static readonly string MYPROFILES = Folder("Profiles");
        public static readonly string MYCUSTOM = Folder("Custom");
        public static readonly string MYFAVORITES = Folder("Favorites");

        private static string Folder(string name)
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), Product, name) + Path.DirectorySeparatorChar;
        }
    }
}
