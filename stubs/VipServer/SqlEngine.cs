// Stands in for the SQL Server database engine: runs T-SQL batches (translated by SqlTranslator)
// on one SQLite database file, and the two stored procedures the program calls.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace VipServer
{
    /// <summary>Outcome of one statement: a result set (Columns not null) or a row count.</summary>
    public class StatementResult
    {
        public string[] Columns;
        public List<string[]> Rows = new List<string[]>();
        public byte Command;            // TDS DONE curcmd: 0xC1 select, 0xC3 insert, 0xC4 delete, 0xC5 update, 0 other
        public long Count = -1;         // rows selected or affected, -1 when not counted
    }

    public class SqlError : Exception
    {
        public SqlError(string message) : base(message) { }
    }

    public class SqlEngine
    {
        readonly SqliteConnection conn;
        public readonly object Lock = new object();
        Procedures procedures;

        public SqlEngine(string dbFile)
        {
            conn = new SqliteConnection("Data Source=" + dbFile + ";Version=3");
            conn.Open();
            procedures = new Procedures(this);
        }

        /// <summary>Runs the schema file: every statement must succeed.</summary>
        public void LoadScript(string file)
        {
            var text = File.ReadAllText(file);
            lock (Lock)
            {
                using (var tx = conn.BeginTransaction())
                {
                    foreach (var st in SqlTranslator.SplitBatch(text))
                    {
                        string sql = SqlTranslator.Translate(st);
                        if (sql == null) continue;
                        try { Run(sql, null, false); }
                        catch (Exception e) { throw new Exception("schema statement failed: " + e.Message + "\n" + sql); }
                    }
                    tx.Commit();
                }
            }
        }

        static readonly Regex ProcCall = new Regex(@"^\s*(?:EXEC(?:UTE)?\s+)?(?:\[?dbo\]?\.)?\[?(CreatePaperEX|PRO_CreateClass)\]?(?:\s+(.*))?$", RegexOptions.IgnoreCase | RegexOptions.Singleline);

        /// <summary>Runs a batch; parameters are named with their @.</summary>
        public List<StatementResult> Execute(string batch, IDictionary<string, object> prms)
        {
            var results = new List<StatementResult>();
            lock (Lock)
            {
                foreach (var st in SqlTranslator.SplitBatch(batch))
                {
                    string original = string.Join(" ", st.ConvertAll(k => k.Kind == TokKind.Str ? SqlTranslator.Quote(k.Text) : k.Text));
                    var m = ProcCall.Match(original);
                    if (m.Success)
                    {
                        results.Add(procedures.Call(m.Groups[1].Value, ProcArgs(m.Groups[2].Value, prms)));
                        continue;
                    }
                    // This stub serves only CreatePaperEX and PRO_CreateClass; any other EXEC
                    // fails with this message, unlike SQL Server, which runs every procedure
                    // defined in the database.
                    if (st[0].Is("EXEC") || st[0].Is("EXECUTE")) throw new SqlError("Could not find stored procedure '" + (st.Count > 1 ? st[1].Text : "") + "'.");
                    string sql;
                    try { sql = SqlTranslator.Translate(st); }
                    catch (Exception e) { throw new SqlError(e.Message); }
                    // SET, USE and PRINT give an empty result here and change nothing, so USE does
                    // not switch databases as it does in SQL Server.
                    if (sql == null) { results.Add(new StatementResult()); continue; }
                    results.Add(Run(sql, prms, true));
                }
            }
            return results;
        }

        static List<object> ProcArgs(string text, IDictionary<string, object> prms)
        {
            var list = new List<object>();
            if (string.IsNullOrWhiteSpace(text)) return list;
            var toks = SqlTranslator.Tokenize(text);
            for (int i = 0; i < toks.Count; i++)
            {
                var k = toks[i];
                if (k.IsP(",")) continue;
                bool neg = k.IsP("-") && i + 1 < toks.Count;
                if (neg) k = toks[++i];
                object v;
                if (k.Kind == TokKind.Str) v = k.Text;
                else if (k.Kind == TokKind.Num) v = double.Parse(k.Text, CultureInfo.InvariantCulture) * (neg ? -1 : 1);
                else if (k.Kind == TokKind.Param && prms != null && prms.ContainsKey(k.Text)) v = prms[k.Text];
                else if (k.Is("NULL")) v = null;
                else throw new SqlError("Incorrect syntax near '" + k.Text + "'.");
                list.Add(v);
            }
            return list;
        }

        /// <summary>Runs one SQLite statement (already translated).</summary>
        public StatementResult Run(string sql, IDictionary<string, object> prms, bool wrapErrors)
        {
            var r = new StatementResult();
            string head = sql.TrimStart().Split(new[] { ' ', '\t', '\r', '\n', '(' }, 2)[0].ToUpperInvariant();
            try
            {
                using (var cmd = conn.CreateCommand())
                {
                    cmd.CommandText = sql;
                    if (prms != null)
                        foreach (var p in prms)
                            if (sql.IndexOf(p.Key, StringComparison.OrdinalIgnoreCase) >= 0)
                                cmd.Parameters.Add(new SqliteParameter(p.Key, ToSqlite(p.Value)));
                    if (head == "SELECT" || head == "WITH" || head == "VALUES")
                    {
                        using (var rd = cmd.ExecuteReader())
                        {
                            r.Columns = new string[rd.FieldCount];
                            for (int i = 0; i < rd.FieldCount; i++) r.Columns[i] = rd.GetName(i);
                            while (rd.Read())
                            {
                                var row = new string[rd.FieldCount];
                                for (int i = 0; i < rd.FieldCount; i++) row[i] = Text(rd, i);
                                r.Rows.Add(row);
                            }
                        }
                        r.Command = 0xC1;
                        r.Count = r.Rows.Count;
                    }
                    else
                    {
                        int n = cmd.ExecuteNonQuery();
                        switch (head)
                        {
                            case "INSERT": r.Command = 0xC3; r.Count = n; break;
                            case "DELETE": r.Command = 0xC4; r.Count = n; break;
                            case "UPDATE": r.Command = 0xC5; r.Count = n; break;
                        }
                    }
                }
            }
            catch (SqliteException e)
            {
                if (!wrapErrors) throw;
                // Errors in this stub carry SQLite's message with the failing SQL appended, not
                // SQL Server's own messages.
                throw new SqlError(e.Message.Replace("\r", " ").Replace("\n", " ").Trim() + " [" + sql + "]");
            }
            return r;
        }

        /// <summary>A SELECT's rows as string arrays (for the server's own use).</summary>
        public StatementResult Query(string sql, IDictionary<string, object> prms = null)
        {
            lock (Lock) return Run(sql, prms, true);
        }

        public static string Stamp(DateTime d) { return d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture); }

        static object ToSqlite(object v)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            // DateTime parameters are stored as text to whole seconds, so milliseconds are lost,
            // unlike SQL Server's datetime, which keeps them to about 3 ms.
            if (v is DateTime) return Stamp((DateTime)v);
            if (v is bool) return (bool)v ? 1L : 0L;
            if (v is decimal) return (double)(decimal)v;
            return v;
        }

        /// <summary>
        /// This stub returns every value as a string: dates as yyyy-MM-dd HH:mm:ss, bools as 1 or 0
        /// and blobs as hex digits. SQL Server returns typed values instead.
        /// </summary>
        static string Text(SqliteDataReader rd, int i)
        {
            if (rd.IsDBNull(i)) return null;
            object v;
            try { v = rd.GetValue(i); }
            catch (Exception) { v = rd.GetString(i); }
            if (v is DateTime) return Stamp((DateTime)v);
            if (v is bool) return (bool)v ? "1" : "0";
            if (v is double) return ((double)v).ToString("R", CultureInfo.InvariantCulture);
            if (v is float) return ((float)v).ToString("R", CultureInfo.InvariantCulture);
            if (v is byte[]) return BitConverter.ToString((byte[])v).Replace("-", "");
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }
    }
}
