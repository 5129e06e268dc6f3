using System;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using ProductActivationWizard;

namespace ProductRegistration
{
    /// <summary>
    /// Which product and version the wizard serves, and whether it is licensed, by the registry layout
    /// and licence folders of <see cref="ProductActivateClient"/>.
    /// </summary>
    static class VersioningUtilities
    {
        public static bool IsMachineLicensedForProductAndVersion(string product, string version)
        {
            string folder = new ProductActivateClient().GetLicenseFileLocationFolder(product, version, false);
            return folder != null && Directory.Exists(folder) && Directory.GetFiles(folder, "*.lic").Length > 0;
        }

        public static void FindProductAndVersionFromExecutingAssemblyPath(out string installation, out string version)
        {
            FindProductAndVersionFromPath(Assembly.GetExecutingAssembly().Location, out installation, out version);
        }

        /// <summary>
        /// The nearest folder above the path named "&lt;installation&gt; &lt;major&gt;.&lt;minor&gt;", for
        /// example ".../DotImage 11.0/bin/Wizard.exe" gives DotImage and 11.0; both are null without one.
        /// </summary>
        internal static void FindProductAndVersionFromPath(string path, out string installation, out string version)
        {
            installation = null;
            version = null;
            for (DirectoryInfo folder = new FileInfo(path).Directory; folder != null; folder = folder.Parent)
            {
                Match match = Regex.Match(folder.Name, @"^(.+) (\d+\.\d+)$");
                if (match.Success)
                {
                    installation = match.Groups[1].Value;
                    version = match.Groups[2].Value;
                    return;
                }
            }
        }

        /// <summary>Takes the newest product installed; leaves both as they are when none is.</summary>
        public static void FindProductAndVersionFromRegistry(ref string installation, ref string version)
        {
            ProductActivateClient client = new ProductActivateClient();
            Version newest = null;
            using (RegistryKey products = Registry.LocalMachine.OpenSubKey(ProductActivateClient.RegistryRoot))
            {
                if (products == null)
                    return;
                foreach (string product in products.GetSubKeyNames())
                {
                    string productVersion = null;
                    if (client.GetRegistryFolder(product, false, ref productVersion) == null)
                        continue;
                    Version installed = Version.Parse(productVersion);
                    if (newest == null || installed > newest)
                    {
                        newest = installed;
                        installation = product;
                        version = productVersion;
                    }
                }
            }
        }
    }
}
