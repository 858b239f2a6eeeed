/*
 * Reads and writes the Invitation table through ADO.NET. The adapter fills a typed
 * InvitationDataTable whose rows expose Id, Status and CredId as properties, and it writes single
 * edited rows back with a parameterised UPDATE. Each adapter call opens its own connection from
 * the application configuration and disposes of it before returning, so no connection is held
 * between a read and a later update.
 */
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace GartaTec
{
    /// <summary>
    /// Typed view of the service's database; only the Invitation table is used.
    /// </summary>
    public partial class _HID_SiPassDb2DataSet : DataSet
    {
        public class InvitationDataTable : TypedTableBase<InvitationRow>
        {
            public InvitationDataTable()
            {
                TableName = "Invitation";
                Columns.Add("Id", typeof(int));
                Columns.Add("UserId", typeof(int));
                Columns.Add("Status", typeof(string));
                Columns.Add("CredId", typeof(int));
                // Keying on Id lets a filled table find rows by Id, and the table rejects a second
                // row with the same Id.
                PrimaryKey = new[] { Columns["Id"] };
            }

            /// <summary>
            /// These two overrides make the table build InvitationRow objects, so its rows can be
            /// cast to the typed row.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new InvitationRow(builder);

            protected override System.Type GetRowType() => typeof(InvitationRow);
        }

        public class InvitationRow : DataRow
        {
            internal InvitationRow(DataRowBuilder builder) : base(builder)
            {
            }

            public int Id { get => (int)this["Id"]; set => this["Id"] = value; }

            public string Status { get => (string)this["Status"]; set => this["Status"] = value; }

            // An invitation whose credential was removed has no CredId: read as 0.
            public int CredId { get => this["CredId"] as int? ?? 0; set => this["CredId"] = value; }
        }
    }
}

namespace GartaTec._HID_SiPassDb2DataSetTableAdapters
{
    public class InvitationTableAdapter
    {
        private static SqlDataAdapter CreateAdapter(SqlConnection connection)
        {
            var adapter = new SqlDataAdapter("SELECT Id, UserId, Status, CredId FROM dbo.Invitation", connection);
            // Only Status and CredId are written, and UserId is never sent back.
            adapter.UpdateCommand = new SqlCommand("UPDATE dbo.Invitation SET Status = @Status, CredId = @CredId WHERE Id = @Original_Id", connection);
            adapter.UpdateCommand.Parameters.Add("@Status", SqlDbType.NVarChar, 0, "Status");
            adapter.UpdateCommand.Parameters.Add("@CredId", SqlDbType.Int, 0, "CredId");
            // The Original version means the database row matched is the one as loaded, even if Id
            // was changed in memory.
            adapter.UpdateCommand.Parameters.Add("@Original_Id", SqlDbType.Int, 0, "Id").SourceVersion = DataRowVersion.Original;
            return adapter;
        }

        private static SqlConnection Connection() =>
            new SqlConnection(ConfigurationManager.ConnectionStrings["GartaTec.Properties.Settings.ELBETO_SiPassDb2ConnectionString"].ConnectionString);

        public _HID_SiPassDb2DataSet.InvitationDataTable GetData()
        {
            var table = new _HID_SiPassDb2DataSet.InvitationDataTable();
            using (var connection = Connection())
            {
                CreateAdapter(connection).Fill(table);
            }
            return table;
        }

        /// <summary>
        /// Sends only this row. A row in the Modified state runs the UPDATE and returns the number
        /// of rows affected, while an Unchanged row sends nothing and returns 0. No insert or
        /// delete command is set, so an added or deleted row makes the adapter throw.
        /// </summary>
        public int Update(_HID_SiPassDb2DataSet.InvitationRow row)
        {
            using (var connection = Connection())
            {
                return CreateAdapter(connection).Update(new DataRow[] { row });
            }
        }
    }
}
