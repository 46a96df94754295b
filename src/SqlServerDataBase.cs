using System;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace VIPYINJI.DA
{
    /// <summary>
    /// SQL Server 数据访问：Select 返回 DataSet（出错为 null），Insert/Update/Delete 返回是否成功，ErrorMessage 为最后的错误
    /// </summary>
    public class SqlServerDataBase
    {
        public string ErrorMessage = "";

        private static string ConnectionString
        {
            get { return ConfigurationManager.ConnectionStrings["VIPYINJI"].ConnectionString; }
        }

        public DataSet Select(string sql)
        {
            return Select(sql, null, null, null);
        }

        public DataSet Select(string sql, SqlParameter[] parameters)
        {
            return Select(sql, parameters, null, null);
        }

        /// <summary>
        /// startRecord/maxRecords 为空时返回全部行
        /// </summary>
        public DataSet Select(string sql, SqlParameter[] parameters, int? startRecord, int? maxRecords)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                using (SqlCommand cmd = CreateCommand(conn, sql, parameters))
                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                {
                    DataSet ds = new DataSet();
                    if (startRecord.HasValue || maxRecords.HasValue)
                        adapter.Fill(ds, startRecord ?? 0, maxRecords ?? int.MaxValue, "Table");
                    else
                        adapter.Fill(ds);
                    return ds;
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = Message(ex);
                return null;
            }
        }

        public bool Insert(string sql, SqlParameter[] parameters)
        {
            return Execute(sql, parameters);
        }

        public bool Update(string sql, SqlParameter[] parameters)
        {
            return Execute(sql, parameters);
        }

        public bool Delete(string sql)
        {
            return Execute(sql, null);
        }

        public bool Delete(string sql, SqlParameter[] parameters)
        {
            return Execute(sql, parameters);
        }

        private bool Execute(string sql, SqlParameter[] parameters)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(ConnectionString))
                using (SqlCommand cmd = CreateCommand(conn, sql, parameters))
                {
                    conn.Open();
                    cmd.ExecuteNonQuery();
                    return true;
                }
            }
            catch (Exception ex)
            {
                ErrorMessage = Message(ex);
                return false;
            }
        }

        /// <summary>
        /// The server's messages; Mono's SqlException.Message repeats them after a line break
        /// </summary>
        private static string Message(Exception ex)
        {
            SqlException sqlEx = ex as SqlException;
            if (sqlEx == null || sqlEx.Errors.Count == 0)
                return ex.Message;
            string[] messages = new string[sqlEx.Errors.Count];
            for (int i = 0; i < messages.Length; i++)
                messages[i] = sqlEx.Errors[i].Message;
            return string.Join(Environment.NewLine, messages);
        }

        private static SqlCommand CreateCommand(SqlConnection conn, string sql, SqlParameter[] parameters)
        {
            SqlCommand cmd = new SqlCommand(sql, conn);
            if (parameters != null)
                cmd.Parameters.AddRange(parameters);
            return cmd;
        }
    }
}
