/*
 * Reads and writes employee, invitation, mobile credential and audit rows in a SQL Server database
 * through ADO.NET, taking its connection string by name from the application configuration. The
 * tables are linked by shared keys: Employee.Id is the user id that Invitation.UserId and
 * MobileId.UserId hold, Invitation.CredId holds a MobileId.Id, and Employee.EmpId is a second
 * per-employee number that several lookups translate to and from. The scalar lookups give the same
 * value (0, an empty string, or null in one case) for "no row" as for a database error.
 * DeleteCredential clears invitation links before removing the credential row.
 * InsertAuditTrailAndUserInfo chains three statements whose later steps depend on the first.
 */
using Siemens.EvraVik.Infrastructure.Log;
using GartaTec.Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using Siemens.EvraVik.Infrastructure;

namespace TelmeVan
{
    /// <summary>
    /// All methods open a new connection per call from the same named connection string, and most
    /// swallow every exception, so callers cannot tell a failed write from a successful one.
    /// </summary>
    static class DataLayer
    {
        /// <summary>
        /// Shared by every method that logs; only InsertEmployee, InsertCredential,
        /// UpdateCredential and GetPendingUsers write to it, and only at Debug level.
        /// </summary>
        private static ILogger _logger;

        /// <summary>
        /// Runs once before the first use of any DataLayer member, so _logger is set before any
        /// method can log.
        /// </summary>
        static DataLayer()
        {
            _logger = LogManager.GetLogger(typeof(DataLayer));
        }

