using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Microsoft.Win32;
using ProductActivationWizard.com.atalasoft;
using ProductActivationWizard.Properties;

namespace ProductActivationWizard
{
    /// <summary>
    /// The machine's side of activation: whether the activation service answers, this machine's identity,
    /// the installed products (HKLM\SOFTWARE\Atalasoft\&lt;product&gt;\&lt;version&gt;, the install folder in
    /// its InstallDir value) and the licence files.
    /// </summary>
    public class ProductActivateClient
    {
        internal const string RegistryRoot = @"SOFTWARE\Atalasoft";

        /// <summary>Where SaveLicenseFile copies licence files it replaces; asked for once when null.</summary>
        internal string _backupFolder;

        /// <summary>Whether SaveLicenseFile offers to back up a licence file it replaces.</summary>
        internal bool _showBackupOption;

        private WebProxy _proxy;

        public bool IsWebServiceAvailable()
        {
            HttpStatusCode? statusCode;
            return IsWebServiceAvailable(out statusCode);
        }

        /// <param name="statusCode">The status of the service's answer; null when none came.</param>
        public bool IsWebServiceAvailable(out HttpStatusCode? statusCode)
        {
            statusCode = null;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Settings.Default.ProductActivationWizard_com_atalasoft_ProductActivation);
            request.Timeout = 5000;
            if (_proxy != null)
                request.Proxy = _proxy;
            try
            {
                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                    statusCode = response.StatusCode;
            }
            catch (WebException e)
            {
                using (HttpWebResponse response = e.Response as HttpWebResponse)
                    statusCode = response?.StatusCode;
            }
            return statusCode == HttpStatusCode.OK;
        }

        /// <summary>True when a network interface other than loopback is up.</summary>
        public static bool IsConnectedToInternet()
        {
            return NetworkInterface.GetAllNetworkInterfaces().Any(adapter =>
                adapter.NetworkInterfaceType != NetworkInterfaceType.Loopback && adapter.OperationalStatus == OperationalStatus.Up);
        }

        public static string GetMacAddress()
        {
            return MACInfo.GetMacInfo().FirstOrDefault();
        }

        /// <summary>The installed DotImage (or DotTwain) version; 0.0 when it isn't installed.</summary>
        public AssemblyVersion GetVersionNumber(bool dotTwain, bool oldLicense)
        {
            string version = null;
            GetRegistryFolder(dotTwain ? "DotTwain" : "DotImage", oldLicense, ref version);
            AssemblyVersion assemblyVersion = new AssemblyVersion();
            if (version != null)
            {
                Version installed = Version.Parse(version);
                assemblyVersion.Major = installed.Major;
                assemblyVersion.Minor = installed.Minor;
            }
            return assemblyVersion;
        }

        public ProductRegistrationInfo GetRegInfo(string serial, bool oldLicense)
        {
            return new ProductRegistrationInfo
            {
                SerialNumber = serial,
                Version = GetVersionNumber(serial != null && serial.StartsWith("DTS"), oldLicense),
                MachineID = GetMacAddress(),
                MachineName = Environment.MachineName,
                UserName = Environment.UserName
            };
        }

        /// <summary>
        /// The install folder of the newest version of the product that the registry lists, which it puts in
        /// <paramref name="version"/>; null when the product isn't installed.
        /// </summary>
        public string GetRegistryFolder(string product, bool oldLicense, ref string version)
        {
            using (RegistryKey productKey = Registry.LocalMachine.OpenSubKey(RegistryRoot + "\\" + product))
            {
                if (productKey == null)
                    return null;
                Version newest = null;
                string folder = null;
                foreach (string name in productKey.GetSubKeyNames())
                {
                    Version installed;
                    if (!Version.TryParse(name, out installed) || (newest != null && installed <= newest))
                        continue;
                    using (RegistryKey versionKey = productKey.OpenSubKey(name))
                    {
                        string installDir = versionKey.GetValue("InstallDir") as string;
                        if (installDir == null)
                            continue;
                        newest = installed;
                        folder = installDir;
                        version = name;
                    }
                }
                return folder;
            }
        }

        /// <summary>&lt;LocalApplicationData&gt;/Atalasoft/&lt;product&gt;/&lt;version&gt;; null without a version.</summary>
        public string GetLicenseFileLocationFolder(string product, string version, bool oldLicense)
        {
            if (version == null)
                return null;
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Atalasoft", product, version);
        }

        /// <summary>The product of a licence's assembly, for example Atalasoft.dotImage gives DotImage.</summary>
        public string ProductNameFromAssembly(string assemblyName)
        {
            string[] parts = assemblyName.Split('.');
            string name = parts.Length > 1 ? parts[1] : parts[0];
            return char.ToUpperInvariant(name[0]) + name.Substring(1);
        }

        /// <summary>
        /// Writes the licence to &lt;assemblyName&gt;.lic in its product's licence folder for the version. A
        /// file already there is first copied to the backup folder when the user wants it kept.
        /// </summary>
        public void SaveLicenseFile(string license, string assemblyName, IWin32Window owner, string version, bool oldLicense)
        {
            string folder = GetLicenseFileLocationFolder(ProductNameFromAssembly(assemblyName), version, oldLicense);
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, assemblyName + ".lic");
            if (File.Exists(path) && _showBackupOption &&
                MessageBox.Show(owner, "A license file for " + assemblyName + " already exists in " + folder + ".\r\n\r\nDo you want to back it up before it is replaced?",
                    "Existing License File", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                if (_backupFolder == null)
                {
                    using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                    {
                        dialog.Description = "Choose a folder for the backups of the license files that are replaced.";
                        if (dialog.ShowDialog(owner) == DialogResult.OK)
                            _backupFolder = dialog.SelectedPath;
                    }
                }
                if (_backupFolder != null)
                    File.Copy(path, Path.Combine(_backupFolder, assemblyName + ".lic"), true);
            }
            File.WriteAllText(path, license);
        }

        public void SaveLicenseFileNoPrompt(string license, string assemblyName, IWin32Window owner, string pathPrefix)
        {
            File.WriteAllText(pathPrefix + assemblyName + ".lic", license);
        }

        /// <summary>The proxy for this client's requests; a malformed address throws.</summary>
        public WebProxy SetProxy(string address, string user, string password)
        {
            WebProxy proxy = new WebProxy(address);
            if (!string.IsNullOrEmpty(user))
                proxy.Credentials = new NetworkCredential(user, password);
            _proxy = proxy;
            return proxy;
        }
    }
}
