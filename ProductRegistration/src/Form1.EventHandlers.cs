/*
 * Event handlers for a registration wizard form. They delete checked license files and keep the
 * file and drive lists and the Next button in step with user input. On the create-account page,
 * each text box change passes its value to NewUserRegDetails, which validates fields and answers
 * ReadyToSubmit. Submitting sends the collected fields through _activation and stores the outcome
 * in NewUserRegDetails before moving to the login page. Other handlers open web pages and redirect
 * the wizard's Back and Next targets.
 */
using Gui.Wizard;
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using System.Web.Services.Protocols;

namespace ProductRegistration {
    public partial class Form1 : Form {
        /// <summary>
        /// Deletes every checked entry whose file exists on disk, then removes only those entries
        /// from the list. Checked entries whose file is missing stay listed.
        /// </summary>
        private void btnDeleteLicenseFiles_Click(object sender, System.EventArgs e) {
            try {
                // Entries are collected here and removed after the loop, because removing items
                // from listLicenseFiles.Items while enumerating it would break the enumeration.
                ArrayList toRemove = new ArrayList();
                foreach (ListViewItem li in listLicenseFiles.Items) {
                    if (li.Checked && File.Exists(li.Text)) {
                        Log.LogInfo("Deleting license file: " + li.Text);
                        File.Delete(li.Text);
                        // Only the files deleted leave the list; the ones the user kept stay in it.
                        toRemove.Add(li);
                    }
                }
                foreach (ListViewItem li in toRemove)
                    listLicenseFiles.Items.Remove(li);
            }
            catch (Exception except) {
                Log.LogWarning("Exception occured during license file deletion: " + except);
            }
        }

        /// <summary>
        /// ItemCheck is raised before the check state changes, so CheckedItems.Count still holds
        /// the old count. Example: one drive checked and being unchecked gives 1 and Unchecked, so
        /// search is disabled. Two checked, one being unchecked gives 2, so it stays enabled. None
        /// checked, one being checked passes on NewValue.
        /// </summary>
        private void listDrives_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e) {
            if (listDrives.CheckedItems.Count == 1 && e.NewValue == CheckState.Unchecked)
                this.btnSearchForLicenses.Enabled = false;
            else
                this.btnSearchForLicenses.Enabled = listDrives.CheckedItems.Count > 0 || e.NewValue == CheckState.Checked;
        }
        private void menuLicensesSelectAll_Click(object sender, System.EventArgs e) {
            this.SelectLicenseItems(true);
        }

        private void menuLicensesUnselectAll_Click(object sender, System.EventArgs e) {
            this.SelectLicenseItems(false);
        }

        /// <summary>
        /// Checks or unchecks every entry, then gives the list focus.
        /// </summary>
        private void SelectLicenseItems(bool selected) {
            foreach (ListViewItem lvi in this.listLicenseFiles.Items)
                lvi.Checked = selected;
            this.listLicenseFiles.Select();
        }

        /// <param name="sender">provided but ignored</param>
        /// <param name="e">provided but ignored</param>
        private void menuLicensesClear_Click(object sender, System.EventArgs e) {
            // Only empties the list; no files are touched. The delete button is disabled because
            // nothing is left to delete.
            this.listLicenseFiles.Items.Clear();
            this.btnDeleteLicenseFiles.Enabled = false;
        }

        private void rdoServerSide_CheckedChanged(object sender, System.EventArgs e) {

            // Re-enables the machine-ID option and server name fields but leaves the current
            // binding choice as it is.
            this.optBindMachineID.Enabled = true;
            this.txtServerName.Enabled = true;
            this.lblServerName.Enabled = true;
            this.lblServerIpExp.Text = "Your internal host IP address:";


        }

        private void rdoClientSide_CheckedChanged(object sender, System.EventArgs e) {
            // Machine-ID binding is turned off here, so optBindIP is checked to leave a valid
            // binding option selected.
            this.optBindMachineID.Enabled = false;
            this.txtServerName.Enabled = false;
            this.lblServerName.Enabled = false;
            this.lblServerIpExp.Text = "Your public IP or domain name (www.mydomain.com):";
            this.optBindIP.Checked = true;
        }

