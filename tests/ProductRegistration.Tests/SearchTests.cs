/*
 * Checks the licence search page against folders that are built to look like drives. Each folder
 * holds two product licence files, one of them in a bin subfolder, and an other.lic that the
 * search is expected to leave out. The tests add folders to the drive list by hand and check or
 * uncheck them. A search fills listLicenseFiles with full paths, and deleting removes the checked
 * files from both the disk and the list. The tests do not rely on list order, so results are
 * sorted by path length before they are compared.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ProductRegistration.Tests
{
    public class SearchTests
    {
        /// <summary>A folder standing for a drive, holding two licence files, one in a subfolder, and another file.</summary>
        private static string Drive(string name)
        {
            string drive = Ui.TempFolder(name);
            Directory.CreateDirectory(Path.Combine(drive, "bin"));
            // other.lic has the same content as the licence files, so only its name keeps it out
            // of the results.
            foreach (string file in new[] { "Atalasoft.dotImage.lic", "bin/Atalasoft.DotTwain.lic", "other.lic" })
                File.WriteAllText(Path.Combine(drive, file), "<License />");
            return drive;
        }

        private static void Uncheck(CheckedListBox drives)
        {
            // Unchecks every drive by index, so only the folders a test adds are searched.
            for (int i = 0; i < drives.Items.Count; i++)
                drives.SetItemChecked(i, false);
        }

        private static string[] Listed(Form1 form)
        {
            return Ui.Find<ListView>(form, "listLicenseFiles").Items.Cast<ListViewItem>().Select(item => item.Text).ToArray();
        }

        [Fact]
        public void SearchListsTheLicenseFilesOfTheCheckedDrivesAndDeletesTheCheckedFiles()
        {
            string drive = Drive("drive");
            string[] files = { Path.Combine(drive, "Atalasoft.dotImage.lic"), Path.Combine(drive, "bin", "Atalasoft.DotTwain.lic") };
            using (Form1 form = Ui.OptionPage("optSearchForLicenses"))
            {
                CheckedListBox drives = Ui.Find<CheckedListBox>(form, "listDrives");
                // Every drive starts out checked, the root among them. Once none are checked, the
                // search button is disabled.
                Assert.Contains("/", drives.CheckedItems.Cast<string>());
                Assert.Equal(drives.Items.Count, drives.CheckedItems.Count);
                Uncheck(drives);
                Button search = Ui.Find<Button>(form, "btnSearchForLicenses");
                Assert.False(search.Enabled);

                drives.Items.Add(drive);
                drives.SetItemChecked(drives.Items.Count - 1, true);
                search.PerformClick();
                // Sorting by length puts the top-level file before the one in bin, which matches
                // the order of files.
                Assert.Equal(files, Listed(form).OrderBy(file => file.Length));

                ListView list = Ui.Find<ListView>(form, "listLicenseFiles");
                // The menu entries are used by position. Entry 1 clears all checks, entry 0 checks
                // all, and entry 3 empties the list without deleting anything from disk.
                ContextMenu menu = list.ContextMenu;
                menu.MenuItems[1].PerformClick();
                Assert.Empty(list.CheckedItems);
                menu.MenuItems[0].PerformClick();
                Assert.Equal(2, list.CheckedItems.Count);
                menu.MenuItems[3].PerformClick();
                Assert.Empty(Listed(form));
                Assert.All(files, file => Assert.True(File.Exists(file)));

                // A fresh search refills the list with every file checked, so the delete button
                // removes both files.
                search.PerformClick();
                Ui.Click(form, "btnDeleteLicenseFiles");
                Assert.Empty(Listed(form));
                Assert.DoesNotContain(files, File.Exists);
                // From the search page, Next leads to the request-or-activate page, and going Next
                // and then Back returns there.
                Ui.Click(form, "btnNext");
                Assert.Equal("pageRequestOrActivate", Ui.Page(form));
                Ui.Click(form, "btnNext");
                Ui.Click(form, "btnBack");
                Assert.Equal("pageRequestOrActivate", Ui.Page(form));
            }
        }

        [Fact]
        public void UncheckedDrivesAreNotSearchedAndUncheckedFilesStay()
        {
            string searched = Drive("searched"), skipped = Drive("skipped");
            string kept = Path.Combine(searched, "bin", "Atalasoft.DotTwain.lic");
            using (Form1 form = Ui.OptionPage("optSearchForLicenses"))
            {
                CheckedListBox drives = Ui.Find<CheckedListBox>(form, "listDrives");
                Uncheck(drives);
                // Items.Add with a CheckState adds the folder already in the wanted state.
                drives.Items.Add(skipped, CheckState.Unchecked);
                drives.Items.Add(searched, CheckState.Checked);
                Ui.Click(form, "btnSearchForLicenses");
                Assert.Equal(new[] { Path.Combine(searched, "Atalasoft.dotImage.lic"), kept }, Listed(form).OrderBy(file => file.Length));

                // The unchecked result survives the delete, both on disk and in the list.
                Ui.Find<ListView>(form, "listLicenseFiles").Items.Cast<ListViewItem>().Single(item => item.Text == kept).Checked = false;
                Ui.Click(form, "btnDeleteLicenseFiles");

                Assert.Equal(new[] { kept }, Listed(form));
                Assert.True(File.Exists(kept));
                Assert.False(File.Exists(Path.Combine(searched, "Atalasoft.dotImage.lic")));
            }
        }
    }
}