        /// <summary>
        /// Sets the status of one Invitation row; a missing Id updates nothing and any database
        /// error is discarded.
        /// </summary>
        public static void UpdateInvitation(string status, int inviId)
        {
            // The catch also covers a missing connection-string entry: the indexer then yields
            // null and reading ConnectionString throws, which ends up in the empty handler.
            try
            {
                // The using block disposes, and so closes, the connection on every exit path,
                // including the early return inside it.
                using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["GartaTec.Properties.Settings.ELBETO_SiPassDb2ConnectionString"].ConnectionString))
                {
                    SqlCommand command = new SqlCommand();
                    command.CommandText = "UPDATE dbo.Invitation SET Status = @status WHERE(Id = @inviId)";
                    command.CommandType = CommandType.Text;
                    command.Connection = connection;
                    // AddWithValue infers the SQL type from the CLR type, so the int binds as Int
                    // and the string as NVarChar; parameters are matched by name, so the order in
                    // which they are added does not matter.
                    command.Parameters.AddWithValue("@inviId", inviId);
                    command.Parameters.AddWithValue("@status", status);
                    connection.Open();
                    command.ExecuteNonQuery();
                    return;
                }
            }
            catch (Exception ex)
            {
                // No status is returned, so the caller cannot tell whether the row was found,
                // updated or the statement failed.
                return;
            }
        }

        // Update MobileId Status
        public static void UpdateMID(string status, int mobileId)
        {
            // Same pattern as UpdateInvitation, aimed at dbo.MobileId; UpdateMultipleMobileIds
            // calls this once per entry.
            try
            {
                using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["GartaTec.Properties.Settings.ELBETO_SiPassDb2ConnectionString"].ConnectionString))
                {
                    SqlCommand command = new SqlCommand();
                    command.CommandText = "UPDATE dbo.MobileId SET Status = @status WHERE(Id = @mobileId)";
                    command.CommandType = CommandType.Text;
                    command.Connection = connection;
                    command.Parameters.AddWithValue("@mobileId", mobileId);
                    command.Parameters.AddWithValue("@status", status);
                    connection.Open();
                    command.ExecuteNonQuery();
                    return;
                }
            }
            catch (Exception ex)
            {
                return;
            }
        }

        // Get Card Number for a particular Mobile Id
        public static int GetCardNumberFromCredId(int credId)
        {
            int returnValue = 0;
            try
            {
                using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["GartaTec.Properties.Settings.ELBETO_SiPassDb2ConnectionString"].ConnectionString))
                {
                    SqlCommand command = new SqlCommand();
                    // The string concatenation produces "WHERE (Id =  + @credId)"; the extra plus
                    // is read by SQL as a unary plus on the parameter, which leaves its value
                    // unchanged.
                    command.CommandText = "SELECT CardNumber FROM dbo.MobileId WHERE (Id = " + " + @credId)";
                    command.CommandType = CommandType.Text;
                    command.Connection = connection;
                    command.Parameters.AddWithValue("@credId", credId);
                    connection.Open();
                    // Convert.ToInt32(null) is 0, so an unknown credId returns 0. A NULL
                    // CardNumber comes back as DBNull, which Convert.ToInt32 rejects with an
                    // exception; that is swallowed and also yields 0. A caller therefore sees 0
                    // for no row, a NULL card or an error alike.
                    returnValue = Convert.ToInt32(command.ExecuteScalar());
                }
            }
            catch (Exception ex)
            {
            }
            // returnValue is returned unchanged if anything above threw.
            return returnValue;
        }

        // Gets the Active CredId for specific User when given a Card Number
        public static string GetActiveCredIDFromCardNumber(int cardNumber, int empID)
        {
            // Convert.ToString of a null scalar yields an empty string, so callers see "" for no
            // match.
            string returnValue = "";
            try
            {
                using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["GartaTec.Properties.Settings.ELBETO_SiPassDb2ConnectionString"].ConnectionString))
                {
                    SqlCommand command = new SqlCommand();
                    // If several ISSUED credentials match, ExecuteScalar returns only the first
                    // row's Id.
                    command.CommandText = "SELECT a.Id FROM dbo.MobileId a, dbo.Employee b WHERE (CardNumber = " + " + @cardNumber) and (EmpID = " + " + @empID) and a.UserId = b.Id and a.status = 'ISSUED'";
                    command.CommandType = CommandType.Text;
                    command.Connection = connection;
                    command.Parameters.AddWithValue("@cardnumber", cardNumber);
                    command.Parameters.AddWithValue("@empID", empID);
                    connection.Open();
                    // Convert.ToString maps both a missing row (null) and a NULL Id (DBNull) to
                    // the empty string, so "" also covers errors caught below.
                    returnValue = Convert.ToString(command.ExecuteScalar());
                }
            }
            catch (Exception ex)
            {
            }
            return returnValue;
        }

        // Gets the Active CredId for a specific User when given a UserID
        public static string GetActiveCredIDFromUserID(string userID)
        {
            // Same contract as GetActiveCredIDFromCardNumber: "" for no match or error, and the
            // first row's Id if the user has several ISSUED credentials.
            string returnValue = "";
            try
            {
                using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["GartaTec.Properties.Settings.ELBETO_SiPassDb2ConnectionString"].ConnectionString))
                {
                    SqlCommand command = new SqlCommand();
                    command.CommandText = "SELECT Id FROM dbo.MobileId WHERE (UserId = " + " + @userID) and status = 'ISSUED'";
                    command.CommandType = CommandType.Text;
                    command.Connection = connection;
                    // The user id arrives as a string and is sent as NVarChar; SQL Server converts
                    // it for the comparison with MobileId.UserId.
                    command.Parameters.AddWithValue("@userID", userID);
                    connection.Open();
                    returnValue = Convert.ToString(command.ExecuteScalar());
                }
            }
            catch (Exception ex)
            {
            }
            return returnValue;
        }

        // Gets the UserId for a user when given a credId
        public static string GetUserIDFromMID(int mobileId)
        {
            string returnValue = "";
            try
            {
                using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["GartaTec.Properties.Settings.ELBETO_SiPassDb2ConnectionString"].ConnectionString))
                {
                    SqlCommand command = new SqlCommand();
                    // The concatenation leaves a unary plus in front of @mobileId, which does not
                    // alter the value.
                    command.CommandText = "SELECT UserId FROM dbo.MobileId WHERE (Id = " + " + @mobileId)";
                    command.CommandType = CommandType.Text;
                    command.Connection = connection;
                    command.Parameters.AddWithValue("@mobileId", mobileId);
                    connection.Open();
                    // A credential with no row or with a NULL UserId both give "", so an empty
                    // result is not proof that the credential exists without a user.
                    returnValue = Convert.ToString(command.ExecuteScalar());
                }
            }
            catch (Exception ex)
            {
            }
            return returnValue;
        }

        // Gets the Employee ID for a particular User ID
        public static int GetEmpIDFromUserID(string userId)
        {
            // 0 is both the "not found" value and the value left after a failure, so a genuine
            // EmpId of 0 cannot be told apart from either case.
            int returnValue = 0;
            try
            {
                using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["GartaTec.Properties.Settings.ELBETO_SiPassDb2ConnectionString"].ConnectionString))
                {
                    SqlCommand command = new SqlCommand();
                    command.CommandText = "SELECT EmpId FROM dbo.Employee WHERE (Id = " + " + @userId)";
                    command.CommandType = CommandType.Text;
                    command.Connection = connection;
                    command.Parameters.AddWithValue("@userId", userId);
                    connection.Open();
                    // As in GetCardNumberFromCredId, a NULL EmpId throws inside Convert.ToInt32
                    // and is turned into 0 by the catch.
                    returnValue = Convert.ToInt32(command.ExecuteScalar());
                }
            }
            catch (Exception ex)
            {
            }
            return returnValue;
        }

        // Gets the User ID for an employee when given an Employee ID
        public static string GetUserIDFromEmpID(int empID)
        {
            // Reverse of GetEmpIDFromUserID: maps the EmpId number back to Employee.Id, returned
            // as a string.
            string returnValue = "";
            try
            {
                using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["GartaTec.Properties.Settings.ELBETO_SiPassDb2ConnectionString"].ConnectionString))
                {
                    SqlCommand command = new SqlCommand();
                    // The value is written into the SQL text here; the @empId parameter added
                    // below is not referenced by this statement.
                    command.CommandText = "SELECT Id FROM dbo.Employee WHERE EmpId = " + empID;
                    command.CommandType = CommandType.Text;
                    command.Connection = connection;
                    command.Parameters.AddWithValue("@empId", empID);
                    connection.Open();
                    // If several Employee rows share this EmpId, only the first row's Id is
                    // returned; no match gives "".
                    returnValue = Convert.ToString(command.ExecuteScalar());
                }
            }
            catch (Exception ex)
            {
            }
            return returnValue;
        }

        // Gets Invitation ID for a specific userId
        public static string GetInviIDFromUserID(string userId)
        {
            // Starts as null, unlike the other string lookups: an exception leaves null, while a
            // query that finds nothing returns "" from Convert.ToString, so callers can tell the
            // two apart here.
            string returnValue = null;
            try
            {
                using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["GartaTec.Properties.Settings.ELBETO_SiPassDb2ConnectionString"].ConnectionString))
                {
                    SqlCommand command = new SqlCommand();
                    command.CommandText = "SELECT Id FROM dbo.Invitation WHERE UserId = @userId";
                    command.CommandType = CommandType.Text;
                    command.Connection = connection;
                    // A null userId is sent as DBNull because a parameter whose value is null
                    // counts as not supplied. Under SQL Server's default ANSI_NULLS setting,
                    // "UserId = NULL" matches no rows, so the call returns "".
                    command.Parameters.AddWithValue("@userId", (object)userId ?? DBNull.Value);
                    connection.Open();
                    // When a user has several invitations, ExecuteScalar keeps only the first
                    // row's Id, in whatever order the server returns the rows.
                    returnValue = Convert.ToString(command.ExecuteScalar());
                }
            }
            catch (Exception ex)
            {
            }

            return returnValue;

        }

        // Gets Credential ID for a specific invitationId
        public static int GetCredIdFromInvitationId(int invitationId)
        {
            // 0 means no invitation, or an invitation whose CredId is NULL, or an error.
            int returnValue = 0;
            try
            {
                using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["GartaTec.Properties.Settings.ELBETO_SiPassDb2ConnectionString"].ConnectionString))
                {
                    SqlCommand command = new SqlCommand();
                    // The id is written into the SQL text and no parameter is added. An invitation
                    // whose link was cleared by RemoveCredIdFromInvitation has CredId NULL, which
                    // makes the conversion below throw and gives 0.
                    command.CommandText = "SELECT CredId FROM dbo.Invitation WHERE Id = " + invitationId;
                    command.CommandType = CommandType.Text;
                    command.Connection = connection;
                    connection.Open();
                    returnValue = Convert.ToInt32(command.ExecuteScalar());
                }
            }
            catch (Exception ex)
            {
            }

            return returnValue;

        }

        // Insert Audit Trail Information
        public static void InsertAuditTrailAndUserInfo(int EmpId, string ReqType, string UserId, string FirstName, string LastName, string ExternalId, string EmailId, string AuditStatus)
        {
            // Remains "" if the read-back in the second block fails or finds nothing; that value
            // then goes into UserInfo.ReqNo.
            string ReqNo = "";
            // Local server time, not UTC, is stored as the audit timestamp.
            DateTime timestamp = DateTime.Now;
            try
            {
                using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["GartaTec.Properties.Settings.ELBETO_SiPassDb2ConnectionString"].ConnectionString))
                {
                    SqlCommand command = new SqlCommand();
                    // ReqNo is not in the column list, so its value is produced on the database
                    // side; the second block reads it back for the UserInfo row.
                    command.CommandText = "INSERT INTO dbo.AuditTrail (ReqType, UserId, ReqStatus, TimeStamp, EmpId) VALUES (@ReqType, @UserId, @ReqStatus, @TimeStamp, @EmpId)";
                    command.CommandType = CommandType.Text;
                    command.Connection = connection;
                    command.Parameters.AddWithValue("@ReqType", ReqType);
                    // Only UserId is mapped to DBNull; the other string arguments are passed as
                    // they are.
                    if (UserId == null)
                    {
                        command.Parameters.AddWithValue("@UserId", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("@UserId", UserId);
                    }
                    command.Parameters.AddWithValue("@ReqStatus", AuditStatus);
                    // The DateTime binds as SqlDbType.DateTime.
                    command.Parameters.AddWithValue("@TimeStamp", timestamp);
                    command.Parameters.AddWithValue("@EmpId", EmpId);
                    connection.Open();
                    // A failure here is swallowed and the next two blocks still run. For example,
                    // if this insert fails for EmpId 42 and that employee already has audit rows
                    // with ReqNo 7 and 9, the read-back returns "9" and the new UserInfo row is
                    // tied to that older audit entry.
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
            }

            // The newest ReqNo for this employee is taken as the row just inserted, assuming ReqNo
            // grows with each insert; a concurrent insert for the same EmpId could return another
            // row's number.
            try
            {
                using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["GartaTec.Properties.Settings.ELBETO_SiPassDb2ConnectionString"].ConnectionString))
                {
                    SqlCommand command = new SqlCommand();
                    // ExecuteScalar keeps only the first row, which the descending order makes the
                    // highest ReqNo.
                    command.CommandText = "SELECT ReqNo FROM dbo.AuditTrail WHERE EmpId = " + EmpId + "ORDER BY ReqNo DESC";
                    command.CommandType = CommandType.Text;
                    command.Connection = connection;
                    // The statement text already contains EmpId, so this parameter is not
                    // referenced by the query.
                    command.Parameters.AddWithValue("@EmpId", EmpId);
                    connection.Open();
                    // ReqNo is kept as a string and bound as NVarChar in the UserInfo insert.
                    ReqNo = Convert.ToString(command.ExecuteScalar());
                }
            }
            catch (Exception ex)
            {
            }

            // If the read-back failed, ReqNo is still the empty string and is stored as such.
            try
            {
                using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["GartaTec.Properties.Settings.ELBETO_SiPassDb2ConnectionString"].ConnectionString))
                {
                    SqlCommand command = new SqlCommand();
                    // Third and last step: records the user details under the ReqNo found above.
                    // No transaction spans the three blocks, so an audit row can exist without a
                    // matching UserInfo row if this insert fails.
                    command.CommandText = "INSERT INTO dbo.UserInfo (UserId, FirstName, LastName, ExternalId, EmailId, ReqNo, EmpId) VALUES (@UserId, @FirstName, @LastName, @ExternalId, @EmailId, @ReqNo, @EmpId)";
                    command.CommandType = CommandType.Text;
                    command.Connection = connection;
                    if (UserId == null)
                    {
                        command.Parameters.AddWithValue("@UserId", DBNull.Value);
                    }
                    else
                    {
                        command.Parameters.AddWithValue("@UserId", UserId);
                    }
                    command.Parameters.AddWithValue("@FirstName", FirstName);
                    command.Parameters.AddWithValue("@LastName", LastName);
                    command.Parameters.AddWithValue("@ExternalId", ExternalId);
                    command.Parameters.AddWithValue("@EmailId", EmailId);
                    command.Parameters.AddWithValue("@ReqNo", ReqNo);
                    command.Parameters.AddWithValue("@EmpId", EmpId);
                    connection.Open();
                    command.ExecuteNonQuery();
                }
            }
            catch (Exception ex)
            {
            }
        }

        // Insert Employee
        public static void InsertEmployee(int userID, int employeeID, string userStatus)
        {
            // Reassigns the same logger the static constructor already created.
            _logger = LogManager.GetLogger(typeof(DataLayer));
            // Failures are written to the log with message and stack trace and are not rethrown,
            // so the caller still cannot detect them.
            try
            {
                using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["GartaTec.Properties.Settings.ELBETO_SiPassDb2ConnectionString"].ConnectionString))
                {
                    SqlCommand command = new SqlCommand();
                    // userID is an int here, while UpdateEmployee and DeleteEmployee take the same
                    // Id as a string.
                    command.CommandText = "INSERT INTO dbo.Employee (Id, EmpId, Status) VALUES (@userId, @empId, @status)";
                    command.CommandType = CommandType.Text;
                    command.Connection = connection;
                    command.Parameters.AddWithValue("@userId", userID);
                    command.Parameters.AddWithValue("@empId", employeeID);
                    command.Parameters.AddWithValue("@status", userStatus);
                    _logger.Debug("Insert Employee: Opening Connection", "InsertEmployee");
                    connection.Open();
                    command.ExecuteNonQuery();
                    _logger.Debug("Employee successfully inserted", "InsertEmployee");
                }
            }
            catch (Exception ex)
            {
                _logger.Debug("Insert employee Failed", "InsertEmployee");
                _logger.Debug("Insert Failure Reason: " + ex.Message, "InsertEmployee");
                _logger.Debug(ex.StackTrace.ToString(), "InsertEmployee");
            }
        }

        // Insert Invitation
        public static void InsertInvitation(int invitationId, int userId, string invitationStatus, int credId)
        {
            // Reports to the console rather than to _logger; the two WriteLine calls print the
            // connection state before and after Open (Closed, then Open on success).
            try
            {
                using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["GartaTec.Properties.Settings.ELBETO_SiPassDb2ConnectionString"].ConnectionString))
                {
                    SqlCommand command = new SqlCommand();
                    command.CommandText = "INSERT INTO dbo.Invitation (Id, UserId, Status, CredId) VALUES (@inviId, @userId, @status, @credId)";
                    command.CommandType = CommandType.Text;
                    command.Connection = connection;
                    command.Parameters.AddWithValue("@inviId", invitationId);
                    command.Parameters.AddWithValue("@userId", userId);
                    command.Parameters.AddWithValue("@status", invitationStatus);
                    command.Parameters.AddWithValue("@credId", credId);
                    Console.WriteLine(connection.State);
                    connection.Open();
                    Console.WriteLine(connection.State);
                    command.ExecuteNonQuery();
                    return;
                }
            }
            catch (Exception ex)
            {
                // The error message goes only to standard output; the method then returns
                // normally.
                Console.WriteLine(ex.Message ?? "");
                return;
            }
        }

        // Insert Credential
        public static void InsertCredential(int credId, int userId, int inviId, string credStatus, int cardNumber)
        {
            // On any failure of the first insert, the catch deletes any MobileId row with this
            // credId and inserts again with the same values. This is the only method in DataLayer
            // that lets an exception reach its caller.
            try
            {
                using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["GartaTec.Properties.Settings.ELBETO_SiPassDb2ConnectionString"].ConnectionString))
                {
                    SqlCommand command = new SqlCommand();
                    command.CommandText = "INSERT INTO dbo.MobileId (Id, UserId, InviId, Status, CardNumber) VALUES (@credId, @userId, @inviId, @status, @cardNumber)";
                    command.CommandType = CommandType.Text;
                    command.Connection = connection;
                    command.Parameters.AddWithValue("@credId", credId);
                    command.Parameters.AddWithValue("@userId", userId);
                    command.Parameters.AddWithValue("@inviId", inviId);
                    command.Parameters.AddWithValue("@status", credStatus);
                    command.Parameters.AddWithValue("@cardNumber", cardNumber);
                    connection.Open();
                    _logger.Debug("Connection successfully opened", "InsertCredential");
                    _logger.Debug("Executing query", "InsertCredential");
                    command.ExecuteNonQuery();
                    _logger.Debug("Insert Credential success.", "InsertCredential");
                }
            }
            catch (Exception ex)
            {

                // The first connection has already been disposed by its using block by the time
                // this runs; the retry below opens a new one.
                _logger.Debug("Insert Credential Failed. Reason: " + ex.Message, "InsertCredential");
                _logger.Debug(ex.StackTrace.ToString(), "InsertCredential");

                // Both fallback commands share one connection; the second runs only on the
                // connection opened by the first, so if Open fails the retry fails as well. A
                // failed retry reaches the caller.
                using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["GartaTec.Properties.Settings.ELBETO_SiPassDb2ConnectionString"].ConnectionString))
                {
                    try
                    {
                        SqlCommand command = new SqlCommand();
                        // If a row with this Id already exists, for example an older credential
                        // holding the same credId, it is removed here so the retry can write the
                        // new values in its place. Any rows elsewhere that refer to it are not
                        // touched.
                        command.CommandText = "DELETE FROM dbo.MobileId WHERE Id = @credId";
                        command.CommandType = CommandType.Text;
                        command.Connection = connection;
                        command.Parameters.AddWithValue("@credId", credId);
                        // This Open is the only one on the retry connection; the insert below
                        // depends on it having succeeded.
                        connection.Open();
                        command.ExecuteNonQuery();
                    }
                    catch (Exception e)
                    {
                    }
                    try
                    {
                        SqlCommand command = new SqlCommand();
                        command.CommandText = "INSERT INTO dbo.MobileId (Id, UserId, InviId, Status, CardNumber) VALUES (@credId, @userId, @inviId, @status, @cardNumber)";
                        command.CommandType = CommandType.Text;
                        command.Connection = connection;
                        command.Parameters.AddWithValue("@credId", credId);
                        command.Parameters.AddWithValue("@userId", userId);
                        command.Parameters.AddWithValue("@inviId", inviId);
                        command.Parameters.AddWithValue("@status", credStatus);
                        command.Parameters.AddWithValue("@cardNumber", cardNumber);
                        // No Open here: the command reuses the connection opened by the delete
                        // block above.
                        command.ExecuteNonQuery();
                    }
                    catch (Exception e)
                    {
                        // A bare throw rethrows the original exception with its stack trace
                        // intact.
                        throw;
                    }
                }

            }
        }

        //update employee
        public static void UpdateEmployee(string userId, string userStatus)
        {
            // The status text is written as given; a userId with no Employee row updates nothing
            // and raises no error.
            try
            {
                using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["GartaTec.Properties.Settings.ELBETO_SiPassDb2ConnectionString"].ConnectionString))
                {
                    SqlCommand command = new SqlCommand();
                    // Only Employee.Status changes; invitation and credential statuses are updated
                    // separately through UpdateInvitation, UpdateMID or UpdateCredential.
                    command.CommandText = "UPDATE dbo.Employee SET Status = @userStatus WHERE(Id = @userId)";
                    command.CommandType = CommandType.Text;
                    command.Connection = connection;
                    command.Parameters.AddWithValue("@userId", userId);
                    command.Parameters.AddWithValue("@userStatus", userStatus);
                    connection.Open();
                    command.ExecuteNonQuery();
                    return;
                }
            }
            catch (Exception ex)
            {
                return;
            }
        }

        /// <summary>
        /// Clears the link from every invitation that points at this credential before the
        /// credential row is deleted.
        /// </summary>
        public static void RemoveCredIdFromInvitation(int credId)
        {
            // Affects every invitation that holds this credId, or none, without error; afterwards
            // GetCredIdFromInvitationId returns 0 for those invitations.
            try
            {
                using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["GartaTec.Properties.Settings.ELBETO_SiPassDb2ConnectionString"].ConnectionString))
                {
                    SqlCommand command = new SqlCommand();
                    command.CommandText = "UPDATE dbo.Invitation SET CredId = null WHERE CredId = @credId";
                    command.CommandType = CommandType.Text;
                    command.Connection = connection;
                    command.Parameters.AddWithValue("@credId", credId);
                    connection.Open();
                    command.ExecuteNonQuery();
                    return;
                }
            }
            catch (Exception ex)
            {
                return;
            }
        }

        // Delete Employee
        public static void DeleteEmployee(string userId)
        {
            // Removes only the Employee row; invitations and MobileId rows carrying this user id
            // are left in place.
            try
            {
                using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["GartaTec.Properties.Settings.ELBETO_SiPassDb2ConnectionString"].ConnectionString))
                {
                    SqlCommand command = new SqlCommand();
                    // If other tables reference this Employee row and the database enforces that
                    // link, the delete fails and the failure is swallowed.
                    command.CommandText = "DELETE FROM dbo.Employee WHERE Id = @userId";
                    command.CommandType = CommandType.Text;
                    command.Connection = connection;
                    command.Parameters.AddWithValue("@userId", userId);
                    connection.Open();
                    command.ExecuteNonQuery();
                    return;
                }
            }
            catch (Exception ex)
            {
                return;
            }
        }

        // Delete Credential
        public static void DeleteCredential(int credId)
        {
            try
            {
                // The invitation link is cleared first so the MobileId delete is not blocked by a
                // reference from dbo.Invitation; errors inside that call are swallowed, so the
                // delete is tried regardless.
                RemoveCredIdFromInvitation(credId);
              
                using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["GartaTec.Properties.Settings.ELBETO_SiPassDb2ConnectionString"].ConnectionString))
                {
                    SqlCommand command = new SqlCommand();
                    // Runs on its own new connection, after the invitation update has finished on
                    // another one; the two steps are not in one transaction.
                    command.CommandText = "DELETE FROM dbo.MobileId WHERE Id = @credId";
                    command.CommandType = CommandType.Text;
                    command.Connection = connection;
                    command.Parameters.AddWithValue("@credId", credId);
                    connection.Open();
                    command.ExecuteNonQuery();
                    return;
                }
            }
            catch (Exception ex)
            {
                return;
            }
        }

        // Update Credential
        public static void UpdateCredential(string credId, string credStatus)
        {
            // Writes the same column as UpdateMID but matches Id against a string, and logs each
            // step and any failure reason instead of discarding errors.
            try
            {
                using (SqlConnection connection = new SqlConnection(ConfigurationManager.ConnectionStrings["GartaTec.Properties.Settings.ELBETO_SiPassDb2ConnectionString"].ConnectionString))
                {
                    SqlCommand command = new SqlCommand();
                    command.CommandText = "UPDATE dbo.MobileId SET Status = @credStatus WHERE (Id = @credId)";
                    command.CommandType = CommandType.Text;
                    command.Connection = connection;
                    // Passed as NVarChar; SQL Server converts it for the comparison with
                    // MobileId.Id.
                    command.Parameters.AddWithValue("@credId", credId);
                    command.Parameters.AddWithValue("@credStatus", credStatus);
                    connection.Open();
                    _logger.Debug("Connection successfully opened", "UpdateCredential");
                    _logger.Debug("Executing query", "UpdateCredential");
                    command.ExecuteNonQuery();
                    _logger.Debug("Update Credential success.", "UpdateCredential");
                }
            }
            catch (Exception ex)
            {
                _logger.Debug("Update Credential Failed. Reason: " + ex.Message, "UpdateCredential");
                _logger.Debug(ex.StackTrace.ToString(), "UpdateCredential");
            }
        }

        // Batch Update of MobileIds Statuses
        public static void UpdateMultipleMobileIds(Dictionary<int, string> updatedMobileIDs)
        {
            // Each entry maps a MobileId Id (key) to its new status (value). Each pair is updated
            // through its own call and connection, so a failed row does not stop the later ones,
            // and nothing is rolled back. A null dictionary throws from the foreach, because it
            // lies outside any try.
            foreach (KeyValuePair<int, string> pair in updatedMobileIDs)
            {
                UpdateMID(pair.Value, pair.Key);
            }
        }

        // Get all users with pending invitations
        public static List<SUser> GetPendingUsers()
        {
            // Declared outside the try so that whatever rows were read before an error are still
            // returned. The caller receives a partial list and no error signal.
            List<SUser> users = new List<SUser>();
            try
            {
                using (SqlConnection conn = new SqlConnection(ConfigurationManager.ConnectionStrings["GartaTec.Properties.Settings.ELBETO_SiPassDb2ConnectionString"].ConnectionString))
                {
                    _logger.Debug("Selecting UserId from dbo.MobileId table using mobileId", "GetPendingUsers");
                    // SELECT INVITATIONS WITH PENDING TO GET USER IDS
                    SqlCommand command = new SqlCommand();
                    String status = "ISSUE_INITIATED";
                    // Only invitations with status PENDING whose user exists in dbo.Employee are
                    // returned; DISTINCT gives one entry per user even with several pending
                    // invitations.
                    command.CommandText = "SELECT DISTINCT I.UserId, E.EmpId FROM dbo.Invitation I JOIN dbo.Employee E ON I.UserId = E.Id WHERE I.Status = 'PENDING'";
                    command.CommandType = CommandType.Text;
                    command.Connection = conn;
                    // The query text does not use @status, so this parameter has no effect on the
                    // result.
                    command.Parameters.AddWithValue("@status", status);
                    conn.Open();
                    // The reader is not in a using block; it is closed explicitly below, and on an
                    // exception it goes away when the using block disposes the connection.
                    SqlDataReader reader = command.ExecuteReader();
                    // Reads every result set the command returns; GetInt32 requires UserId and
                    // EmpId to be non-null int columns.
                    while (reader.HasRows)
                    {
                        while (reader.Read())
                        {
                            // The SUser constructor receives the values in query column order:
                            // UserId first, then EmpId.
                            users.Add(new SUser(reader.GetInt32(0), reader.GetInt32(1)));
                        }
                        // Moves to the next result set; for this single SELECT, none follows.
                        reader.NextResult();
                    }
                    reader.Close();
                    conn.Close();

                }
            }
            catch (Exception ex)
            {
                _logger.Debug("Error while getting pending users: " + ex.Message, "GetPendingUsers");
            }
            // An empty list means either that there are no pending invitations or that the query
            // failed before reading any rows.
            return users;
        }

    }
}
