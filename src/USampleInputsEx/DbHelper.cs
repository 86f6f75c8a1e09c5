/*
 * Static database access over the connection string "LIMS". Query, Fill, Execute and Scalar each
 * open and dispose their own connection; Open and Command hand their objects to the caller, who
 * must dispose them. Arguments bind by position to @p0, @p1 and so on.
 */
using System.Configuration;
using System.Data;
using Npgsql;

namespace ALSALIO.USampleInputsEx
{
    /// <summary>
    /// 数据库访问: PostgreSQL through Npgsql, connection string "LIMS" of the configuration file.
    /// Values are passed as parameters @p0, @p1, ...
    /// </summary>
    public static class DbHelper
    {
        public static string ConnectionString
        {
            get { return ConfigurationManager.ConnectionStrings["LIMS"].ConnectionString; }
        }

        public static NpgsqlConnection Open()
        {
            var conn = new NpgsqlConnection(ConnectionString);
            conn.Open();
            return conn;
        }

        public static NpgsqlCommand Command(NpgsqlConnection conn, string sql, object[] args)
        {
            var cmd = new NpgsqlCommand(sql, conn);
            for (int i = 0; i < args.Length; i++)
                cmd.Parameters.AddWithValue("p" + i, args[i] ?? System.DBNull.Value);
            return cmd;
        }

        public static DataTable Query(string sql, params object[] args)
        {
            var dt = new DataTable();
            Fill(dt, sql, args);
            return dt;
        }

        /// <summary>Fills an existing table (its rows are replaced), so views bound to it stay valid.</summary>
        public static void Fill(DataTable dt, string sql, params object[] args)
        {
            using (var conn = Open())
            using (var cmd = Command(conn, sql, args))
            using (var da = new NpgsqlDataAdapter(cmd))
            {
                // Clearing first makes the fill replace the rows instead of appending to them; the
                // table keeps its columns.
                dt.Clear();
                da.Fill(dt);
            }
        }

        /// <summary>
        /// Returns the number of rows affected.
        /// </summary>
        public static int Execute(string sql, params object[] args)
        {
            using (var conn = Open())
            using (var cmd = Command(conn, sql, args))
                return cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Returns the first column of the first row, or null when the query returns no rows.
        /// </summary>
        public static object Scalar(string sql, params object[] args)
        {
            using (var conn = Open())
            using (var cmd = Command(conn, sql, args))
                return cmd.ExecuteScalar();
        }
    }
}
