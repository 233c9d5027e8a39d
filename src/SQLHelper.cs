/*
 * Runs SQL text against SQL Server, opening a new connection for each call from a connection
 * string built once in the constructor.
 */
using System.Data;
using System.Data.SqlClient;

namespace GalbeniaERP.UpgradePackage
{
    /// <summary>
    /// 以 SQL 登录连接 SQL Server 执行语句。
    /// </summary>
    public class SQLHelper
    {
        private readonly string _connectionString;

        public SQLHelper(string server, string user, string password, string database)
        {
            // 与 OpenConnection 相同的 SQL 登录连接串
            _connectionString = S3UpdateTools.UpdateTools.ConnectionString(server, user, password, database);
        }

        /// <summary>
        /// 执行查询，返回所有结果集
        /// </summary>
        public DataSet ExcuteDSSql(string sql)
        {
            DataSet ds = new DataSet();
            using (SqlConnection conn = new SqlConnection(_connectionString))
            using (SqlDataAdapter adapter = new SqlDataAdapter(sql, conn))
            {
                // Fill opens and closes the connection itself, so no Open call is needed; each
                // result set becomes one table.
                adapter.Fill(ds);
            }
            return ds;
        }

        /// <summary>
        /// 执行不返回结果的语句
        /// </summary>
        public void ExcuteNonSql(string sql)
        {
            using (SqlConnection conn = new SqlConnection(_connectionString))
            using (SqlCommand cmd = new SqlCommand(sql, conn))
            {
                // A command, unlike the adapter, needs an open connection; the using blocks close
                // it even when execution throws.
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }
}
