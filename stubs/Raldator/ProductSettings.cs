// Stand-in for the maker's product settings (Raldator.ProductSettings, Raldator.ClientLibUtils):
// the product's names, folders, colour and art.
using System;
using System.Drawing;
using System.IO;

namespace Raldator.ProductSettings
{
    public enum Feature
    {
        cli__DropClientManager,
        WEB_BASED_CLIENT,
        DROP_CLIENT
    }
}

namespace Raldator.ClientLibUtils
{
    using Raldator.ProductSettings;

    public static class ProductSettings
    {
        public static string ProductName
        {
            get { return "Fenvevia"; }
        }

        public static string ProductNameNoSpaces
        {
            get { return ProductName.Replace(" ", ""); }
        }

        public static string AppName
        {
            get { return ProductName + " Drop Client"; }
        }

        /// <summary>
        /// The user's own data folder (temporary previews and conversions go under it).
        /// </summary>
        public static string UserDataFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ProductNameNoSpaces); }
        }

        /// <summary>
        /// The folder shared with the Drop Folder Service: the client settings file and its signals.
        /// </summary>
        public static string CommonDataFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), ProductNameNoSpaces); }
        }

        public static Color ThemeColour
        {
            get { return Color.FromArgb(0, 94, 140); }
        }

        public static Icon GetIcon()
        {
            return SystemIcons.Application;
        }

        /// <summary>
        /// A blank placeholder for the product's banner.
        /// </summary>
        public static Image GetBanner()
        {
            return new Bitmap(312, 78);
        }

        public static string GetProductFeatureName(Feature _Feature)
        {
            switch (_Feature)
            {
                case Feature.cli__DropClientManager:
                    return ProductName + " Drop Client Manager";
                case Feature.WEB_BASED_CLIENT:
                    return ProductName + " Web Client";
                default:
                    return ProductName + " Drop Folder Service";
            }
        }

        public static string GetServiceName(Feature _Feature)
        {
            return GetProductFeatureName(_Feature).Replace(" ", "");
        }
    }
}
