/*
 * Drives the credential dialog end to end: each test starts with no DBConnection.xml beside the
 * test binary, may write one through DsDBConnection, with passwords either encrypted by
 * GlobalFunction.Encryption or left in plain text, opens the form that Program.Create builds,
 * fills its boxes by name, clicks a button, and then checks the boxes, the error provider, the
 * recorded message boxes and the file read back. Message boxes are caught by a timer that fires
 * while the click waits inside the box's modal loop. The tests share one file path and
 * Application.OpenForms, so the assembly turns off parallel runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using TorraRa;

using TorraRa_Share;

using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SqlCredential.Tests
{
    /// <summary>
    /// The dialog as the start makes it, its file beside the executable, and the SQL Server stand-in
    /// with the logins of stubs/SqlServer/logins.txt.
    /// </summary>
    public class DialogTests : IDisposable
    {
        private static readonly string FilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DBConnection.xml");

        /// <summary>
        /// The texts of the message boxes shown, each closed as soon as it was seen.
        /// </summary>
        private readonly List<string> messages = new List<string>();

        /// <summary>
        /// Deleting the file both here and in Dispose means each test sees only the file it writes
        /// itself, which the File.Exists checks and the blank-field test rely on.
        /// </summary>
        public DialogTests()
        {
            File.Delete(FilePath);
        }

        public void Dispose()
        {
            File.Delete(FilePath);
        }

        [Fact]
        public void Open_ShowsEachGroupsLoginAndDecryptedPasswordMasked()
        {
            // The GST service's group and row are named SISGST, so the argument GST brings up the
            // boxes ending in _SISGST.
            WriteFile(("SPC", "sa", GlobalFunction.Encryption("p1")), ("SISGST", "gst", GlobalFunction.Encryption("p2")), ("SISAUDIT", "audit", GlobalFunction.Encryption("p3")));

            Form form = Open("SPC", "GST", "SISAUDIT");

            // Fields lists the login box and then the password box of SPC, SISGST and SISAUDIT, in
            // that order, so each pair here is one group.
            Assert.Equal(new[] { "sa", "p1", "gst", "p2", "audit", "p3" }, Fields(form));
            Assert.True(((TextBox)Find(form, "txtPassword_SISGST")).UseSystemPasswordChar);
            Assert.True(Find(form, "grpSISAUDIT").Visible);
            form.Close();
        }

        [Fact]
        public void Open_ShowsLegacyRowAsStoredAndHidesServicesNotNamed()
        {
            // A row keyed by (local)\SPC that holds a plain password must show as stored, not
            // decrypted; with no row for SISGST, those boxes stay blank.
            WriteFile((@"(local)\SPC", "sa", "plain"));

            Form form = Open("SPC", "GST");

            Assert.Equal(new[] { "sa", "plain", string.Empty, string.Empty, string.Empty, string.Empty }, Fields(form));
            Assert.True(Find(form, "grpSISGST").Visible);
            // Only SPC and GST were named, so the SISAUDIT group stays hidden.
            Assert.False(Find(form, "grpSISAUDIT").Visible);
            form.Close();
        }

        [Fact]
        public void Open_WithoutFile_LeavesEveryFieldBlank()
        {
            Form form = Open("SPC", "GST", "SISAUDIT");

            Assert.All(Fields(form), text => Assert.Equal(string.Empty, text));
            form.Close();
        }

        [Fact]
        public void Close_ClosesAndWritesNothing()
        {
            Form form = Open("SPC");
            Fill(form, "SPC", "sa", "spc-secret");

            // Close must dispose the form without writing the file or showing a box, even when the
            // fields hold values.
            this.Click(form, "btnClose");

            Assert.True(form.IsDisposed);
            Assert.False(File.Exists(FilePath));
            Assert.Empty(this.messages);
        }

        [Fact]
        public void Save_GoodLogins_WritesEncryptedRowsAndOpensThemAgain()
        {
            Form form = Open("SPC", "GST", "SISAUDIT");
            Fill(form, "SPC", "sa", "spc-secret");
            Fill(form, "SISAUDIT", "audit", "audit-secret");

            // The logins given here must be lines of logins.txt, because the save only succeeds
            // once each filled group's connection opens; success shows one "Saved" box and closes
            // the form.
            this.Click(form, "btnSave");

            Assert.Equal(new[] { "Saved" }, this.messages);
            Assert.True(form.IsDisposed);
            DsDBConnection.ConnectionStringRow[] rows = ReadFile();
            Assert.Equal(new[] { "SPC", "SISAUDIT" }, rows.Select(r => r.SPCInstanceName));
            Assert.Equal(new[] { "sa", "audit" }, rows.Select(r => r.SPCLoginName));
            // No stored password may hold the plain text; reopening the dialog below proves that
            // both values decrypt back to what was typed.
            Assert.DoesNotContain(rows, r => r.SPCPassword.Contains("secret"));
            form = Open("SPC", "GST", "SISAUDIT");
            Assert.Equal(new[] { "sa", "spc-secret", string.Empty, string.Empty, "audit", "audit-secret" }, Fields(form));
            form.Close();
        }

        [Fact]
        public void Save_BlankPasswordOrLogin_FlagsTheBlankBoxAndWritesNothing()
        {
            Form form = Open("SPC", "GST", "SISAUDIT");
            Find(form, "txtLogin_SISGST").Text = "gst";
            this.Click(form, "btnSave");
            // SISGST has a login but no password, so only its password box is flagged.
            Assert.Equal("Password cannot be blank", Error(form, "txtPassword_SISGST"));

            // With both SISGST boxes blank again, the second click must clear that earlier flag,
            // while SISAUDIT now has a password but no login.
            Find(form, "txtLogin_SISGST").Text = string.Empty;
            Find(form, "txtPassword_SISAUDIT").Text = "audit-secret";
            this.Click(form, "btnSave");

            Assert.Equal(string.Empty, Error(form, "txtPassword_SISGST"));
            Assert.Equal("Login cannot be blank", Error(form, "txtLogin_SISAUDIT"));
            Assert.False(form.IsDisposed);
            Assert.False(File.Exists(FilePath));
            Assert.Empty(this.messages);
            form.Close();
        }

        [Fact]
        public void Save_RefusedLogin_ShowsInstanceAndServerMessageAndWritesNothing()
        {
            Form form = Open("SPC", "GST", "SISAUDIT");
            Fill(form, "SPC", "sa", "spc-secret");
            // "wrong" matches no line of logins.txt, so the server refuses the login; the box
            // shows the instance name, a line break, then the server's message, which
            // Test_Connection passes on.
            Fill(form, "SISGST", "gst", "wrong");

            this.Click(form, "btnSave");

            string message = Assert.Single(this.messages);
            Assert.StartsWith("SISGST\r\n", message);
            Assert.Contains("Login failed for user 'gst'.", message);
            Assert.False(form.IsDisposed);
            Assert.False(File.Exists(FilePath));
            form.Close();
        }

        [Fact]
        public void Save_ClearedGroup_DropsItsRow()
        {
            WriteFile(("SPC", "sa", GlobalFunction.Encryption("spc-secret")), ("SISGST", "gst", GlobalFunction.Encryption("gst-secret")));
            Form form = Open("SPC", "GST");
            // Clearing both boxes of a group must drop its row on save rather than keep the one
            // already in the file.
            Fill(form, "SISGST", string.Empty, string.Empty);

            this.Click(form, "btnSave");

            Assert.Equal(new[] { "SPC" }, ReadFile().Select(r => r.SPCInstanceName));
        }

        [Fact]
        public void Save_LegacyRow_IsRenamedAndEncryptedThenRemovedWhenCleared()
        {
            // Saving without edits rewrites the (local)\SPC row as SPC with an encrypted password;
            // the second half starts again from that row and shows that clearing the group removes
            // it, leaving a file with no rows.
            WriteFile((@"(local)\SPC", "sa", "spc-secret"));
            this.Click(Open("SPC"), "btnSave");

            DsDBConnection.ConnectionStringRow row = Assert.Single(ReadFile());
            Assert.Equal("SPC", row.SPCInstanceName);
            Assert.Equal("spc-secret", GlobalFunction.Decryption(row.SPCPassword));

            WriteFile((@"(local)\SPC", "sa", "spc-secret"));
            Form form = Open("SPC");
            Fill(form, "SPC", string.Empty, string.Empty);
            this.Click(form, "btnSave");

            Assert.Empty(ReadFile());
        }

        /// <summary>
        /// Show returns at once, unlike ShowDialog, so the test keeps control of the open form.
        /// </summary>
        private static Form Open(params string[] args)
        {
            Form form = Program.Create(args);
            form.Show();
            return form;
        }

        private static Control Find(Form form, string name)
        {
            // The search covers child controls at every depth, since the boxes sit inside their
            // groups; Single throws when a name is missing or repeated.
            return form.Controls.Find(name, true).Single();
        }

        private static void Fill(Form form, string group, string login, string password)
        {
            Find(form, "txtLogin_" + group).Text = login;
            Find(form, "txtPassword_" + group).Text = password;
        }

        private static string[] Fields(Form form)
        {
            return new[] { "SPC", "SISGST", "SISAUDIT" }
                .SelectMany(group => new[] { Find(form, "txtLogin_" + group).Text, Find(form, "txtPassword_" + group).Text })
                .ToArray();
        }

        private static string Error(Form form, string name)
        {
            // The form keeps its error provider in a private field named errorProvider1, so it is
            // read by reflection.
            ErrorProvider errorProvider = (ErrorProvider)form.GetType().GetField("errorProvider1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            return errorProvider.GetError(Find(form, name));
        }

        private static void WriteFile(params (string Instance, string Login, string Password)[] rows)
        {
            // Rows go through the same typed DataSet that the dialog's file uses, so the XML
            // carries its table and column names.
            DsDBConnection ds = new DsDBConnection();
            foreach ((string instance, string login, string password) in rows)
            {
                DsDBConnection.ConnectionStringRow row = ds.ConnectionString.NewConnectionStringRow();
                row.SPCInstanceName = instance;
                row.SPCLoginName = login;
                row.SPCPassword = password;
                ds.ConnectionString.AddConnectionStringRow(row);
            }

            ds.WriteXml(FilePath);
        }

        private static DsDBConnection.ConnectionStringRow[] ReadFile()
        {
            DsDBConnection ds = new DsDBConnection();
            ds.ReadXml(FilePath);
            return ds.ConnectionString.ToArray();
        }

        /// <summary>
        /// Clicks a button; each message box that it shows (Mono's MessageBoxForm) is recorded and closed.
        /// </summary>
        private void Click(Form form, string button)
        {
            // A Windows Forms timer ticks on the UI thread, including inside the modal loop that a
            // message box runs, so every 50 ms it reads each open box's text from Mono's private
            // msgbox_text field and closes the box, which lets PerformClick return.
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    // The open forms are copied with ToList first, because closing a box changes
                    // Application.OpenForms while it is being walked.
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        this.messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                        box.Close();
                    }
                };
                // The timer starts before the click, because a box blocks PerformClick; disposing
                // it when the using block ends stops it from ticking into later tests.
                timer.Start();
                ((Button)Find(form, button)).PerformClick();
            }
        }
    }
}
