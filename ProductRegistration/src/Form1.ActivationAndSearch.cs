/*
 * Drives the evaluation, activation and license-search steps of the registration wizard, and turns
 * the user's choices into web-service requests whose returned license XML is saved to disk. The
 * evaluation and serial paths first check connectivity. When the service cannot be reached,
 * evaluation sends the user to a browser page, while serial activation writes an offline
 * activation XML file for each serial instead. Returned licenses are read with small XML helpers
 * that pick out tokens and add-on flags into the _diVersion, _diFlags and _ocFlags strings; both
 * request paths clear these strings at the start. The search part walks the chosen fixed drives
 * folder by folder and lists matching license files, while DoEvents keeps the form responsive.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using Atalasoft.Imaging;
using DotImageActivationWizard;
using Gui;
using Gui.Wizard;
using ProductActivationWizard;

namespace ProductRegistration {
    public partial class Form1 : System.Windows.Forms.Form {

        /// <summary>
        /// Returns true only when both the internet check and the web-service check pass; on either
        /// failure it shows an info link and returns false, and the caller stops.
        /// </summary>
        private bool IsConnectionForEvaluationEstablished() {
            if(!ProductActivateClient.IsConnectedToInternet()) {
                Log.LogWarning("No connection could be established to the internet");
                SetInfoUrl(GlobalResources.GetString("InternetNotFound"), EvalUrl, true);
                return false;
            }
            
            HttpStatusCode? statusCode;
            if( !_activateClient.IsWebServiceAvailable(out statusCode) )
            {
                Log.LogWarning("No connection could be established to the webservice");
                string link = EvalUrl;
                if (statusCode.HasValue) {
                    // The link gets a query with the current tick count and the numeric status
                    // code, for example "?time=<ticks>&response_code=503"; without a status code
                    // the bare evaluation URL is used.
                    link += String.Format("?time={0}&response_code={1}", DateTime.Now.Ticks, (int)statusCode.Value);
                }
                panelInformation.Visible = true;
                SetInfoUrl(GlobalResources.GetString("NOCONNECTION4"), link, true);
                // Opening the browser is best effort: a failure is only logged, and the method
                // still returns false.
                try {
                    System.Diagnostics.Process.Start(link);
                } catch (Exception ex) {
                    Log.LogWarning("Cant open browser window. Exception: {0}", ex.Message);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends one evaluation request per checked product, plus at most one combined request for
        /// all OCR items, and saves each returned license. Returns false only when the connection
        /// check fails; service exceptions propagate to the caller.
        /// </summary>
        private bool RequestEval() {
            Log.LogInfo("Requesting evaluation");
            // The add-on summary strings are cleared so values left by an earlier activation do
            // not show up after an evaluation.
            _diFlags = "";
            _diVersion = "";
            _ocFlags = "";
            if(!IsConnectionForEvaluationEstablished()) {
                return false;
            }
            // Get Mac Address
            string pid = ProductActivateClient.GetMacAddress();
            Log.LogVerbose("Connection established to webservice");
            // Get Version Number
            ProductActivationWizard.com.atalasoft.AssemblyVersion avn = _activateClient.GetVersionNumber(false, chkOldLicenseEval.Checked);
            _activateClient.GetVersionNumber(true, chkOldLicenseEval.Checked);
            Log.LogVerbose("Processing product evaluation list");
            String nvFlags = "";
            String ocrFlags = "";
            string licenseFile;
            String name = null;
            bool subDocClean = false;
            bool subPhotoEff = false;
            bool useOCR = false;
            List<NameValueObject> evalList = GetCheckedEvalList();
            // List order matters here: a suite item earlier in the list sets subPhotoEff or
            // subDocClean, and later items covered by it are then skipped.
            foreach (NameValueObject itemNVO in evalList) {
                nvFlags = "";
                name = itemNVO.ID;
                switch (name)
                {
                    // These add-on IDs never get a request of their own; they reach the service
                    // only as flags on a suite request.
                    case "ADC": // Advanced DocClean
                        continue;
                    case "APE": // Advanced Photo Effects
                        continue;
                    // This suite item carries both add-on flags, so later photo or doc-clean items
                    // are skipped; the subDocClean check below only skips DTS1 when it comes after
                    // this item.
                    case "DID2":
                        nvFlags = "AdvancedDocClean;AdvancedPhotoEffects;";
                        subPhotoEff = true;
                        subDocClean = true;
                        break;
                    case "DIP2":
                        if(subPhotoEff) { continue; }
                        nvFlags = "AdvancedPhotoEffects;";
                        subPhotoEff = true;
                        break;
                    // Sends a request with empty flags but still marks photo effects as covered,
                    // so a later DIP2 item is skipped.
                    case "DIS2":
                        if(subPhotoEff) { continue; }
                        subPhotoEff = true;
                        break;
                }
                if (name == "DTS1") {
                    if(subDocClean) { continue; }
                }
                // The text-extraction flag follows whether the PDF-with-text-extraction codec item
                // is also checked: "TextExtract,on" or "TextExtract,off".
                if(name == "PRS2") {
                    if(IsEvalItemChecked("Codecs", "PDF with Text Extraction")) {
                        nvFlags = "TextExtract,on";
                    } else {
                        nvFlags = "TextExtract,off";
                    }
                }
                if(name == "WSNX2" || name == "JWSX2") {
                    nvFlags = itemNVO.Flag;
                }
                // OCR items are not requested one by one; their non-empty flags are joined with
                // ';' (flags "A" and "B" give "A;B") for the single OCRM request after the loop.
                if (name.StartsWith("OCRM"))
                {
                    useOCR = true;
                    if (itemNVO.Flag.Length > 0)
                    {
                        if (ocrFlags.Length > 0)
                            ocrFlags += ";";
                        ocrFlags += itemNVO.Flag;
                    }
                    continue;
                }
                // IDs longer than four characters are cut to four, for example "DTS1X" becomes
                // "DTS1"; the listed IDs are sent whole.
                if (name != "WSNX2" && name != "JAIX2" && name != "JWSX2" && name != "JADX2" && name != "JAPX2" && name != "JASX2" && name.Length > 4) {
                    name = name.Substring(0, 4);
                }
                
                Log.LogVerbose("Sending HTTP request for retrieving an evaluation license: Name Value Flags: "
                    + nvFlags + "; Assembly Version: " + avn);
                licenseFile = _activation.GetEvaluationLicense_v5(txtEmail.Text, txtPassword.Text,
                    name, nvFlags, avn, pid);
                // The license's Assembly token and the major.minor of the version fetched above
                // decide where SaveLicenseFile stores the file.
                _activateClient.SaveLicenseFile(licenseFile, GetTokenValueFromXML(licenseFile, "Assembly"), this, (avn.Major + "." + avn.Minor), chkOldLicenseEval.Checked);
            }

            if (useOCR)
            {
                Log.LogVerbose("Sending HTTP request for retrieving an evaluation license: Name Value Flags: "
                    + ocrFlags + "; Assembly Version: " + avn);
                licenseFile = _activation.GetEvaluationLicense_v5(txtEmail.Text, txtPassword.Text,
                    "OCRM", ocrFlags, avn, pid);
                _activateClient.SaveLicenseFile(licenseFile, GetTokenValueFromXML(licenseFile, "Assembly"), this, (avn.Major + "." + avn.Minor), chkOldLicenseEval.Checked);
            }

            return true;
        }

        /// <summary>
        /// Shifts each character within the 94-character printable range by the key character at
        /// the same index: ((c - 0x20) + key[i]) % 0x5e + 0x20. For example, 'A' (0x41) with a key
        /// character of 0x50 gives (0x21 + 0x50) % 94 + 32 = 51, which is '3'.
        /// </summary>
        private string Encrypt(string text) {
            string key = "PLACEHOLDER-ENCRYPTION-KEY00";
            StringBuilder builder = new StringBuilder(text.Length);
            for (int index = 0; index < text.Length; index++) {
                int num = (((text[index] - 0x20) + key[index]) % 0x5e) + 0x20;
                builder.Append((char)num);
            }
            return builder.ToString();
        }

        /// <summary>
        /// Asks where to save and writes an XML activation request so the serial can be activated
        /// from another machine. Returns true when saved and false when the dialog is cancelled;
        /// exceptions are logged and rethrown, and the dialog is always disposed.
        /// </summary>
        private bool SaveOfflineFile(string serial, string email, string password) {
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.DefaultExt = ".bin";
            dialog.OverwritePrompt = true;
            dialog.FileName = "AtalasoftActivationFile_" + GetProductNameFromSerial(serial, true) + ".xml";
            Log.LogVerbose("Saving Activation File: " + dialog.FileName);
            dialog.Title = GlobalResources.GetString("SAVEOFFLINETITLE");
            try {
                if(dialog.ShowDialog(this) == DialogResult.OK) {
                    StringBuilder sb = new StringBuilder();
                    // The writer reports UTF-8, so the XML declaration says utf-8 and matches the
                    // UTF-8 bytes written to the file below.
                    StringWriterWithEncoding sww = new StringWriterWithEncoding(sb, System.Text.Encoding.UTF8);

                    XmlTextWriter xmlTextWriter = new XmlTextWriter(sww);
                    xmlTextWriter.Formatting = Formatting.Indented;
                    xmlTextWriter.WriteStartDocument();
                    xmlTextWriter.WriteStartElement("AtalasoftOfflineActivationFile");
                    string[] splitvalue = Application.ProductVersion.Split('.');
                    xmlTextWriter.WriteElementString("ActivationVersion", splitvalue[0] + "." + splitvalue[1]);
                    xmlTextWriter.WriteElementString("Email", email);
                    xmlTextWriter.WriteElementString("EncPassword", Encrypt(password));
                    // With no serial (free photo path) only the account and version fields are
                    // written, with no machine binding.
                    if(serial != null) {
                        xmlTextWriter.WriteElementString("SerialNumber", serial.Trim());
                        // A server license is bound either to the typed IP or to this machine's
                        // MAC address, and it always carries the typed server name rather than the
                        // local machine name.
                        if(_server) {
                            if(optBindIP.Checked) {
                                xmlTextWriter.WriteElementString("ServerIP", txtIP.Text);
                            } else {
                                xmlTextWriter.WriteElementString("MachineID", ProductActivateClient.GetMacAddress());
                            }
                            xmlTextWriter.WriteElementString("MachineName", txtServerName.Text);
                        } else {
                            xmlTextWriter.WriteElementString("MachineID", ProductActivateClient.GetMacAddress());
                            xmlTextWriter.WriteElementString("MachineName", System.Environment.MachineName);
                            xmlTextWriter.WriteElementString("UserName", System.Environment.UserName);
                        }
                    }
                    ProductActivationWizard.com.atalasoft.AssemblyVersion avn = _activateClient.GetVersionNumber(serial != null && serial.StartsWith("DTS"),
                        (numLicenseVersion.Value < 5));
                    // The requested version is written in invariant culture, so a decimal
                    // separator is always '.'.
                    string version = numLicenseVersion.Value.ToString(CultureInfo.InvariantCulture);
                    xmlTextWriter.WriteElementString("Version", version);
                    xmlTextWriter.WriteEndElement();
                    xmlTextWriter.WriteEndDocument();
                    xmlTextWriter.Flush();
                    xmlTextWriter.Close();
                    sww.Close();
                    byte[] myByte = System.Text.Encoding.UTF8.GetBytes(sb.ToString());
                    // FileMode.Create replaces any existing file; the save dialog has already
                    // asked before overwriting.
                    FileStream fs = new FileStream(dialog.FileName, FileMode.Create, FileAccess.Write, FileShare.Write);
                    fs.Write(myByte, 0, myByte.Length);
                    fs.Close();
                    Log.LogInfo("Activation File saved");
                    return true;
                }
            } catch (Exception e) {
                Log.LogError("Exception occured while saving Activation File: " + e);
                throw;
            } finally {
                dialog.Dispose();
            }
            Log.LogInfo("Activation File not saved");
            return false;
        }

        /// <summary>
        /// Runs serial activation for the wizard. When the service is unreachable, it saves offline
        /// files instead; otherwise it checks the logon fields and activates each serial in
        /// _allSerials, stopping at the first failure. Returns true when the wizard may move on.
        /// </summary>
        private bool ActivateSerial(bool checkLogon) {
            _diFlags = "";
            _diVersion = "";
            _ocFlags = "";
            string email = txtEmail.Text;
            string password = txtPassword.Text;
            if (!_activateClient.IsWebServiceAvailable())
            {
                Log.LogWarning("No connection could be established to the webservice");
                panelInformation.Visible = true;
                MessageBox.Show(GlobalResources.GetString("NOCONNECTION3"), GlobalResources.GetString("NOCONNECTIONCAPTION"),
                    MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);

                bool saved = false;
                if (this.optFreePhoto.Checked) {
                    saved = SaveOfflineFile(null, email, password);
                } else {
                    // saved is overwritten on each pass, so it ends up holding the result for the
                    // last serial only.
                    foreach (string serial in _allSerials) {
                        saved = SaveOfflineFile(serial, email, password);
                    }
                }
                // A saved offline file counts as success; the finish page text is changed to
                // explain how to complete activation elsewhere.
                if (saved) {
                    this.lblFinishDesc2.Text = "Please activate your license by using our online webform at http://www.atalasoft.example/portal/activateserial/, or using another computer with an internet connection to activate the license.";
                    return true;
                }
                panelInformation.Visible = false;
                return false;
            }

            // The flag is set before the logon checks, so it stays true even when validation
            // returns false below.
            _activated = true;
            if (checkLogon) {
                if (email.Length == 0)
                {
                    panelInformation.Visible = true;
                    lblInfo.Text = GlobalResources.GetString("ENTEREMAIL");
                    return false;
                }
                if (password.Length == 0)
                {
                    panelInformation.Visible = true;
                    lblInfo.Text = GlobalResources.GetString("ENTERPASSWORD");
                    return false;
                }

                //http://regexlib.com/RE.aspx?page=2&cp=1 - rule for email address validation
                Regex objRegex = new Regex(@"[\w\.-]+(\+[\w-]*)?@([\w-]+\.)+[\w-]+");
                // IsMatch searches the whole text for the pattern, so the text only has to contain
                // an address-shaped part.
                if(!objRegex.IsMatch(email)) {
                    panelInformation.Visible = true;
                    lblInfo.Text = GlobalResources.GetString("ENTEREMAIL");
                    return false;
                }
            }
            panelInformation.Visible = true;
            lblInfo.Text = GlobalResources.GetString("PROCESSING");
            // Refresh paints the processing message now, because the network calls below block the
            // UI thread.
            panelInformation.Refresh();

            try {
                // Each run starts with no backup folder chosen and the backup offer enabled again.
                _activateClient._backupFolder = null;
                _activateClient._showBackupOption = true;
                if (optFreePhoto.Checked) {
                    if (ActivateSerial(null, email, password)) { return true; }
                    return false;
                } else {
                    // Serials are activated in order; any saved before a failing one stay saved.
                    foreach (string serial in _allSerials) {
                        if (!ActivateSerial(serial, email, password)) {
                            return false;
                        }
                    }
                }
            } catch (Exception e) {
                panelInformation.Visible = true;
                // Known account and password errors are recognised by substrings in the exception
                // message, because they arrive as message text.
                if (e.Message.IndexOf("AccountNotFoundException") > -1  || e.Message.IndexOf("Invalid Customer Account") > -1) {
                    Log.LogWarning("Invalid customer account entered while activating serial number(s)");
                    lblInfo.Text = GlobalResources.GetString("NOEMAIL");
                } else if (e.Message.IndexOf("InvalidPasswordException") > -1 || e.Message.IndexOf("Incorrect Password") > -1) {
                    Log.LogWarning("Incorrect password entered while activating serial number(s)");
                    lblInfo.Text = GlobalResources.GetString("INCORRECTPASSWORD");
                } else {
                    Log.LogWarning("Exception occured while activating serial number(s): " + e);
                    // Other errors show the text after the first "-->", for example "Server error
                    // --> Serial expired" shows " Serial expired"; with no marker the whole
                    // message is shown.
                    int index = e.Message.IndexOf("-->");
                    if(index >= 0) {
                        index += 3;
                    } else {
                        index = 0;
                    }
                    lblInfo.Text = e.Message.Substring(index, e.Message.Length - index);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Activates one serial (null means the free photo product), saves the license, and warns
        /// when the version received or the installed SDK version differs from what was asked for.
        /// Returns false only when the server folder choice is cancelled; service errors propagate
        /// to the caller.
        /// </summary>
        private bool ActivateSerial(string serial, string email, string password) {
            Log.LogVerbose("Attempting to activate serial number(s)");
            ProductActivationWizard.com.atalasoft.ProductRegistrationInfo reg = _activateClient.GetRegInfo(serial, (numLicenseVersion.Value < 5));
            // Normalises the requested version to major.minor text: a value of 5 becomes "5.0" and
            // 4.5 stays "4.5". Both parts are then copied into the registration info.
            string requestedVersion = numLicenseVersion.Value.ToString(CultureInfo.InvariantCulture).Contains(".") ? (numLicenseVersion.Value.ToString(CultureInfo.InvariantCulture)) : (numLicenseVersion.Value.ToString(CultureInfo.InvariantCulture) + ".0");
            string[] splitvalue = requestedVersion.Split('.');
            reg.Version.Major = Convert.ToInt32(splitvalue[0]);
            reg.Version.Minor = Convert.ToInt32(splitvalue[1]);

            // With IP binding, the typed IP replaces the MAC address as MachineID.
            if(_server && optBindIP.Checked) {
                reg.MachineID = txtIP.Text;
                reg.MachineName = txtServerName.Text;
            }
            string license = null;
            // don't worry for old license as SDK class is no longer used for free trial
            if (optFreePhoto.Checked)
            {
                Log.LogVerbose("Sending HTTP request for activating the Photo product via serial no.");
                license = _activation.ActivateProduct_Photo(reg, email, password);
            }
            else
            {
                Log.LogVerbose("Sending HTTP request for product activation via serial no.");
                license = _activation.ActivateProduct_v2(reg, email, password);
            }

            // Only DI and OC serials are scanned for add-on flags, which fills the summary
            // strings.
            if(serial != null) {
                if (serial.StartsWith("DI") || serial.StartsWith("OC")) {
                    CheckAddOns(license);
                }
            }
            string assemblyName = GetTokenValueFromXML(license,"Assembly");
            string version = GetTokenValueFromXML(license, "Version");
            // The versions are compared as strings, so the license's Version token must match the
            // "major.minor" form exactly to avoid the notice.
            if(!version.Equals(requestedVersion)) {
                string prodName = (serial == null) ? "DotImage Photo" : GetProductNameFromSerial(serial, true);
                Log.LogWarning("Requested license version for " + prodName + " could not be retrieved, license version "
                    + version + " was provided instead");
                MessageBox.Show(this, "The requested license version for " + prodName + " could not be retrieved.\r\nA license for version " + version+ " was provided instead.", "License Version Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            if (serial != null && IsServerSerial(serial)) {
                Log.LogVerbose("License is a server license");
                string bindingPath = null;
                FolderBrowserDialog folderDialog = new FolderBrowserDialog();
                folderDialog.Description = GlobalResources.GetString("CHOOSEBIN");
                // A server license goes to the folder the user picks, with a trailing backslash
                // added; cancelling aborts this serial with a "cancelled" message.
                if (folderDialog.ShowDialog(this) == DialogResult.OK) {
                    bindingPath = folderDialog.SelectedPath + "\\";
                } else {
                    panelInformation.Visible = true;
                    lblInfo.Text = GlobalResources.GetString("CANCELLED");
                    return false;
                }
                if(bindingPath != null) {
                    _activateClient.SaveLicenseFileNoPrompt(license, assemblyName, this, bindingPath);
                } else {
                    _activateClient.SaveLicenseFile(license, assemblyName, this, version, (numLicenseVersion.Value < 5));
                }
            } else {
                _activateClient.SaveLicenseFile(license, assemblyName, this, version, (numLicenseVersion.Value < 5));
            }

            // CHECK VERSION MISMATCH
            string rVersion = null;
            string prod = _activateClient.ProductNameFromAssembly(assemblyName);
            _activateClient.GetRegistryFolder(prod, (numLicenseVersion.Value < 5), ref rVersion);
            // Both versions are parsed as invariant doubles, for example license "10.0" against
            // installed "10.5" gives the out-of-date warning; no warning appears when no installed
            // version is found.
            if(rVersion != null && Convert.ToDouble(version, CultureInfo.InvariantCulture) < Convert.ToDouble(rVersion, CultureInfo.InvariantCulture)) {
                Log.LogWarning("Installed version of the SDK is " + rVersion + ", however license file is for " + version);
                string vm = "Your installed " + prod + " SDK is v" + rVersion + " while your " + GetProductNameFromSerial(serial, true) +
                    " license file is v" + version + ".  Please contact sales to obtain an upgraded license compatible with the installed SDK, " +
                    "or request an evaluation license while your serial number is in process of being updated.  This will avoid 'Out of Date License File' Exceptions.  " +
                    "License upgrades can be purchased from atalasoft.example.";
                MessageBox.Show(this, vm, "License Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return true;
        }

        /// <summary>
        /// Returns the inner text of the first child of the top-level License element whose name
        /// matches, ignoring case, or null when none matches. XmlResolver is null, so no external
        /// resources are fetched while parsing; malformed XML throws.
        /// </summary>
        private string GetTokenValueFromXML(string xmlString, string name) {
            XmlDataDocument document = new XmlDataDocument();
            document.XmlResolver = null;
            document.LoadXml(xmlString);
            foreach (XmlNode node in document.ChildNodes) {
                if(node.Name == "License") {
                    foreach (XmlNode childNode in node.ChildNodes)  {
                        if(childNode.Name.ToUpper() == name.ToUpper()) {
                            return childNode.InnerText;
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Reads the Flag children of the top-level License element and adds readable names to
        /// _diVersion, _diFlags and _ocFlags for the finish page. Each Flag is read through its
        /// name attribute and matched after upper-casing.
        /// </summary>
        private void CheckAddOns(string xmlString) {
            Log.LogVerbose("Checking the license file for add-on tags");
            XmlDataDocument document = new XmlDataDocument();
            document.XmlResolver = null;
            document.LoadXml(xmlString);
            foreach (XmlNode node in document.ChildNodes) {
                if (node.Name == "License") {
                    foreach (XmlNode childNode in node.ChildNodes) {
                        if(childNode.Name.ToUpper() == "FLAG") {
                            string flag = childNode.Attributes.GetNamedItem("name").Value.ToUpper();
                            switch (flag) {
                                case "DOCUMENT":
                                    _diVersion = " Document Imaging"; break;
                                case "PHOTO PRO":
                                    _diVersion = " Photo Pro"; break;
                                case "ADVANCEDDOCCLEAN":
                                    // Each entry is a line break plus six spaces of indent, joined
                                    // with commas; for example doc clean then color extraction
                                    // gives "\r\n      Advanced Document Cleanup,\r\n      Color
                                    // Extraction".
                                    if (_diFlags.Length == 0) { _diFlags = "\r\n      Advanced Document Cleanup"; } else { _diFlags += ",\r\n      Advanced Document Cleanup"; }; break;
                                case "ADVANCEDPHOTOEFFECTS":
                                    if (_diFlags.Length == 0) { _diFlags = "\r\n      Advanced Photo Effects"; } else { _diFlags += ",\r\n      Advanced Photo Effects"; }; break;
                                case "COLOREXTRACTION":
                                    if (_diFlags.Length == 0) { _diFlags = "\r\n      Color Extraction"; } else { _diFlags += ",\r\n      Color Extraction"; }; break;
                                case "PDFTRANSLATOR":
                                    if (_ocFlags.Length == 0) { _ocFlags = "\r\n      Searchable PDF Module"; } else { _ocFlags += ",\r\n      Searchable PDF Module"; }; break;
                                case "EV_BASELINE":
                                    // The baseline OCR entry is added only once, even when several
                                    // baseline flags appear.
                                    if (_ocFlags.Length == 0) { _ocFlags = "\r\n      Expervision OCR"; } else if (_ocFlags.IndexOf("Expervision") == -1) { _ocFlags += ",\r\n      Expervision OCR"; }; break;
                                case "EV_ASIAN":
                                    // When a baseline OCR entry already exists, it is renamed to
                                    // the Asian edition instead of adding a second line; otherwise
                                    // the Chinese character entry is added.
                                    if (_ocFlags.Length == 0) { _ocFlags = "\r\n      Expervision Chinese Character OCR"; } else if (_ocFlags.IndexOf("Expervision") > -1) { _ocFlags = _ocFlags.Replace("Expervision", "Expervision Asian Edition"); } else { _ocFlags += ",\r\n      Expervision Chinese Character OCR"; }; break;
                                case "GLYPHREADER":
                                    if (_ocFlags.Length == 0) { _ocFlags = "\r\n      GlyphReader OCR"; } else { _ocFlags += ",\r\n      GlyphReader OCR"; }; break;
                            }
                        }
                    }
                }
            }
        }

        #region Events

        /// <summary>
        /// Back from the evaluation finish page goes to the login page instead of the previous
        /// page.
        /// </summary>
        private void pageEvalComplete_CloseFromBack(object sender, Gui.Wizard.PageEventArgs e) {
            e.Page = pageLogin;
        }

        private void pageActivateComplete_CloseFromBack(object sender, Gui.Wizard.PageEventArgs e) {
            // Cancel is enabled again when leaving the activation finish page backwards.
            wizard1.CancelEnabled = true;
            e.Page = pageRequestOrActivate;
        }

        private void optBindIP_CheckedChanged(object sender, EventArgs e) {
            groupIP.Enabled = optBindIP.Checked;
        }

        /// <summary>
        /// Applies the proxy, if one is given, to both the client and the activation service, then
        /// sends Next to the page for the chosen action. A proxy error keeps the user on this page
        /// and shows the message.
        /// </summary>
        private void pageProxy_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e) {
            panelInformation.Visible = false;
            if(txtProxyAddress.Text.Length > 0) {
                try {
                    WebProxy wp = _activateClient.SetProxy(txtProxyAddress.Text, txtProxyUsername.Text, txtProxyPassword.Text);
                    _activation.Proxy = wp;
                } catch (Exception ex) {
                    lblInfo.Text = ex.Message;
                    panelInformation.Visible = true;
                    e.Page = pageProxy;
                    return;
                }
            }
            if(optActivateFile.Checked) {
                e.Page = pageActivateFile;
            } else if(optActivateSerialNumber.Checked) {
                e.Page = pageSerialNumber;
            } else if(optEvaluate.Checked) {
                // The evaluation list is rebuilt before the login page opens, so the checkboxes
                // match the current state.
                PopulateEvalOptions();
                e.Page = pageLogin;
            } else {
                e.Page = pageRequestOrActivate;
            }
        }

        private void pageProxy_CloseFromBack(object sender, Gui.Wizard.PageEventArgs e) {
            e.Page = pageRequestOrActivate;
        }

        private void btnProxy_Click(object sender, EventArgs e) {
            wizard1.NextTo(pageProxy);
        }
        #endregion

        /// <summary>
        /// Finds the installed SDK version and the current edition. The version from the registry,
        /// with DotTwain as a fallback, becomes the default license version, and the first matching
        /// edition flag in the license file is stored in _currentDILicense.
        /// </summary>
        private void CheckForCurrentDotImageLicense() {
            Log.LogVerbose("Checking for current DotImage License");
            string rVersion = null;
            string licFile = _activateClient.GetRegistryFolder("DotImage", false, ref rVersion) + "\\Atalasoft.dotImage.lic";
            if (rVersion == null) {
                licFile = _activateClient.GetRegistryFolder("DotTwain", false, ref rVersion) + "\\Atalasoft.DotTwain.lic";
            }
            if(rVersion != null) {
                decimal dec = decimal.Parse(rVersion, NumberStyles.Float, CultureInfo.InvariantCulture);
                // The maximum is raised first because a NumericUpDown throws when Value is set
                // outside its range.
                if(dec > numLicenseVersion.Maximum) {
                    numLicenseVersion.Maximum = dec;
                }
                numLicenseVersion.Value = dec;
            }
            string licenseFileLocation = _activateClient.GetLicenseFileLocationFolder("DotImage", rVersion, false) + "\\Atalasoft.dotImage.lic";
            // When no license is found at the configured location, the file in the registry folder
            // is used instead.
            if(licenseFileLocation == null || !File.Exists(licenseFileLocation)) {
                licenseFileLocation = licFile;
            }
            if (licenseFileLocation != null && File.Exists(licenseFileLocation)) {
                XmlTextReader xtr = new XmlTextReader(licenseFileLocation);
                xtr.XmlResolver = null;
                while (xtr.Read()) {
                    // Reading stops at the first Flag naming an edition; other flags are passed
                    // over.
                    if (xtr.LocalName == "Flag") {
                        string name = xtr.GetAttribute("name");
                        if (name == "Document" || name == "Photo Pro" || name == "Photo") {
                            Log.LogVerbose("Found license for product " + name);
                            _currentDILicense = name;
                            break;
                        }
                    }
                }
                xtr.Close();
            }
        }

        /// <summary>
        /// Maps the stored edition name to the enum: any other non-empty name counts as Photo, and
        /// an empty string gives None.
        /// </summary>
        private DotImageEdition GetCurrentLicenseEdition() {
            if (_currentDILicense.Length > 0) {
                if (_currentDILicense == "Document") {
                    return DotImageEdition.Document;
                } else if (_currentDILicense == "Photo Pro") {
                    return DotImageEdition.PhotoPro;
                } else {
                    return DotImageEdition.Photo;
                }
            }
            return DotImageEdition.None;
        }

        #region Events

        private void txtEmail2_KeyUp(object sender, KeyEventArgs e) {
            // On this login page Next needs only an email and a password.
            this.wizard1.NextEnabled = (this.txtEmail.Text.Length > 0) && (this.txtPassword.Text.Length > 0);
        }

        private void txtPassword2_KeyUp(object sender, KeyEventArgs e) {
            this.wizard1.NextEnabled = (this.txtEmail.Text.Length > 0) && (this.txtPassword.Text.Length > 0);
            // Return acts like clicking Next once both fields are filled.
            if(this.wizard1.NextEnabled && e.KeyCode == Keys.Return) {
                this.wizard1.Next();
            }
        }

        private void txtEmail_KeyUp(object sender, KeyEventArgs e) {
            // On the evaluation login page Next also needs at least one product checked in the
            // evaluation list.
            this.wizard1.NextEnabled = (this.txtEmail.Text.Length > 0) && (this.txtPassword.Text.Length > 0) && lvEval.CheckedItems.Count > 0;
        }

        private void txtPassword_KeyUp(object sender, KeyEventArgs e) {
            this.wizard1.NextEnabled = (this.txtEmail.Text.Length > 0) && (this.txtPassword.Text.Length > 0) && lvEval.CheckedItems.Count > 0;
            if(this.wizard1.NextEnabled && e.KeyCode == Keys.Return) {
                this.wizard1.Next();
            }
        }
        #endregion

        /// <summary>
        /// Lists license files on the checked drives. Each drive root is scanned first, and its
        /// top-level folders become the roots whose subtrees are then walked, with the progress bar
        /// counting these roots.
        /// </summary>
        private void FindLocalLicenseFiles() {
            Log.LogInfo("Searching for local license files on the system");
            _searchFolders = new StringCollection();
            listLicenseFiles.Items.Clear();

            // this will add all folders that come off the 'current' drives
            foreach(string drive in listDrives.CheckedItems) {
                FindLocalLicenseFiles(drive);
            }
            progressLicenseSearch.Minimum = 0;
            progressLicenseSearch.Maximum = _searchFolders.Count;
            progressLicenseSearch.Step = 1;
            
            // search the root folders
            StringCollection rootSearch = new StringCollection();
            // The top-level folders are moved into rootSearch and _searchFolders is cleared, so it
            // can then hold only the pending subfolders of the current root.
            string[] thisSearch = new String[_searchFolders.Count];
            _searchFolders.CopyTo(thisSearch,0);
            rootSearch.AddRange(thisSearch);
            _searchFolders.Clear();

            while(rootSearch.Count > 0) {
                FindLocalLicenseFiles(rootSearch[0]);
                rootSearch.RemoveAt(0);
                // then do a depth first search for license files
                while(_searchFolders.Count > 0) {
                    string newFolder = _searchFolders[0];
                    _searchFolders.RemoveAt(0);
                    FindLocalLicenseFiles(newFolder);
                    // DoEvents keeps the form painting during the long synchronous walk; the
                    // caller disables the controls so no new search can start meanwhile.
                    Application.DoEvents();
                }
                progressLicenseSearch.PerformStep();
                Application.DoEvents();
            }
            Log.LogVerbose("Search concluded");
            // The bar is reset to zero for the next search.
            progressLicenseSearch.Value = 0;
        }

        /// <summary>
        /// Queues the direct subfolders of path; folders that cannot be listed, such as ones with
        /// access denied, are silently skipped.
        /// </summary>
        private void LoadSearchFolders(String path) {
            try {
                string[] di = Directory.GetDirectories(path);
                if(di.Length > 0) {
                    _searchFolders.AddRange(di);
                }
            } catch {
                
            }
        }

        /// <summary>
        /// Adds every matching license file in path to the list, already checked, then queues its
        /// subfolders; any error skips this folder without stopping the search.
        /// </summary>
        private void FindLocalLicenseFiles(String path) {
            try {
                string[] files = Directory.GetFiles(path, "Atalasoft*.lic");
                ListViewItem lvi;
                foreach (string file in files) {
                    lvi = new ListViewItem(file);
                    lvi.Checked = true;
                    listLicenseFiles.Items.Add(lvi);
                }
                LoadSearchFolders(path);
            } catch {
                
            }
        }

        private void pageLicenseSearch_ShowFromNext(object sender, EventArgs e) {
            // Next stays disabled until a search has finished.
            this.wizard1.NextEnabled = false;
            listDrives.Items.Clear();
            string[] drives = System.Environment.GetLogicalDrives();
            foreach(string drive in drives) {
                // Only drives reported as fixed are offered, and each is pre-checked.
                if(GetDriveType(drive) == DRIVE_FIXED) {
                    listDrives.Items.Add(drive, CheckState.Checked);
                }
            }
        }

        private void pageLicenseSearch_CloseFromBack(object sender, Gui.Wizard.PageEventArgs e) {
            // Whether the user goes Back or Next from this page, they return to the
            // request-or-activate page.
            e.Page = pageRequestOrActivate;
        }

        private void pageLicenseSearch_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e) {
            e.Page = pageRequestOrActivate;
        }

        /// <summary>
        /// Locks wizard navigation and the search controls while the search runs, then unlocks
        /// them. Delete is enabled only when at least one file was found.
        /// </summary>
        private void btnSearchForLicenses_Click(object sender, EventArgs e) {
            this.wizard1.NextEnabled = false;
            this.wizard1.BackEnabled = false;
            this.wizard1.CancelEnabled = false;
            listLicenseFiles.Enabled = false;
            lblLicenseSearch.Text = "Searching: ";
            btnSearchForLicenses.Enabled = false;
            btnDeleteLicenseFiles.Enabled = false;
            progressLicenseSearch.Visible = true;
            this.Cursor = Cursors.WaitCursor;
            FindLocalLicenseFiles();
            this.Cursor = Cursors.Default;
            progressLicenseSearch.Visible = false;
            lblLicenseSearch.Text = "License files found:";
            listLicenseFiles.Enabled = true;
            this.wizard1.NextEnabled = true;
            this.wizard1.BackEnabled = true;
            this.wizard1.CancelEnabled = true;
            btnSearchForLicenses.Enabled = true;
            btnDeleteLicenseFiles.Enabled = (listLicenseFiles.Items.Count > 0);
        }
    }
}
