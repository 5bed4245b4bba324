/*
 * Looks up a user's nickname by ID, returning a model holding only NickName, or null when no row
 * matches.
 */
using System.Data;

namespace QuasaLia.WADAL.Users
{
    public class User
    {
        public WAModel.Users.User GetModel(int id)
        {
            DataTable table = DbHelperSQL.Query("SELECT NickName FROM Users WHERE ID = @ID", new { ID = id });
            if (table.Rows.Count == 0) return null;
            return new WAModel.Users.User { NickName = table.Rows[0]["NickName"].ToString() };
        }
    }
}
