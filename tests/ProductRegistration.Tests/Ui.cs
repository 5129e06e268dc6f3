using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Gui.Wizard;
using Xunit;

// One window at a time: the tests drive Mono's Forms on a single thread each.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ProductRegistration.Tests
{
    /// <summary>Drives the wizard's window as a user does: by the names of its controls.</summary>
    static class Ui
    {
        /// <summary>LocalApplicationData, where licence folders and the log go: a folder of the tests' own.</summary>
        public static readonly string DataFolder = TempFolder("data");

        static Ui()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", DataFolder);
        }

        public static string TempFolder(string name)
        {
            string folder = Path.Combine(Path.GetTempPath(), "ProductRegistration.Tests", name + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static T Find<T>(Control root, string name) where T : Control
        {
            return (T)root.Controls.Find(name, true).Single();
        }

        public static IEnumerable<Control> All(Control root)
        {
            return root.Controls.Cast<Control>().SelectMany(control => new[] { control }.Concat(All(control)));
        }

        public static void Click(Control root, string name)
        {
            Find<Button>(root, name).PerformClick();
        }

        /// <summary>Types the text into the box: the form's handlers listen for the key going up.</summary>
        public static void Type(Control root, string name, string text)
        {
            TextBox box = Find<TextBox>(root, name);
            box.Text = text;
            typeof(Control).GetMethod("OnKeyUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyEventArgs(Keys.End) });
        }

        public static string Page(Control root)
        {
            return Find<Wizard>(root, "wizard1").Page.Name;
        }

        /// <summary>Shows a new wizard, as Program starts it, and clicks Next from the welcome page.</summary>
        public static Form1 ActionPage()
        {
            Form1 form = new Form1(null, null);
            form.Show();
            Click(form, "btnNext");
            return form;
        }

        /// <summary>The page of one of the action page's options, chosen with Next.</summary>
        public static Form1 OptionPage(string option)
        {
            Form1 form = ActionPage();
            Find<RadioButton>(form, option).Checked = true;
            Click(form, "btnNext");
            return form;
        }

        /// <summary>Types an email and a password into the login page.</summary>
        public static void SignIn(Form1 form)
        {
            Type(form, "txtEmail", "user@example.com");
            Type(form, "txtPassword", "secret");
        }

        /// <summary>
        /// Runs the action while a timer hands each modal dialog that opens, in turn, to the next answer;
        /// fails when a dialog has no answer left or an answer was not used.
        /// </summary>
        public static void WithDialogs(Action action, params Action<Form>[] answers)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            HashSet<Form> answered = new HashSet<Form>();
            Exception failure = null;
            using (Timer timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        if (!dialog.Modal || !answered.Add(dialog))
                            continue;
                        try
                        {
                            if (queue.Count == 0)
                                throw new InvalidOperationException("Unexpected dialog: " + dialog.Text);
                            queue.Dequeue()(dialog);
                        }
                        catch (Exception ex)
                        {
                            failure = failure ?? ex;
                            dialog.Close();
                        }
                    }
                };
                timer.Start();
                action();
            }
            if (failure != null)
                throw failure;
            Assert.Empty(queue);
        }

        /// <summary>An answer that accepts a dialog, after checking it.</summary>
        public static Action<Form> Accept(Action<Form> check)
        {
            return dialog =>
            {
                check(dialog);
                dialog.AcceptButton.PerformClick();
            };
        }

        /// <summary>The text of one of Mono's message boxes.</summary>
        public static string Message(Form box)
        {
            return (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
        }

        /// <summary>An answer that types a file name into a file dialog and accepts it.</summary>
        public static Action<Form> FileName(string path)
        {
            return Accept(dialog => All(dialog).OfType<ComboBox>().First(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = path);
        }
    }
}
