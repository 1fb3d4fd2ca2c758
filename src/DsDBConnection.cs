using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace TorraRa
{
    /// <summary>
    /// DataSet of the DB Connection XML file.
    /// </summary>
    public class DsDBConnection : DataSet
    {
        /// <summary>
        /// instantiate the DataSet with its Connection String table.
        /// </summary>
        public DsDBConnection()
        {
            this.DataSetName = "DsDBConnection";
            this.ConnectionString = new ConnectionStringDataTable();
            this.Tables.Add(this.ConnectionString);
        }

        /// <summary>
        /// Gets the Connection String table.
        /// </summary>
        public ConnectionStringDataTable ConnectionString { get; }

        /// <summary>
        /// Table of the connection strings, one row per SQL Server instance.
        /// </summary>
        public class ConnectionStringDataTable : DataTable, IEnumerable<ConnectionStringRow>
        {
            /// <summary>
            /// instantiate the table with its columns.
            /// </summary>
            public ConnectionStringDataTable()
                : base("ConnectionString")
            {
                this.Columns.Add("SPCInstanceName", typeof(string));
                this.Columns.Add("SPCLoginName", typeof(string));
                this.Columns.Add("SPCPassword", typeof(string));
                this.Columns.Add("SPCConnectionString", typeof(string));
            }

            /// <summary>
            /// Gets the number of rows.
            /// </summary>
            public int Count => this.Rows.Count;

            /// <summary>
            /// Creates a row that is not yet in the table.
            /// </summary>
            /// <returns>The new row.</returns>
            public ConnectionStringRow NewConnectionStringRow()
            {
                return (ConnectionStringRow)this.NewRow();
            }

            /// <summary>
            /// Adds a row to the table.
            /// </summary>
            /// <param name="row">The row.</param>
            public void AddConnectionStringRow(ConnectionStringRow row)
            {
                this.Rows.Add(row);
            }

            /// <inheritdoc/>
            public IEnumerator<ConnectionStringRow> GetEnumerator()
            {
                return this.Rows.Cast<ConnectionStringRow>().GetEnumerator();
            }

            /// <inheritdoc/>
            IEnumerator IEnumerable.GetEnumerator()
            {
                return this.GetEnumerator();
            }

            /// <inheritdoc/>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ConnectionStringRow(builder);
            }
        }

        /// <summary>
        /// Connection String DataRow: the credentials of one SQL Server instance.
        /// </summary>
        public class ConnectionStringRow : DataRow
        {
            internal ConnectionStringRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>
            /// Gets or sets the instance name.
            /// </summary>
            public string SPCInstanceName
            {
                get => this["SPCInstanceName"] as string;
                set => this["SPCInstanceName"] = value;
            }

            /// <summary>
            /// Gets or sets the login name.
            /// </summary>
            public string SPCLoginName
            {
                get => this["SPCLoginName"] as string;
                set => this["SPCLoginName"] = value;
            }

            /// <summary>
            /// Gets or sets the encrypted password.
            /// </summary>
            public string SPCPassword
            {
                get => this["SPCPassword"] as string;
                set => this["SPCPassword"] = value;
            }

            /// <summary>
            /// Gets or sets the connection string.
            /// </summary>
            public string SPCConnectionString
            {
                get => this["SPCConnectionString"] as string;
                set => this["SPCConnectionString"] = value;
            }
        }
    }
}
