using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using TorraRa_Share;

namespace TorraRa
{
    /// <summary>
    /// Handler for edit Connection String and save to DB Connection XML file.
    /// </summary>
    public partial class frmConnectionString : XtraForm
    {
        /// <summary>
        /// DataSet contain connection strings.
        /// </summary>
        private readonly DsDBConnection ds = new DsDBConnection();

        /// <summary>
        /// instantiate Connection String handler.
        /// </summary>
        public frmConnectionString()
        {
            // The three Has*Service flags must be set before the form is shown, because OnLoad
            // reads them once.
            this.InitializeComponent();
        }

        /// <summary>
        /// Gets or sets a value indicating whether the SPC service is added.
        /// </summary>
        /// <value>
        ///   <c>true</c> if has SPC service; otherwise, <c>false</c>.
        /// </value>
        public bool HasSPCService { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the GST service is added.
        /// </summary>
        /// <value>
        ///   <c>true</c> if has GST service; otherwise, <c>false</c>.
        /// </value>
        public bool HasGSTService { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the SISAUDIT service is added.
        /// </summary>
        /// <value>
        ///   <c>true</c> if has SISAUDIT service; otherwise, <c>false</c>.
        /// </value>
        public bool HasSISAUDITService { get; set; }

        /// <summary>
        /// Load data from DB Connection XML file.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            // The file sits beside the executable. When it is missing, the DataSet stays empty and
            // every field starts blank.
            string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DBConnection.xml");
            if (File.Exists(filePath))
            {
                ds.ReadXml(filePath);
            }

            // When several rows share an instance name, only the first one is shown.
            if (ds.ConnectionString.Count > 0)
            {
                DsDBConnection.ConnectionStringRow excRow = ds.ConnectionString.FirstOrDefault(s => s.SPCInstanceName == "SPC");
                if (excRow != null)
                {
                    this.txtLogin_SPC.Text = excRow.SPCLoginName;
                    // Passwords in rows named "SPC" are stored encrypted and decrypted here for
                    // display.
                    this.txtPassword_SPC.Text = GlobalFunction.Decryption(excRow.SPCPassword);
                }
                else
                {
                    // A row named "(local)\SPC" is read only when no "SPC" row exists, and its
                    // password is copied as stored, without decryption.
                    excRow = ds.ConnectionString.FirstOrDefault(s => s.SPCInstanceName == @"(local)\SPC");
                    if (excRow != null)
                    {
                        this.txtLogin_SPC.Text = excRow.SPCLoginName;
                        this.txtPassword_SPC.Text = excRow.SPCPassword;
                    }
                }

                excRow = ds.ConnectionString.FirstOrDefault(s => s.SPCInstanceName == "SISGST");
                if (excRow != null)
                {
                    this.txtLogin_SISGST.Text = excRow.SPCLoginName;
                    this.txtPassword_SISGST.Text = GlobalFunction.Decryption(excRow.SPCPassword);
                }

                excRow = ds.ConnectionString.FirstOrDefault(s => s.SPCInstanceName == "SISAUDIT");
                if (excRow != null)
                {
                    this.txtLogin_SISAUDIT.Text = excRow.SPCLoginName;
                    this.txtPassword_SISAUDIT.Text = GlobalFunction.Decryption(excRow.SPCPassword);
                }
            }

            // Hidden groups are still validated on save, so credentials loaded into a hidden group
            // are tested and kept.
            if (!this.HasSPCService)
            {
                this.grpSPC.Visible = false;
            }

            if (!this.HasGSTService)
            {
                this.grpSISGST.Visible = false;
            }

            if (!this.HasSISAUDITService)
            {
                this.grpSISAUDIT.Visible = false;
            }

            // The base call comes last, so Load event handlers see the fields already filled and
            // the groups already hidden.
            base.OnLoad(e);
        }

        /// <summary>
        /// Save connection string to DB Connection XML file.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Errors from an earlier attempt are cleared, so only the current failure is flagged.
            this.errorProvider1.Clear();
            // Each step edits the in-memory DataSet before a later step can fail. The file is
            // written only when all three pass, but an abandoned attempt leaves those edits in
            // memory.
            if (!this.SetupSPC_Connection())
            {
                return;
            }

            if (!this.SetupSISGST_Connection())
            {
                return;
            }

            if (!this.SetupSISAUDIT_Connection())
            {
                return;
            }

            string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DBConnection.xml");
            // WriteXml does not write rows marked by Delete, so cleared instances drop out of the
            // file.
            this.ds.WriteXml(filePath);
            MessageBox.Show("Saved");
            this.Close();
        }

