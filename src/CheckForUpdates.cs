using System;
using System.Linq;
using System.Xml.Linq;

using ReaderUtils;

namespace BLSoft
{
    /// <summary>
    /// Reads the update catalogue at Globals.updateURL: one product element a product, with its
    /// current version and installer address. Never throws: a catalogue that can't be read is logged
    /// and counts as the product not being in it.
    /// </summary>
    public static class CheckForUpdates
    {
        static XElement FindProduct(string product)
        {
            try
            {
                return XDocument.Load(Globals.updateURL).Descendants("product").FirstOrDefault(p => (string)p.Attribute("name") == product);
            }
            catch (Exception ee)
            {
                ErrorLog.Log(ErrorLogType.Error, "Update catalogue: " + ee.Message);
                return null;
            }
        }

        static string GetAttribute(string product, string name)
        {
            XElement element = FindProduct(product);
            return element == null ? string.Empty : ((string)element.Attribute(name) ?? string.Empty);
        }

        /// <summary>"" when the product isn't in the catalogue.</summary>
        public static string GetCurrentVersion(string product)
        {
            return GetAttribute(product, "version");
        }

        public static string GetInstallerURL(string product)
        {
            return GetAttribute(product, "installer");
        }

        /// <summary>False when the catalogue holds a newer version, or doesn't hold the product.</summary>
        public static bool IsUpToDate(string product, string version)
        {
            string current = GetCurrentVersion(product);
            if (current.Length == 0)
            {
                return false;
            }

            Version currentVersion, thisVersion;
            if (Version.TryParse(current, out currentVersion) && Version.TryParse(version, out thisVersion))
            {
                return thisVersion >= currentVersion;
            }
            return current == version;
        }
    }
}
