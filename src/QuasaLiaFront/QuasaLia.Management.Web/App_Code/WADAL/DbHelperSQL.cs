/*
 * Runs SQL against the SQLite database from the QuasaLia connection string and returns its result
 * rows as a DataTable.
 */
using System.Configuration;
using System.Data;
using Mono.Data.Sqlite;

namespace QuasaLia.WADAL
{
    public static class DbHelperSQL
    {
        public static DataTable Query(string sql, object parameters)
        {
            var adapter = new SqliteDataAdapter(sql, ConfigurationManager.ConnectionStrings["QuasaLia"].ConnectionString);
            // Each public property binds as @Name, so new { ID = 5 } supplies @ID.
            foreach (var property in parameters.GetType().GetProperties())
            {
                adapter.SelectCommand.Parameters.AddWithValue("@" + property.Name, property.GetValue(parameters, null));
            }
            var table = new DataTable();
            adapter.Fill(table);
            return table;
        }
    }
}
