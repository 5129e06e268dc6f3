// Stand-in for the Gui.Wizard wizard control library, which no package serves: the members the
// activation wizard's form calls, with the page-to-page behaviour its handlers rely on.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Gui.Wizard
{
    public delegate void PageEventHandler(object sender, PageEventArgs e);

    public class PageEventArgs : EventArgs
    {
        public PageEventArgs(WizardPage page)
        {
            Page = page;
        }

        /// <summary>The page the wizard moves to; a handler that leaves the closing page here keeps the wizard on it.</summary>
        public WizardPage Page { get; set; }
    }

    public class WizardPage : Panel
    {
        public bool IsFinishPage { get; set; }

        public event PageEventHandler CloseFromNext;
        public event PageEventHandler CloseFromBack;
        public event EventHandler ShowFromNext;
        public event EventHandler ShowFromBack;

        internal void RaiseClose(PageEventArgs e, bool forward)
        {
            (forward ? CloseFromNext : CloseFromBack)?.Invoke(this, e);
        }

        internal void RaiseShow(bool forward)
        {
            (forward ? ShowFromNext : ShowFromBack)?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Shows one page of <see cref="Pages"/> at a time above a strip holding Back, Next and Cancel.
    /// </summary>
    public class Wizard : UserControl
    {
        private readonly FlowLayoutPanel buttonStrip = new FlowLayoutPanel
        {
            Dock = DockStyle.Bottom, Height = 48, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(0, 12, 4, 0)
        };
        private readonly Button btnBack = new Button { Name = "btnBack", Text = "< &Back" };
        private readonly Button btnNext = new Button { Name = "btnNext" };
        private readonly Button btnCancel = new Button { Name = "btnCancel", Text = "Cancel" };
        private string nextText = "&Next >";

        public Wizard()
        {
            Button[] buttons = { btnCancel, btnNext, btnBack };
            foreach (Button button in buttons)
                button.Size = new Size(75, 23);
            btnBack.Click += (sender, e) => Back();
            btnNext.Click += (sender, e) => Next();
            btnCancel.Click += (sender, e) => FindForm().Close();
            buttonStrip.Controls.AddRange(buttons);
            Controls.Add(buttonStrip);
            UpdateNextText();
        }

        /// <summary>The pages in their default order.</summary>
        public List<WizardPage> Pages { get; } = new List<WizardPage>();

        /// <summary>The page shown.</summary>
        public WizardPage Page { get; private set; }

        public bool NextEnabled
        {
            get { return btnNext.Enabled; }
            set { btnNext.Enabled = value; }
        }

        public bool BackEnabled
        {
            get { return btnBack.Enabled; }
            set { btnBack.Enabled = value; }
        }

        public bool CancelEnabled
        {
            get { return btnCancel.Enabled; }
            set { btnCancel.Enabled = value; }
        }

        /// <summary>The Next button's text on every page but a finish page, where it reads Finish.</summary>
        public string NextText
        {
            get { return nextText; }
            set
            {
                nextText = value;
                UpdateNextText();
            }
        }

        public void Next()
        {
            Step(true);
        }

        public void Back()
        {
            Step(false);
        }

        /// <summary>Shows the page and raises its ShowFromNext, with no close event on the page left.</summary>
        public void NextTo(WizardPage page)
        {
            ShowPage(page);
            page.RaiseShow(true);
        }

        /// <summary>
        /// Raises the current page's close event with the neighbouring page in <see cref="Pages"/> preset;
        /// the page the handler leaves in the event is shown, unless it is the current one.
        /// </summary>
        private void Step(bool forward)
        {
            WizardPage current = Page;
            int index = Pages.IndexOf(current) + (forward ? 1 : -1);
            PageEventArgs e = new PageEventArgs(index >= 0 && index < Pages.Count ? Pages[index] : current);
            current.RaiseClose(e, forward);
            if (forward && current.IsFinishPage)
            {
                FindForm().Close();
            }
            else if (e.Page != current)
            {
                ShowPage(e.Page);
                e.Page.RaiseShow(forward);
            }
        }

        private void ShowPage(WizardPage page)
        {
            Page = page;
            foreach (WizardPage p in Pages)
                p.Visible = p == page;
            btnNext.Enabled = true;
            btnBack.Enabled = Pages.IndexOf(page) > 0;
            UpdateNextText();
        }

        private void UpdateNextText()
        {
            btnNext.Text = Page != null && Page.IsFinishPage ? "&Finish" : nextText;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // Docking starts from the back, so the strip takes the bottom before the pages fill the rest.
            buttonStrip.SendToBack();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (Page == null && Pages.Count > 0)
                ShowPage(Pages[0]);
        }
    }

    /// <summary>A page's title bar: a bold title, a description below it and an image on the right.</summary>
    public class Header : UserControl
    {
        private readonly Label title = new Label { Location = new Point(8, 8), AutoSize = true };
        private readonly Label description = new Label { Location = new Point(24, 26), Size = new Size(439, 32) };
        private readonly PictureBox picture = new PictureBox { Dock = DockStyle.Right, Width = 64, SizeMode = PictureBoxSizeMode.CenterImage };

        public Header()
        {
            Size = new Size(535, 60);
            title.Font = new Font(Font, FontStyle.Bold);
            description.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            Controls.AddRange(new Control[] { title, description, picture });
        }

        public string Title
        {
            get { return title.Text; }
            set { title.Text = value; }
        }

        public string Description
        {
            get { return description.Text; }
            set { description.Text = value; }
        }

        public Image Image
        {
            get { return picture.Image; }
            set { picture.Image = value; }
        }
    }

    /// <summary>The body of a welcome or finish page: an image band on the left and a large title beside it.</summary>
    public class InfoContainer : UserControl
    {
        private readonly Label title = new Label { Location = new Point(178, 12), Size = new Size(340, 40) };
        private readonly PictureBox picture = new PictureBox { Dock = DockStyle.Left, Width = 164, SizeMode = PictureBoxSizeMode.StretchImage };

        public InfoContainer()
        {
            title.Font = new Font("Tahoma", 12f, FontStyle.Bold);
            Controls.AddRange(new Control[] { title, picture });
        }

        public string PageTitle
        {
            get { return title.Text; }
            set { title.Text = value; }
        }

        public Image Image
        {
            get { return picture.Image; }
            set { picture.Image = value; }
        }
    }
}