        /// <summary>
        /// Setup SPC user connection.
        /// </summary>
        /// <returns>Result.</returns>
        private bool SetupSPC_Connection()
        {
            // The method returns false after flagging the first invalid field or failing the
            // connection test. It returns true when the pair is empty, or when it is complete and
            // connects.
            DsDBConnection.ConnectionStringRow excRow = null;
            if (!string.IsNullOrWhiteSpace(this.txtLogin_SPC.Text))
            {
                if (string.IsNullOrWhiteSpace(this.txtPassword_SPC.Text))
                {
                    this.errorProvider1.SetError(this.txtPassword_SPC, "Password cannot be blank");
                    return false;
                }

                // Both the bare name and the "(local)\SPC" form are matched, so a row stored under
                // the older name is reused and renamed to "SPC" instead of gaining a duplicate.
                excRow = this.ds.ConnectionString.FirstOrDefault(s => s.SPCInstanceName == "SPC" || s.SPCInstanceName == @"(local)\SPC");
                if (excRow == null)
                {
                    excRow = this.ds.ConnectionString.NewConnectionStringRow();
                    // The row's fields are filled before the row joins the table, so the table
                    // never holds a row without an instance name.
                    this.AddConnectionString(excRow, "SPC", this.txtLogin_SPC.Text.Trim(), this.txtPassword_SPC.Text.Trim());
                    this.ds.ConnectionString.AddConnectionStringRow(excRow);
                }
                else
                {
                    this.AddConnectionString(excRow, "SPC", this.txtLogin_SPC.Text.Trim(), this.txtPassword_SPC.Text.Trim());
                }
            }

            // This runs after the login branch, so it only catches a password entered with a blank
            // login.
            if (!string.IsNullOrWhiteSpace(this.txtPassword_SPC.Text) && string.IsNullOrWhiteSpace(this.txtLogin_SPC.Text))
            {
                this.errorProvider1.SetError(this.txtLogin_SPC, "Login cannot be blank");
                return false;
            }

            // Clearing both fields removes the stored credentials for that instance, and the
            // connection test is then skipped.
            if (string.IsNullOrWhiteSpace(this.txtLogin_SPC.Text) && string.IsNullOrWhiteSpace(this.txtPassword_SPC.Text))
            {
                // Both names are matched, as in the login branch above, so a row stored under the
                // older name is removed too.
                excRow = this.ds.ConnectionString.FirstOrDefault(s => s.SPCInstanceName == "SPC" || s.SPCInstanceName == @"(local)\SPC");
                if (excRow != null)
                {
                    // Rows read from the file or added here are new to the table, so Delete removes
                    // the row at once. Nulling excRow keeps the connection test below from running
                    // against it.
                    excRow.Delete();
                    excRow = null;
                }
            }

            string mess;
            // A test runs only when this instance has a row in use, so an empty group never blocks
            // saving.
            if (excRow != null
                && !GlobalFunction.Test_Connection(BuildConnectionString(excRow), out mess))
            {
                MessageBox.Show("SPC" + "\r\n" + mess, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the test connection string for a Connection String DataRow.
        /// </summary>
        /// <param name="row">The Connection String DataRow.</param>
        /// <returns>The connection string.</returns>
        private static string BuildConnectionString(DsDBConnection.ConnectionStringRow row)
        {
            // Pooling is off so every test opens a new physical connection and the server checks
            // the credentials again, rather than handing back a pooled connection.
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder
            {
                Pooling = false,
                DataSource = $@"(local)\{row.SPCInstanceName}",
                InitialCatalog = "master",
                UserID = row.SPCLoginName ?? string.Empty,
                Password = GlobalFunction.Decryption(row.SPCPassword) ?? string.Empty
            };
            return builder.ConnectionString;
        }

        /// <summary>
        /// Adds the connection string to Connection String DataRow.
        /// </summary>
        /// <param name="row">The Connection String DataRow.</param>
        /// <param name="instanceName">Name of the instance.</param>
        /// <param name="login">The connection login.</param>
        /// <param name="password">The connection password.</param>
        private void AddConnectionString(DsDBConnection.ConnectionStringRow row, string instanceName, string login, string password)
        {
            row.SPCInstanceName = instanceName;
            row.SPCLoginName = login;
            // Only the encrypted password is kept in the row and written to the XML file.
            row.SPCPassword = GlobalFunction.Encryption(password);
            // The combined connection string is blanked. Connection strings are built on demand
            // from the name, login and password.
            row.SPCConnectionString = string.Empty;
        }

        /// <summary>
        /// Setup SISGST user connection.
        /// </summary>
        /// <returns>Result.</returns>
        private bool SetupSISGST_Connection()
        {
            // This follows the same rules as SetupSPC_Connection, but for the single instance name
            // "SISGST".
            DsDBConnection.ConnectionStringRow excRow = null;
            if (!string.IsNullOrWhiteSpace(this.txtLogin_SISGST.Text))
            {
                if (string.IsNullOrWhiteSpace(this.txtPassword_SISGST.Text))
                {
                    this.errorProvider1.SetError(this.txtPassword_SISGST, "Password cannot be blank");
                    return false;
                }

                excRow = this.ds.ConnectionString.FirstOrDefault(s => s.SPCInstanceName == "SISGST");
                if (excRow == null)
                {
                    excRow = this.ds.ConnectionString.NewConnectionStringRow();
                    this.AddConnectionString(excRow, "SISGST", this.txtLogin_SISGST.Text.Trim(), this.txtPassword_SISGST.Text.Trim());
                    this.ds.ConnectionString.AddConnectionStringRow(excRow);
                }
                else
                {
                    this.AddConnectionString(excRow, "SISGST", this.txtLogin_SISGST.Text.Trim(), this.txtPassword_SISGST.Text.Trim());
                }
            }

            if (!string.IsNullOrWhiteSpace(this.txtPassword_SISGST.Text) && string.IsNullOrWhiteSpace(this.txtLogin_SISGST.Text))
            {
                this.errorProvider1.SetError(this.txtLogin_SISGST, "Login cannot be blank");
                return false;
            }

            if (string.IsNullOrWhiteSpace(this.txtLogin_SISGST.Text) && string.IsNullOrWhiteSpace(this.txtPassword_SISGST.Text))
            {
                excRow = this.ds.ConnectionString.FirstOrDefault(s => s.SPCInstanceName == "SISGST");
                if (excRow != null)
                {
                    excRow.Delete();
                    excRow = null;
                }
            }

            string mess;
            if (excRow != null
                && !GlobalFunction.Test_Connection(BuildConnectionString(excRow), out mess))
            {
                MessageBox.Show("SISGST" + "\r\n" + mess, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Setup SISAUDIT user connection.
        /// </summary>
        /// <returns>Result.</returns>
        private bool SetupSISAUDIT_Connection()
        {
            // This follows the same rules as SetupSPC_Connection, but for the single instance name
            // "SISAUDIT".
            DsDBConnection.ConnectionStringRow excRow = null;
            if (!string.IsNullOrWhiteSpace(this.txtLogin_SISAUDIT.Text))
            {
                if (string.IsNullOrWhiteSpace(this.txtPassword_SISAUDIT.Text))
                {
                    this.errorProvider1.SetError(this.txtPassword_SISAUDIT, "Password cannot be blank");
                    return false;
                }

                excRow = this.ds.ConnectionString.FirstOrDefault(s => s.SPCInstanceName == "SISAUDIT");
                if (excRow == null)
                {
                    excRow = this.ds.ConnectionString.NewConnectionStringRow();
                    this.AddConnectionString(excRow, "SISAUDIT", this.txtLogin_SISAUDIT.Text.Trim(), this.txtPassword_SISAUDIT.Text.Trim());
                    this.ds.ConnectionString.AddConnectionStringRow(excRow);
                }
                else
                {
                    this.AddConnectionString(excRow, "SISAUDIT", this.txtLogin_SISAUDIT.Text.Trim(), this.txtPassword_SISAUDIT.Text.Trim());
                }
            }

            if (!string.IsNullOrWhiteSpace(this.txtPassword_SISAUDIT.Text) && string.IsNullOrWhiteSpace(this.txtLogin_SISAUDIT.Text))
            {
                this.errorProvider1.SetError(this.txtLogin_SISAUDIT, "Login cannot be blank");
                return false;
            }

            if (string.IsNullOrWhiteSpace(this.txtLogin_SISAUDIT.Text) && string.IsNullOrWhiteSpace(this.txtPassword_SISAUDIT.Text))
            {
                excRow = this.ds.ConnectionString.FirstOrDefault(s => s.SPCInstanceName == "SISAUDIT");
                if (excRow != null)
                {
                    excRow.Delete();
                    excRow = null;
                }
            }

            string mess;
            if (excRow != null
                && !GlobalFunction.Test_Connection(BuildConnectionString(excRow), out mess))
            {
                MessageBox.Show("SISAUDIT" + "\r\n" + mess, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Closes the Connection String form.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