        private void txtSerialNumber_TextChanged(object sender, System.EventArgs e) {
            // Next is allowed as soon as the serial number has any text; no format is checked
            // here.
            this.wizard1.NextEnabled = this.txtSerialNumber.Text.Length > 0;
        }

        private void txtIP_TextChanged(object sender, System.EventArgs e) {
            // && binds tighter than ||, so Next is enabled when IP binding is chosen with a
            // non-empty IP, or whenever machine-ID binding is chosen.
            this.wizard1.NextEnabled = this.optBindIP.Checked && this.txtIP.Text.Length > 0 || this.optBindMachineID.Checked;
            // The invalid-IP warning is only hidden here once the text has no '*'; this handler
            // never shows it.
            if (!txtIP.Text.Contains("*"))
            {
                InvalidIPLabel.Visible = false;
            }
        }

        private void optBindMachineID_CheckedChanged(object sender, System.EventArgs e) {
            // Same rule as in txtIP_TextChanged, rechecked when the binding option changes.
            this.wizard1.NextEnabled = this.optBindIP.Checked && this.txtIP.Text.Length > 0 || this.optBindMachineID.Checked;
        }

        private void lblChooseToolkitHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // The address suffix is chosen by _isJoltImage, so one help page path serves both
            // cases.
            Process.Start("http://www.atalasoft.com/buy/product-selector-" + (this._isJoltImage? "java" : "dotnet"));
        }

        private void pageEvalComplete_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e) {
            Process.Start("http://www.atalasoft.com/products/evaluation/quickstart");
        }

        private void pageActivateComplete_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e) {
            // A page opens only when optFreePhoto is checked; otherwise closing does nothing
            // extra.
            if (this.optFreePhoto.Checked)
                Process.Start("http://atalasoft.com/products/dotimage/photo-getting-started");
        }

        private void lblServerCpuNote_Click(object sender, System.EventArgs e) {

        }

        private void Form1_Load(object sender, System.EventArgs e) {

        }

        private void headerServerInfo_Load(object sender, System.EventArgs e) {

        }


        private void lvEval_SelectedIndexChanged(object sender, System.EventArgs e) {

        }

        private void lblInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            // LinkData is the url stored by SetInfoUrl; a null or empty value opens nothing.
            string url = e.Link.LinkData as string;
            if (!string.IsNullOrEmpty(url))
                Process.Start(url);
        }

        /// <summary>
        /// return the evaluation request URL.
        /// </summary>
        private string EvalUrl {
            get {
                // Returns the same constant string on every call.
                return "https://www.atalasoft.com/support/my-portal/request-evaluation.aspx";
            }
        }

        /// <summary>
        /// Builds lblInfo text as the message plus a blank line. With append, the url is added
        /// after it and only that part is the link. Without it, the whole text is the link.
        /// Example: message "Hi" gives "Hi\n\n", so start is 4. Appending "abc" makes the link (4,
        /// 3). Not appending makes it (0, 4).
        /// </summary>
        private void SetInfoUrl(string message, string url, bool append) {
            string newText = message + "\n\n";
            int start = newText.Length;
            if (append)
                newText += url;
            lblInfo.Text = newText;
            lblInfo.Links.Clear();
            lblInfo.Links.Add(append? start : 0, append? url.Length : newText.Length, url);
        }

        private void infoWelcome_Load(object sender, System.EventArgs e) {

        }

        private void lblWelcomeDesc_Click(object sender, System.EventArgs e) {

        }



        private void infoActivateComplete_Load(object sender, System.EventArgs e) {

        }

        private void pageEvalComplete_ShowFromNext(object sender, System.EventArgs e) {
            // The list is cleared and refilled on every show, so returning to this page never
            // duplicates entries. Each EvalOptions string becomes one item.
            evalSummaryListView.View = View.List;
            evalSummaryListView.Items.Clear();

            foreach(string s in EvalOptions){
                evalSummaryListView.Items.Add(new ListViewItem(s));
            }
        }

        private void pageCreateAccount_ShowFromNext(object sender, EventArgs e) {
            //init data on show
            NewUserRegDetails = new NewUserCredentials();
            // Clearing a box that holds text raises its TextChanged handler, which uses
            // NewUserRegDetails, so the new object must be assigned before these calls.
            emailNUR.Clear();
            firstNameNUR.Clear();
            lastNameNUR.Clear();
            passwordNUR.Clear();
            companyNUR.Clear();
            phoneNUR.Clear();
            passwordConfirmTextBox.Clear();
            wizard1.NextText = "Submit"; //text would have been changed when moving from login to this page
            // Set after the clears, since the TextChanged handlers they raise may have enabled
            // Next.
            wizard1.NextEnabled = false;
        }

        private void pageCreateAccount_ShowFromBack(object sender, System.EventArgs e)
        {

        }

        private void emailNUR_TextChanged(object sender, System.EventArgs e) {
            // UpdateField returns whether NewUserCredentials accepted the value. A rejected email
            // turns the label red, shows the warning and blocks Next even if other fields are
            // ready.
            if (NewUserRegDetails.UpdateField("email", emailNUR.Text))
            {
                emailLabel.ForeColor = Color.Black;
                invalidEmailLabel.Visible = false;
                if (NewUserRegDetails.ReadyToSubmit())
                    wizard1.NextEnabled = true;
                else
                    wizard1.NextEnabled = false;
            }
            else
            {
                emailLabel.ForeColor = Color.Red;
                invalidEmailLabel.Visible = true;
                wizard1.NextEnabled = false;   
            }
        }

        private void passwordNUR_TextChanged(object sender, System.EventArgs e) {
            // The label turns red only when the box is empty. The match check below runs on every
            // keystroke in either password box, so two empty boxes count as matching.
            passwordLabel.ForeColor = String.IsNullOrEmpty(passwordNUR.Text) ? Color.Red : Color.Black;

            // The match result is stored in NewUserRegDetails.PasswordsMatch and also used locally
            // to show the mismatch label and gate Next.
            bool pwsmatch = (NewUserRegDetails.PasswordsMatch = (passwordNUR.Text == passwordConfirmTextBox.Text));
            passwordMismatchLabel.Visible = !pwsmatch;
            
            if (pwsmatch)
            {
                // If UpdateField rejects the password, Next keeps whatever state it had.
                if (NewUserRegDetails.UpdateField("password", passwordNUR.Text))
                {
                    if (NewUserRegDetails.ReadyToSubmit())
                        wizard1.NextEnabled = true;
                    else
                        wizard1.NextEnabled = false; 
                }
            }
            else
                wizard1.NextEnabled = false;
        }

        private void firstNameNUR_TextChanged(object sender, System.EventArgs e) {
            // An empty first name turns its label red and blocks Next. A non-empty name that
            // UpdateField rejects leaves label and Next unchanged.
            if (!String.IsNullOrEmpty(firstNameNUR.Text))
            {
                if (NewUserRegDetails.UpdateField("first name", firstNameNUR.Text))
                {
                    firstNameLabel.ForeColor = Color.Black;
                    if (NewUserRegDetails.ReadyToSubmit())
                        wizard1.NextEnabled = true;
                    else
                        wizard1.NextEnabled = false;
                }
            }
            else
            {
                firstNameLabel.ForeColor = Color.Red;
                wizard1.NextEnabled = false;
            }
        }

        private void lastNameNUR_TextChanged(object sender, System.EventArgs e) {
            // Same pattern as the first name, for the last name.
            if (!String.IsNullOrEmpty(lastNameNUR.Text))
            {
                if (NewUserRegDetails.UpdateField("last name", lastNameNUR.Text))
                {
                    lastNameLabel.ForeColor = Color.Black;
                    if (NewUserRegDetails.ReadyToSubmit())
                        wizard1.NextEnabled = true;
                    else
                        wizard1.NextEnabled = false;
                }
            }
            else
            {
                lastNameLabel.ForeColor = Color.Red;
                wizard1.NextEnabled = false;
            }
        }

        private void companyNUR_TextChanged(object sender, System.EventArgs e) {
            // Same pattern as the first name, for the company.
            if (!String.IsNullOrEmpty(companyNUR.Text))
            {
                if (NewUserRegDetails.UpdateField("company", companyNUR.Text))
                {
                    companyLabel.ForeColor = Color.Black;
                    if (NewUserRegDetails.ReadyToSubmit())
                        wizard1.NextEnabled = true;
                    else
                        wizard1.NextEnabled = false;
                }
            }
            else
            {
                companyLabel.ForeColor = Color.Red;                
                wizard1.NextEnabled = false;
            }
        }

        private void phoneNUR_TextChanged(object sender, System.EventArgs e) {
            // An empty phone box leaves the Next button as it was, and the phone field has no
            // label colouring.
            if (!String.IsNullOrEmpty(phoneNUR.Text))
            {
                if (NewUserRegDetails.UpdateField("phone", phoneNUR.Text))
                {
                    if (NewUserRegDetails.ReadyToSubmit())
                        wizard1.NextEnabled = true;
                    else
                        wizard1.NextEnabled = false;
                }
            }
        }

        private void passwordConfirmTextBox_TextChanged(object sender, System.EventArgs e) {
            // Mirrors passwordNUR_TextChanged, so editing the confirmation box also updates the
            // match state and the stored password.
            passwordConfirmLabel.ForeColor = String.IsNullOrEmpty(passwordConfirmTextBox.Text) ? Color.Red : Color.Black;

            bool pwsmatch = (NewUserRegDetails.PasswordsMatch = (passwordNUR.Text == passwordConfirmTextBox.Text));
            passwordMismatchLabel.Visible = !pwsmatch;
            
            if (pwsmatch)
            {
                if (NewUserRegDetails.UpdateField("password", passwordNUR.Text))
                {
                    if (NewUserRegDetails.ReadyToSubmit())
                        wizard1.NextEnabled = true;
                    else
                        wizard1.NextEnabled = false;
                }
            }
            else
                wizard1.NextEnabled = false;
        }

        private void pageCreateAccount_CloseFromNext(object sender, PageEventArgs e) {
            Log.LogVerbose("Attempting to create new user account");

            // When the details are not ready, no request is sent and no page change is forced
            // here.
            if (NewUserRegDetails.ReadyToSubmit())
            {
                try {
                    Log.LogVerbose("Sending HTTP request for creating a new user");
                    // Fields are read back from NewUserRegDetails, so they are the values
                    // UpdateField accepted, not raw box text.
                    _activation.CreateNewUser("127.0.0.1", NewUserRegDetails.GetField("email"),
                    NewUserRegDetails.GetField("password"), NewUserRegDetails.GetField("first name"),
                    NewUserRegDetails.GetField("last name"), NewUserRegDetails.GetField("company"),
                    NewUserRegDetails.GetField("phone"), false);

                    NewUserRegDetails.RegSuccessful = true;
                    NewUserRegDetails.ServerResponse = "Your account has been created.";

                    Log.LogInfo("Created new user account");
                }
                catch (Exception ex) {
                    Log.LogWarning("Exception occured while creating new user account: " + ex);
                    // On failure the details are invalidated and ServerResponse gets a message for
                    // the user. A message containing the duplicate-email text gets a friendlier
                    // wording; any other error shows the exception message.
                    NewUserRegDetails.Invalidate();
                    NewUserRegDetails.RegSuccessful = false;
                    if(ex.Message.Contains("Email Address already exists."))
                        NewUserRegDetails.ServerResponse = "There was a problem creating your account:" + Environment.NewLine + "The entered email address is already bound to an account";
                    else
                        NewUserRegDetails.ServerResponse = "There was a problem creating your account: " + ex.Message;
                }
                // Reached on success and on failure alike. The outcome is carried only by
                // RegSuccessful and ServerResponse.
                wizard1.NextTo(pageLogin);
            }
        }

        private void pageCreateAccount_CloseFromBack(object sender, Gui.Wizard.PageEventArgs e) {
            // Setting e.Page redirects Back from account creation to the login page.
            e.Page = pageLogin;
        }

        private void wizard1_Load(object sender, System.EventArgs e) {

        }

        private void pageCreateAccountResponse_CloseFromNext(object sender, Gui.Wizard.PageEventArgs e) {
            // After the response page, Next returns to login and Back returns to the account form.
            e.Page = pageLogin; 
        }

        private void pageCreateAccountResponse_CloseFromBack(object sender, Gui.Wizard.PageEventArgs e) {
            e.Page = pageCreateAccount;
        }

        protected override void Dispose(bool disposing) {
            // components is disposed only on an explicit Dispose, not from a finalizer, and the
            // base class is always called last.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void pageLogin_ShowFromBack(object sender, EventArgs e) {
            //come back from create user
            wizard1.BackEnabled = true;
        }
    }
}
