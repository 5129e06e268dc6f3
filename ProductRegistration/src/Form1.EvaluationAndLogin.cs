/*
 * Runs the evaluation-request and login steps of the licensing wizard, plus the helpers they
 * share. PopulateListView attaches a NameValueObject (display name, serial prefix, extra flags,
 * required edition) to the items already in lvEval, and removes items that don't fit the current
 * _isJoltImage mode; the list's lookups and ValidateEvalutionItems then work from those tags. Each
 * wizard page handler picks the next page by setting e.Page; setting it to the current page keeps
 * the user there. Errors and progress share one surface, panelInformation with lblInfo. The login
 * handler sends the request through RequestEval or ActivateSerial and turns any failure into a
 * message on that panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using Atalasoft.Imaging;
using DotImageActivationWizard;
using Gui.Wizard;
using ProductActivationWizard;
using ProductActivationWizard.Properties;

namespace ProductRegistration {
    public partial class Form1 : Form {
        #region Eval Related Methods

        // Returns true if validation is ok
        private bool ValidateEvalutionItems() {
            // See if the DotImage product that is selected requires a license other
            // than the one in the license string
            DotImageEdition requiredDotImageEdition = DotImageEdition.None;
            // Starts at None and is raised only by checked items whose own LicenseEdition is None;
            // those are the base-product items.
            DotImageEdition activationDotImageEdition = DotImageEdition.None;

            List<NameValueObject> checkedList = GetCheckedEvalList();
            // Example: only the DICOM item (required edition Document) is checked.
            // requiredDotImageEdition becomes Document, and activationDotImageEdition stays None,
            // so it falls back to GetCurrentLicenseEdition(). If that edition ranks below
            // Document, the prompt asks for a "Document Imaging" license.
            foreach (NameValueObject product in checkedList) {
                // If more than one product is checked, the highest required edition of all products must be used
                if (product.LicenseEdition > requiredDotImageEdition)
                    requiredDotImageEdition = product.LicenseEdition;
                // Add-on items carry a nonzero LicenseEdition and are skipped here, so only base
                // products set the edition being activated.
                if (product.LicenseEdition == DotImageEdition.None) {
                    switch (product.ID) {
                        // The Photo-level IDs set Photo only when nothing is set yet, so they
                        // never lower an edition that an earlier item in the loop already set.
                        case "DIS2":
                        case "DFP2":
                            if (activationDotImageEdition == DotImageEdition.None)
                                activationDotImageEdition = DotImageEdition.Photo;
                            break;
                        // Raises the edition to PhotoPro only when it currently ranks lower, so a
                        // Document choice seen earlier stays.
                        case "DIP2":
                            if (activationDotImageEdition < DotImageEdition.PhotoPro)
                                activationDotImageEdition = DotImageEdition.PhotoPro;
                            break;
                        // Assigned unconditionally, because this edition sits at the top of the
                        // rank used by the comparisons.
                        case "DID2":
                            activationDotImageEdition = DotImageEdition.Document;
                            break;
                    }
                }
            }
            // No base product is checked, so the edition already licensed on this machine is what
            // the add-ons will run under.
            if (activationDotImageEdition == DotImageEdition.None) {
                activationDotImageEdition = GetCurrentLicenseEdition();
            }
            // Only a shortfall triggers the prompt; when the activated edition is equal or higher,
            // the result comes straight from the final comparison.
            if (activationDotImageEdition < requiredDotImageEdition) {
                DialogResult result =
                    MessageBox.Show(this,
                        "At least one selected add-on requires a " + (requiredDotImageEdition == DotImageEdition.Document
                                                                                               ? "Document Imaging"
                                                                                               : requiredDotImageEdition ==
                                                                                                 DotImageEdition.
                                                                                                     PhotoPro
                                                                                                     ? "Photo Pro"
                                                                                                     : "Photo") +
                        " license.\r\n\r\nWould you like to request an evaluation license for this product?",
                        "License Requirement", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (result == DialogResult.Yes) {
                    // Treats the required edition as selected from here on, so the final
                    // comparison sees no shortfall.
                    activationDotImageEdition = requiredDotImageEdition;
                    // Checks the matching base item so the request carries that edition.
                    // SetEvalChecked does nothing when the item is not in the list, for example
                    // after PopulateListView removed it in _isJoltImage mode.
                    switch (requiredDotImageEdition) {
                        case DotImageEdition.Photo:
                            SetEvalChecked("DotImage", "Photo", true);
                            break;
                        case DotImageEdition.PhotoPro:
                            SetEvalChecked("DotImage", "Photo Pro", true);
                            break;
                        case DotImageEdition.Document:
                            SetEvalChecked("DotImage", "Document Imaging", true);
                            break;
                    }
                } else {
                    return true;
                }
            }
            return activationDotImageEdition >= requiredDotImageEdition;
        }

        /// <summary>
        /// Returns the tags of all checked items, with each tag listed once. PopulateListView gives
        /// one object to several items (doc, pdfReader, barcode1D2D, wingscan, wingscanVrs,
        /// wordReader each appear in two groups), so a product ticked in both places is not listed
        /// twice.
        /// </summary>
        private List<NameValueObject> GetCheckedEvalList() {
            List<NameValueObject> evalList = new List<NameValueObject>();
            foreach (ListViewItem lvItem in lvEval.CheckedItems) {
                // An item with no tag yields null here. The first such null is added to the list
                // and any later null is skipped as a duplicate.
                NameValueObject tag = lvItem.Tag as NameValueObject;
                if (!evalList.Contains(tag)) {
                    evalList.Add(tag);
                }
            }
            return evalList;
        }

        /// <summary>
        /// Sets the check state of an item found by group header and item text; an unknown group or
        /// item is ignored.
        /// </summary>
        private void SetEvalChecked(string group, string name, bool value) {
            ListViewItem item = GetEvalItem(group, name);
            if (item != null) {
                item.Checked = value;
            }
        }

        /// <summary>
        /// Reports false both for an unchecked item and for an item that cannot be found.
        /// </summary>
        private bool IsEvalItemChecked(string group, string name) {
            ListViewItem item = GetEvalItem(group, name);
            if (item != null) {
                return item.Checked;
            } else {
                return false;
            }
        }

        // The list view has been split into "popular choices", plus its original list.
        // For things that exist in the previous version, we should return the value from "Popular Choices".
        private ListViewItem GetEvalItem(string group, string name) {
            // Searches the named group first; the item text must match exactly.
            ListViewGroup listViewGroup = FindListViewGroup(group);
            if (listViewGroup != null) {
                foreach (ListViewItem item in listViewGroup.Items) {
                    if (item.Text == name) {
                        return item;
                    }
                }
            }
            // Item not found in "group".  See if it appropriate to look for it in "Popular Choices".
            if (group != "Popular Choices") {
                // Each pair maps a group name and item text onto the item's text in the popular
                // group, which PopulateListView tags with the same object.
                if (group == "DotImage" && name == "Document Imaging") {
                    return GetEvalItem("Popular Choices", "DotImage Document Imaging");
                } else if (group == "Barcode" && name == "1-D and 2-D") {
                    return GetEvalItem("Popular Choices", "Barcode Reader 1-D and 2-D");
                } else if (group == "Codec" && (name == "PDF" || name == "PDF with Text Extraction")) {
                    return GetEvalItem("Popular Choices", "PDF Reader (Rasterizer)");
                }
            }
            // Null means the item is not in the list, including items that SetListViewItemTag
            // removed.
            return null;
        }

        #endregion

        #region ServerInfo

        /// <summary>
        /// The server-choice page always goes forward to the server-info page and back to the
        /// serial-number page, whatever is selected.
        /// </summary>
        private void pageServerChoice_CloseFromNext(object sender, PageEventArgs e) {
            e.Page = pageServerInfo;
        }

        private void pageServerChoice_CloseFromBack(object sender, PageEventArgs e) {
            e.Page = pageSerialNumber;
        }

        /// <summary>
        /// When binding to an IP address, an empty field or a value containing a wildcard keeps the
        /// user on this page. Binding to the machine ID skips both checks.
        /// </summary>
        private void pageServerInfo_CloseFromNext(object sender, PageEventArgs e) {
            if (optBindIP.Checked) {
                if (txtIP.Text.Length == 0) {
                    lblInfo.Text = GlobalResources.GetString("NOSERVERIP");
                    panelInformation.Visible = true;
                    e.Page = pageServerInfo;
                    return;
                }

                // A wildcard address is shown with the dedicated InvalidIPLabel rather than
                // through the shared information panel.
                if (txtIP.Text.Contains("*")) {
                    InvalidIPLabel.Visible = true;
                    e.Page = pageServerInfo;
                    return;
                }
            }
            e.Page = pageLogin;
        }

        private void pageServerInfo_CloseFromBack(object sender, PageEventArgs e) {
            // Clears any leftover IP error from the shared panel before leaving.
            panelInformation.Visible = false;
            e.Page = pageServerChoice;
        }

        private void pageServerInfo_ShowFromNext(object sender, EventArgs e) {
            // Next starts enabled only if the current choice is already complete: an IP is typed,
            // or machine-ID binding is chosen.
            wizard1.NextEnabled = (optBindIP.Checked && txtIP.Text.Length > 0) || optBindMachineID.Checked;
        }
        #endregion

        #region Login

        /// <summary>
        /// Validates in order: email present, password present, email pattern, and a network
        /// adapter present. The first failure shows its message and keeps the wizard on this page.
        /// After that, the evaluation option goes to RequestEval and every other option goes to
        /// ActivateSerial.
        /// </summary>
        private void pageLogin_CloseFromNext(object sender, PageEventArgs e) {
            // Hides the new-user registration result set by pageLogin_ShowFromNext, so it doesn't
            // stay visible next to newer messages.
            regResultLabel.Visible = false;

            if (txtEmail.Text.Length == 0) {
                panelInformation.Visible = true;
                lblInfo.Text = GlobalResources.GetString("ENTEREMAIL");
                e.Page = pageLogin;
                return;
            }
            if (txtPassword.Text.Length == 0) {
                panelInformation.Visible = true;
                lblInfo.Text = GlobalResources.GetString("ENTERPASSWORD");
                e.Page = pageLogin;
                return;
            }

            Regex reEmail = new Regex(@"[\w\.-]+(\+[\w-]*)?@([\w-]+\.)+[\w-]+");
            string[] macInfo;
            Log.LogVerbose("Attempting to determine MAC Address of machine");
            // The adapter lookup runs before the email pattern check, but its result is only
            // checked once the email has passed.
            macInfo = MACInfo.GetMacInfo();
            if (!reEmail.IsMatch(txtEmail.Text)) {
                panelInformation.Visible = true;
                lblInfo.Text = GlobalResources.GetString("ENTEREMAIL");
                e.Page = pageLogin;
                return;
            }
            // Both null and an empty array count as no adapter. A message box is used here instead
            // of the information panel.
            if (macInfo == null || macInfo.Length == 0) {
                Log.LogWarning("No network adapter found");
                e.Page = pageLogin;
                MessageBox.Show(GlobalResources.GetString("NONETWORKADAPTER"), GlobalResources.GetString("NONETWORKADAPTERCAPTION"), MessageBoxButtons.OK,
                    MessageBoxIcon.Warning);
                return;
            }

            if (optEvaluate.Checked) {
                panelInformation.Visible = true;
                // The "processing" text is shown with no link, and Refresh paints it right away,
                // because RequestEval runs on the UI thread and the panel could not redraw until
                // it returned.
                SetInfoUrl(GlobalResources.GetString("PROCESSING"), "", false);
                panelInformation.Refresh();
                try {
                    // A false result keeps the user on the login page. Any message shown for that
                    // case comes from RequestEval itself.
                    e.Page = (RequestEval() ? pageEvalComplete : pageLogin);
                } catch (Exception ex) {

                    // Server errors are told apart only by lower-cased substrings of the exception
                    // message. Each known case gets its own localized text; anything else goes
                    // through ParseSoapException.
                    if (ex.Message.ToLower().IndexOf("invalid customer account") > -1) {
                        Log.LogWarning("Invalid customer account entered while requesting evaluation");
                        lblInfo.Text = GlobalResources.GetString("NOEMAIL");
                    } else if (ex.Message.ToLower().IndexOf("incorrect password") > -1) {
                        Log.LogWarning("Incorrect password entered while requesting evaluation");
                        string email = txtEmail.Text;
                        string url = "http://www.activation-portal.example/portal/emailpassword.aspx";
                        if (email.Length > 0) {
                            // The address is escaped so characters such as '+' or '@' reach the
                            // password page as part of the query value.
                            url += "?emailaddress=" + Uri.EscapeDataString(email);
                        }
                        SetInfoUrl(GlobalResources.GetString("INCORRECTPASSWORD"), url, false);
                    } else {
                        Log.LogWarning("Exception occured while requesting evaluation: " + ex);
                        string exMessage = ParseSoapException(ex);
                        // When the parsed server text equals the localized NOEMAIL string, it is
                        // shown with a registration link instead of as plain text.
                        if (exMessage == GlobalResources.GetString("NOEMAIL")) {
                            SetInfoUrl(exMessage, "http://www.activation-portal.example/portal/register.aspx", false);
                        } else {
                            lblInfo.Text = exMessage;
                        }
                    }
                    e.Page = pageLogin;
                }
                // The panel is hidden only on success; on failure it stays up to show the error
                // set above.
                if (e.Page != pageLogin) {
                    panelInformation.Visible = false;
                    Log.LogVerbose("Completed license evaluation request");
                }

            } else {
                // Covers every option other than evaluation. On success, Cancel is turned off and
                // the finish page text is built from _allSerials through GetSerialsAndProducts.
                if (ActivateSerial(true)) {
                    panelInformation.Visible = false;
                    e.Page = pageActivateComplete;
                    wizard1.CancelEnabled = false;
                    if (optFreePhoto.Checked)
                        textFinishDesc.Text = GlobalResources.GetString("FREEPHOTOACTIVATED");
                    else
                        textFinishDesc.Text = GlobalResources.GetString("THE_SERIAL") + "\r\n" + GetSerialsAndProducts() + "\r\n" +
                                              GlobalResources.GetString("HAS_ACTIVATED2") + " " + txtEmail.Text + ".\r\n";

                    // The second finish line depends on _activated, a form field that this handler
                    // only reads.
                    if (_activated)
                        lblFinishDesc2.Text = GlobalResources.GetString("FINISHED1");
                    else
                        lblFinishDesc2.Text = GlobalResources.GetString("FINISHED2");

                    wizard1.Focus();
                } else {
                    e.Page = pageLogin;
                }
            }
        }

        /// <summary>
        /// Goes back to the page that led here for the selected option. If none of the three
        /// options is checked, e.Page is left as the wizard set it.
        /// </summary>
        private void pageLogin_CloseFromBack(object sender, PageEventArgs e) {
            panelInformation.Visible = false;
            if (optActivateSerialNumber.Checked) {
                e.Page = pageSerialNumber;
            } else if (optFreePhoto.Checked) {
                e.Page = pageRequestOrActivate;
            } else if (optEvaluate.Checked)
                e.Page = pageRequestOrActivate;
        }

        /// <summary>
        /// When a new-user registration reported a server response, it is shown; after a successful
        /// one, the email and password are taken from it. Next is then enabled only if both fields
        /// are filled.
        /// </summary>
        private void pageLogin_ShowFromNext(object sender, EventArgs e) {
            if (!string.IsNullOrEmpty(NewUserRegDetails.ServerResponse)) {
                regResultLabel.Visible = true;
                regResultLabel.Text = NewUserRegDetails.ServerResponse;
                if (NewUserRegDetails.RegSuccessful) {
                    txtEmail.Text = NewUserRegDetails.GetField("email");
                    txtPassword.Text = NewUserRegDetails.GetField("password");
                }
            }

            if (optFreePhoto.Checked) {
                // The header text follows the option chosen earlier, with the activation text as
                // the default.
                headerLogin.Description = GlobalResources.GetString("HEADERLOGIN2");
            } else if (optEvaluate.Checked) {
                headerLogin.Description = GlobalResources.GetString("HEADERLOGINEVAL");
            } else {
                headerLogin.Description = GlobalResources.GetString("HEADERLOGIN1");
            }

            txtEmail.Focus();
            if (!wizard1.BackEnabled)
                wizard1.BackEnabled = true;
            wizard1.NextEnabled = (txtEmail.Text.Length > 0 && txtPassword.Text.Length > 0);
        }

        /// <summary>
        /// Hides the free-photo option and moves the three remaining options up. They keep a fixed
        /// 31-pixel vertical step (122, 153, 184), so no gap is left.
        /// </summary>
        private void HideFreePhotoControls() {
            optFreePhoto.Visible = false;
            optActivateSerialNumber.Location = new Point(35, 122);
            optActivateFile.Location = new Point(35, 153);
            optSearchForLicenses.Location = new Point(35, 184);
        }

        /// <summary>
        /// Builds one NameValueObject per product: display name, serial prefix ID, extra flags
        /// string, and the minimum DotImageEdition it needs (None for base and stand-alone
        /// products). Then it attaches them to the items already in lvEval.
        /// </summary>
        private void PopulateListView() {
            NameValueObject photo = new NameValueObject("DotImage Photo", "DIS2", "", DotImageEdition.None);
            NameValueObject photoPro = new NameValueObject("DotImage Photo Pro", "DIP2", "", DotImageEdition.None);
            NameValueObject doc = new NameValueObject("DotImage Document Imaging (includes DotTwain)", "DID2", "", DotImageEdition.None);
            NameValueObject barcodeCode39 = new NameValueObject("DotImage Barcode Reader Code39", "BARS",
                                                                    "", DotImageEdition.Photo);
            NameValueObject barcode1D = new NameValueObject("DotImage Barcode Reader 1-D", "BARP",
                                                             "", DotImageEdition.Photo);
            NameValueObject barcode1D2D = new NameValueObject("DotImage Barcode Reader 1-D and 2-D", "BARD",
                                                             "", DotImageEdition.Photo);
            NameValueObject dicom = new NameValueObject("DotImage DICOM Codec", "DICM", "", DotImageEdition.Document);
            NameValueObject dwg = new NameValueObject("DotImage DWG Decoder", "CADD", "", DotImageEdition.Photo);
            NameValueObject form = new NameValueObject("DotImage Forms Processing", "FOPS", "", DotImageEdition.Document);
            NameValueObject isis = new NameValueObject("DotImage ISIS", "ISIS", "", DotImageEdition.Photo);
            NameValueObject jbig2 = new NameValueObject("DotImage JBIG2 Codec", "JB22", "", DotImageEdition.Photo);
            NameValueObject joltImage = new NameValueObject("JoltImage", "JAIX2", "", DotImageEdition.None);
            NameValueObject jpeg2 = new NameValueObject("DotImage JPEG2000 Codec Standard", "DJS2", "", DotImageEdition.Photo);
            NameValueObject pdfReader = new NameValueObject("DotImage PDF Reader", "PRS2", "", DotImageEdition.Photo);
            // Shares the "PRS2" ID with pdfReader and differs only in its flags string; the OCR
            // entries below share "OCRM" the same way.
            NameValueObject pdfTextExtractor = new NameValueObject("DotImage PDF Reader w/ Text Extraction", "PRS2", "TextExtract,on", DotImageEdition.Photo);
            NameValueObject ocr = new NameValueObject("DotImage OCR Module", "OCRM", "", DotImageEdition.Document);
            NameValueObject glyph = new NameValueObject("DotImage OCR Module GlyphReader Engine", "OCRM", "GlyphReader,1", DotImageEdition.Document);
            NameValueObject reco = new NameValueObject("DotImage OCR Module RecoStar Engine", "OCRM", "RecoStar,1", DotImageEdition.Document);
            NameValueObject icr = new NameValueObject("DotImage OCR Module RecoStar Engine ICR Add-on", "OCRM", "RecoStarIcr,1", DotImageEdition.Document);
            NameValueObject pdfTranslator = new NameValueObject("DotImage OCR PDF Translator", 
                "OCRM", "pdftranslator", DotImageEdition.Document);
            NameValueObject twain = new NameValueObject("DotTwain", "DTS1", "", DotImageEdition.None);
            NameValueObject favBarcodeWriting = new NameValueObject("DotImage Barcode Writing", "BCWS", "", DotImageEdition.None);
            NameValueObject dotPdf = new NameValueObject("DotPdf (Generation and Manipulation)", "PDFG", "", DotImageEdition.None);
            NameValueObject wingscan = new NameValueObject("WingScan", "WSNX2", "", DotImageEdition.None);
            NameValueObject wingscanVrs = new NameValueObject("WingScan VRS", "WSNX2", "VRS", DotImageEdition.None);
            NameValueObject javaWingscan = new NameValueObject("Java WingScan", "JWSX2", "", DotImageEdition.None);
            NameValueObject javaWingscanVrs = new NameValueObject("Java WingScan VRS", "JWSX2", "VRS", DotImageEdition.None);
            NameValueObject javaBarcode39 = new NameValueObject("Java Barcode Reader Code39", "JASX2",
                                                                    "", DotImageEdition.None);
            NameValueObject javaBarcode1D2D = new NameValueObject("Java Barcode Reader 1-D and 2-D", "JADX2",
                                                               "", DotImageEdition.None);
            NameValueObject javaBarcode1D = new NameValueObject("Java Barcode Reader 1-D", "JAPX2",
                                                               "", DotImageEdition.None);
            NameValueObject javaDotPdf = new NameValueObject("JoltPdf (Generation and Manipulation)", "JPF2", "", DotImageEdition.None);
            NameValueObject javaPdfEncoder = new NameValueObject("Java Pdf Encoder", "JPE2", "", DotImageEdition.None);
            NameValueObject joltOcr = new NameValueObject("JoltImage Tesseract OCR", "JOC2", "", DotImageEdition.None);
            NameValueObject wordReader = new NameValueObject("DotImage Word Reader", "DWOR", "", DotImageEdition.None);
            NameValueObject officeReader = new NameValueObject("DotImage Office Reader", "ODD2", "", DotImageEdition.None);
            NameValueObject javaOfficeReader = new NameValueObject("Java Office Reader", "JOD2", "", DotImageEdition.None);
            
            // Popular Choices group
            ListViewGroup popular = FindListViewGroup("Popular Choices");
            // The last argument decides whether the item is kept (and tagged) or removed. Most
            // items are kept only when _isJoltImage is false; the JoltImage group and the Java
            // Office Reader item are kept only when it is true.
            SetListViewItemTag(popular, "DotImage Document Imaging", doc, !_isJoltImage);
            SetListViewItemTag(popular, "PDF Reader (Rasterizer)", pdfReader, !_isJoltImage);
            SetListViewItemTag(popular, "Barcode Reader 1-D and 2-D", barcode1D2D, !_isJoltImage);
            SetListViewItemTag(popular, "DotPdf (Generation and Manipulation)", dotPdf, !_isJoltImage);
            SetListViewItemTag(popular, "WingScan (Web Scanning)", wingscan, !_isJoltImage);
            SetListViewItemTag(popular, "WingScan VRS (Web Scanning with Image Clean-up)", wingscanVrs, !_isJoltImage);
            SetListViewItemTag(popular, "Word Reader", wordReader, !_isJoltImage);

            // DotImage group
            ListViewGroup dotImage = FindListViewGroup("DotImage");
            // doc is the same object as the popular "DotImage Document Imaging" item, so both list
            // items refer to one product.
            SetListViewItemTag(dotImage, "Photo", photo, !_isJoltImage);
            SetListViewItemTag(dotImage, "Photo Pro", photoPro, !_isJoltImage);
            SetListViewItemTag(dotImage, "Document Imaging", doc, !_isJoltImage);
            // JoltImage group
            ListViewGroup jolt = FindListViewGroup("JoltImage");
            SetListViewItemTag(jolt, "JoltImage", joltImage, _isJoltImage);
            SetListViewItemTag(jolt, "WingScan", javaWingscan, _isJoltImage);
            SetListViewItemTag(jolt, "WingScan VRS", javaWingscanVrs, _isJoltImage);
            SetListViewItemTag(jolt, "Barcode Reader Code39", javaBarcode39, _isJoltImage);
            SetListViewItemTag(jolt, "Barcode Reader 1-D and 2-D", javaBarcode1D2D, _isJoltImage);
            SetListViewItemTag(jolt, "Barcode Reader 1-D", javaBarcode1D, _isJoltImage);
            SetListViewItemTag(jolt, "JoltImage Tesseract OCR", joltOcr, _isJoltImage);
            SetListViewItemTag(jolt, "Java Pdf Encoder", javaPdfEncoder, _isJoltImage);
            SetListViewItemTag(jolt, "JoltPdf (Generation and Manipulation)", javaDotPdf, _isJoltImage);

            // Barcode group
            ListViewGroup barcode = FindListViewGroup("Barcode");
            SetListViewItemTag(barcode, "Code39", barcodeCode39, !_isJoltImage);
            SetListViewItemTag(barcode, "1-D", barcode1D, !_isJoltImage);
            SetListViewItemTag(barcode, "1-D and 2-D", barcode1D2D, !_isJoltImage);
            SetListViewItemTag(barcode, "Writing", favBarcodeWriting, !_isJoltImage);

            // Codec group
            ListViewGroup codec = FindListViewGroup("Codecs");
            SetListViewItemTag(codec, "DICOM", dicom, !_isJoltImage);
            SetListViewItemTag(codec, "DWG", dwg, !_isJoltImage);
            SetListViewItemTag(codec, "JBIG2", jbig2, !_isJoltImage);
            SetListViewItemTag(codec, "JPEG2000", jpeg2, !_isJoltImage);
            SetListViewItemTag(codec, "PDF", pdfReader, !_isJoltImage);
            SetListViewItemTag(codec, "PDF with Text Extraction", pdfTextExtractor, !_isJoltImage);
            SetListViewItemTag(codec, "Word", wordReader, !_isJoltImage);
            SetListViewItemTag(codec, "DotImage Office Reader", officeReader, !_isJoltImage);
            SetListViewItemTag(codec, "Java Office Reader", javaOfficeReader, _isJoltImage);

            // OCR group
            ListViewGroup ocrGroup = FindListViewGroup("Document Recognition");
            SetListViewItemTag(ocrGroup, "GlyphReader OCR", glyph, !_isJoltImage);
            SetListViewItemTag(ocrGroup, "RecoStar OCR", reco, !_isJoltImage);
            SetListViewItemTag(ocrGroup, "RecoStar ICR", icr, !_isJoltImage);
            SetListViewItemTag(ocrGroup, "Tesseract OCR", ocr, !_isJoltImage);
            SetListViewItemTag(ocrGroup, "Searchable PDF (PDF Translator)", pdfTranslator, !_isJoltImage);
            SetListViewItemTag(ocrGroup, "Forms Processing", form, !_isJoltImage);

            // Scanning group
            ListViewGroup scanning = FindListViewGroup("Scanning");
            SetListViewItemTag(scanning, "ISIS", isis, !_isJoltImage);
            SetListViewItemTag(scanning, "TWAIN", twain, !_isJoltImage);
            SetListViewItemTag(scanning, "WingScan", wingscan, !_isJoltImage);
            SetListViewItemTag(scanning, "WingScan VRS", wingscanVrs, !_isJoltImage);


        }

        private ListViewGroup FindListViewGroup(string groupText) {
            foreach (ListViewGroup group in lvEval.Groups) {
                if (group.Header == groupText) {
                    return group;
                }
            }
            return null;
        }

        /// <summary>
        /// Finds the first item in the group whose text matches exactly. That item is then removed
        /// from the list or given the tag, depending on show. A missing item is ignored.
        /// </summary>
        private void SetListViewItemTag(ListViewGroup group, string text, NameValueObject tag, bool show) {
            ListViewItem groupItem = null;
            foreach (ListViewItem item in group.Items) {
                if (item.Group == group && item.Text == text) {
                    groupItem = item;
                    // The loop stops before any removal, so the collection is never changed while
                    // it is being enumerated.
                    break;
                }
            }
            if (groupItem != null) {

                if (!show) {
                    // Remove takes the item out of the ListView, which is why later lookups such
                    // as GetEvalItem return null for it.
                    groupItem.Remove();
                } else {
                    groupItem.Tag = tag;
                }
            }
        }

        /// <summary>
        /// Scans the license folder for this product and version and appends each new serial found
        /// to txtSerialNumber, one per line. Any failure is logged and shown to the user, and the
        /// serials added before the failure stay in the box.
        /// </summary>
        private void PopulateSerials(string productName) {
            Log.LogVerbose("Attempting to find existing license files on the system to populate serial no. list");
            try {
                string productVersion = _productVersion;
                // With no product version, the license folder cannot be found, so nothing is
                // added.
                if (string.IsNullOrEmpty(productVersion)) {
                    return;
                }
                // A bare major version is given a minor part, for example "8" becomes "8.0"; a
                // version that already has a dot is passed through unchanged.
                if (!productVersion.Contains(".")) {
                    productVersion += ".0";
                }
                string licenseFileLocationFolder = _activateClient.GetLicenseFileLocationFolder(productName,
                                                                                                productVersion, false);
                if (licenseFileLocationFolder == null || !Directory.Exists(licenseFileLocationFolder)) {
                    return;
                }
                string[] licenseFileLocations = Directory.GetFiles(licenseFileLocationFolder, "*.lic");
                if (licenseFileLocations == null) {
                    return;
                }
                foreach (string licenseFileLocation in licenseFileLocations) {
                    Log.LogVerbose("Found license at: " + licenseFileLocation);
                    XmlDocument doc = new XmlDocument();
                    doc.Load(licenseFileLocation);
                    XmlNodeList elementsByTagName = doc.GetElementsByTagName("SerialNumber");
                    if (elementsByTagName != null && elementsByTagName.Count > 0) {
                        string serialNumber = elementsByTagName[0].InnerText;
                        // A file is used only if it holds exactly one SerialNumber element and
                        // that serial is 24 characters long. A serial already in the text box is
                        // skipped, so running this twice adds no duplicates.
                        if (elementsByTagName.Count == 1 && serialNumber.Length == 24 &&
                            txtSerialNumber.Text.IndexOf(serialNumber) == -1) {
                            txtSerialNumber.Text += serialNumber + "\r\n";
                            Log.LogVerbose("Added serial. no of license at: " + licenseFileLocation);
                        }
                    }
                }
            } catch (Exception ex) {
                Log.LogWarning("Exception occured while populating serial no. list: " + ex);
                MessageBox.Show(this, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Splits on CR and LF separately, so each "\r\n" leaves an empty string between them, and
        /// those are dropped. Example: "AAA\r\nBBB\r\n" splits into "AAA", "", "BBB", "" and
        /// returns "AAA" and "BBB". The emptiness check runs before Trim.
        /// </summary>
        private string[] SeperateSerials(string rawText) {
            char[] chars = new[] { '\r', '\n' };
            string[] serials = rawText.Split(chars);
            ArrayList arrList = new ArrayList();
            foreach (string str in serials) {
                if (str != "") {
                    arrList.Add(str.Trim());
                }
            }
            return (string[])arrList.ToArray(typeof(string));
        }

        /// <summary>
        /// Pulls a readable message out of exception text. It starts after the first "--&gt;" (or
        /// at 0 when there is none). If "Exception:" follows, it returns the text between that
        /// label and the next " at". Otherwise it returns the trimmed rest.
        /// </summary>
        private string ParseSoapException(Exception err) {
            // IndexOf gives -1 when the marker is absent, which becomes 2 after adding 3; the test
            // below turns that back into 0.
            int startspot = err.Message.IndexOf("-->") + 3;
            if (startspot < 3) {
                startspot = 0;
            }
            int pos = err.Message.IndexOf("Exception:", startspot);
            if (pos > -1) {
                // Skips the ten characters of "Exception:" plus the space after it. Example: "x
                // ---> System.Exception: Bad key at Y" yields "Bad key".
                pos += 11;
                int end = err.Message.IndexOf(" at", pos);
                // With no stack-trace marker, the text runs to the end of the message.
                if (end < 0)
                    end = err.Message.Length;
                return err.Message.Substring(pos, end - pos);
            } else {
                string returnText = err.Message.Substring(startspot).Trim();
                return returnText;
            }
        }

        private void panelInformation_Paint(object sender, PaintEventArgs e) {
            // Draws a raised 3D border around the whole information panel each time it paints.
            ControlPaint.DrawBorder3D(e.Graphics, 0, 0, panelInformation.Width, panelInformation.Height, Border3DStyle.Raised);
        }

        /// <summary>
        /// A serial counts as a server serial when the part before its first dash contains an X in
        /// either case; "DIDX2-..." is true, "DID2-..." is false. A serial with no dash is tested
        /// as a whole.
        /// </summary>
        private bool IsServerSerial(string serial) {
            string[] parts = serial.Split('-');

            if (parts[0].IndexOf("X") > -1 || parts[0].IndexOf("x") > -1)
                return true;
            else
                return false;
        }

        private void linkCreateAccount_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // Opens the account-registration page with the system's default handler for the
            // address.
            Process.Start("http://www.activation-portal.example/portal/register.aspx");
        }

        /// <summary>
        /// Opens the password-reminder page and pre-fills the escaped email address when one has
        /// been typed.
        /// </summary>
        private void linkRequestPassword_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            string email = txtEmail.Text;
            string url = "http://www.activation-portal.example/portal/emailpassword.aspx";
            if (email.Length > 0) {
                url += "?emailaddress=" + Uri.EscapeDataString(email);
            }
            Process.Start(url);
        }

        /// <summary>
        /// Starts with a blank line, then writes one line per entry of _allSerials: the serial,
        /// three spaces, and its product name in parentheses. The login handler places the result
        /// inside the activation finish text.
        /// </summary>
        private string GetSerialsAndProducts() {
            StringBuilder sb = new StringBuilder();
            sb.Append("\r\n");
            foreach (string serial in _allSerials) {
                sb.Append(serial + "   (" + GetProductNameFromSerial(serial, false) + ")\r\n");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Maps the prefix before the first dash, upper-cased with the invariant culture, to a
        /// product name. Both the plain prefix and its X variant map to the same name. When
        /// nameOnly is false, some names get a suffix from _diVersion, _diFlags or _ocFlags.
        /// </summary>
        private string GetProductNameFromSerial(string serial, bool nameOnly) {
            serial = serial.ToUpper(CultureInfo.InvariantCulture);
            string serialPrefix = "";
            int dashIndex = serial.IndexOf("-");
            // dashIndex must be above zero, so a serial with no dash or with a leading dash keeps
            // an empty prefix and falls through to the empty result.
            if (dashIndex > 0)
                serialPrefix = serial.Substring(0, dashIndex);
            switch (serialPrefix) {
                case "DAS1":
                case "DASX1":
                    return "DotAnnotate";
                case "DIS2":
                case "DIP2":
                case "DID2":
                case "DISX2":
                case "DIPX2":
                case "DIDX2":
                case "DFP2":
                    string dotImageSuffix = "";
                    if (!nameOnly) {
                        // Example with nameOnly false, _diVersion "8.0" and _diFlags "VRS":
                        // "did2-..." gives prefix "DID2" and returns the base name followed by
                        // "8.0,VRS". Empty flags add no comma.
                        dotImageSuffix = _diVersion;
                        dotImageSuffix += (_diFlags.Length > 0 ? "," + _diFlags : "");
                    }
                    return "DotImage" + dotImageSuffix;
                case "DTS1":
                case "DTSX1":
                    return "DotTwain";
                case "BRS2":
                case "BRP2":
                case "BRD2":
                case "BRSX2":
                case "BRPX2":
                case "BRDX2":
                    return "DotImage BarcodeReader";
                case "BCRD":
                case "BCRS":
                case "BCRP":
                case "BCDX2":
                case "BCPX2":
                case "BCSX2":
                    return "DotImage Barcoding";
                case "BARD":
                case "BARS":
                case "BARP":
                case "BADX2":
                case "BAPX2":
                case "BASX2":
                    return "DotImage Barcode Reader";
                case "BCWS":
                case "BCWX2":
                    return "DotImage Barcode Writer";
                case "PRS2":
                case "PRSX2":
                    return "DotImage PDF Reader";
                case "JAIX2":
                    return "JoltImage Imaging";
                case "JB22":
                case "JB2X2":
                    return "DotImage JBIG2 Codec";
                case "JWSX2":
                    return "JoltImage WingScan";
                case "JADX2":
                case "JAPX2":
                case "JASX2":
                    return "JoltImage Barcode Reader";                    
                case "DJS2":
                case "DJP2":
                case "DJSX2":
                case "DJPX2":
                    return "DotImage JPEG2000 Codec";
                case "OCRM":
                case "OCRXM":
                    string ocrSuffix = "";
                    if (!nameOnly) {
                        // Only the flags are added here, with a leading comma, and only when
                        // _ocFlags is not empty; no version is appended.
                        ocrSuffix = (_ocFlags.Length > 0 ? "," + _ocFlags : "");
                    }
                    return "DotImage OCR Module" + ocrSuffix;
                case "DICM":
                case "DICXM":
                    return "DotImage DICOM Codec";
                case "ISIS":
                case "ISIXS":
                    return "DotImage ISIS";
                case "CADD":
                case "CADXD":
                    return "DotImage DWG Decoder";
                case "DICP":
                case "DICXP":
                    return "DotImage Capture Suite";
                case "DIWV":
                case "DIWXV":
                case "DWV2":
                case "DWVX2":
                    return "DotImage Web Viewing Suite";
                case "FOPS":
                case "FOPX2":
                    return "DotImage Forms Processing";
                case "WSNX2":
                    string wingScanSuffix = "";
                    if (!nameOnly) {
                        // Adds "VRS" with no separator when _diFlags contains that text anywhere.
                        wingScanSuffix = (_diFlags.Contains("VRS") ? "VRS" : "");
                    }
                    return "WingScan" + wingScanSuffix;
            }
            // Unknown prefixes give an empty name, which GetSerialsAndProducts shows as empty
            // parentheses.
            return "";
        }
        #endregion
    }
}
