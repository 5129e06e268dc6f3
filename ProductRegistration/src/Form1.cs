/*
 * Runs a multi-page activation and evaluation wizard. The constructor settles the product identity
 * from its arguments or the registry and picks a Java or .NET flavour from the executable name. It
 * then localizes the labels and builds the list of evaluation items to tick by default. Each
 * page's CloseFromNext handler checks its input and sets e.Page to choose the next page; on
 * failure it stays on the same page and shows a message in panelInformation. Serial and
 * offline-file activation call a web service proxy and a client helper, while the evaluation list
 * view keeps related checkboxes exclusive or mirrored between the Popular Choices group and the
 * detailed groups.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using System.Data;
using System.Web;
using System.Data.OleDb;
using System.Net;
using Gui.Wizard;
using ProductActivationWizard.Diagnostics;
using System.Collections.Generic;
using System.Security.Principal;
using System.Collections.Specialized;
using ProductActivationWizard;



namespace ProductRegistration
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Only set when exactly one serial is entered and the web service is reachable; it then
        /// titles the activation-complete page.
        /// </summary>
        private string _productName = "";
        /// <summary>
        /// Static, so every instance of the form shares it. The constructor always overwrites it
        /// with its (possibly registry-filled) argument.
        /// </summary>
        internal static string _productInstallation;
        /// <summary>
        /// Static and shared like _productInstallation. The constructor tests this field, not its
        /// parameter, to decide whether to look the product up in the registry.
        /// </summary>
        internal static string _productVersion;
        private string _diVersion = "";
        private string _diFlags = "";
        private string _ocFlags = "";
        /// <summary>
        /// Set by the serial page: true when the raw serial text is a server serial, in which case
        /// the wizard also moves on to pageServerChoice.
        /// </summary>
        private bool _server;
        private bool _activated;
        /// <summary>
        /// Labels of evaluation items to tick by default. GenerateEvalLists fills it once in the
        /// constructor, and PopulateEvalOptions matches it against lvEval item text by exact,
        /// case-sensitive comparison.
        /// </summary>
        private List<string> EvalOptions = new List<string>();

        /// <summary>
        /// Web service proxy used for the product-name lookup from a serial and for offline keyfile
        /// activation. The constructor gives it the default network credentials.
        /// </summary>
        ProductActivationWizard.com.atalasoft.ProductActivation _activation;

        /// <summary>
        /// Checks that the web service is reachable before the calls that need it, and writes
        /// returned license text to disk.
        /// </summary>
        ProductActivateClient _activateClient;
        /// <summary>
        /// Serials split out of txtSerialNumber. Its length decides between the single-product
        /// title and the multi-activation title, and whether a server serial is allowed.
        /// </summary>
        private string[] _allSerials;
        private Wizard wizard1;
        private WizardPage pageWelcome;
        private WizardPage pageRequestOrActivate;
        private InfoContainer infoWelcome;
        private Header headerRequestOrActivate;
        private RadioButton optActivateFile;
        private RadioButton optActivateSerialNumber;
        private RadioButton optEvaluate;
        private Label label6;
        private WizardPage pageEvalRequest;
        private WizardPage pageEvalComplete;
        private WizardPage pageSerialNumber;
        private WizardPage pageLogin;
        private WizardPage pageServerInfo;
        private WizardPage pageActivateFile;
        private WizardPage pageActivateComplete;
        private WizardPage pageServerChoice;
        private InfoContainer infoActivateComplete;
        private Button btnBrowse;
        private TextBox txtActivationFile;
        private TextBox txtSerialNumber;
        private Header headerSerialNumber;
        private Header headerLogin;
        private InfoContainer infoEvalRequestComplete;
        private Header headerServerChoice;
        private Header headerServerInfo;
        private Header headerEvalRequest;
        private Panel panelInformation;
        private PictureBox pictureBox1;
        private LinkLabel lblInfo;
        private LinkLabel linkCreateAccount;
        private LinkLabel linkRequestPassword;
        private Label lblFinishDesc2;
        private Header headerActivateFile;
        private Label lblToolkit;
        private Label lblWelcomeDesc2;
        private Label lblWelcomeDesc;
        private Label lblPassword;
        private Label lblEmail;
        private Label lblSerialNumber;
        private Label lblActivationFile;
        private Label lblFinishInst;
        private Label lblFinishInst2;
        private TextBox txtPassword;
        private TextBox txtEmail;
        private RadioButton optBindIP;
        private RadioButton optBindMachineID;
        private GroupBox groupIP;
        private Label lblServerName;
        private TextBox txtServerName;
        private Label lblServerIpExp;
        private Label lblServerIp;
        private TextBox txtIP;
        /// <summary>
        /// True when the executable's file name contains the substring tested in the constructor.
        /// It switches [FRAMEWORK] text to Java, hides the free-photo controls and selects the
        /// shorter evaluation list.
        /// </summary>
        private bool _isJoltImage;
        private StringCollection _searchFolders;
        private WizardPage pageProxy;
        private Header headerProxy;
        private Label lblProxyAddress;
        private TextBox txtProxyAddress;
        private Label lblProxyUsername;
        private TextBox txtProxyUsername;
        private Label lblProxyPassword;
        private TextBox txtProxyPassword;
        private Button btnProxy;
        private RichTextBox textFinishDesc;
        private RadioButton optSearchForLicenses;
        private WizardPage pageLicenseSearch;
        private Header headerLicenseSearch;
        private Label lblLicenseSearch;
        private ListView listLicenseFiles;
        private ColumnHeader colLicenseFiles;
        private Label label1;
        private CheckedListBox listDrives;
        private Button btnSearchForLicenses;
        private Button btnDeleteLicenseFiles;
        private ProgressBar progressLicenseSearch;
        private ContextMenu contextMenu1;
        private MenuItem menuLicensesSelectAll;
        private MenuItem menuLicensesUnselectAll;
        private MenuItem menuItem3;
        private MenuItem menuLicensesClear;
        private CheckBox chkOldLicenseEval;
        private RadioButton rdoServerSide;
        private RadioButton rdoClientSide;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private LinkLabel lblChooseToolkitHelp;
        private NumericUpDown numLicenseVersion;
        private RadioButton optFreePhoto;
        private ListView lvEval;
        private ColumnHeader ProductColumn;
        private Label InvalidIPLabel;
        private string _currentDILicense = "";
        private ListView evalSummaryListView;
        private WizardPage pageCreateAccount;
        private TableLayoutPanel tableLayoutPanel1;
        private TextBox phoneNUR;
        private Label emailLabel;
        private TextBox companyNUR;
        private Label phoneLabel;
        private TextBox emailNUR;
        private Label companyLabel;
        private Label passwordLabel;
        private Label lastNameLabel;
        private Label firstNameLabel;
        private TextBox passwordNUR;
        private TextBox firstNameNUR;
        private TextBox lastNameNUR;
        private Label label7;
        private Label regResultLabel;
        private Label invalidEmailLabel;
        private Label passwordConfirmLabel;
        private TextBox passwordConfirmTextBox;
        private Label passwordMismatchLabel;
        NewUserCredentials NewUserRegDetails = new NewUserCredentials();

        /// <summary>
        /// Win32 GetDriveType takes a root path such as "C:\" and returns a drive kind code;
        /// DRIVE_FIXED (3) is the code Win32 uses for fixed disks.
        /// </summary>
        [DllImport("Kernel32.dll", EntryPoint = "GetDriveType", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern uint GetDriveType(string lpRootPathName);

        private const uint DRIVE_FIXED = 3;

        /// <summary>
        /// Builds the controls, resolves product installation and version, creates the service
        /// objects, applies localized text and prepares the default evaluation list, in that order.
        /// </summary>
        public Form1(string productInstallation, string productVersion)
        {
            // Must run first: every later line in the constructor sets properties on controls that
            // this call creates.
            InitializeComponent();

            // The name is lower-cased before the test, so any casing of the substring in the
            // executable name selects the Java flavour.
            if (Path.GetFileNameWithoutExtension(Application.ExecutablePath).ToLower().Contains("jolt"))
            {
                _isJoltImage = true;
            }

            //As of 9.2.2, we'll/ no longer pass information from .aip,
            //instead we'll read registry entries for the product names
            //and choose accordingly (since different bundle suites have
            //different shortcuts).
            if (_productVersion == null)
                VersioningUtilities.FindProductAndVersionFromRegistry(ref productInstallation, ref productVersion);

            //Set product info.
            _productInstallation = productInstallation;
            // The registry lookup runs only while the static version is still null, which holds
            // for the first form created; a later instance keeps whatever arguments it was given.
            _productVersion = productVersion;
            if(_isJoltImage)
            {
                // Runs after the flavour is known. The Java flavour has no free-photo option, so
                // those controls are hidden before the user can pick them.
                HideFreePhotoControls();
            }

            PopulateListView();

            _activation = new ProductActivationWizard.com.atalasoft.ProductActivation();

            // DefaultCredentials carries the current Windows user's identity, so service calls can
            // authenticate through integrated schemes without prompting.
            _activation.Credentials = CredentialCache.DefaultCredentials;

            _activateClient = new ProductActivateClient();

            // setting localized strings
            this.Text = SubstituteFramework(GlobalResources.GetString("ACTIVATIONWIZ"));
            // These assignments replace the designer text with localized strings. Only
            // lblServerIpExp keeps a fixed English text, and the window and welcome titles also
            // pass through SubstituteFramework.
            lblPassword.Text = GlobalResources.GetString("PASSWORDTITLE");
            lblEmail.Text = GlobalResources.GetString("EMAILTITLE");
            lblToolkit.Text = GlobalResources.GetString("TOOLKIT");
            lblSerialNumber.Text = GlobalResources.GetString("SERIALTITLE");
            lblActivationFile.Text = GlobalResources.GetString("ACTIVATIONFILE");
            linkCreateAccount.Text = GlobalResources.GetString("CREATEACCOUNT");
            linkRequestPassword.Text = GlobalResources.GetString("REQUESTPASSWORD");
            optActivateFile.Text = GlobalResources.GetString("ACTIVEATEFROMFILE2");
            optActivateSerialNumber.Text = GlobalResources.GetString("ACTIVATEMACHINE");
            optEvaluate.Text = GlobalResources.GetString("REQUESTEVAL");
            headerActivateFile.Title = GlobalResources.GetString("ACTIVEATEFROMFILE");
            infoWelcome.PageTitle = SubstituteFramework(GlobalResources.GetString("ACTIVATIONWIZ"));
            headerEvalRequest.Title = GlobalResources.GetString("REQUESTEVAL2");
            infoEvalRequestComplete.PageTitle = GlobalResources.GetString("REQUESTCOMPLETE");
            headerRequestOrActivate.Title = GlobalResources.GetString("ACTION");
            infoActivateComplete.PageTitle = GlobalResources.GetString("PRODUCTACTIVATED");
            headerLogin.Title = GlobalResources.GetString("ENTERLOGON");
            headerSerialNumber.Title = GlobalResources.GetString("SERIALACTIVATION");
            btnBrowse.Text = GlobalResources.GetString("BROWSE");
            lblServerIp.Text = GlobalResources.GetString("SERVERIP");
            lblServerIpExp.Text = "Your internal host IP address:";
            lblServerName.Text = GlobalResources.GetString("SERVERNAME");
            lblFinishInst.Text = GlobalResources.GetString("FINISHINSTRUCTION");
            lblFinishInst2.Text = GlobalResources.GetString("FINISHINSTRUCTION2");
            optBindIP.Text = GlobalResources.GetString("BINDTOIP");
            optBindMachineID.Text = GlobalResources.GetString("BINDTOMACHINE");
            // GenerateEvalLists runs last so _isJoltImage is already settled. It appends to
            // EvalOptions, so a second call would add duplicate labels, which Contains would still
            // treat the same.
            CheckForCurrentDotImageLicense();
            GenerateEvalLists();

        }

        /// <summary>
        /// Fills EvalOptions with one of two fixed label sets, chosen by _isJoltImage. A label only
        /// takes effect in PopulateEvalOptions if an lvEval item has exactly the same text.
        /// </summary>
        private void GenerateEvalLists()
        {
            if (!_isJoltImage)
            {
                EvalOptions.Add("DotImage Document Imaging");
                EvalOptions.Add("DotPdf (Generation and Manipulation)");
                EvalOptions.Add("PDF with Text Extraction");
                EvalOptions.Add("1-D and 2-D");
                EvalOptions.Add("WingScan VRS");
                EvalOptions.Add("Writing");
                EvalOptions.Add("DICOM");
                EvalOptions.Add("DWG");
                EvalOptions.Add("JBIG2");
                EvalOptions.Add("JPEG2000");
                EvalOptions.Add("GlyphReader OCR");
                EvalOptions.Add("RecoStar ICR");
                EvalOptions.Add("RecoStar OCR");
                EvalOptions.Add("Tesseract OCR");
                EvalOptions.Add("Searchable PDF (PDF Translator)");
                EvalOptions.Add("Forms Processing");
                EvalOptions.Add("ISIS");
                EvalOptions.Add("Word");
                EvalOptions.Add("DotImage Office Reader");
            }
            else
            {
                EvalOptions.Add("JoltImage");
                EvalOptions.Add("WingScan VRS");
                EvalOptions.Add("Barcode Reader 1-D and 2-D");
                EvalOptions.Add("JoltPdf (Generation and Manipulation)");
                EvalOptions.Add("Java Pdf Encoder");
                EvalOptions.Add("JoltImage Tesseract OCR");
                EvalOptions.Add("Java Office Reader");
            }
        }

        #region Wizard Pages

        /// <summary>
        /// Routes away from the action-choice page by the checked radio button, tested in a fixed
        /// order. With none checked, it stays on this page and asks the user to select an option.
        /// </summary>
        private void pageRequestOrActivate_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e)
        {
            panelInformation.Visible = false;

            if (optEvaluate.Checked)
            {
                e.Page = pageLogin;
                PopulateEvalOptions();
                // Next stays disabled until email and password are both non-empty and at least one
                // evaluation item is checked; ticking the defaults just above normally satisfies
                // the last part.
                wizard1.NextEnabled = (txtEmail.Text.Length > 0 && txtPassword.Text.Length > 0 && lvEval.CheckedItems.Count > 0);
            }
            else if (optFreePhoto.Checked)
            {
                // The free-photo path shares the login page but skips ticking default evaluation
                // items.
                e.Page = pageLogin;
            }
            else if (optActivateSerialNumber.Checked)
            {
                e.Page = pageSerialNumber;
            }
            else if (optActivateFile.Checked)
            {
                e.Page = pageActivateFile;
            }
            else if (optSearchForLicenses.Checked)
            {
                e.Page = pageLicenseSearch;
            }
            else
            {
                // Setting e.Page to the current page cancels navigation; panelInformation carries
                // the reason.
                e.Page = pageRequestOrActivate;
                lblInfo.Text = GlobalResources.GetString("SELECTOPTION");
                panelInformation.Visible = true;
            }
        }

        /// <summary>
        /// Ticks every lvEval item whose text is in EvalOptions and never unticks any. Each tick
        /// raises ItemChecked, so lvEval_ItemChecked applies its exclusion rules in item order, and
        /// a later default can clear an earlier one in the same exclusive set. Skipping items that
        /// are already checked avoids raising redundant events.
        /// </summary>
        private void PopulateEvalOptions()
        {
            foreach (ListViewItem evalKey in lvEval.Items)
            {
                if (EvalOptions.Contains(evalKey.Text) && !evalKey.Checked)
                {
                    evalKey.Checked = true;
                }
            }
        }

        /// <summary>
        /// Leaves e.Page untouched, so the wizard uses its own back target and only hides any
        /// leftover message.
        /// </summary>
        private void pageRequestOrActivate_CloseFromBack(object sender, Gui.Wizard.PageEventArgs e)
        {
            panelInformation.Visible = false;
        }

        /// <summary>
        /// Going back from the serial page always returns to the action choice, even though forward
        /// navigation routes there from several pages.
        /// </summary>
        private void pageSerialNumber_CloseFromBack(object sender, Gui.Wizard.PageEventArgs e)
        {
            panelInformation.Visible = false;
            e.Page = pageRequestOrActivate;
        }

        /// <summary>
        /// Checks the entered serials and picks the completion-page title. The wizard may only move
        /// on when the text is non-empty, every check passes and any server serial is entered
        /// alone. Server serials go on to pageServerChoice; any other serial keeps the wizard's
        /// default next page.
        /// </summary>
        private void pageSerialNumber_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e)
        {
            Log.LogInfo("Preparing to validate and activate serial number(s)");

            // validation
            if (txtSerialNumber.Text.Length == 0)
            {
                // An empty box keeps the user on this page with the SERIALNUM_1 message.
                e.Page = pageSerialNumber;
                lblInfo.Text = GlobalResources.GetString("SERIALNUM_1");
                panelInformation.Visible = true;
            }
            else
            {
                try
                {
                    panelInformation.Visible = true;
                    lblInfo.Text = GlobalResources.GetString("SERIALNUM_2");
                    // Refresh repaints the panel right away, so the progress message is visible
                    // before the web call below blocks the UI thread.
                    panelInformation.Refresh();


                    // this seems a little strange.
                    // There is enough information in the serial
                    // number to activate the license.
                    //
                    // so what really needs to be communicated back
                    // to the user is the right title.
                    _allSerials = SeperateSerials(txtSerialNumber.Text);
                    // The checks run per serial, but the title they set depends only on the count,
                    // so every iteration writes the same title.
                    foreach (string item in _allSerials)
                    {

                        // A server serial is only accepted on its own. With two serials where
                        // either is a server serial, the loop stops there and stays on this page
                        // with SERVERSERIAL.
                        if (IsServerSerial(item) && _allSerials.Length > 1)
                        {
                            lblInfo.Text = GlobalResources.GetString("SERVERSERIAL");
                            panelInformation.Visible = true;
                            e.Page = pageSerialNumber;
                            return;
                        }

                        if (_allSerials.Length == 1)
                        {
                            // With one serial and a reachable service, the title becomes the
                            // returned product name plus ACTIVATION. Without a connection, a
                            // generic PRODUCT_ACTIVATION title is used instead.
                            if (_activateClient.IsWebServiceAvailable())
                            {
                                Log.LogVerbose("Sending HTTP request for deriving product name from serial no.");

                                _productName = _activation.ProductNameFromSerial(item);
                                infoActivateComplete.PageTitle = _productName + " " + GlobalResources.GetString("ACTIVATION");
                            }
                            else
                            {
                                infoActivateComplete.PageTitle = GlobalResources.GetString("PRODUCT_ACTIVATION");
                            }
                        }
                        else
                        {
                            infoActivateComplete.PageTitle = GlobalResources.GetString("MULTIACTIVATION");
                        }
                        
                    }

                    panelInformation.Visible = false;
                }
                catch (Exception ex)
                {
                    Log.LogWarning("Serial Number Validation fails with Exception: " + ex);
                    lblInfo.Text = GlobalResources.GetString("INVALID_SERIAL");
                    panelInformation.Visible = true;
                    e.Page = pageSerialNumber;
                    return;
                }

                // This tests the raw text box contents rather than the split serials, and it only
                // runs after the loop has passed every check.
                if (IsServerSerial(txtSerialNumber.Text))
                {
                    e.Page = pageServerChoice;
                    _server = true;
                    Log.LogVerbose("License is a server license");
                }
                else
                {
                    _server = false;
                    Log.LogVerbose("License is not a server license");
                }                
            }
        }

        /// <summary>
        /// Each time the page is reached going forward, the box is cleared and refilled by
        /// PopulateSerials for the two product keys passed here. SelectAll lets typing replace the
        /// suggested text.
        /// </summary>
        private void pageSerialNumber_ShowFromNext(object sender, System.EventArgs e)
        {
            txtSerialNumber.Text = "";

            PopulateSerials("DotImage");
            PopulateSerials("DotTwain");

            txtSerialNumber.SelectAll();
        }        

        private void pageActivateFile_CloseFromBack(object sender, Gui.Wizard.PageEventArgs e)
        {
            panelInformation.Visible = false;
            e.Page = pageRequestOrActivate;
        }

        /// <summary>
        /// Offline activation: reads a keyfile, sends it with the login from the credentials page
        /// to the service, and saves the returned license in a folder the user picks. Every failure
        /// keeps the wizard on this page.
        /// </summary>
        private void pageActivateFile_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e)
        {
            Log.LogInfo("Preparing to activate via offline keyfile");

            try
            {
                // The ApplicationException carries the localized NOFILE text, which the catch
                // below puts into lblInfo.
                if (txtActivationFile.Text.Length == 0 || System.IO.File.Exists(txtActivationFile.Text) == false)
                {
                    Log.LogError("Activation file does not exist");
                    throw new ApplicationException(GlobalResources.GetString("NOFILE"));
                }

                panelInformation.Visible = true;
                lblInfo.Text = GlobalResources.GetString("PROCESSING");
                panelInformation.Refresh();

                // Reachability is checked before the file is read, so a missing connection is
                // reported even if the file is malformed.
                if (_activateClient.IsWebServiceAvailable() == false)
                {
                    Log.LogWarning("No connection could be established to the webservice");
                    panelInformation.Visible = true;
                    lblInfo.Text = GlobalResources.GetString("NOCONNECTION");
                    e.Page = pageActivateFile;
                    return;
                }

                string key;
                //Files ending with .bin can be used.
                //Other extensions are assumed to be xml with a string.
                if(Path.GetExtension(txtActivationFile.Text) == ".bin")
                {
                    // A .bin file is turned into uppercase hex with two digits per byte. For
                    // example, bytes 0x0A, 0xFF give "0AFF", and the zero pad keeps single-digit
                    // bytes aligned. The extension test is case-sensitive, so ".BIN" is read as
                    // text instead.
                    FileStream str;
                    byte[] keyBuffer;
                    StringBuilder keyString;
                    int x;
                    string num;

                    using (str = new FileStream(this.txtActivationFile.Text,
                        FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        keyBuffer = new byte[str.Length];
                        str.Read(keyBuffer, 0, keyBuffer.Length);
                    }
                    keyString = new StringBuilder();

                    for (x = 0; x < keyBuffer.Length; x++)
                    {
                        num = keyBuffer[x].ToString("X");
                        if (num.Length == 1)
                            num = "0"+num;
                        keyString.Append(num);
                    }
                    
                    key = keyString.ToString();
                }
                else
                {
                    StreamReader reader;
                    string err;

                    // Any file that is not .bin is read whole as text. It must contain both the
                    // opening and the closing offline-activation tags, tested only by substring
                    // search and not by XML parsing.
                    reader = new StreamReader(txtActivationFile.Text);

                    key = reader.ReadToEnd();

                    reader.Close();

                    if (key.IndexOf("<AtalasoftOfflineActivationFile>") == -1 || key.IndexOf("</AtalasoftOfflineActivationFile>") == -1)
                    {
                        Log.LogWarning("File selected is not an offline keyfile");

                        err = "The file selected is not an offline activation file.";
                        // A .lic extension gets a more specific hint, because a license file is a
                        // likely wrong choice here.
                        if (Path.GetExtension(txtActivationFile.Text) == ".lic")
                            err = "It appears you have selected a license file. This is not the same as an offline activation file.\r\n" +
                                  "For normal activation, click the 'Back' button and select the 'Activate an SDK...' option.";
                        
                        // The progress panel is hidden before the modal box so it does not stay on
                        // screen behind the message.
                        panelInformation.Visible = false;
                        MessageBox.Show(this, err, "Invalid File",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);

                        e.Page = pageActivateFile;
                        return;
                    }
                }
                Log.LogVerbose("Offline keyfile parsed");


                Log.LogVerbose("Sending HTTP request for offline keyfile activation");
                // Email and password come from the login page text boxes. The returned string is
                // license XML whose Assembly token names the saved license in the call below.
                string lic = _activation.ActivateProductKeyFile_v2(txtEmail.Text, txtPassword.Text, key);


                // The license is only written if a folder is chosen. Cancelling the dialog keeps
                // the user on this page, and the service has already been called by then.
                MessageBox.Show(this, "Specify a folder to save the license files.");

                using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
                {
                    if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // A trailing backslash is appended because the helper takes a folder
                        // prefix rather than a full file path.
                        _activateClient.SaveLicenseFileNoPrompt(lic, GetTokenValueFromXML(lic, "Assembly"), this, folderBrowserDialog.SelectedPath + "\\" );
                    }
                    else 
                    { 
                        e.Page = pageActivateFile;
                        panelInformation.Visible = false;
                        return;
                    }
                }

                textFinishDesc.Text = GlobalResources.GetString("FINISHED3");
                panelInformation.Visible = false;
                e.Page = pageActivateComplete;
            }
            catch (Exception ex)
            {
                // Any failure, including the NOFILE exception above or a service error, shows its
                // message text and keeps the page open.
                Log.LogWarning("Exception occured while activating offline keyfile: " + ex.ToString());
                lblInfo.Text = ex.Message;
                panelInformation.Visible = true;
                e.Page = pageActivateFile;
            }
        }        

        /// <summary>
        /// Next is enabled only when the path is non-empty and names an existing file; any
        /// exception while checking disables it.
        /// </summary>
        private void pageActivateFile_ShowFromNext(object sender, System.EventArgs e)
        {
            try
            {
                wizard1.NextEnabled = (txtActivationFile.Text.Length > 0 && File.Exists(txtActivationFile.Text));
            }
            catch
            {
                wizard1.NextEnabled = false;
            }
        }

        /// <summary>
        /// Repeats the ShowFromNext rule on every edit, so typing or browsing to a valid file
        /// enables Next at once.
        /// </summary>
        private void txtActivationFile_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                wizard1.NextEnabled = (txtActivationFile.Text.Length>0 && File.Exists(txtActivationFile.Text));
            }
            catch
            {
                wizard1.NextEnabled = false;
            }
        }
        
        /// <summary>
        /// The XML filter comes first and is selected by default; the dialog is disposed whatever
        /// the result.
        /// </summary>
        private void btnBrowse_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = GlobalResources.GetString("CHOOSEACTIVATIONFILE");
            dlg.Filter = "XML Files(*.xml)|*.xml;|Bin Files (*.bin)|*.bin;|All files (*.*)|*.*";
            if (dlg.ShowDialog(this) == DialogResult.OK)
                txtActivationFile.Text = dlg.FileName;
            dlg.Dispose();
        }

        /// <summary>
        /// Replaces every [FRAMEWORK] marker. For example, "[FRAMEWORK] Wizard" becomes ".NET
        /// Wizard" or, for the Java flavour, "Java Wizard".
        /// </summary>
        private string SubstituteFramework(string s)
        {
            return s.Replace("[FRAMEWORK]", (_isJoltImage ? "Java" : ".NET"));
        }

        private void pageEvalRequest_CloseFromBack(object sender, Gui.Wizard.PageEventArgs e)
        {
            panelInformation.Visible = false;
            e.Page = pageRequestOrActivate;
        }

        /// <summary>
        /// Moves on to pageLogin only when ValidateEvalutionItems passes and
        /// IsConnectionForEvaluationEstablished returns true; otherwise the wizard stays here.
        /// </summary>
        private void pageEvalRequest_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e)
        {
            // validation
            if (!ValidateEvalutionItems())
            {
                e.Page = pageEvalRequest;
                return;
            }

            e.Page = IsConnectionForEvaluationEstablished() ? pageLogin : pageEvalRequest;
        }
        
        /// <summary>
        /// Evaluation requests need at least one product, so Next reflects the checked count on
        /// arrival.
        /// </summary>
        private void pageEvalRequest_ShowFromNext(object sender, System.EventArgs e)
        {
            wizard1.NextEnabled = (lvEval.CheckedItems.Count > 0);

        }

        #endregion

        #region Wizard Utility Methods

        /// <summary>
        /// Keeps the evaluation checkboxes consistent. A Popular Choices item mirrors its
        /// counterpart in a detailed group, and an item in a detailed group is passed to that
        /// group's rule method, selected by the group header text. Next is re-evaluated after every
        /// change.
        /// </summary>
        void lvEval_ItemChecked(object sender, ItemCheckedEventArgs e)
        {            
            if (e.Item.Group.Header == "Popular Choices")
            {
                switch (e.Item.Text)
                {
                    case "DotImage Document Imaging":
                        // Each Popular Choices case copies the new state onto the matching
                        // detailed item, identified by group header and item text.
                        SetEvalChecked("DotImage", "Document Imaging", e.Item.Checked);
                        break;
                    case "PDF Reader (Rasterizer)":
                        SetEvalChecked("Codecs", "PDF", e.Item.Checked);
                        break;
                    case "Barcode Reader 1-D and 2-D":
                        SetEvalChecked("Barcode", "1-D and 2-D", e.Item.Checked);
                        break;
                    // The two web-scanning choices exclude each other. Checking this one clears
                    // the VRS items in both groups, while unchecking it leaves the other
                    // untouched.
                    case "WingScan (Web Scanning)":
                        SetEvalChecked("Scanning", "WingScan", e.Item.Checked);
                        if(e.Item.Checked)
                        {
                            SetEvalChecked("Scanning", "WingScan VRS", !e.Item.Checked);
                            SetEvalChecked("Popular Choices", "WingScan VRS (Web Scanning with Image Clean-up)", !e.Item.Checked);
                        }
                        break;
                    case "WingScan VRS (Web Scanning with Image Clean-up)":
                        SetEvalChecked("Scanning", "WingScan VRS", e.Item.Checked);
                        if (e.Item.Checked)
                        {
                            SetEvalChecked("Scanning", "WingScan", !e.Item.Checked);
                            SetEvalChecked("Popular Choices", "WingScan (Web Scanning)", !e.Item.Checked);
                        }
                        break;

                }
            }
            else
            {
                switch (e.Item.Group.Header)
                {
                    case "DotImage":
                        UpdateDotImageEvalGroup(e.Item.Text, e.Item.Checked);
                        break;
                    case "Barcode":
                        UpdateBarcodeEvalGroup(e.Item.Text, e.Item.Checked);
                        break;
                    case "JoltImage":
                        UpdateJavaBarcodeEvalGroup(e.Item.Text, e.Item.Checked);
                        break;
                    case "Codecs":
                        UpdateCodecEvalGroup(e.Item.Text, e.Item.Checked);
                        break;
                    case "Document Recognition":
                        UpdateDocRecognitionEvalGroup(e.Item.Text, e.Item.Checked);
                        break;
                    case "Scanning":
                        UpdateScanningEvalGroup(e.Item.Text, e.Item.Checked);
                        break;
                }
            }

            // Recomputed after every check change, including changes made indirectly by the rules
            // above.
            wizard1.NextEnabled = (lvEval.CheckedItems.Count > 0);

        }

        /// <summary>
        /// Photo, Photo Pro and Document Imaging are mutually exclusive in this group. Only
        /// Document Imaging is mirrored to Popular Choices, so checking Photo also clears that
        /// popular item. Unchecking Photo or Photo Pro has no side effects.
        /// </summary>
        private void UpdateDotImageEvalGroup(string checkedItem, bool isChecked)
        {
            if (isChecked)
            {
                switch (checkedItem)
                {
                    case "Photo":
                        SetEvalChecked("DotImage", "Photo Pro", false);
                        SetEvalChecked("DotImage", "Document Imaging", false);
                        SetEvalChecked("Popular Choices", "DotImage Document Imaging", false);
                        break;
                    case "Photo Pro":
                        SetEvalChecked("DotImage", "Photo", false);
                        SetEvalChecked("DotImage", "Document Imaging", false);
                        SetEvalChecked("Popular Choices", "DotImage Document Imaging", false);
                        break;
                    case "Document Imaging":
                        SetEvalChecked("DotImage", "Photo", false);
                        SetEvalChecked("DotImage", "Photo Pro", false);
                        SetEvalChecked("Popular Choices", "DotImage Document Imaging", true);
                        break;
                }
            }
            else
            {
                switch (checkedItem)
                {
                    case "Document Imaging":
                        SetEvalChecked("Popular Choices", "DotImage Document Imaging", false);
                        break;
                }
            }
        }

        /// <summary>
        /// Code39, 1-D and "1-D and 2-D" form an exclusive set of barcode tiers. Only the widest
        /// tier is mirrored to Popular Choices, so checking either narrower tier clears the popular
        /// barcode item.
        /// </summary>
        private void UpdateBarcodeEvalGroup(string checkedItem, bool isChecked)
        {
            if(isChecked)
            {
                switch (checkedItem)
                {
                    case "Code39":
                        SetEvalChecked("Barcode", "1-D", false);
                        SetEvalChecked("Barcode", "1-D and 2-D", false);
                        SetEvalChecked("Popular Choices", "Barcode Reader 1-D and 2-D", false);
                        break;
                    case "1-D":
                        SetEvalChecked("Barcode", "Code39", false);
                        SetEvalChecked("Barcode", "1-D and 2-D", false);
                        SetEvalChecked("Popular Choices", "Barcode Reader 1-D and 2-D", false);
                        break;
                    case "1-D and 2-D":
                        SetEvalChecked("Barcode", "Code39", false);
                        SetEvalChecked("Barcode", "1-D", false);
                        SetEvalChecked("Popular Choices", "Barcode Reader 1-D and 2-D", true);
                        break;
                }
            }
            else
            {
                switch (checkedItem)
                {
                    case "1-D and 2-D":
                        SetEvalChecked("Popular Choices", "Barcode Reader 1-D and 2-D", false);
                        break;
                }
            }
        }

        /// <summary>
        /// Handles the JoltImage group: its three barcode tiers are exclusive, and its two scanning
        /// items are exclusive. Nothing is mirrored to Popular Choices, and unchecking has no side
        /// effects.
        /// </summary>
        private void UpdateJavaBarcodeEvalGroup(string checkedItem, bool isChecked)
        {
            if(isChecked)
            {
                switch (checkedItem)
                {
                    case "Barcode Reader Code39":
                        SetEvalChecked("JoltImage", "Barcode Reader 1-D", false);
                        SetEvalChecked("JoltImage", "Barcode Reader 1-D and 2-D", false);
                        break;
                    case "Barcode Reader 1-D":
                        SetEvalChecked("JoltImage", "Barcode Reader Code39", false);
                        SetEvalChecked("JoltImage", "Barcode Reader 1-D and 2-D", false);
                        break;
                    case "Barcode Reader 1-D and 2-D":
                        SetEvalChecked("JoltImage", "Barcode Reader Code39", false);
                        SetEvalChecked("JoltImage", "Barcode Reader 1-D", false);
                        break;

                    case "WingScan":
                        SetEvalChecked("JoltImage", "WingScan VRS", false);
                        break;
                    case "WingScan VRS":
                        SetEvalChecked("JoltImage", "WingScan", false);
                        break;
                    
                }
            }
        }

        /// <summary>
        /// PDF and "PDF with Text Extraction" exclude each other. Only PDF is mirrored to the
        /// popular rasterizer item, which checking text extraction therefore clears.
        /// </summary>
        private void UpdateCodecEvalGroup(string checkedItem, bool isChecked)
        {
            if(isChecked)
            {
                switch (checkedItem)
                {
                    case "PDF":
                        SetEvalChecked("Codecs", "PDF with Text Extraction", false);
                        SetEvalChecked("Popular Choices", "PDF Reader (Rasterizer)", true);
                        break;
                    case "PDF with Text Extraction":
                        SetEvalChecked("Codecs", "PDF", false);
                        SetEvalChecked("Popular Choices", "PDF Reader (Rasterizer)", false);
                        break;
                }
            }
            else
            {
                switch (checkedItem)
                {
                    case "PDF":
                        SetEvalChecked("Popular Choices", "PDF Reader (Rasterizer)", false);
                        break;
                }
            }
        }
        
        /// <summary>
        /// ICR depends on OCR. Checking ICR also checks OCR, and unchecking OCR also unchecks ICR,
        /// so ICR is never left checked without OCR.
        /// </summary>
        private void UpdateDocRecognitionEvalGroup(string checkedItem, bool isChecked)
        {
            if(isChecked)
            {
                switch (checkedItem)
                {
                    case "RecoStar ICR":
                        SetEvalChecked("Document Recognition", "RecoStar OCR", true);
                        break;
                }
            }
            else
            {
                switch (checkedItem)
                {
                    case "RecoStar OCR":
                        SetEvalChecked("Document Recognition", "RecoStar ICR", false);
                        break;
                }
            }
        }

        /// <summary>
        /// Mirrors each scanning item into Popular Choices in both directions. Checking one also
        /// clears the other item's popular entries; unchecking clears only its own mirror.
        /// </summary>
        private void UpdateScanningEvalGroup(string checkedItem, bool isChecked)
        {
            switch (checkedItem)
            {
                case "WingScan":
                    SetEvalChecked("Popular Choices", "WingScan (Web Scanning)", isChecked);
                    if(isChecked)
                    {
                        SetEvalChecked("Popular Choices", "WingScan VRS (Web Scanning with Image Clean-up)", !isChecked);
                        SetEvalChecked("Popular Choices", "WingScan VRS", !isChecked);
                    }
                    break;
                case "WingScan VRS":
                    SetEvalChecked("Popular Choices", "WingScan VRS (Web Scanning with Image Clean-up)", isChecked);
                    if(isChecked)
                    {
                        SetEvalChecked("Popular Choices", "WingScan (Web Scanning)", !isChecked);
                        SetEvalChecked("Popular Choices", "WingScan", !isChecked);
                    }
                    break;
            }
        }

        #endregion
    }
}
