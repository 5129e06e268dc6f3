using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Web;
using System.Xml.Serialization;

namespace ProductRegistration
{
    public partial class Form1 : Form
    {
        #region Windows Form Designer generated code
        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.ListViewGroup lvGroupCommon = new System.Windows.Forms.ListViewGroup("Popular Choices", System.Windows.Forms.HorizontalAlignment.Left);
			System.Windows.Forms.ListViewGroup lvGroupDotImage = new System.Windows.Forms.ListViewGroup("DotImage", System.Windows.Forms.HorizontalAlignment.Left);
			System.Windows.Forms.ListViewGroup lvGroupJava = new System.Windows.Forms.ListViewGroup("JoltImage", System.Windows.Forms.HorizontalAlignment.Left);
			System.Windows.Forms.ListViewGroup lvGroupBarcode = new System.Windows.Forms.ListViewGroup("Barcode", System.Windows.Forms.HorizontalAlignment.Left);
			System.Windows.Forms.ListViewGroup lvGroupCodecs = new System.Windows.Forms.ListViewGroup("Codecs", System.Windows.Forms.HorizontalAlignment.Left);
			System.Windows.Forms.ListViewGroup lvGroupRecognition = new System.Windows.Forms.ListViewGroup("Document Recognition", System.Windows.Forms.HorizontalAlignment.Left);
			System.Windows.Forms.ListViewGroup lvGroupScanning = new System.Windows.Forms.ListViewGroup("Scanning", System.Windows.Forms.HorizontalAlignment.Left);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (Form1));
			contextMenu1 = new ContextMenu();
			menuLicensesSelectAll = new MenuItem();
			menuLicensesUnselectAll = new MenuItem();
			menuItem3 = new MenuItem();
			menuLicensesClear = new MenuItem();
			panelInformation = new Panel();
			lblInfo = new LinkLabel();
			pictureBox1 = new PictureBox();
			wizard1 = new Gui.Wizard.Wizard();
			pageEvalRequest = new Gui.Wizard.WizardPage();
			lvEval = new System.Windows.Forms.ListView();
			ProductColumn = new System.Windows.Forms.ColumnHeader();
			lblChooseToolkitHelp = new LinkLabel();
			chkOldLicenseEval = new CheckBox();
			lblToolkit = new Label();
			headerEvalRequest = new Gui.Wizard.Header();
			pageRequestOrActivate = new Gui.Wizard.WizardPage();
			optFreePhoto = new RadioButton();
			optSearchForLicenses = new RadioButton();
			btnProxy = new Button();
			optActivateFile = new RadioButton();
			optActivateSerialNumber = new RadioButton();
			optEvaluate = new RadioButton();
			headerRequestOrActivate = new Gui.Wizard.Header();
			pageWelcome = new Gui.Wizard.WizardPage();
			infoWelcome = new Gui.Wizard.InfoContainer();
			lblWelcomeDesc2 = new Label();
			lblWelcomeDesc = new Label();
			pageCreateAccount = new Gui.Wizard.WizardPage();
			passwordMismatchLabel = new Label();
			invalidEmailLabel = new Label();
			tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			phoneNUR = new System.Windows.Forms.TextBox();
			companyNUR = new System.Windows.Forms.TextBox();
			phoneLabel = new Label();
			emailNUR = new System.Windows.Forms.TextBox();
			companyLabel = new Label();
			passwordLabel = new Label();
			lastNameLabel = new Label();
			firstNameLabel = new Label();
			passwordNUR = new System.Windows.Forms.TextBox();
			firstNameNUR = new System.Windows.Forms.TextBox();
			lastNameNUR = new System.Windows.Forms.TextBox();
			passwordConfirmTextBox = new System.Windows.Forms.TextBox();
			passwordConfirmLabel = new Label();
			emailLabel = new Label();
			label7 = new Label();
			pageActivateComplete = new Gui.Wizard.WizardPage();
			infoActivateComplete = new Gui.Wizard.InfoContainer();
			textFinishDesc = new System.Windows.Forms.RichTextBox();
			lblFinishDesc2 = new Label();
			lblFinishInst = new Label();
			pageLicenseSearch = new Gui.Wizard.WizardPage();
			progressLicenseSearch = new System.Windows.Forms.ProgressBar();
			btnDeleteLicenseFiles = new Button();
			btnSearchForLicenses = new Button();
			listDrives = new System.Windows.Forms.CheckedListBox();
			label1 = new Label();
			listLicenseFiles = new System.Windows.Forms.ListView();
			colLicenseFiles = new System.Windows.Forms.ColumnHeader();
			lblLicenseSearch = new Label();
			headerLicenseSearch = new Gui.Wizard.Header();
			pageProxy = new Gui.Wizard.WizardPage();
			txtProxyPassword = new TextBox();
			lblProxyPassword = new Label();
			txtProxyUsername = new TextBox();
			lblProxyUsername = new Label();
			txtProxyAddress = new TextBox();
			lblProxyAddress = new Label();
			headerProxy = new Gui.Wizard.Header();
			pageActivateFile = new Gui.Wizard.WizardPage();
			lblActivationFile = new Label();
			btnBrowse = new Button();
			txtActivationFile = new TextBox();
			headerActivateFile = new Gui.Wizard.Header();
			pageServerInfo = new Gui.Wizard.WizardPage();
			groupIP = new GroupBox();
			InvalidIPLabel = new Label();
			lblServerName = new Label();
			txtServerName = new TextBox();
			lblServerIpExp = new Label();
			lblServerIp = new Label();
			txtIP = new TextBox();
			optBindIP = new RadioButton();
			optBindMachineID = new RadioButton();
			headerServerInfo = new Gui.Wizard.Header();
			pageLogin = new Gui.Wizard.WizardPage();
			regResultLabel = new Label();
			lblPassword = new Label();
			txtPassword = new TextBox();
			lblEmail = new Label();
			txtEmail = new TextBox();
			linkCreateAccount = new LinkLabel();
			linkRequestPassword = new LinkLabel();
			headerLogin = new Gui.Wizard.Header();
			pageSerialNumber = new Gui.Wizard.WizardPage();
			numLicenseVersion = new NumericUpDown();
			label5 = new Label();
			headerSerialNumber = new Gui.Wizard.Header();
			txtSerialNumber = new TextBox();
			lblSerialNumber = new Label();
			pageServerChoice = new Gui.Wizard.WizardPage();
			label4 = new Label();
			label3 = new Label();
			label2 = new Label();
			rdoClientSide = new RadioButton();
			rdoServerSide = new RadioButton();
			headerServerChoice = new Gui.Wizard.Header();
			pageEvalComplete = new Gui.Wizard.WizardPage();
			infoEvalRequestComplete = new Gui.Wizard.InfoContainer();
			label6 = new Label();
			lblFinishInst2 = new Label();
			evalSummaryListView = new ListView();
			panelInformation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
			wizard1.SuspendLayout();
			pageEvalRequest.SuspendLayout();
			pageRequestOrActivate.SuspendLayout();
			pageWelcome.SuspendLayout();
			infoWelcome.SuspendLayout();
			pageCreateAccount.SuspendLayout();
			tableLayoutPanel1.SuspendLayout();
			pageActivateComplete.SuspendLayout();
			infoActivateComplete.SuspendLayout();
			pageLicenseSearch.SuspendLayout();
			pageProxy.SuspendLayout();
			pageActivateFile.SuspendLayout();
			pageServerInfo.SuspendLayout();
			groupIP.SuspendLayout();
			pageLogin.SuspendLayout();
			pageSerialNumber.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(numLicenseVersion)).BeginInit();
			pageServerChoice.SuspendLayout();
			pageEvalComplete.SuspendLayout();
			infoEvalRequestComplete.SuspendLayout();
			SuspendLayout();
			// 
			// contextMenu1
			// 
			contextMenu1.MenuItems.AddRange(new MenuItem[] {
																menuLicensesSelectAll,
																menuLicensesUnselectAll,
																menuItem3,
																menuLicensesClear});
			// 
			// menuLicensesSelectAll
			// 
			menuLicensesSelectAll.Index = 0;
			menuLicensesSelectAll.Text = "Select All";
			menuLicensesSelectAll.Click += new EventHandler(menuLicensesSelectAll_Click);
			// 
			// menuLicensesUnselectAll
			// 
			menuLicensesUnselectAll.Index = 1;
			menuLicensesUnselectAll.Text = "Unselect All";
			menuLicensesUnselectAll.Click += new EventHandler(menuLicensesUnselectAll_Click);
			// 
			// menuItem3
			// 
			menuItem3.Index = 2;
			menuItem3.Text = "-";
			// 
			// menuLicensesClear
			// 
			menuLicensesClear.Index = 3;
			menuLicensesClear.Text = "Clear";
			menuLicensesClear.Click += new EventHandler(menuLicensesClear_Click);
			// 
			// panelInformation
			// 
			panelInformation.BackColor = SystemColors.Control;
			panelInformation.Controls.Add(lblInfo);
			panelInformation.Controls.Add(pictureBox1);
			panelInformation.Location = new System.Drawing.Point(292, 167);
			panelInformation.Name = "panelInformation";
			panelInformation.Size = new System.Drawing.Size(233, 133);
			panelInformation.TabIndex = 0;
			panelInformation.Visible = false;
			panelInformation.Paint += new PaintEventHandler(panelInformation_Paint);
			// 
			// lblInfo
			// 
			lblInfo.ForeColor = System.Drawing.Color.Red;
			lblInfo.Location = new System.Drawing.Point(31, 9);
			lblInfo.Name = "lblInfo";
			lblInfo.Size = new System.Drawing.Size(194, 110);
			lblInfo.TabIndex = 0;
			lblInfo.UseMnemonic = false;
			lblInfo.LinkClicked += new LinkLabelLinkClickedEventHandler(lblInfo_LinkClicked);
			// 
			// pictureBox1
			// 
			pictureBox1.Location = new System.Drawing.Point(8, 7);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new System.Drawing.Size(19, 18);
			pictureBox1.TabIndex = 0;
			pictureBox1.TabStop = false;
			// 
			// wizard1
			// 
			wizard1.Controls.Add(pageEvalRequest);
			wizard1.Controls.Add(pageRequestOrActivate);
			wizard1.Controls.Add(pageWelcome);
			wizard1.Controls.Add(pageCreateAccount);
			wizard1.Controls.Add(pageActivateComplete);
			wizard1.Controls.Add(pageLicenseSearch);
			wizard1.Controls.Add(pageProxy);
			wizard1.Controls.Add(pageActivateFile);
			wizard1.Controls.Add(pageServerInfo);
			wizard1.Controls.Add(pageLogin);
			wizard1.Controls.Add(pageSerialNumber);
			wizard1.Controls.Add(pageServerChoice);
			wizard1.Controls.Add(pageEvalComplete);
			wizard1.Dock = DockStyle.Fill;
			wizard1.Font = new System.Drawing.Font("Tahoma", 8.25f);
			wizard1.Location = new System.Drawing.Point(0, 0);
			wizard1.Name = "wizard1";
			wizard1.NextText = "&Next >";
			wizard1.Pages.AddRange(new Gui.Wizard.WizardPage[] {
					pageWelcome,
					pageRequestOrActivate,
					pageEvalRequest,
					pageEvalComplete,
					pageServerChoice,
					pageSerialNumber,
					pageLogin,
					pageServerInfo,
					pageActivateFile,
					pageProxy,
					pageLicenseSearch,
					pageActivateComplete,
					pageCreateAccount});
			wizard1.Size = new System.Drawing.Size(535, 353);
			wizard1.TabIndex = 0;
			// 
			// pageEvalRequest
			// 
			pageEvalRequest.Controls.Add(lvEval);
			pageEvalRequest.Controls.Add(lblChooseToolkitHelp);
			pageEvalRequest.Controls.Add(chkOldLicenseEval);
			pageEvalRequest.Controls.Add(lblToolkit);
			pageEvalRequest.Controls.Add(headerEvalRequest);
			pageEvalRequest.Dock = DockStyle.Fill;
			pageEvalRequest.IsFinishPage = false;
			pageEvalRequest.Location = new System.Drawing.Point(0, 0);
			pageEvalRequest.Name = "pageEvalRequest";
			pageEvalRequest.Size = new System.Drawing.Size(535, 305);
			pageEvalRequest.TabIndex = 3;
			pageEvalRequest.CloseFromBack += new Gui.Wizard.PageEventHandler(pageEvalRequest_CloseFromBack);
			pageEvalRequest.CloseFromNext += new Gui.Wizard.PageEventHandler(pageEvalRequest_CloseFromNext);
			pageEvalRequest.ShowFromNext += new System.EventHandler(pageEvalRequest_ShowFromNext);
			// 
			// lvEval
			// 
			lvEval.CheckBoxes = true;
			lvEval.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ProductColumn});
			lvGroupCommon.Name = "lvGroupCommon";
			lvGroupDotImage.Name = "lvGroupDotImage";
			lvGroupJava.Name = "lvGroupJava";
			lvGroupBarcode.Name = "lvGroupBarcode";
			lvGroupCodecs.Name = "lvGroupCodecs";
			lvGroupRecognition.Name = "lvGroupRecognition";
			lvGroupScanning.Name = "lvGroupScanning";
			lvEval.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            lvGroupCommon,
            lvGroupDotImage,
            lvGroupJava,
            lvGroupBarcode,
            lvGroupCodecs,
            lvGroupRecognition,
            lvGroupScanning});
			lvEval.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			lvEval.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            new System.Windows.Forms.ListViewItem("DotImage Document Imaging", lvGroupCommon),
            new System.Windows.Forms.ListViewItem("DotPdf (Generation and Manipulation)", lvGroupCommon),
            new System.Windows.Forms.ListViewItem("PDF Reader (Rasterizer)", lvGroupCommon),
            new System.Windows.Forms.ListViewItem("Barcode Reader 1-D and 2-D", lvGroupCommon),
            new System.Windows.Forms.ListViewItem("WingScan (Web Scanning)", lvGroupCommon),
            new System.Windows.Forms.ListViewItem("WingScan VRS (Web Scanning with Image Clean-up)", lvGroupCommon),
            new System.Windows.Forms.ListViewItem("Photo", lvGroupDotImage),
            new System.Windows.Forms.ListViewItem("Photo Pro", lvGroupDotImage),
            new System.Windows.Forms.ListViewItem("Document Imaging", lvGroupDotImage),
            new System.Windows.Forms.ListViewItem("Code39", lvGroupBarcode),
            new System.Windows.Forms.ListViewItem("1-D", lvGroupBarcode),
            new System.Windows.Forms.ListViewItem("1-D and 2-D", lvGroupBarcode),
            new System.Windows.Forms.ListViewItem("Writing", lvGroupBarcode),
            new System.Windows.Forms.ListViewItem("DICOM", lvGroupCodecs),
            new System.Windows.Forms.ListViewItem("DWG", lvGroupCodecs),
            new System.Windows.Forms.ListViewItem("JBIG2", lvGroupCodecs),
            new System.Windows.Forms.ListViewItem("JPEG2000", lvGroupCodecs),
            new System.Windows.Forms.ListViewItem("PDF", lvGroupCodecs),
            new System.Windows.Forms.ListViewItem("PDF with Text Extraction", lvGroupCodecs),
            new System.Windows.Forms.ListViewItem("GlyphReader OCR", lvGroupRecognition),
            new System.Windows.Forms.ListViewItem("RecoStar OCR", lvGroupRecognition),
            new System.Windows.Forms.ListViewItem("RecoStar ICR", lvGroupRecognition),
            new System.Windows.Forms.ListViewItem("Tesseract OCR", lvGroupRecognition),
            new System.Windows.Forms.ListViewItem("Searchable PDF (PDF Translator)", lvGroupRecognition),
            new System.Windows.Forms.ListViewItem("Forms Processing", lvGroupRecognition),
            new System.Windows.Forms.ListViewItem("ISIS", lvGroupScanning),
            new System.Windows.Forms.ListViewItem("TWAIN", lvGroupScanning),
            new System.Windows.Forms.ListViewItem("WingScan", lvGroupScanning),
            new System.Windows.Forms.ListViewItem("WingScan VRS", lvGroupScanning),
            new System.Windows.Forms.ListViewItem("JoltImage", lvGroupJava),
            new System.Windows.Forms.ListViewItem("WingScan", lvGroupJava),
            new System.Windows.Forms.ListViewItem("WingScan VRS", lvGroupJava),
            new System.Windows.Forms.ListViewItem("Barcode Reader Code39", lvGroupJava),
            new System.Windows.Forms.ListViewItem("Barcode Reader 1-D and 2-D", lvGroupJava),
            new System.Windows.Forms.ListViewItem("Barcode Reader 1-D", lvGroupJava),
            new System.Windows.Forms.ListViewItem("Word Reader", lvGroupCommon),
            new System.Windows.Forms.ListViewItem("Word", lvGroupCodecs),
            new System.Windows.Forms.ListViewItem("Java Pdf Encoder", lvGroupJava),
            new System.Windows.Forms.ListViewItem("JoltPdf (Generation and Manipulation)", lvGroupJava),
            new System.Windows.Forms.ListViewItem("JoltImage Tesseract OCR", lvGroupJava),
            new System.Windows.Forms.ListViewItem("DotImage Office Reader", lvGroupCodecs),
            new System.Windows.Forms.ListViewItem("Java Office Reader", lvGroupCodecs)});
			foreach (System.Windows.Forms.ListViewItem evalItem in lvEval.Items)
			{
				evalItem.StateImageIndex = 0;
			}
			lvEval.LabelWrap = false;
			lvEval.Location = new System.Drawing.Point(28, 91);
			lvEval.Name = "lvEval";
			lvEval.Size = new System.Drawing.Size(489, 175);
			lvEval.TabIndex = 133;
			lvEval.TileSize = new System.Drawing.Size(300, 26);
			lvEval.UseCompatibleStateImageBehavior = false;
			lvEval.View = System.Windows.Forms.View.Details;
			lvEval.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lvEval_ItemChecked);
			// 
			// ProductColumn
			// 
			this.ProductColumn.Text = "Products";
			this.ProductColumn.Width = 300;
			// 
			// lblChooseToolkitHelp
			// 
			lblChooseToolkitHelp.Location = new System.Drawing.Point(129, 74);
			lblChooseToolkitHelp.Name = "lblChooseToolkitHelp";
			lblChooseToolkitHelp.Size = new System.Drawing.Size(144, 14);
			lblChooseToolkitHelp.TabIndex = 132;
			lblChooseToolkitHelp.TabStop = true;
			lblChooseToolkitHelp.Text = "[Help choosing toolkits]";
			lblChooseToolkitHelp.LinkClicked += new LinkLabelLinkClickedEventHandler(lblChooseToolkitHelp_LinkClicked);
			// 
			// chkOldLicenseEval
			// 
			chkOldLicenseEval.Location = new System.Drawing.Point(28, 272);
			chkOldLicenseEval.Name = "chkOldLicenseEval";
			chkOldLicenseEval.Size = new System.Drawing.Size(236, 15);
			chkOldLicenseEval.TabIndex = 131;
			chkOldLicenseEval.Text = "Generate version 4.0 or older evaluations.";
			// 
			// lblToolkit
			// 
			lblToolkit.AutoSize = true;
			lblToolkit.Location = new System.Drawing.Point(25, 74);
			lblToolkit.Name = "lblToolkit";
			lblToolkit.Size = new System.Drawing.Size(107, 13);
			lblToolkit.TabIndex = 128;
			lblToolkit.Text = "Toolkits To Evaluate:";
			// 
			// headerEvalRequest
			// 
			headerEvalRequest.BackColor = SystemColors.Control;
			headerEvalRequest.CausesValidation = false;
			headerEvalRequest.Description = "Enter your username and password used to download the SDK (or create a new accou" +
				"nt).  Then select the SDK you wish to evaluate.";
			headerEvalRequest.Dock = DockStyle.Top;
			headerEvalRequest.Image = ((System.Drawing.Image)(resources.GetObject("headerEvalRequest.Image")));
			headerEvalRequest.Location = new System.Drawing.Point(0, 0);
			headerEvalRequest.Name = "headerEvalRequest";
			headerEvalRequest.Size = new System.Drawing.Size(535, 60);
			headerEvalRequest.TabIndex = 0;
			headerEvalRequest.Title = "Request Evaluation License";
			// 
			// pageRequestOrActivate
			// 
			pageRequestOrActivate.Controls.Add(optFreePhoto);
			pageRequestOrActivate.Controls.Add(optSearchForLicenses);
			pageRequestOrActivate.Controls.Add(btnProxy);
			pageRequestOrActivate.Controls.Add(optActivateFile);
			pageRequestOrActivate.Controls.Add(optActivateSerialNumber);
			pageRequestOrActivate.Controls.Add(optEvaluate);
			pageRequestOrActivate.Controls.Add(headerRequestOrActivate);
			pageRequestOrActivate.Dock = DockStyle.Fill;
			pageRequestOrActivate.IsFinishPage = false;
			pageRequestOrActivate.Location = new System.Drawing.Point(0, 0);
			pageRequestOrActivate.Name = "pageRequestOrActivate";
			pageRequestOrActivate.Size = new System.Drawing.Size(535, 305);
			pageRequestOrActivate.TabIndex = 2;
			pageRequestOrActivate.CloseFromBack += new Gui.Wizard.PageEventHandler(pageRequestOrActivate_CloseFromBack);
			pageRequestOrActivate.CloseFromNext += new Gui.Wizard.PageEventHandler(pageRequestOrActivate_CloseFromNext);
			// 
			// optFreePhoto
			// 
			optFreePhoto.Location = new System.Drawing.Point(32, 215);
			optFreePhoto.Name = "optFreePhoto";
			optFreePhoto.Size = new System.Drawing.Size(273, 17);
			optFreePhoto.TabIndex = 2;
			optFreePhoto.Text = "Activate Free DotImage Photo";
			optFreePhoto.Visible = false;
			// 
			// optSearchForLicenses
			// 
			optSearchForLicenses.Location = new System.Drawing.Point(35, 184);
			optSearchForLicenses.Name = "optSearchForLicenses";
			optSearchForLicenses.Size = new System.Drawing.Size(241, 17);
			optSearchForLicenses.TabIndex = 5;
			optSearchForLicenses.Text = "Search and clean license files";
			// 
			// btnProxy
			// 
			btnProxy.Location = new System.Drawing.Point(35, 260);
			btnProxy.Name = "btnProxy";
			btnProxy.Size = new System.Drawing.Size(97, 24);
			btnProxy.TabIndex = 6;
			btnProxy.Text = "Proxy Settings";
			btnProxy.Click += new EventHandler(btnProxy_Click);
			// 
			// optActivateFile
			// 
			optActivateFile.Location = new System.Drawing.Point(35, 153);
			optActivateFile.Name = "optActivateFile";
			optActivateFile.Size = new System.Drawing.Size(360, 17);
			optActivateFile.TabIndex = 4;
			optActivateFile.Text = "Activate serial number from an activation file";
			// 
			// optActivateSerialNumber
			// 
			optActivateSerialNumber.Location = new System.Drawing.Point(35, 122);
			optActivateSerialNumber.Name = "optActivateSerialNumber";
			optActivateSerialNumber.Size = new System.Drawing.Size(416, 17);
			optActivateSerialNumber.TabIndex = 3;
			optActivateSerialNumber.Text = "Activate an SDK serial number for use on this machine, or a server license";
			// 
			// optEvaluate
			// 
			optEvaluate.Checked = true;
			optEvaluate.Location = new System.Drawing.Point(35, 91);
			optEvaluate.Name = "optEvaluate";
			optEvaluate.Size = new System.Drawing.Size(160, 17);
			optEvaluate.TabIndex = 1;
			optEvaluate.TabStop = true;
			optEvaluate.Text = "Request 30-day evaluation";
			// 
			// headerRequestOrActivate
			// 
			headerRequestOrActivate.BackColor = SystemColors.Control;
			headerRequestOrActivate.CausesValidation = false;
			headerRequestOrActivate.Description = "Please indicate if you are requesting a 30 day evaluation license or activatin" +
				"g a product.";
			headerRequestOrActivate.Dock = DockStyle.Top;
			headerRequestOrActivate.Image = ((System.Drawing.Image)(resources.GetObject("headerRequestOrActivate.Image")));
			headerRequestOrActivate.Location = new System.Drawing.Point(0, 0);
			headerRequestOrActivate.Name = "headerRequestOrActivate";
			headerRequestOrActivate.Size = new System.Drawing.Size(535, 60);
			headerRequestOrActivate.TabIndex = 0;
			headerRequestOrActivate.Title = "Request Evaluation or Activate Serial Number";
			// 
			// pageWelcome
			// 
			pageWelcome.Controls.Add(infoWelcome);
			pageWelcome.Dock = DockStyle.Fill;
			pageWelcome.IsFinishPage = false;
			pageWelcome.Location = new System.Drawing.Point(0, 0);
			pageWelcome.Name = "pageWelcome";
			pageWelcome.Size = new System.Drawing.Size(535, 305);
			pageWelcome.TabIndex = 1;
			// 
			// infoWelcome
			// 
			infoWelcome.BackColor = System.Drawing.Color.White;
			infoWelcome.Controls.Add(lblWelcomeDesc2);
			infoWelcome.Controls.Add(lblWelcomeDesc);
			infoWelcome.Dock = DockStyle.Fill;
			infoWelcome.Image = ((System.Drawing.Image)(resources.GetObject("infoWelcome.Image")));
			infoWelcome.Location = new System.Drawing.Point(0, 0);
			infoWelcome.Name = "infoWelcome";
			infoWelcome.PageTitle = "Atalasoft SDK Activation Wizard";
			infoWelcome.Size = new System.Drawing.Size(535, 305);
			infoWelcome.TabIndex = 0;
			infoWelcome.Load += new EventHandler(infoWelcome_Load);
			// 
			// lblWelcomeDesc2
			// 
			lblWelcomeDesc2.Location = new System.Drawing.Point(180, 189);
			lblWelcomeDesc2.Name = "lblWelcomeDesc2";
			lblWelcomeDesc2.Size = new System.Drawing.Size(232, 18);
			lblWelcomeDesc2.TabIndex = 9;
			lblWelcomeDesc2.Text = "To continue, click Next.";
			// 
			// lblWelcomeDesc
			// 
			lblWelcomeDesc.Location = new System.Drawing.Point(180, 91);
			lblWelcomeDesc.Name = "lblWelcomeDesc";
			lblWelcomeDesc.Size = new System.Drawing.Size(307, 43);
			lblWelcomeDesc.TabIndex = 8;
			lblWelcomeDesc.Text = "This wizard will guide you through the process of activating an evaluation licens" +
				"e or a purchased serial number for an Atalasoft Toolkit.";
			lblWelcomeDesc.Click += new EventHandler(lblWelcomeDesc_Click);
			// 
			// pageCreateAccount
			// 
			pageCreateAccount.Controls.Add(passwordMismatchLabel);
			pageCreateAccount.Controls.Add(invalidEmailLabel);
			pageCreateAccount.Controls.Add(tableLayoutPanel1);
			pageCreateAccount.Controls.Add(label7);
			pageCreateAccount.Dock = DockStyle.Fill;
			pageCreateAccount.IsFinishPage = false;
			pageCreateAccount.Location = new System.Drawing.Point(0, 0);
			pageCreateAccount.Name = "pageCreateAccount";
			pageCreateAccount.Size = new System.Drawing.Size(535, 305);
			pageCreateAccount.TabIndex = 12;
			pageCreateAccount.CloseFromBack += new Gui.Wizard.PageEventHandler(pageCreateAccount_CloseFromBack);
			pageCreateAccount.CloseFromNext += new Gui.Wizard.PageEventHandler(pageCreateAccount_CloseFromNext);
			pageCreateAccount.ShowFromBack += new EventHandler(pageCreateAccount_ShowFromBack);
			pageCreateAccount.ShowFromNext += new EventHandler(pageCreateAccount_ShowFromNext);
			// 
			// passwordMismatchLabel
			// 
			passwordMismatchLabel.AutoSize = true;
			passwordMismatchLabel.Font = new System.Drawing.Font("Tahoma", 7f);
			passwordMismatchLabel.ForeColor = System.Drawing.Color.Red;
			passwordMismatchLabel.Location = new System.Drawing.Point(361, 75);
			passwordMismatchLabel.Name = "passwordMismatchLabel";
			passwordMismatchLabel.Size = new System.Drawing.Size(118, 12);
			passwordMismatchLabel.TabIndex = 10;
			passwordMismatchLabel.Text = "Passwords do not match.";
			passwordMismatchLabel.Visible = false;
			// 
			// invalidEmailLabel
			// 
			invalidEmailLabel.AutoSize = true;
			invalidEmailLabel.Font = new System.Drawing.Font("Tahoma", 7f);
			invalidEmailLabel.ForeColor = System.Drawing.Color.Red;
			invalidEmailLabel.Location = new System.Drawing.Point(361, 46);
			invalidEmailLabel.Name = "invalidEmailLabel";
			invalidEmailLabel.Size = new System.Drawing.Size(155, 12);
			invalidEmailLabel.TabIndex = 9;
			invalidEmailLabel.Text = "Please enter a valid email address.";
			invalidEmailLabel.Visible = false;
			// 
			// tableLayoutPanel1
			// 
			tableLayoutPanel1.AllowDrop = true;
			tableLayoutPanel1.AutoSize = true;
			tableLayoutPanel1.BackColor = System.Drawing.SystemColors.ControlLight;
			tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
			tableLayoutPanel1.ColumnCount = 2;
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			tableLayoutPanel1.Controls.Add(this.phoneNUR, 1, 6);
			tableLayoutPanel1.Controls.Add(this.companyNUR, 1, 5);
			tableLayoutPanel1.Controls.Add(this.phoneLabel, 0, 6);
			tableLayoutPanel1.Controls.Add(this.emailNUR, 1, 0);
			tableLayoutPanel1.Controls.Add(this.companyLabel, 0, 5);
			tableLayoutPanel1.Controls.Add(this.passwordLabel, 0, 1);
			tableLayoutPanel1.Controls.Add(this.lastNameLabel, 0, 4);
			tableLayoutPanel1.Controls.Add(this.firstNameLabel, 0, 3);
			tableLayoutPanel1.Controls.Add(this.passwordNUR, 1, 1);
			tableLayoutPanel1.Controls.Add(this.firstNameNUR, 1, 3);
			tableLayoutPanel1.Controls.Add(this.lastNameNUR, 1, 4);
			tableLayoutPanel1.Controls.Add(this.passwordConfirmTextBox, 1, 2);
			tableLayoutPanel1.Controls.Add(this.passwordConfirmLabel, 0, 2);
			tableLayoutPanel1.Controls.Add(this.emailLabel, 0, 0);
			tableLayoutPanel1.Location = new System.Drawing.Point(21, 36);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 7;
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel1.Size = new System.Drawing.Size(338, 205);
			tableLayoutPanel1.TabIndex = 8;
			// 
			// phoneNUR
			// 
			this.phoneNUR.AcceptsReturn = true;
			this.phoneNUR.Dock = System.Windows.Forms.DockStyle.Fill;
			this.phoneNUR.Location = new System.Drawing.Point(173, 179);
			this.phoneNUR.Name = "phoneNUR";
			this.phoneNUR.Size = new System.Drawing.Size(160, 21);
			this.phoneNUR.TabIndex = 6;
			this.phoneNUR.TextChanged += new System.EventHandler(this.phoneNUR_TextChanged);
			// 
			// companyNUR
			// 
			this.companyNUR.Dock = System.Windows.Forms.DockStyle.Fill;
			this.companyNUR.Location = new System.Drawing.Point(173, 150);
			this.companyNUR.Name = "companyNUR";
			this.companyNUR.Size = new System.Drawing.Size(160, 21);
			this.companyNUR.TabIndex = 5;
			this.companyNUR.TextChanged += new System.EventHandler(this.companyNUR_TextChanged);
			// 
			// phoneLabel
			// 
			this.phoneLabel.AutoSize = true;
			this.phoneLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.phoneLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.phoneLabel.Location = new System.Drawing.Point(5, 176);
			this.phoneLabel.Name = "phoneLabel";
			this.phoneLabel.Size = new System.Drawing.Size(160, 27);
			this.phoneLabel.TabIndex = 7;
			this.phoneLabel.Text = "Phone (Optional):";
			this.phoneLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// emailNUR
			// 
			this.emailNUR.Dock = System.Windows.Forms.DockStyle.Fill;
			this.emailNUR.Location = new System.Drawing.Point(173, 5);
			this.emailNUR.Name = "emailNUR";
			this.emailNUR.Size = new System.Drawing.Size(160, 21);
			this.emailNUR.TabIndex = 0;
			this.emailNUR.TextChanged += new System.EventHandler(this.emailNUR_TextChanged);
			// 
			// companyLabel
			// 
			this.companyLabel.AutoSize = true;
			this.companyLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.companyLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.companyLabel.ForeColor = System.Drawing.Color.Tomato;
			this.companyLabel.Location = new System.Drawing.Point(5, 147);
			this.companyLabel.Name = "companyLabel";
			this.companyLabel.Size = new System.Drawing.Size(160, 27);
			this.companyLabel.TabIndex = 6;
			this.companyLabel.Text = "Company:";
			this.companyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// passwordLabel
			// 
			this.passwordLabel.AutoSize = true;
			this.passwordLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.passwordLabel.Font = new System.Drawing.Font("Tahoma", 10f);
			this.passwordLabel.ForeColor = System.Drawing.Color.Tomato;
			this.passwordLabel.Location = new System.Drawing.Point(5, 31);
			this.passwordLabel.Name = "passwordLabel";
			this.passwordLabel.Size = new System.Drawing.Size(160, 27);
			this.passwordLabel.TabIndex = 3;
			this.passwordLabel.Text = "Password:";
			this.passwordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lastNameLabel
			// 
			this.lastNameLabel.AutoSize = true;
			this.lastNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lastNameLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lastNameLabel.ForeColor = System.Drawing.Color.Tomato;
			this.lastNameLabel.Location = new System.Drawing.Point(5, 118);
			this.lastNameLabel.Name = "lastNameLabel";
			this.lastNameLabel.Size = new System.Drawing.Size(160, 27);
			this.lastNameLabel.TabIndex = 5;
			this.lastNameLabel.Text = "Last Name:";
			this.lastNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// firstNameLabel
			// 
			this.firstNameLabel.AutoSize = true;
			this.firstNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.firstNameLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.firstNameLabel.ForeColor = System.Drawing.Color.Tomato;
			this.firstNameLabel.Location = new System.Drawing.Point(5, 89);
			this.firstNameLabel.Name = "firstNameLabel";
			this.firstNameLabel.Size = new System.Drawing.Size(160, 27);
			this.firstNameLabel.TabIndex = 4;
			this.firstNameLabel.Text = "First Name:";
			this.firstNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// passwordNUR
			// 
			this.passwordNUR.Dock = System.Windows.Forms.DockStyle.Fill;
			this.passwordNUR.Location = new System.Drawing.Point(173, 34);
			this.passwordNUR.Name = "passwordNUR";
			this.passwordNUR.PasswordChar = '*';
			this.passwordNUR.Size = new System.Drawing.Size(160, 21);
			this.passwordNUR.TabIndex = 1;
			this.passwordNUR.TextChanged += new System.EventHandler(this.passwordNUR_TextChanged);
			// 
			// firstNameNUR
			// 
			this.firstNameNUR.Dock = System.Windows.Forms.DockStyle.Fill;
			this.firstNameNUR.Location = new System.Drawing.Point(173, 92);
			this.firstNameNUR.Name = "firstNameNUR";
			this.firstNameNUR.Size = new System.Drawing.Size(160, 21);
			this.firstNameNUR.TabIndex = 3;
			this.firstNameNUR.TextChanged += new System.EventHandler(this.firstNameNUR_TextChanged);
			// 
			// lastNameNUR
			// 
			this.lastNameNUR.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lastNameNUR.Location = new System.Drawing.Point(173, 121);
			this.lastNameNUR.Name = "lastNameNUR";
			this.lastNameNUR.Size = new System.Drawing.Size(160, 21);
			this.lastNameNUR.TabIndex = 4;
			this.lastNameNUR.TextChanged += new System.EventHandler(this.lastNameNUR_TextChanged);
			// 
			// passwordConfirmTextBox
			// 
			this.passwordConfirmTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.passwordConfirmTextBox.Location = new System.Drawing.Point(173, 63);
			this.passwordConfirmTextBox.Name = "passwordConfirmTextBox";
			this.passwordConfirmTextBox.PasswordChar = '*';
			this.passwordConfirmTextBox.Size = new System.Drawing.Size(160, 21);
			this.passwordConfirmTextBox.TabIndex = 2;
			this.passwordConfirmTextBox.TextChanged += new System.EventHandler(this.passwordConfirmTextBox_TextChanged);
			// 
			// passwordConfirmLabel
			// 
			this.passwordConfirmLabel.AutoSize = true;
			this.passwordConfirmLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.passwordConfirmLabel.Font = new System.Drawing.Font("Tahoma", 10f);
			this.passwordConfirmLabel.ForeColor = System.Drawing.Color.Tomato;
			this.passwordConfirmLabel.Location = new System.Drawing.Point(5, 60);
			this.passwordConfirmLabel.Name = "passwordConfirmLabel";
			this.passwordConfirmLabel.Size = new System.Drawing.Size(160, 27);
			this.passwordConfirmLabel.TabIndex = 8;
			this.passwordConfirmLabel.Text = "Confirm password:";
			this.passwordConfirmLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// emailLabel
			// 
			this.emailLabel.AutoSize = true;
			this.emailLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.emailLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.emailLabel.ForeColor = System.Drawing.Color.Tomato;
			this.emailLabel.Location = new System.Drawing.Point(5, 2);
			this.emailLabel.Name = "emailLabel";
			this.emailLabel.Size = new System.Drawing.Size(160, 27);
			this.emailLabel.TabIndex = 1;
			this.emailLabel.Text = "Email Address: \r\n";
			this.emailLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label7
			// 
			label7.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
															| System.Windows.Forms.AnchorStyles.Left)
															| System.Windows.Forms.AnchorStyles.Right)));
			label7.AutoSize = true;
			label7.Font = new System.Drawing.Font("Tahoma", 8.75f, System.Drawing.FontStyle.Bold);
			label7.Location = new System.Drawing.Point(129, 21);
			label7.Name = "label7";
			label7.Size = new System.Drawing.Size(143, 14);
			label7.TabIndex = 0;
			label7.Text = "New User Registration";
			label7.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// pageActivateComplete
			// 
			pageActivateComplete.Controls.Add(infoActivateComplete);
			pageActivateComplete.Dock = DockStyle.Fill;
			pageActivateComplete.IsFinishPage = true;
			pageActivateComplete.Location = new System.Drawing.Point(0, 0);
			pageActivateComplete.Name = "pageActivateComplete";
			pageActivateComplete.Size = new System.Drawing.Size(535, 305);
			pageActivateComplete.TabIndex = 9;
			pageActivateComplete.CloseFromBack += new Gui.Wizard.PageEventHandler(pageActivateComplete_CloseFromBack);
			pageActivateComplete.CloseFromNext += new Gui.Wizard.PageEventHandler(pageActivateComplete_CloseFromNext);
			// 
			// infoActivateComplete
			// 
			infoActivateComplete.BackColor = System.Drawing.Color.White;
			infoActivateComplete.Controls.Add(textFinishDesc);
			infoActivateComplete.Controls.Add(lblFinishDesc2);
			infoActivateComplete.Controls.Add(lblFinishInst);
			infoActivateComplete.Dock = DockStyle.Fill;
			infoActivateComplete.Image = ((System.Drawing.Image)(resources.GetObject("infoActivateComplete.Image")));
			infoActivateComplete.Location = new System.Drawing.Point(0, 0);
			infoActivateComplete.Name = "infoActivateComplete";
			infoActivateComplete.PageTitle = "Product is now Activated";
			infoActivateComplete.Size = new System.Drawing.Size(535, 305);
			infoActivateComplete.TabIndex = 0;
			infoActivateComplete.Load += new EventHandler(infoActivateComplete_Load);
			// 
			// textFinishDesc
			// 
			textFinishDesc.BackColor = System.Drawing.Color.White;
			textFinishDesc.BorderStyle = System.Windows.Forms.BorderStyle.None;
			textFinishDesc.ForeColor = System.Drawing.Color.Black;
			textFinishDesc.Location = new System.Drawing.Point(189, 52);
			textFinishDesc.Name = "textFinishDesc";
			textFinishDesc.ReadOnly = true;
			textFinishDesc.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
			textFinishDesc.Size = new System.Drawing.Size(320, 192);
			textFinishDesc.TabIndex = 11;
			textFinishDesc.TabStop = false;
			textFinishDesc.Text = "Your serial number is now activated.  You may begin using your license.";
			// 
			// lblFinishDesc2
			// 
			lblFinishDesc2.Location = new System.Drawing.Point(180, 244);
			lblFinishDesc2.Name = "lblFinishDesc2";
			lblFinishDesc2.Size = new System.Drawing.Size(304, 29);
			lblFinishDesc2.TabIndex = 10;
			// 
			// lblFinishInst
			// 
			lblFinishInst.Location = new System.Drawing.Point(178, 278);
			lblFinishInst.Name = "lblFinishInst";
			lblFinishInst.Size = new System.Drawing.Size(267, 21);
			lblFinishInst.TabIndex = 9;
			lblFinishInst.Text = "To close this Wizard, click Finish.";
			// 
			// pageLicenseSearch
			// 
			pageLicenseSearch.Controls.Add(progressLicenseSearch);
			pageLicenseSearch.Controls.Add(btnDeleteLicenseFiles);
			pageLicenseSearch.Controls.Add(btnSearchForLicenses);
			pageLicenseSearch.Controls.Add(listDrives);
			pageLicenseSearch.Controls.Add(label1);
			pageLicenseSearch.Controls.Add(listLicenseFiles);
			pageLicenseSearch.Controls.Add(lblLicenseSearch);
			pageLicenseSearch.Controls.Add(headerLicenseSearch);
			pageLicenseSearch.Dock = DockStyle.Fill;
			pageLicenseSearch.IsFinishPage = false;
			pageLicenseSearch.Location = new System.Drawing.Point(0, 0);
			pageLicenseSearch.Name = "pageLicenseSearch";
			pageLicenseSearch.Size = new System.Drawing.Size(535, 305);
			pageLicenseSearch.TabIndex = 11;
			pageLicenseSearch.CloseFromBack += new Gui.Wizard.PageEventHandler(pageLicenseSearch_CloseFromBack);
			pageLicenseSearch.CloseFromNext += new Gui.Wizard.PageEventHandler(pageLicenseSearch_CloseFromNext);
			pageLicenseSearch.ShowFromNext += new System.EventHandler(pageLicenseSearch_ShowFromNext);
			// 
			// progressLicenseSearch
			// 
			progressLicenseSearch.Location = new System.Drawing.Point(125, 152);
			progressLicenseSearch.Name = "progressLicenseSearch";
			progressLicenseSearch.Size = new System.Drawing.Size(388, 10);
			progressLicenseSearch.TabIndex = 8;
			progressLicenseSearch.Visible = false;
			// 
			// btnDeleteLicenseFiles
			// 
			btnDeleteLicenseFiles.Enabled = false;
			btnDeleteLicenseFiles.Location = new System.Drawing.Point(359, 115);
			btnDeleteLicenseFiles.Name = "btnDeleteLicenseFiles";
			btnDeleteLicenseFiles.Size = new System.Drawing.Size(154, 23);
			btnDeleteLicenseFiles.TabIndex = 7;
			btnDeleteLicenseFiles.Text = "Delete checked license files";
			btnDeleteLicenseFiles.Click += new EventHandler(btnDeleteLicenseFiles_Click);
			// 
			// btnSearchForLicenses
			// 
			btnSearchForLicenses.Enabled = false;
			btnSearchForLicenses.Location = new System.Drawing.Point(359, 86);
			btnSearchForLicenses.Name = "btnSearchForLicenses";
			btnSearchForLicenses.Size = new System.Drawing.Size(154, 23);
			btnSearchForLicenses.TabIndex = 6;
			btnSearchForLicenses.Text = "Search for license files";
			btnSearchForLicenses.Click += new EventHandler(btnSearchForLicenses_Click);
			// 
			// listDrives
			// 
			listDrives.Location = new System.Drawing.Point(24, 86);
			listDrives.Name = "listDrives";
			listDrives.Size = new System.Drawing.Size(151, 52);
			listDrives.TabIndex = 5;
			listDrives.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listDrives_ItemCheck);
			// 
			// label1
			// 
			label1.Location = new System.Drawing.Point(25, 71);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(93, 17);
			label1.TabIndex = 4;
			label1.Text = "Drives to search:";
			// 
			// listLicenseFiles
			// 
			listLicenseFiles.CheckBoxes = true;
			listLicenseFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colLicenseFiles});
			listLicenseFiles.ContextMenu = contextMenu1;
			listLicenseFiles.FullRowSelect = true;
			listLicenseFiles.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			listLicenseFiles.Location = new System.Drawing.Point(21, 165);
			listLicenseFiles.Name = "listLicenseFiles";
			listLicenseFiles.Size = new System.Drawing.Size(492, 121);
			listLicenseFiles.TabIndex = 3;
			listLicenseFiles.UseCompatibleStateImageBehavior = false;
			listLicenseFiles.View = System.Windows.Forms.View.Details;
			// 
			// colLicenseFiles
			// 
			this.colLicenseFiles.Text = "Full Path";
			this.colLicenseFiles.Width = 460;
			// 
			// lblLicenseSearch
			// 
			lblLicenseSearch.AutoSize = true;
			lblLicenseSearch.Location = new System.Drawing.Point(22, 148);
			lblLicenseSearch.Name = "lblLicenseSearch";
			lblLicenseSearch.Size = new System.Drawing.Size(97, 13);
			lblLicenseSearch.TabIndex = 2;
			lblLicenseSearch.Text = "Local License Files:";
			// 
			// headerLicenseSearch
			// 
			headerLicenseSearch.BackColor = SystemColors.Control;
			headerLicenseSearch.CausesValidation = false;
			headerLicenseSearch.Description = "Click the Search button. When searching finishes, uncheck any files you wish to" +
				" keep, then click the \'Delete checked files\' button.";
			headerLicenseSearch.Dock = DockStyle.Top;
			headerLicenseSearch.Image = ((System.Drawing.Image)(resources.GetObject("headerLicenseSearch.Image")));
			headerLicenseSearch.Location = new System.Drawing.Point(0, 0);
			headerLicenseSearch.Name = "headerLicenseSearch";
			headerLicenseSearch.Size = new System.Drawing.Size(535, 60);
			headerLicenseSearch.TabIndex = 1;
			headerLicenseSearch.Title = "License File Search";
			// 
			// pageProxy
			// 
			pageProxy.Controls.Add(txtProxyPassword);
			pageProxy.Controls.Add(lblProxyPassword);
			pageProxy.Controls.Add(txtProxyUsername);
			pageProxy.Controls.Add(lblProxyUsername);
			pageProxy.Controls.Add(txtProxyAddress);
			pageProxy.Controls.Add(lblProxyAddress);
			pageProxy.Controls.Add(headerProxy);
			pageProxy.Dock = DockStyle.Fill;
			pageProxy.IsFinishPage = false;
			pageProxy.Location = new System.Drawing.Point(0, 0);
			pageProxy.Name = "pageProxy";
			pageProxy.Size = new System.Drawing.Size(535, 305);
			pageProxy.TabIndex = 10;
			pageProxy.CloseFromBack += new Gui.Wizard.PageEventHandler(pageProxy_CloseFromBack);
			pageProxy.CloseFromNext += new Gui.Wizard.PageEventHandler(pageProxy_CloseFromNext);
			// 
			// txtProxyPassword
			// 
			txtProxyPassword.Location = new System.Drawing.Point(41, 192);
			txtProxyPassword.Name = "txtProxyPassword";
			txtProxyPassword.PasswordChar = '*';
			txtProxyPassword.Size = new System.Drawing.Size(234, 21);
			txtProxyPassword.TabIndex = 6;
			// 
			// lblProxyPassword
			// 
			lblProxyPassword.Location = new System.Drawing.Point(25, 176);
			lblProxyPassword.Name = "lblProxyPassword";
			lblProxyPassword.Size = new System.Drawing.Size(445, 15);
			lblProxyPassword.TabIndex = 5;
			lblProxyPassword.Text = "Password:";
			// 
			// txtProxyUsername
			// 
			txtProxyUsername.Location = new System.Drawing.Point(41, 143);
			txtProxyUsername.Name = "txtProxyUsername";
			txtProxyUsername.Size = new System.Drawing.Size(234, 21);
			txtProxyUsername.TabIndex = 4;
			// 
			// lblProxyUsername
			// 
			lblProxyUsername.Location = new System.Drawing.Point(25, 126);
			lblProxyUsername.Name = "lblProxyUsername";
			lblProxyUsername.Size = new System.Drawing.Size(445, 15);
			lblProxyUsername.TabIndex = 3;
			lblProxyUsername.Text = "Username:";
			// 
			// txtProxyAddress
			// 
			txtProxyAddress.Location = new System.Drawing.Point(41, 91);
			txtProxyAddress.Name = "txtProxyAddress";
			txtProxyAddress.Size = new System.Drawing.Size(436, 21);
			txtProxyAddress.TabIndex = 2;
			// 
			// lblProxyAddress
			// 
			lblProxyAddress.Location = new System.Drawing.Point(25, 74);
			lblProxyAddress.Name = "lblProxyAddress";
			lblProxyAddress.Size = new System.Drawing.Size(445, 15);
			lblProxyAddress.TabIndex = 1;
			lblProxyAddress.Text = "Proxy Address:  (example: http://proxyaddress.com:8080)";
			// 
			// headerProxy
			// 
			headerProxy.BackColor = SystemColors.Control;
			headerProxy.CausesValidation = false;
			headerProxy.Description = "Please set any proxy settings required for your system.  Leave these fields blan" +
				"k to use the default proxy settings.";
			headerProxy.Dock = DockStyle.Top;
			headerProxy.Image = ((System.Drawing.Image)(resources.GetObject("headerProxy.Image")));
			headerProxy.Location = new System.Drawing.Point(0, 0);
			headerProxy.Name = "headerProxy";
			headerProxy.Size = new System.Drawing.Size(535, 60);
			headerProxy.TabIndex = 0;
			headerProxy.Title = "Proxy Settings";
			// 
			// pageActivateFile
			// 
			pageActivateFile.Controls.Add(lblActivationFile);
			pageActivateFile.Controls.Add(btnBrowse);
			pageActivateFile.Controls.Add(txtActivationFile);
			pageActivateFile.Controls.Add(headerActivateFile);
			pageActivateFile.Dock = DockStyle.Fill;
			pageActivateFile.IsFinishPage = false;
			pageActivateFile.Location = new System.Drawing.Point(0, 0);
			pageActivateFile.Name = "pageActivateFile";
			pageActivateFile.Size = new System.Drawing.Size(535, 305);
			pageActivateFile.TabIndex = 8;
			pageActivateFile.CloseFromBack += new Gui.Wizard.PageEventHandler(pageActivateFile_CloseFromBack);
			pageActivateFile.CloseFromNext += new Gui.Wizard.PageEventHandler(pageActivateFile_CloseFromNext);
			pageActivateFile.ShowFromNext += new System.EventHandler(pageActivateFile_ShowFromNext);
			// 
			// lblActivationFile
			// 
			lblActivationFile.Location = new System.Drawing.Point(31, 79);
			lblActivationFile.Name = "lblActivationFile";
			lblActivationFile.Size = new System.Drawing.Size(100, 16);
			lblActivationFile.TabIndex = 5;
			lblActivationFile.Text = "Activation File";
			// 
			// btnBrowse
			// 
			btnBrowse.Location = new System.Drawing.Point(391, 95);
			btnBrowse.Name = "btnBrowse";
			btnBrowse.Size = new System.Drawing.Size(75, 23);
			btnBrowse.TabIndex = 4;
			btnBrowse.Text = "Browse";
			btnBrowse.Click += new EventHandler(btnBrowse_Click);
			// 
			// txtActivationFile
			// 
			txtActivationFile.Location = new System.Drawing.Point(47, 95);
			txtActivationFile.Name = "txtActivationFile";
			txtActivationFile.Size = new System.Drawing.Size(336, 21);
			txtActivationFile.TabIndex = 3;
			txtActivationFile.TextChanged += new EventHandler(txtActivationFile_TextChanged);
			// 
			// headerActivateFile
			// 
			headerActivateFile.BackColor = SystemColors.Control;
			headerActivateFile.CausesValidation = false;
			headerActivateFile.Description = "Select an activation file that was created from another computer without an int" +
				"ernet connection.";
			headerActivateFile.Dock = DockStyle.Top;
			headerActivateFile.Image = ((System.Drawing.Image)(resources.GetObject("headerActivateFile.Image")));
			headerActivateFile.Location = new System.Drawing.Point(0, 0);
			headerActivateFile.Name = "headerActivateFile";
			headerActivateFile.Size = new System.Drawing.Size(535, 60);
			headerActivateFile.TabIndex = 0;
			headerActivateFile.Title = "Activate Product From File";
			// 
			// pageServerInfo
			// 
			pageServerInfo.Controls.Add(groupIP);
			pageServerInfo.Controls.Add(optBindIP);
			pageServerInfo.Controls.Add(optBindMachineID);
			pageServerInfo.Controls.Add(headerServerInfo);
			pageServerInfo.Dock = DockStyle.Fill;
			pageServerInfo.IsFinishPage = false;
			pageServerInfo.Location = new System.Drawing.Point(0, 0);
			pageServerInfo.Name = "pageServerInfo";
			pageServerInfo.Size = new System.Drawing.Size(535, 305);
			pageServerInfo.TabIndex = 7;
			pageServerInfo.CloseFromBack += new Gui.Wizard.PageEventHandler(pageServerInfo_CloseFromBack);
			pageServerInfo.CloseFromNext += new Gui.Wizard.PageEventHandler(pageServerInfo_CloseFromNext);
			pageServerInfo.ShowFromNext += new System.EventHandler(pageServerInfo_ShowFromNext);
			// 
			// groupIP
			// 
			groupIP.Controls.Add(InvalidIPLabel);
			groupIP.Controls.Add(lblServerName);
			groupIP.Controls.Add(txtServerName);
			groupIP.Controls.Add(lblServerIpExp);
			groupIP.Controls.Add(lblServerIp);
			groupIP.Controls.Add(txtIP);
			groupIP.Location = new System.Drawing.Point(38, 90);
			groupIP.Name = "groupIP";
			groupIP.Size = new System.Drawing.Size(296, 124);
			groupIP.TabIndex = 58;
			groupIP.TabStop = false;
			// 
			// InvalidIPLabel
			// 
			InvalidIPLabel.AutoSize = true;
			InvalidIPLabel.ForeColor = Color.Maroon;
			InvalidIPLabel.Location = new System.Drawing.Point(27, 56);
			InvalidIPLabel.Name = "InvalidIPLabel";
			InvalidIPLabel.Size = new System.Drawing.Size(147, 13);
			InvalidIPLabel.TabIndex = 15;
			InvalidIPLabel.Text = "Must enter a valid IP address";
			InvalidIPLabel.Visible = false;
			// 
			// lblServerName
			// 
			lblServerName.AutoSize = true;
			lblServerName.Location = new System.Drawing.Point(11, 72);
			lblServerName.Name = "lblServerName";
			lblServerName.Size = new System.Drawing.Size(122, 13);
			lblServerName.TabIndex = 14;
			lblServerName.Text = "Server Name: (optional)";
			// 
			// txtServerName
			// 
			txtServerName.Location = new System.Drawing.Point(27, 90);
			txtServerName.Name = "txtServerName";
			txtServerName.Size = new System.Drawing.Size(248, 21);
			txtServerName.TabIndex = 13;
			// 
			// lblServerIpExp
			// 
			lblServerIpExp.AutoSize = true;
			lblServerIpExp.Location = new System.Drawing.Point(11, 17);
			lblServerIpExp.Name = "lblServerIpExp";
			lblServerIpExp.Size = new System.Drawing.Size(150, 13);
			lblServerIpExp.TabIndex = 12;
			lblServerIpExp.Text = "Your internal IP host address:";
			// 
			// lblServerIp
			// 
			lblServerIp.AutoSize = true;
			lblServerIp.Location = new System.Drawing.Point(11, -3);
			lblServerIp.Name = "lblServerIp";
			lblServerIp.Size = new System.Drawing.Size(134, 13);
			lblServerIp.TabIndex = 11;
			lblServerIp.Text = "Server IP Address or DNS:";
			// 
			// txtIP
			// 
			txtIP.Location = new System.Drawing.Point(27, 35);
			txtIP.Name = "txtIP";
			txtIP.Size = new System.Drawing.Size(248, 21);
			txtIP.TabIndex = 10;
			txtIP.TextChanged += new EventHandler(txtIP_TextChanged);
			// 
			// optBindIP
			// 
			optBindIP.Checked = true;
			optBindIP.Location = new System.Drawing.Point(20, 64);
			optBindIP.Name = "optBindIP";
			optBindIP.Size = new System.Drawing.Size(194, 20);
			optBindIP.TabIndex = 57;
			optBindIP.TabStop = true;
			optBindIP.Text = "Bind license to IP address";
			optBindIP.CheckedChanged += new EventHandler(optBindIP_CheckedChanged);
			// 
			// optBindMachineID
			// 
			optBindMachineID.Location = new System.Drawing.Point(20, 237);
			optBindMachineID.Name = "optBindMachineID";
			optBindMachineID.Size = new System.Drawing.Size(197, 19);
			optBindMachineID.TabIndex = 56;
			optBindMachineID.Text = "Bind license to machine ID";
			optBindMachineID.CheckedChanged += new EventHandler(optBindMachineID_CheckedChanged);
			// 
			// headerServerInfo
			// 
			headerServerInfo.BackColor = SystemColors.Control;
			headerServerInfo.CausesValidation = false;
			headerServerInfo.Description = "Enter information about the production server. Note that after activating your " +
				"server license, you must contact Atalasoft to transfer it.";
			headerServerInfo.Dock = DockStyle.Top;
			headerServerInfo.Image = ((System.Drawing.Image)(resources.GetObject("headerServerInfo.Image")));
			headerServerInfo.Location = new System.Drawing.Point(0, 0);
			headerServerInfo.Name = "headerServerInfo";
			headerServerInfo.Size = new System.Drawing.Size(535, 60);
			headerServerInfo.TabIndex = 10;
			headerServerInfo.Title = "Server Information";
			headerServerInfo.Load += new EventHandler(headerServerInfo_Load);
			// 
			// pageLogin
			// 
			pageLogin.Controls.Add(regResultLabel);
			pageLogin.Controls.Add(lblPassword);
			pageLogin.Controls.Add(txtPassword);
			pageLogin.Controls.Add(lblEmail);
			pageLogin.Controls.Add(txtEmail);
			pageLogin.Controls.Add(linkCreateAccount);
			pageLogin.Controls.Add(linkRequestPassword);
			pageLogin.Controls.Add(headerLogin);
			pageLogin.Dock = DockStyle.Fill;
			pageLogin.IsFinishPage = false;
			pageLogin.Location = new System.Drawing.Point(0, 0);
			pageLogin.Name = "pageLogin";
			pageLogin.Size = new System.Drawing.Size(535, 305);
			pageLogin.TabIndex = 6;
			pageLogin.CloseFromBack += new Gui.Wizard.PageEventHandler(pageLogin_CloseFromBack);
			pageLogin.CloseFromNext += new Gui.Wizard.PageEventHandler(pageLogin_CloseFromNext);
			pageLogin.ShowFromBack += new System.EventHandler(pageLogin_ShowFromBack);
			pageLogin.ShowFromNext += new System.EventHandler(pageLogin_ShowFromNext);
			// 
			// regResultLabel
			// 
			regResultLabel.AutoSize = true;
			regResultLabel.ForeColor = Color.Red;
			regResultLabel.Location = new System.Drawing.Point(47, 189);
			regResultLabel.Name = "regResultLabel";
			regResultLabel.Size = new System.Drawing.Size(35, 13);
			regResultLabel.TabIndex = 134;
			regResultLabel.Text = "label8";
			regResultLabel.Visible = false;
			// 
			// lblPassword
			// 
			lblPassword.Location = new System.Drawing.Point(34, 129);
			lblPassword.Name = "lblPassword";
			lblPassword.Size = new System.Drawing.Size(64, 16);
			lblPassword.TabIndex = 130;
			lblPassword.Text = "Password:";
			// 
			// txtPassword
			// 
			txtPassword.AcceptsReturn = true;
			txtPassword.Location = new System.Drawing.Point(50, 145);
			txtPassword.Name = "txtPassword";
			txtPassword.PasswordChar = '*';
			txtPassword.Size = new System.Drawing.Size(208, 21);
			txtPassword.TabIndex = 129;
			txtPassword.KeyUp += new KeyEventHandler(txtPassword2_KeyUp);
			// 
			// lblEmail
			// 
			lblEmail.AutoSize = true;
			lblEmail.Location = new System.Drawing.Point(34, 79);
			lblEmail.Name = "lblEmail";
			lblEmail.Size = new System.Drawing.Size(35, 13);
			lblEmail.TabIndex = 131;
			lblEmail.Text = "Email:";
			// 
			// txtEmail
			// 
			txtEmail.Location = new System.Drawing.Point(50, 96);
			txtEmail.Name = "txtEmail";
			txtEmail.Size = new System.Drawing.Size(208, 21);
			txtEmail.TabIndex = 128;
			txtEmail.KeyUp += new KeyEventHandler(txtEmail2_KeyUp);
			// 
			// linkCreateAccount
			// 
			linkCreateAccount.Location = new System.Drawing.Point(266, 101);
			linkCreateAccount.Name = "linkCreateAccount";
			linkCreateAccount.Size = new System.Drawing.Size(100, 16);
			linkCreateAccount.TabIndex = 132;
			linkCreateAccount.TabStop = true;
			linkCreateAccount.Text = "Create Account";
			linkCreateAccount.LinkClicked += new LinkLabelLinkClickedEventHandler(linkCreateAccount_LinkClicked);
			// 
			// linkRequestPassword
			// 
			linkRequestPassword.Location = new System.Drawing.Point(266, 147);
			linkRequestPassword.Name = "linkRequestPassword";
			linkRequestPassword.Size = new System.Drawing.Size(100, 16);
			linkRequestPassword.TabIndex = 133;
			linkRequestPassword.TabStop = true;
			linkRequestPassword.Text = "Request Password";
			linkRequestPassword.LinkClicked += new LinkLabelLinkClickedEventHandler(linkRequestPassword_LinkClicked);
			// 
			// headerLogin
			// 
			headerLogin.BackColor = SystemColors.Control;
			headerLogin.CausesValidation = false;
			headerLogin.Description = "Enter your Atalasoft logon information in order to activate your serial number ti" +
				"ed to this machine and your account.";
			headerLogin.Dock = DockStyle.Top;
			headerLogin.Image = ((System.Drawing.Image)(resources.GetObject("headerLogin.Image")));
			headerLogin.Location = new System.Drawing.Point(0, 0);
			headerLogin.Name = "headerLogin";
			headerLogin.Size = new System.Drawing.Size(535, 60);
			headerLogin.TabIndex = 0;
			headerLogin.Title = "Enter Logon Information";
			// 
			// pageSerialNumber
			// 
			pageSerialNumber.Controls.Add(numLicenseVersion);
			pageSerialNumber.Controls.Add(label5);
			pageSerialNumber.Controls.Add(headerSerialNumber);
			pageSerialNumber.Controls.Add(txtSerialNumber);
			pageSerialNumber.Controls.Add(lblSerialNumber);
			pageSerialNumber.Dock = DockStyle.Fill;
			pageSerialNumber.IsFinishPage = false;
			pageSerialNumber.Location = new System.Drawing.Point(0, 0);
			pageSerialNumber.Name = "pageSerialNumber";
			pageSerialNumber.Size = new System.Drawing.Size(535, 305);
			pageSerialNumber.TabIndex = 5;
			pageSerialNumber.CloseFromBack += new Gui.Wizard.PageEventHandler(pageSerialNumber_CloseFromBack);
			pageSerialNumber.CloseFromNext += new Gui.Wizard.PageEventHandler(pageSerialNumber_CloseFromNext);
			pageSerialNumber.ShowFromNext += new System.EventHandler(pageSerialNumber_ShowFromNext);
			// 
			// numLicenseVersion
			// 
			numLicenseVersion.DecimalPlaces = 1;
			numLicenseVersion.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
			numLicenseVersion.Location = new System.Drawing.Point(133, 271);
			numLicenseVersion.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
			numLicenseVersion.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			numLicenseVersion.Name = "numLicenseVersion";
			numLicenseVersion.Size = new System.Drawing.Size(55, 21);
			numLicenseVersion.TabIndex = 54;
			numLicenseVersion.TextAlign = HorizontalAlignment.Center;
			numLicenseVersion.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
			// 
			// label5
			// 
			label5.Location = new System.Drawing.Point(48, 273);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(98, 17);
			label5.TabIndex = 55;
			label5.Text = "License Version:";
			// 
			// headerSerialNumber
			// 
			headerSerialNumber.BackColor = SystemColors.Control;
			headerSerialNumber.CausesValidation = false;
			headerSerialNumber.Description = "Enter the serial number that was supplied to you after purchasing the product.";
			headerSerialNumber.Dock = DockStyle.Top;
			headerSerialNumber.Image = ((System.Drawing.Image)(resources.GetObject("headerSerialNumber.Image")));
			headerSerialNumber.Location = new System.Drawing.Point(0, 0);
			headerSerialNumber.Name = "headerSerialNumber";
			headerSerialNumber.Size = new System.Drawing.Size(535, 60);
			headerSerialNumber.TabIndex = 53;
			headerSerialNumber.Title = "Serial Number Activation";
			// 
			// txtSerialNumber
			// 
			txtSerialNumber.Location = new System.Drawing.Point(47, 101);
			txtSerialNumber.Multiline = true;
			txtSerialNumber.Name = "txtSerialNumber";
			txtSerialNumber.Size = new System.Drawing.Size(320, 159);
			txtSerialNumber.TabIndex = 51;
			txtSerialNumber.TextChanged += new EventHandler(txtSerialNumber_TextChanged);
			// 
			// lblSerialNumber
			// 
			lblSerialNumber.Location = new System.Drawing.Point(31, 85);
			lblSerialNumber.Name = "lblSerialNumber";
			lblSerialNumber.Size = new System.Drawing.Size(256, 16);
			lblSerialNumber.TabIndex = 52;
			lblSerialNumber.Text = "Serial Numbers(one per line):";
			// 
			// pageServerChoice
			// 
			pageServerChoice.Controls.Add(label4);
			pageServerChoice.Controls.Add(label3);
			pageServerChoice.Controls.Add(label2);
			pageServerChoice.Controls.Add(rdoClientSide);
			pageServerChoice.Controls.Add(rdoServerSide);
			pageServerChoice.Controls.Add(headerServerChoice);
			pageServerChoice.Dock = DockStyle.Fill;
			pageServerChoice.IsFinishPage = false;
			pageServerChoice.Location = new System.Drawing.Point(0, 0);
			pageServerChoice.Name = "pageServerChoice";
			pageServerChoice.Size = new System.Drawing.Size(535, 305);
			pageServerChoice.TabIndex = 7;
			pageServerChoice.CloseFromBack += new Gui.Wizard.PageEventHandler(pageServerChoice_CloseFromBack);
			pageServerChoice.CloseFromNext += new Gui.Wizard.PageEventHandler(pageServerChoice_CloseFromNext);
			// 
			// label4
			// 
			label4.Location = new System.Drawing.Point(62, 137);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(422, 31);
			label4.TabIndex = 15;
			label4.Text = "A \"client-side\" license is used when web deploying our products, such as using a " +
				"WinForms UserControl embedded into a web page with an OBJECT tag.";
			// 
			// label3
			// 
			label3.Location = new System.Drawing.Point(62, 99);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(422, 31);
			label3.TabIndex = 14;
			label3.Text = "A \"server-side\" license is used when running our products on the server, such as" +
				" using our controls in web applications.";
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(31, 71);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(202, 13);
			label2.TabIndex = 13;
			label2.Text = "There are two types of server licenses:  ";
			// 
			// rdoClientSide
			// 
			rdoClientSide.Location = new System.Drawing.Point(62, 221);
			rdoClientSide.Name = "rdoClientSide";
			rdoClientSide.Size = new System.Drawing.Size(191, 17);
			rdoClientSide.TabIndex = 12;
			rdoClientSide.Text = "I am running client-side.";
			rdoClientSide.CheckedChanged += new EventHandler(rdoClientSide_CheckedChanged);
			// 
			// rdoServerSide
			// 
			rdoServerSide.Checked = true;
			rdoServerSide.Location = new System.Drawing.Point(62, 191);
			rdoServerSide.Name = "rdoServerSide";
			rdoServerSide.Size = new System.Drawing.Size(181, 17);
			rdoServerSide.TabIndex = 11;
			rdoServerSide.TabStop = true;
			rdoServerSide.Text = "I am running server-side.";
			rdoServerSide.CheckedChanged += new EventHandler(rdoServerSide_CheckedChanged);
			// 
			// headerServerChoice
			// 
			headerServerChoice.BackColor = SystemColors.Control;
			headerServerChoice.CausesValidation = false;
			headerServerChoice.Description = "Please select the type of server licensing you are using.";
			headerServerChoice.Dock = DockStyle.Top;
			headerServerChoice.Image = ((System.Drawing.Image)(resources.GetObject("headerServerChoice.Image")));
			headerServerChoice.Location = new System.Drawing.Point(0, 0);
			headerServerChoice.Name = "headerServerChoice";
			headerServerChoice.Size = new System.Drawing.Size(535, 60);
			headerServerChoice.TabIndex = 10;
			headerServerChoice.Title = "Server Licensing";
			// 
			// pageEvalComplete
			// 
			pageEvalComplete.Controls.Add(infoEvalRequestComplete);
			pageEvalComplete.Dock = DockStyle.Fill;
			pageEvalComplete.IsFinishPage = true;
			pageEvalComplete.Location = new System.Drawing.Point(0, 0);
			pageEvalComplete.Name = "pageEvalComplete";
			pageEvalComplete.Size = new System.Drawing.Size(535, 305);
			pageEvalComplete.TabIndex = 4;
			pageEvalComplete.CloseFromBack += new Gui.Wizard.PageEventHandler(pageEvalComplete_CloseFromBack);
			pageEvalComplete.CloseFromNext += new Gui.Wizard.PageEventHandler(pageEvalComplete_CloseFromNext);
			pageEvalComplete.ShowFromNext += new System.EventHandler(pageEvalComplete_ShowFromNext);
			// 
			// infoEvalRequestComplete
			// 
			infoEvalRequestComplete.BackColor = System.Drawing.Color.White;
			infoEvalRequestComplete.Controls.Add(label6);
			infoEvalRequestComplete.Controls.Add(lblFinishInst2);
			infoEvalRequestComplete.Controls.Add(evalSummaryListView);
			infoEvalRequestComplete.Dock = DockStyle.Fill;
			infoEvalRequestComplete.Image = ((System.Drawing.Image)(resources.GetObject("infoEvalRequestComplete.Image")));
			infoEvalRequestComplete.Location = new System.Drawing.Point(0, 0);
			infoEvalRequestComplete.Name = "infoEvalRequestComplete";
			infoEvalRequestComplete.PageTitle = "Evaluation Request Complete";
			infoEvalRequestComplete.Size = new System.Drawing.Size(535, 305);
			infoEvalRequestComplete.TabIndex = 0;
			// 
			// label6
			// 
			label6.Location = new System.Drawing.Point(180, 57);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(302, 30);
			label6.TabIndex = 8;
			label6.Text = "Your evaluation request has completed.  You have requested evaluation licenses f" +
				"or the following products.";
			// 
			// lblFinishInst2
			// 
			lblFinishInst2.Location = new System.Drawing.Point(183, 245);
			lblFinishInst2.Name = "lblFinishInst2";
			lblFinishInst2.Size = new System.Drawing.Size(310, 42);
			lblFinishInst2.TabIndex = 9;
			lblFinishInst2.Text = "Please click Finish to close this wizard or continue your installation.";
			// 
			// evalSummaryListView
			// 
			evalSummaryListView.Location = new System.Drawing.Point(183, 90);
			evalSummaryListView.Name = "evalSummaryListView";
			evalSummaryListView.Size = new System.Drawing.Size(299, 152);
			evalSummaryListView.TabIndex = 10;
			evalSummaryListView.UseCompatibleStateImageBehavior = false;
			// 
			// Form1
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(535, 353);
			Controls.Add(panelInformation);
			Controls.Add(wizard1);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			MaximizeBox = false;
			Name = "Form1";
			Text = " Atalasoft [FRAMEWORK] Activation Wizard";
			Load += new System.EventHandler(Form1_Load);
			panelInformation.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
			wizard1.ResumeLayout(false);
			pageEvalRequest.ResumeLayout(false);
			pageEvalRequest.PerformLayout();
			pageRequestOrActivate.ResumeLayout(false);
			pageWelcome.ResumeLayout(false);
			infoWelcome.ResumeLayout(false);
			pageCreateAccount.ResumeLayout(false);
			pageCreateAccount.PerformLayout();
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			pageActivateComplete.ResumeLayout(false);
			infoActivateComplete.ResumeLayout(false);
			pageLicenseSearch.ResumeLayout(false);
			pageLicenseSearch.PerformLayout();
			pageProxy.ResumeLayout(false);
			pageProxy.PerformLayout();
			pageActivateFile.ResumeLayout(false);
			pageActivateFile.PerformLayout();
			pageServerInfo.ResumeLayout(false);
			groupIP.ResumeLayout(false);
			groupIP.PerformLayout();
			pageLogin.ResumeLayout(false);
			pageLogin.PerformLayout();
			pageSerialNumber.ResumeLayout(false);
			pageSerialNumber.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(numLicenseVersion)).EndInit();
			pageServerChoice.ResumeLayout(false);
			pageServerChoice.PerformLayout();
			pageEvalComplete.ResumeLayout(false);
			infoEvalRequestComplete.ResumeLayout(false);
			ResumeLayout(false);
		}
        #endregion
    }//endclass
}//endnamespace
