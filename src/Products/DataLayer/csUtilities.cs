using System.Configuration;
using System.Data;
using Mono.Data.Sqlite;

namespace Products.DataLayer
{
    /// <summary>
    /// Data access for the business objects: runs SQL on the database that the "Products" connection
    /// string in Web.config names. The values are bound in order as @p0, @p1, ...
    /// </summary>
    public class csUtilities
    {
        private string _connectionString = ConfigurationManager.ConnectionStrings["Products"].ConnectionString;

        public DataTable GetDataTable(string sql, params object[] values)
        {
            using (SqliteConnection conn = new SqliteConnection(_connectionString))
            using (SqliteCommand cmd = CreateCommand(conn, sql, values))
            {
                DataTable dtbl = new DataTable();
                new SqliteDataAdapter(cmd).Fill(dtbl);
                return dtbl;
            }
        }

        public int ExecuteNonQuery(string sql, params object[] values)
        {
            using (SqliteConnection conn = new SqliteConnection(_connectionString))
            using (SqliteCommand cmd = CreateCommand(conn, sql, values))
            {
                conn.Open();
                return cmd.ExecuteNonQuery();
            }
        }

        private SqliteCommand CreateCommand(SqliteConnection conn, string sql, object[] values)
        {
            SqliteCommand cmd = new SqliteCommand(sql, conn);
            for (int i = 0; i < values.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, values[i]);
            return cmd;
        }
    }
}
