/*
 * Looks up an administrator by user name, returning its ID with the given name, or null when none
 * matches.
 */
using System;
using System.Data;

namespace QuasaLia.WADAL.Management
{
    public class Administrators
    {
        public WAModel.Management.Administrators GetModel(string userName)
        {
            DataTable table = DbHelperSQL.Query("SELECT ID FROM Administrators WHERE UserName = @UserName", new { UserName = userName });
            if (table.Rows.Count == 0) return null;
            // Uses the first row if several match.
            return new WAModel.Management.Administrators { ID = Convert.ToInt32(table.Rows[0]["ID"]), UserName = userName };
        }
    }
}
