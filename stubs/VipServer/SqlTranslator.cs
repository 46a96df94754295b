// Stands in for SQL Server's T-SQL dialect: rewrites the T-SQL the program and the schema send
// into SQLite SQL (ISNULL, GETDATE, NEWID, TOP n, DATEADD, dotted date literals, IDENTITY
// columns, string '+', dbo. prefixes) and splits batches into statements.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace VipServer
{
    public enum TokKind { Word, Quoted, Str, Num, Param, Punct }

    public class Tok
    {
        public TokKind Kind;
        public string Text;
        public bool Space;          // whitespace before it in the source
        public bool Is(string word) { return Kind == TokKind.Word && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase); }
        public bool IsP(string p) { return Kind == TokKind.Punct && Text == p; }
    }

    public static class SqlTranslator
    {
        /// <summary>
        /// GETDATE here is local time to whole seconds, unlike SQL Server, whose GETDATE carries
        /// milliseconds.
        /// </summary>
        public const string Now = "datetime('now','localtime')";

        static readonly Regex DateLit = new Regex(@"^(\d{4})[-./](\d{1,2})[-./](\d{1,2})(?:[ T](\d{1,2}):(\d{1,2})(?::(\d{1,2})(?:\.\d+)?)?)?$");

        /// <summary>Tokens of one piece of SQL; comments are dropped.</summary>
        public static List<Tok> Tokenize(string sql)
        {
            var list = new List<Tok>();
            int i = 0, n = sql.Length;
            bool space = false;
            while (i < n)
            {
                char c = sql[i];
                if (char.IsWhiteSpace(c)) { space = true; i++; continue; }
                if (c == '-' && i + 1 < n && sql[i + 1] == '-') { while (i < n && sql[i] != '\n') i++; space = true; continue; }
                if (c == '/' && i + 1 < n && sql[i + 1] == '*')
                {
                    int e = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = e < 0 ? n : e + 2; space = true; continue;
                }
                var t = new Tok { Space = space };
                space = false;
                int s = i;
                if ((c == 'N' || c == 'n') && i + 1 < n && sql[i + 1] == '\'') { i++; s = i; c = '\''; }
                if (c == '\'')
                {
                    var sb = new StringBuilder();
                    i++;
                    while (i < n)
                    {
                        if (sql[i] == '\'') { if (i + 1 < n && sql[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; }
                        sb.Append(sql[i++]);
                    }
                    t.Kind = TokKind.Str; t.Text = sb.ToString();
                }
                else if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    int e = sql.IndexOf(close, i + 1);
                    if (e < 0) e = n - 1;
                    t.Kind = TokKind.Quoted; t.Text = sql.Substring(i + 1, e - i - 1); i = e + 1;
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(sql[i + 1])))
                {
                    while (i < n && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                    if (i < n && (sql[i] == 'e' || sql[i] == 'E') && i + 1 < n && (char.IsDigit(sql[i + 1]) || sql[i + 1] == '-' || sql[i + 1] == '+')) { i += 2; while (i < n && char.IsDigit(sql[i])) i++; }
                    t.Kind = TokKind.Num; t.Text = sql.Substring(s, i - s);
                }
                else if (c == '@' || char.IsLetter(c) || c == '_' || c == '#')
                {
                    i++;
                    while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '@' || sql[i] == '$' || sql[i] == '#')) i++;
                    t.Kind = c == '@' ? TokKind.Param : TokKind.Word; t.Text = sql.Substring(s, i - s);
                }
                else
                {
                    string two = i + 1 < n ? sql.Substring(i, 2) : "";
                    if (two == "<>" || two == ">=" || two == "<=" || two == "!=" || two == "||") { t.Text = two; i += 2; }
                    else { t.Text = c.ToString(); i++; }
                    t.Kind = TokKind.Punct;
                }
                list.Add(t);
            }
            return list;
        }

        /// <summary>Splits a batch at ';' and at lines holding only GO.</summary>
        public static List<List<Tok>> SplitBatch(string sql)
        {
            sql = Regex.Replace(sql, @"^\s*GO\s*;?\s*$", ";", RegexOptions.Multiline | RegexOptions.IgnoreCase);
            var result = new List<List<Tok>>();
            var cur = new List<Tok>();
            int depth = 0;
            foreach (var t in Tokenize(sql))
            {
                if (t.IsP("(")) depth++;
                if (t.IsP(")")) depth--;
                if (t.IsP(";") && depth <= 0) { if (cur.Count > 0) result.Add(cur); cur = new List<Tok>(); depth = 0; continue; }
                cur.Add(t);
            }
            if (cur.Count > 0) result.Add(cur);
            return result;
        }

        /// <summary>SQLite text of one T-SQL statement, or null when it has no SQLite meaning (SET, USE, PRINT).</summary>
        public static string Translate(List<Tok> t)
        {
            if (t.Count == 0) return null;
            if (t[0].Is("SET") || t[0].Is("USE") || t[0].Is("PRINT")) return null;
            t = StripDbo(t);
            if (t.Count > 2 && t[0].Is("CREATE") && t[1].Is("TABLE")) return CreateTable(t);
            return Expr(t, 0, t.Count);
        }

        static List<Tok> StripDbo(List<Tok> t)
        {
            var r = new List<Tok>();
            for (int i = 0; i < t.Count; i++)
            {
                if ((t[i].Kind == TokKind.Word || t[i].Kind == TokKind.Quoted) && t[i].Text.Equals("dbo", StringComparison.OrdinalIgnoreCase)
                    && i + 1 < t.Count && t[i + 1].IsP(".")) { if (t[i].Space && i + 2 < t.Count) t[i + 2].Space = true; i++; continue; }
                r.Add(t[i]);
            }
            return r;
        }

        static int Close(List<Tok> t, int open, int end)
        {
            int d = 0;
            for (int i = open; i < end; i++)
            {
                if (t[i].IsP("(")) d++;
                else if (t[i].IsP(")") && --d == 0) return i;
            }
            return end;
        }

        /// <summary>Ranges [start,end) of the comma separated arguments between open and close.</summary>
        static List<int[]> Args(List<Tok> t, int open, int close)
        {
            var r = new List<int[]>();
            int d = 0, s = open + 1;
            for (int i = open + 1; i < close; i++)
            {
                if (t[i].IsP("(")) d++;
                else if (t[i].IsP(")")) d--;
                else if (t[i].IsP(",") && d == 0) { r.Add(new[] { s, i }); s = i + 1; }
            }
            if (close > open + 1) r.Add(new[] { s, close });
            return r;
        }

        public static string Quote(string s) { return "'" + s.Replace("'", "''") + "'"; }

        static string Lit(Tok k)
        {
            var m = DateLit.Match(k.Text);
            // Any string literal shaped like a date, such as '2020.1.5', becomes '2020-01-05
            // 00:00:00' even where it is not used as a date, unlike SQL Server, which keeps the
            // string as written.
            if (!m.Success) return Quote(k.Text);
            Func<int, int> g = x => m.Groups[x].Success ? int.Parse(m.Groups[x].Value) : 0;
            return string.Format(CultureInfo.InvariantCulture, "'{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}'", g(1), g(2), g(3), g(4), g(5), g(6));
        }

        static string Tx(Tok k)
        {
            switch (k.Kind)
            {
                case TokKind.Str: return Lit(k);
                case TokKind.Quoted: return "[" + k.Text + "]";
                default: return k.Text;
            }
        }

        /// <summary>Translates the tokens [start,end) of an expression or statement.</summary>
        static string Expr(List<Tok> t, int start, int end)
        {
            var sb = new StringBuilder();
            for (int i = start; i < end; i++)
            {
                var k = t[i];
                string piece = null;
                int next = i + 1;
                bool call = next < end && t[next].IsP("(");
                if (k.Kind == TokKind.Word && call)
                {
                    int close = Close(t, next, end);
                    piece = Function(t, k.Text.ToUpperInvariant(), next, close);
                    if (piece != null) next = close + 1;
                }
                if (piece == null && k.Is("SELECT"))
                {
                    int j = i + 1;
                    string head = "SELECT";
                    if (j < end && (t[j].Is("DISTINCT") || t[j].Is("ALL"))) { head += " " + t[j].Text; j++; }
                    if (j < end && t[j].Is("TOP"))
                    {
                        j++;
                        string limit;
                        if (t[j].IsP("(")) { int c = Close(t, j, end); limit = Expr(t, j + 1, c); j = c + 1; }
                        else limit = t[j++].Text;
                        // PERCENT is dropped, so TOP 10 PERCENT gives at most 10 rows here instead
                        // of a tenth of the rows as in SQL Server.
                        if (j < end && t[j].Is("PERCENT")) j++;
                        int stop = j, d = 0;
                        for (; stop < end; stop++)
                        {
                            if (t[stop].IsP("(")) d++;
                            else if (t[stop].IsP(")") && --d < 0) break;
                        }
                        if (j < end) t[j].Space = true;
                        piece = head + " " + Expr(t, j, stop) + " LIMIT " + limit;
                        next = stop;
                    }
                }
                // '+' becomes concatenation only next to a string literal; SQLite adds two text
                // columns joined with '+' as numbers, unlike SQL Server, which concatenates them.
                if (piece == null && k.IsP("+") && ((i > start && t[i - 1].Kind == TokKind.Str) || (next < end && t[next].Kind == TokKind.Str))) piece = "||";
                if (piece == null) piece = Tx(k);
                // "1order" and "3and" (a number glued to a keyword) are one token pair in T-SQL
                bool glued = i > start && t[i - 1].Kind == TokKind.Num && (k.Kind == TokKind.Word);
                if ((k.Space || glued) && sb.Length > 0) sb.Append(' ');
                sb.Append(piece);
                i = next - 1;
            }
            return sb.ToString();
        }

        static string Unit(string part)
        {
            switch (part.ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": return "years";
                case "month": case "mm": case "m": return "months";
                case "day": case "dd": case "d": return "days";
                case "hour": case "hh": return "hours";
                case "minute": case "mi": case "n": return "minutes";
                case "second": case "ss": case "s": return "seconds";
                default: throw new ArgumentException("DATEADD part not supported: " + part);
            }
        }

        static string Function(List<Tok> t, string name, int open, int close)
        {
            var a = Args(t, open, close);
            Func<int, string> A = x => Expr(t, a[x][0], a[x][1]);
            switch (name)
            {
                case "ISNULL": return "IFNULL(" + A(0) + ", " + A(1) + ")";
                case "GETDATE": return Now;
                // NEWID gives 32 lowercase hex digits without hyphens here, unlike SQL Server's
                // hyphenated uniqueidentifier.
                case "NEWID": return "lower(hex(randomblob(16)))";
                // Only units from year down to second are accepted, and month steps follow
                // SQLite's rule, so one month after March 31 gives May 1 here, where SQL Server
                // gives April 30.
                case "DATEADD": return "datetime(" + A(2) + ", (" + A(1) + ") || ' " + Unit(t[a[0][0]].Text) + "')";
                default: return null;
            }
        }

        static readonly string[] ColumnKeywords = { "NOT", "NULL", "PRIMARY", "UNIQUE", "CHECK", "REFERENCES", "CONSTRAINT", "COLLATE", "DEFAULT", "IDENTITY", "CLUSTERED", "NONCLUSTERED", "FOREIGN" };

        static string CreateTable(List<Tok> t)
        {
            int open = 2;
            while (open < t.Count && !t[open].IsP("(")) open++;
            int close = Close(t, open, t.Count);
            string name = string.Join(".", t.Skip(2).Take(open - 2).Where(k => !k.IsP(".")).Select(Tx));
            var defs = Args(t, open, close);
            bool hasIdentity = defs.Any(d => Enumerable.Range(d[0], d[1] - d[0]).Any(i => t[i].Is("IDENTITY")));
            var outDefs = new List<string>();
            foreach (var d in defs)
            {
                int s = d[0], e = d[1];
                if (t[s].Is("CONSTRAINT") || t[s].Is("PRIMARY") || t[s].Is("UNIQUE") || t[s].Is("FOREIGN") || t[s].Is("CHECK"))
                {
                    bool pk = Enumerable.Range(s, e - s).Any(i => t[i].Is("PRIMARY"));
                    if (pk && hasIdentity) continue;
                    outDefs.Add(string.Join(" ", Enumerable.Range(s, e - s).Where(i => !t[i].Is("CLUSTERED") && !t[i].Is("NONCLUSTERED")).Select(i => Tx(t[i]))).Replace("( ", "(").Replace(" )", ")").Replace(" ,", ","));
                    continue;
                }
                string col = Tx(t[s]);
                int p = s + 1;
                string sqlType = TypeOf(t[p].Text);
                p++;
                if (p < e && t[p].IsP("(")) p = Close(t, p, e) + 1;
                if (Enumerable.Range(s, e - s).Any(i => t[i].Is("IDENTITY")))
                {
                    // Seed and increment are ignored: an IDENTITY column counts up from 1 by
                    // SQLite's AUTOINCREMENT rule, unlike SQL Server, which honours IDENTITY(seed,
                    // step).
                    outDefs.Add(col + " INTEGER PRIMARY KEY AUTOINCREMENT");
                    continue;
                }
                var sb = new StringBuilder(col + " " + sqlType);
                while (p < e)
                {
                    if (t[p].Is("DEFAULT"))
                    {
                        int q = p + 1, dd = 0;
                        for (; q < e; q++)
                        {
                            if (t[q].IsP("(")) dd++; else if (t[q].IsP(")")) dd--;
                            else if (dd == 0 && q > p + 1 && ColumnKeywords.Any(w => t[q].Is(w))) break;
                        }
                        sb.Append(" DEFAULT (" + Expr(t, p + 1, q) + ")");
                        p = q;
                    }
                    else if (t[p].Is("COLLATE")) { p += 2; }
                    else if (t[p].Is("CLUSTERED") || t[p].Is("NONCLUSTERED")) p++;
                    else { sb.Append(" " + Tx(t[p])); p++; }
                }
                // Text columns other than date types get NOCASE in place of any declared
                // collation. NOCASE folds only ASCII letters, unlike a SQL Server case-insensitive
                // collation, which also folds accented letters.
                if (sqlType == "TEXT" && !IsDateType(t[s + 1].Text)) sb.Append(" COLLATE NOCASE");
                outDefs.Add(sb.ToString());
            }
            return "CREATE TABLE " + name + " (" + string.Join(", ", outDefs) + ")";
        }

        static bool IsDateType(string type)
        {
            switch (type.ToLowerInvariant()) { case "datetime": case "datetime2": case "smalldatetime": case "date": case "time": return true; }
            return false;
        }

        /// <summary>SQLite column type for a T-SQL type: dates stay text "yyyy-MM-dd HH:mm:ss".</summary>
        static string TypeOf(string type)
        {
            switch (type.ToLowerInvariant())
            {
                case "int": case "bigint": case "smallint": case "tinyint": case "bit": return "INTEGER";
                // decimal and money get NUMERIC affinity, where SQLite keeps non-integer values as
                // doubles, so exact decimal precision is lost, unlike SQL Server.
                case "decimal": case "numeric": case "money": case "smallmoney": return "NUMERIC";
                case "float": case "real": return "REAL";
                case "binary": case "varbinary": case "image": return "BLOB";
                default: return "TEXT";
            }
        }
    }
}
