// Part of the stand-in for SQL Server used on machines that cannot have SQL Server: splits a T-SQL
// batch into statements and rewrites each one into the SQLite dialect (only what the program sends).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerStub
{
    internal sealed class Tok
    {
        public char K;      // s string, i identifier/keyword, n number, p @param, v @@variable, o operator
        public string T;
        public Tok(char k, string t) { K = k; T = t; }
        public bool Is(string word) => K == 'i' && string.Equals(T, word, StringComparison.OrdinalIgnoreCase);
        public bool Op(string op) => K == 'o' && T == op;
    }

    internal sealed class Stmt
    {
        public string Sql;              // SQLite text, null for a statement without effect here (SET ..., USE ...)
        public string Kind = "";        // first keyword, upper case
        public string Table;            // target table of an INSERT
        public List<string> Params = new List<string>();
    }

    internal static class TSqlTranslator
    {
        /// <summary>
        /// GETDATE, SYSDATETIME and CURRENT_TIMESTAMP become this SQLite expression, a text
        /// timestamp in local time, whereas SQL Server returns a datetime value.
        /// </summary>
        const string Now = "(strftime('%Y-%m-%d %H:%M:%f','now','localtime'))";
        static readonly string[] TextTypes = { "CHAR", "VARCHAR", "NCHAR", "NVARCHAR", "TEXT", "NTEXT", "SYSNAME" };

        public static List<Stmt> Translate(string batch)
        {
            var result = new List<Stmt>();
            var cur = new List<Tok>();
            foreach (var t in Lex(batch).Concat(new[] { new Tok('o', ";") }))
            {
                // Statements are split only at ';'. SQL Server also accepts consecutive statements
                // with no separator, and such statements stay together here as one statement.
                if (!t.Op(";")) { cur.Add(t); continue; }
                if (cur.Count > 0) result.Add(TranslateOne(cur));
                cur = new List<Tok>();
            }
            return result;
        }

        static SqlStubException Syntax(string near) => new SqlStubException(102, "Incorrect syntax near '" + near + "'.");

        static bool IdChar(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '#' || c == '$' || c == '@';

        static List<Tok> Lex(string s)
        {
            var r = new List<Tok>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                int st = i;
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < n && s[i + 1] == '*')
                {
                    int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    if (e < 0) throw new SqlStubException(113, "Missing end comment mark '*/'.");
                    i = e + 2; continue;
                }
                if ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'') { i++; st = i; c = '\''; }
                if (c == '\'')
                {
                    for (i++; ; i++)
                    {
                        if (i >= n) throw new SqlStubException(105, "Unclosed quotation mark after the character string '" + s.Substring(st + 1) + "'.");
                        if (s[i] != '\'') continue;
                        if (i + 1 < n && s[i + 1] == '\'') { i++; continue; }
                        i++; break;
                    }
                    r.Add(new Tok('s', s.Substring(st, i - st)));
                }
                else if (c == '[' || c == '"')
                {   // both kinds of quoted identifier become [name]; SQLite never reads [name] as a string
                    int e = s.IndexOf(c == '[' ? ']' : '"', i + 1);
                    if (e < 0) throw new SqlStubException(105, "Unclosed quotation mark after the character string '" + s.Substring(i + 1) + "'.");
                    r.Add(new Tok('i', "[" + s.Substring(i + 1, e - i - 1) + "]"));
                    i = e + 1;
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '.')) i++;
                    r.Add(new Tok('n', s.Substring(st, i - st)));
                }
                else if (char.IsLetter(c) || c == '_' || c == '#' || c == '@')
                {
                    char k = c != '@' ? 'i' : i + 1 < n && s[i + 1] == '@' ? 'v' : 'p';
                    i += k == 'v' ? 2 : 1;
                    while (i < n && IdChar(s[i])) i++;
                    r.Add(new Tok(k, s.Substring(st, i - st)));
                }
                else
                {
                    string two = i + 1 < n ? s.Substring(i, 2) : "";
                    if (two == "<>" || two == "!=" || two == "<=" || two == ">=" || two == "||") { r.Add(new Tok('o', two)); i += 2; }
                    else if (two == "!<" || two == "!>") { r.Add(new Tok('o', two == "!<" ? ">=" : "<=")); i += 2; }
                    else { r.Add(new Tok('o', c.ToString())); i++; }
                }
            }
            return r;
        }

        static int Match(List<Tok> t, int open)     // index of the ')' closing t[open]
        {
            for (int d = 0, i = open; i < t.Count; i++)
            {
                if (t[i].Op("(")) d++;
                else if (t[i].Op(")") && --d == 0) return i;
            }
            throw Syntax("(");
        }

        static int MatchBack(List<Tok> t, int close)
        {
            for (int d = 0, i = close; i >= 0; i--)
            {
                if (t[i].Op(")")) d++;
                else if (t[i].Op("(") && --d == 0) return i;
            }
            throw Syntax(")");
        }

        static Stmt TranslateOne(List<Tok> t)
        {
            var st = new Stmt { Kind = t[0].K == 'i' ? t[0].T.ToUpperInvariant() : "" };
            string next = t.Count > 1 && t[1].K == 'i' ? t[1].T.ToUpperInvariant() : "";
            switch (st.Kind)
            {
                // SET options and USE have no effect and produce no SQL, whereas SQL Server
                // applies them to the session. SET NOCOUNT ON therefore does not suppress row
                // counts.
                case "SET" when !(t.Count > 1 && t[1].K == 'p'):    // SET NOCOUNT ON, SET ANSI_..., SET IDENTITY_INSERT ...
                case "USE":
                    return st;
                case "BEGIN" when next.StartsWith("TRAN", StringComparison.Ordinal):
                    st.Sql = "BEGIN"; return st;
                case "COMMIT":
                case "ROLLBACK":
                    st.Sql = st.Kind; return st;
                case "INSERT" when next != "INTO":
                    t.Insert(1, new Tok('i', "INTO")); break;
                case "DELETE" when next != "FROM":
                    t.Insert(1, new Tok('i', "FROM")); break;
            }
            for (int i = 0; i < t.Count; i++)
            {
                var tok = t[i];
                // Only the spellings that appear here are rewritten. GETDATE and SYSDATETIME need
                // empty parentheses. Text passed to COLLATE maps to BINARY when it contains "_CS"
                // and to NOCASE otherwise, so accent and width parts of a SQL Server collation
                // name have no effect.
                bool call = i + 1 < t.Count && t[i + 1].Op("(");
                if ((tok.Is("dbo") || tok.Is("[dbo]")) && i + 2 < t.Count && t[i + 1].Op(".") && t[i + 2].K == 'i') { t.RemoveRange(i, 2); i--; }
                else if (tok.Is("CLUSTERED") || tok.Is("NONCLUSTERED")) { t.RemoveAt(i); i--; }
                else if (tok.K == 'i' && i + 3 < t.Count && t[i + 1].Op("(") && t[i + 2].Is("MAX") && t[i + 3].Op(")")) t.RemoveRange(i + 1, 3);
                else if ((tok.Is("GETDATE") || tok.Is("SYSDATETIME")) && call && i + 2 < t.Count && t[i + 2].Op(")")) { t.RemoveRange(i + 1, 2); t[i] = new Tok('n', Now); }
                else if (tok.Is("CURRENT_TIMESTAMP")) t[i] = new Tok('n', Now);
                else if (tok.Is("ISNULL") && call) t[i] = new Tok('i', "IFNULL");
                else if (tok.Is("LEN") && call)         // LEN ignores trailing blanks
                {
                    t.Insert(Match(t, i + 1), new Tok('o', ")"));
                    t.InsertRange(i + 2, new[] { new Tok('i', "rtrim"), new Tok('o', "(") });
                    t[i] = new Tok('i', "length");
                }
                else if (tok.K == 'v' && tok.T.ToUpperInvariant() == "@@IDENTITY") t[i] = new Tok('i', "_identity()");
                else if (tok.K == 'v' && tok.T.ToUpperInvariant() == "@@ROWCOUNT") t[i] = new Tok('i', "changes()");
                else if (tok.Is("COLLATE") && i + 1 < t.Count && t[i + 1].T.Contains('_'))   // Danish_Norwegian_CI_AS etc.
                    t[i + 1] = new Tok('i', t[i + 1].T.ToUpperInvariant().Contains("_CS") ? "BINARY" : "NOCASE");
                else if (tok.K == 'p')        // names are case-insensitive: one spelling per statement
                {
                    string known = st.Params.FirstOrDefault(x => x.Equals(tok.T, StringComparison.OrdinalIgnoreCase));
                    if (known == null) st.Params.Add(tok.T); else t[i] = new Tok('p', known);
                }
            }
            Top(t);
            Xor(t);
            for (int i = 1; i + 1 < t.Count; i++)      // '+' next to a string literal concatenates
                if (t[i].Op("+") && (t[i - 1].K == 's' || t[i + 1].K == 's')) t[i] = new Tok('o', "||");
            if (st.Kind == "CREATE" && next == "TABLE") CreateTable(t);
            if (st.Kind == "INSERT" && t.Count > 2) st.Table = t[2].T.Trim('[', ']');
            st.Sql = Join(t);
            return st;
        }

        // SELECT [DISTINCT] TOP (n) / TOP n ...  ->  SELECT [DISTINCT] ... LIMIT n
        static void Top(List<Tok> t)
        {
            for (int i = t.Count - 1; i >= 0; i--)
            {
                if (!t[i].Is("SELECT")) continue;
                int j = i + 1;
                if (j < t.Count && (t[j].Is("DISTINCT") || t[j].Is("ALL"))) j++;
                if (j + 1 >= t.Count || !t[j].Is("TOP")) continue;
                int end = t[j + 1].Op("(") ? Match(t, j + 1) : j + 1;
                var n = t.GetRange(j + 1, end - j);
                t.RemoveRange(j, end - j + 1);
                int k = j, d = 0;
                for (; k < t.Count; k++)
                {
                    if (t[k].Op("(")) d++;
                    else if (t[k].Op(")") && --d < 0) break;
                }
                t.Insert(k, new Tok('i', "LIMIT"));
                t.InsertRange(k + 1, n);
            }
        }

        // a ^ b (T-SQL bitwise XOR)  ->  ((a) | (b)) - ((a) & (b))
        static void Xor(List<Tok> t)
        {
            for (int i = 1; i + 1 < t.Count; i++)
            {
                if (!t[i].Op("^")) continue;
                int a = i - 1, b = i + 1;
                if (t[a].Op(")")) { a = MatchBack(t, a); if (a > 0 && t[a - 1].K == 'i') a--; }
                while (a >= 2 && t[a - 1].Op(".") && t[a - 2].K == 'i') a -= 2;
                while (b + 2 < t.Count && t[b + 1].Op(".") && t[b + 2].K == 'i') b += 2;
                if (t[b].Op("(") || (b + 1 < t.Count && t[b].K == 'i' && t[b + 1].Op("("))) b = Match(t, t[b].Op("(") ? b : b + 1);
                var l = t.GetRange(a, i - a);
                var r = t.GetRange(i + 1, b - i);
                var x = new List<Tok>();
                foreach (var part in new[] { "((", "l", ")|(", "r", "))-((", "l", ")&(", "r", "))" })
                    if (part == "l") x.AddRange(l);
                    else if (part == "r") x.AddRange(r);
                    else x.AddRange(part.Select(ch => new Tok('o', ch.ToString())));
                t.RemoveRange(a, b - a + 1);
                t.InsertRange(a, x);
                i = a + x.Count - 1;
            }
        }

        // IDENTITY column -> INTEGER PRIMARY KEY AUTOINCREMENT; text columns compare case-insensitively
        static void CreateTable(List<Tok> t)
        {
            int open = t.FindIndex(x => x.Op("("));
            if (open < 0) return;
            int close = Match(t, open);
            t.RemoveRange(close + 1, t.Count - close - 1);        // ON [PRIMARY] etc.
            var defs = new List<List<Tok>>();
            var cur = new List<Tok>();
            for (int i = open + 1, d = 0; i < close; i++)
            {
                if (t[i].Op("(")) d++;
                if (t[i].Op(")")) d--;
                if (d == 0 && t[i].Op(",")) { defs.Add(cur); cur = new List<Tok>(); } else cur.Add(t[i]);
            }
            defs.Add(cur);
            var body = new List<Tok>();
            foreach (var def in defs)
            {
                if (body.Count > 0) body.Add(new Tok('o', ","));
                // Everything after the column name is dropped, including the seed and increment of
                // IDENTITY(seed, increment). Numbering therefore follows SQLite AUTOINCREMENT, not
                // the seed and step that SQL Server honours.
                if (def.Count > 1 && def.Any(x => x.Is("IDENTITY")))
                {
                    body.Add(def[0]);
                    body.Add(new Tok('i', "INTEGER PRIMARY KEY AUTOINCREMENT"));
                    continue;
                }
                if (def.Count > 1 && TextTypes.Any(def[1].Is) && !def.Any(x => x.Is("COLLATE")))
                {
                    int after = def.Count > 2 && def[2].Op("(") ? Match(def, 2) + 1 : 2;
                    def.Insert(after, new Tok('i', "COLLATE NOCASE"));
                }
                body.AddRange(def);
            }
            t.RemoveRange(open + 1, close - open - 1);
            t.InsertRange(open + 1, body);
        }

        static string Join(List<Tok> t)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < t.Count; i++)
            {
                if (i > 0 && !t[i].Op(".") && !t[i - 1].Op(".")) sb.Append(' ');
                sb.Append(t[i].T);
            }
            return sb.ToString();
        }
    }
}
