// Stand-in for Microsoft SQL Server (tests and tries of this program only): the T-SQL tokenizer, the
// splitting of a batch into statements (IF/ELSE, BEGIN..END, statements without ';') and the token-level
// rewriting of T-SQL syntax that PostgreSQL can't take. See Program.cs for what the stand-in is.
using System.Text;

namespace SqlServerStandIn;

/// <summary>
/// Turns T-SQL text into PostgreSQL text in three stages. Lexer.Tokens cuts the text into typed
/// tokens and drops comments and whitespace. Sql.Parse groups those tokens into Stmt trees for
/// IF/ELSE and BEGIN..END, and finds where a statement ends even when no ';' is written.
/// Sql.Rewrite then edits one simple statement's token list in a fixed order of passes, and
/// Lexer.Join prints the tokens back as text. Later passes rely on tokens that earlier ones
/// inserted, as SelectList does when it stops at the Raw "LIMIT " token that the TOP pass adds.
/// </summary>
enum TK { Word, Ident, Str, Num, Var, Op, Raw }

/// <summary>A token. Word = keyword or plain name; Ident = [bracketed] or "quoted" name; Raw = text already in PostgreSQL form.</summary>
record Tok(TK K, string T)
{
    public bool Is(string w) => (K == TK.Word) && string.Equals(T, w, StringComparison.OrdinalIgnoreCase);
    public bool IsOp(string o) => K == TK.Op && T == o;
    public bool IsName => K is TK.Word or TK.Ident;
    public override string ToString() => T;
}

static class Lexer
{
    static readonly string[] Ops2 = { "<>", "<=", ">=", "!=", "!<", "!>", "+=", "-=", "*=", "/=", "||", "::" };

    public static List<Tok> Tokens(string s)
    {
        var r = new List<Tok>(); int i = 0, n = s.Length;
        while (i < n)
        {
            char c = s[i];
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
            if (c == '/' && i + 1 < n && s[i + 1] == '*')
            {
                int depth = 0;
                do
                {
                    if (s[i] == '/' && i + 1 < n && s[i + 1] == '*') { depth++; i += 2; }
                    else if (s[i] == '*' && i + 1 < n && s[i + 1] == '/') { depth--; i += 2; }
                    else i++;
                } while (i < n && depth > 0);
                continue;
            }
            if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
            {
                if (c != '\'') i++;
                var sb = new StringBuilder(); i++;
                while (i < n) { if (s[i] == '\'') { if (i + 1 < n && s[i + 1] == '\'') { sb.Append('\''); i += 2; continue; } i++; break; } sb.Append(s[i++]); }
                r.Add(new Tok(TK.Str, sb.ToString())); continue;
            }
            if (c == '[' || c == '"')
            {
                char close = c == '[' ? ']' : '"'; var sb = new StringBuilder(); i++;
                while (i < n) { if (s[i] == close) { if (i + 1 < n && s[i + 1] == close) { sb.Append(close); i += 2; continue; } i++; break; } sb.Append(s[i++]); }
                r.Add(new Tok(TK.Ident, sb.ToString())); continue;
            }
            if (c == '@')
            {
                int st = i; i++; if (i < n && s[i] == '@') i++;
                while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] is '_' or '$' or '#' or '@')) i++;
                r.Add(new Tok(TK.Var, s[st..i])); continue;
            }
            if (char.IsLetter(c) || c == '_' || c == '#')
            {
                int st = i;
                while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] is '_' or '$' or '#')) i++;
                r.Add(new Tok(TK.Word, s[st..i])); continue;
            }
            if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
            {
                int st = i;
                if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X'))
                {
                    i += 2; while (i < n && Uri.IsHexDigit(s[i])) i++;
                    r.Add(new Tok(TK.Raw, "'\\x" + s[(st + 2)..i] + "'::bytea")); continue;
                }
                while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || ((s[i + 1] == '+' || s[i + 1] == '-') && i + 2 < n && char.IsDigit(s[i + 2]))))
                { i += 2; while (i < n && char.IsDigit(s[i])) i++; }
                r.Add(new Tok(TK.Num, s[st..i])); continue;
            }
            if (i + 1 < n && Array.IndexOf(Ops2, s.Substring(i, 2)) >= 0) { r.Add(new Tok(TK.Op, s.Substring(i, 2))); i += 2; continue; }
            r.Add(new Tok(TK.Op, c.ToString())); i++;
        }
        return r;
    }

    public static string Quote(string s) => "'" + s.Replace("'", "''") + "'";

    public static string Join(IEnumerable<Tok> toks)
    {
        var sb = new StringBuilder(); Tok prev = null;
        foreach (var t in toks)
        {
            string txt = t.K switch
            {
                TK.Str => Quote(t.T),
                TK.Ident => IsPlainName(t.T) ? t.T : "\"" + t.T.Replace("\"", "\"\"") + "\"",
                _ => t.T
            };
            bool tight = prev != null && (prev.IsOp(".") || t.IsOp(".") || t.IsOp(",") || t.IsOp(")") || prev.IsOp("(") || (t.IsOp("(") && prev.IsName));
            if (prev != null && !tight) sb.Append(' ');
            sb.Append(txt); prev = t;
        }
        return sb.ToString();
    }

    public static bool IsPlainName(string s) =>
        s.Length > 0 && (char.IsLetter(s[0]) || s[0] == '_') && s.All(ch => char.IsLetterOrDigit(ch) || ch == '_') && !Sql.PgReserved.Contains(s.ToLowerInvariant());
}

/// <summary>A statement of a batch.</summary>
class Stmt
{
    public List<Tok> T = new();             // simple statement
    public List<Tok> Cond;                  // IF condition
    public List<Stmt> Then, Else, Block;    // IF branches / BEGIN..END body
}

static class Sql
{
    public static readonly HashSet<string> PgReserved = new(StringComparer.OrdinalIgnoreCase)
    { "all","analyse","analyze","and","any","array","as","asc","asymmetric","both","case","cast","check","collate","column","constraint","create","current_catalog","current_date","current_role","current_time","current_timestamp","current_user","default","deferrable","desc","distinct","do","else","end","except","false","fetch","for","foreign","from","grant","group","having","in","initially","intersect","into","lateral","leading","limit","localtime","localtimestamp","not","null","offset","on","only","or","order","placing","primary","references","returning","select","session_user","some","symmetric","table","then","to","trailing","true","union","unique","user","using","variadic","when","where","window","with" };

    static readonly HashSet<string> StmtStart = new(StringComparer.OrdinalIgnoreCase)
    { "SELECT","INSERT","UPDATE","DELETE","DECLARE","SET","EXEC","EXECUTE","IF","BEGIN","END","ELSE","RETURN","ALTER","CREATE","DROP","TRUNCATE","PRINT","WHILE","COMMIT","ROLLBACK","SAVE","WITH","USE" };

    // ---------------------------------------------------------------- splitting a batch into statements
    public static List<Stmt> Parse(List<Tok> toks)
    {
        int p = 0; var list = new List<Stmt>();
        while (p < toks.Count) { var s = ParseOne(toks, ref p); if (s != null) list.Add(s); }
        return list;
    }

    static Stmt ParseOne(List<Tok> toks, ref int p)
    {
        while (p < toks.Count && toks[p].IsOp(";")) p++;
        if (p >= toks.Count) return null;
        var t = toks[p];
        if (t.Is("BEGIN") && !(p + 1 < toks.Count && (toks[p + 1].Is("TRAN") || toks[p + 1].Is("TRANSACTION"))))
        {
            p++; var st = new Stmt { Block = new List<Stmt>() };
            while (p < toks.Count && !toks[p].Is("END")) { var s = ParseOne(toks, ref p); if (s != null) st.Block.Add(s); while (p < toks.Count && toks[p].IsOp(";")) p++; }
            p++; return st;
        }
        if (t.Is("IF"))
        {
            p++; var st = new Stmt { Cond = new List<Tok>() }; int depth = 0;
            while (p < toks.Count)
            {
                var x = toks[p];
                if (depth == 0 && x.K == TK.Word && StmtStart.Contains(x.T) && st.Cond.Count > 0) break;
                if (x.IsOp("(")) depth++; else if (x.IsOp(")")) depth--;
                st.Cond.Add(x); p++;
            }
            st.Then = new List<Stmt> { ParseOne(toks, ref p) };
            int q = p; while (q < toks.Count && toks[q].IsOp(";")) q++;
            if (q < toks.Count && toks[q].Is("ELSE")) { p = q + 1; st.Else = new List<Stmt> { ParseOne(toks, ref p) }; }
            return st;
        }
        var stmt = new Stmt(); int d = 0, caseDepth = 0; bool seenValues = false, seenSet = false;
        var first = t;
        while (p < toks.Count)
        {
            var x = toks[p];
            if (d == 0 && stmt.T.Count > 0)
            {
                if (x.IsOp(";")) break;
                if (x.K == TK.Word)
                {
                    var prev = stmt.T[^1];
                    bool boundary = false;
                    if (x.Is("END") || x.Is("ELSE")) boundary = caseDepth == 0;
                    else if (x.Is("SELECT")) boundary = !(prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT") || (first.Is("INSERT") && !seenValues) || (first.Is("WITH") && prev.IsOp(")")));
                    else if (x.Is("SET")) boundary = !(first.Is("UPDATE") && !seenSet);
                    else if (x.Is("WITH")) boundary = false;
                    else boundary = StmtStart.Contains(x.T);
                    if (boundary) break;
                    if (x.Is("VALUES")) seenValues = true;
                    if (x.Is("SET")) seenSet = true;
                }
            }
            if (x.Is("CASE")) caseDepth++;
            else if (x.Is("END") && caseDepth > 0) caseDepth--;
            if (x.IsOp("(")) d++; else if (x.IsOp(")")) d--;
            stmt.T.Add(x); p++;
        }
        return stmt;
    }

    // ---------------------------------------------------------------- helpers
    public static int[] Depths(List<Tok> t)
    {
        var d = new int[t.Count]; int cur = 0;
        for (int i = 0; i < t.Count; i++) { if (t[i].IsOp(")")) cur--; d[i] = cur; if (t[i].IsOp("(")) cur++; }
        return d;
    }

    /// <summary>Index of the ')' closing the '(' at index open.</summary>
    public static int Close(List<Tok> t, int open)
    {
        int d = 0;
        for (int i = open; i < t.Count; i++) { if (t[i].IsOp("(")) d++; else if (t[i].IsOp(")") && --d == 0) return i; }
        return t.Count - 1;
    }

    /// <summary>Splits t[from..to) at commas of depth 0 (relative).</summary>
    public static List<List<Tok>> SplitCommas(List<Tok> t, int from, int to)
    {
        var r = new List<List<Tok>> { new() }; int d = 0;
        for (int i = from; i < to; i++)
        {
            var x = t[i];
            if (x.IsOp("(")) d++; else if (x.IsOp(")")) d--;
            if (d == 0 && x.IsOp(",")) { r.Add(new()); continue; }
            r[^1].Add(x);
        }
        return r;
    }

    static Tok W(string s) => new(TK.Word, s);
    static Tok O(string s) => new(TK.Op, s);
    static Tok R(string s) => new(TK.Raw, s);

    /// <summary>T-SQL type name (tokens) to PostgreSQL type name.</summary>
    public static string PgType(List<Tok> ty)
    {
        var toks = ty.Where(x => !x.Is("dbo") && !x.IsOp(".")).ToList();
        if (toks.Count == 0) return "text";
        string name = toks[0].T.ToLowerInvariant();
        string args = toks.Count > 1 ? Lexer.Join(toks.Skip(1)) : "";
        bool max = args.Contains("max", StringComparison.OrdinalIgnoreCase);
        return name switch
        {
            "int" or "integer" => "integer",
            "smallint" => "smallint",
            "tinyint" => "smallint",
            "bigint" => "bigint",
            "bit" => "boolean",
            "money" => "numeric(19,4)",
            "smallmoney" => "numeric(10,4)",
            "decimal" or "numeric" or "dec" => args == "" ? "numeric(18,0)" : "numeric" + args,
            "float" => "double precision",
            "real" => "real",
            "nvarchar" or "varchar" or "sysname" => max ? "text" : args == "" ? "varchar(30)" : "varchar" + args,
            "nchar" or "char" or "character" => args == "" ? "char(1)" : "char" + args,
            "ntext" or "text" or "xml" => "text",
            "datetime" or "datetime2" => "timestamp(3)",
            "smalldatetime" => "timestamp(0)",
            "date" => "date",
            "time" => "time",
            "datetimeoffset" => "timestamptz",
            "uniqueidentifier" => "uuid",
            "varbinary" or "binary" or "image" or "rowversion" or "timestamp" => "bytea",
            _ => Lexer.Join(toks)
        };
    }

    // ---------------------------------------------------------------- rewriting one statement
    /// <summary>Rewrites a simple T-SQL statement (variables already replaced) into PostgreSQL.</summary>
    public static string Rewrite(Func<string, bool> textCol, List<Tok> input) => Rewrite(input, textCol);

    public static string Rewrite(List<Tok> input, Func<string, bool> textCol = null)
    {
        var t = new List<Tok>(input);
        // dbo. prefixes
        for (int i = t.Count - 2; i >= 0; i--)
            if ((t[i].Is("dbo") || t[i].K == TK.Ident && t[i].T.Equals("dbo", StringComparison.OrdinalIgnoreCase)) && t[i + 1].IsOp(".") && (i == 0 || !t[i - 1].IsOp(".")))
                t.RemoveRange(i, 2);
        // table hints WITH (NOLOCK ...)
        for (int i = t.Count - 3; i >= 0; i--)
            if (t[i].Is("WITH") && t[i + 1].IsOp("(") && (t[i + 2].Is("NOLOCK") || t[i + 2].Is("ROWLOCK") || t[i + 2].Is("UPDLOCK") || t[i + 2].Is("HOLDLOCK") || t[i + 2].Is("READPAST")))
                t.RemoveRange(i, Close(t, i + 1) - i + 1);
        // CONVERT / CAST, innermost first
        for (int i = t.Count - 2; i >= 0; i--)
        {
            if (t[i].Is("CONVERT") && t[i + 1].IsOp("("))
            {
                int c = Close(t, i + 1); var args = SplitCommas(t, i + 2, c);
                string ty = PgType(args[0]); string expr = Lexer.Join(args[1]);
                string repl;
                // A style that DateStyle does not know is dropped, and the CONVERT becomes a plain
                // CAST. SQL Server accepts more styles, such as 100 or 113, and rejects unknown
                // ones with an error.
                if (args.Count > 2 && int.TryParse(Lexer.Join(args[2]), out int style) && DateStyle(style) is string fmt)
                    repl = ty.StartsWith("varchar") || ty == "text" || ty.StartsWith("char") ? $"to_char({expr}, '{fmt}')" : $"CAST(to_timestamp({expr}, '{fmt}') AS {ty})";
                else repl = $"CAST({expr} AS {ty})";
                t.RemoveRange(i, c - i + 1); t.Insert(i, R(repl));
            }
            else if (t[i].Is("CAST") && t[i + 1].IsOp("("))
            {
                int c = Close(t, i + 1); var d = Depths(t);
                for (int j = c - 1; j > i + 1; j--)
                    if (t[j].Is("AS") && d[j] == d[i + 1] + 1)
                    {
                        string ty = PgType(t.GetRange(j + 1, c - j - 1));
                        t.RemoveRange(j + 1, c - j - 1); t.Insert(j + 1, R(ty)); break;
                    }
            }
            else if (t[i].Is("COUNT") && t[i + 1].IsOp("("))
            {
                int c = Close(t, i + 1);
                if (c + 1 < t.Count && t[c + 1].Is("OVER")) continue;
                t.Insert(c + 1, R("AS integer)")); t.Insert(i, R("CAST("));
            }
        }
        // TOP n -> LIMIT n at the end of that query
        for (int i = t.Count - 1; i >= 0; i--)
        {
            if (!t[i].Is("TOP") || i == 0) continue;
            int s = i - 1; if (t[s].Is("DISTINCT") || t[s].Is("ALL")) s--;
            if (s < 0 || !t[s].Is("SELECT")) continue;
            int end; string n;
            if (t[i + 1].IsOp("(")) { int c = Close(t, i + 1); n = Lexer.Join(t.GetRange(i + 2, c - i - 2)); end = c; }
            else { n = t[i + 1].T; end = i + 1; }
            // PERCENT and WITH TIES are only skipped, unlike SQL Server. TOP 10 PERCENT becomes
            // LIMIT 10 rows, and WITH TIES returns no extra tied rows.
            if (end + 1 < t.Count && t[end + 1].Is("PERCENT")) end++;
            if (end + 2 < t.Count && t[end + 1].Is("WITH") && t[end + 2].Is("TIES")) end += 2;
            t.RemoveRange(i, end - i + 1);
            var d = Depths(t); int lvl = d[s], q = s + 1;
            while (q < t.Count && !(t[q].IsOp(")") && d[q] < lvl) && !(t[q].IsOp(";") && d[q] == lvl)) q++;
            t.Insert(q, R("LIMIT " + n));
        }
        // OUTER/CROSS APPLY -> LATERAL joins
        for (int i = t.Count - 2; i >= 0; i--)
        {
            if (!t[i + 1].Is("APPLY") || !(t[i].Is("OUTER") || t[i].Is("CROSS"))) continue;
            bool outer = t[i].Is("OUTER");
            t.RemoveRange(i, 2); t.Insert(i, R(outer ? "LEFT JOIN LATERAL" : "CROSS JOIN LATERAL"));
            if (!outer) continue;
            int j = i + 1;
            while (j < t.Count && !t[j].IsOp("(")) j++;
            j = Close(t, j) + 1;
            if (j < t.Count && t[j].Is("AS")) j++;
            if (j < t.Count && t[j].IsName && !IsClauseWord(t[j])) j++;
            t.Insert(j, R("ON true"));
        }
        // select items: alias = expr  ->  expr AS alias ; AS 'alias' -> AS "alias"
        for (int i = 0; i < t.Count; i++)
        {
            if (t[i].Is("AS") && i + 1 < t.Count && t[i + 1].K == TK.Str) t[i + 1] = new Tok(TK.Ident, t[i + 1].T);
            if (!t[i].Is("SELECT")) continue;
            var (from, to) = SelectList(t, i);
            var items = SplitCommas(t, from, to);
            bool changed = false;
            foreach (var it in items)
            {
                // NULL AS x is int in T-SQL (text in PostgreSQL)
                if (it.Count is 2 or 3 && it[0].Is("NULL") && it[^1].IsName && !t[0].Is("INSERT"))
                { it[0] = R("CAST(NULL AS integer)"); changed = true; }
                if (it.Count > 2 && (it[0].IsName || it[0].K == TK.Str) && it[1].IsOp("=") && !it[0].Is("CASE"))
                {
                    var alias = new Tok(it[0].K == TK.Str ? TK.Ident : it[0].K, it[0].T);
                    it.RemoveRange(0, 2); it.Add(W("AS")); it.Add(alias); changed = true;
                }
            }
            if (!changed) continue;
            var flat = new List<Tok>();
            for (int k = 0; k < items.Count; k++) { if (k > 0) flat.Add(O(",")); flat.AddRange(items[k]); }
            t.RemoveRange(from, to - from); t.InsertRange(from, flat);
        }
        // LIKE -> ILIKE (SQL Server's case-insensitive collation)
        for (int i = 0; i < t.Count; i++) if (t[i].Is("LIKE")) t[i] = W("ILIKE");
        // string = / <> string literal: case-insensitive like SQL Server's collation (columns known to hold text only)
        if (textCol != null)
        {
            var d = Depths(t); int setFrom = -1, setTo = -1;
            if (t.Count > 0 && t[0].Is("UPDATE"))
                for (int i = 1; i < t.Count; i++)
                {
                    if (d[i] != 0) continue;
                    if (setFrom < 0 && t[i].Is("SET")) setFrom = i;
                    else if (setFrom > 0 && (t[i].Is("FROM") || t[i].Is("WHERE"))) { setTo = i; break; }
                }
            if (setFrom > 0 && setTo < 0) setTo = t.Count;
            bool IsLit(Tok x) => x.K == TK.Str || x.K == TK.Raw && x.T.StartsWith('\'') && x.T.EndsWith('\'') ;
            for (int i = t.Count - 2; i >= 1; i--)
            {
                if (!(t[i].IsOp("=") || t[i].IsOp("<>") || t[i].IsOp("!=")) || (i > setFrom && i < setTo)) continue;
                // Only =, <> and != between a literal and a column that textCol accepts become
                // case-insensitive here. Under the case-insensitive collation this code assumes
                // for SQL Server, other text comparisons, such as column against column, also
                // ignore case.
                if (IsLit(t[i + 1]) && t[i - 1].IsName && textCol(t[i - 1].T) && !(i + 2 < t.Count && (t[i + 2].IsOp(".") || t[i + 2].IsOp("(") || t[i + 2].IsOp("+"))))
                {
                    int l = i - 1; if (l >= 2 && t[l - 1].IsOp(".") && t[l - 2].IsName) l -= 2;
                    if (l > 0 && (t[l - 1].IsOp("+") || t[l - 1].IsOp(".") )) continue;
                    t.Insert(i + 2, O(")")); t.Insert(i + 1, R("lower("));
                    t.Insert(i, O(")")); t.Insert(l, R("lower("));
                }
                else if (IsLit(t[i - 1]) && t[i + 1].IsName && !(i >= 2 && (t[i - 2].IsOp("+") || t[i - 2].IsOp("(") && i >= 3 && t[i - 3].IsName)))
                {
                    int r = i + 1; if (r + 2 < t.Count && t[r + 1].IsOp(".") && t[r + 2].IsName) r += 2;
                    if (!textCol(t[r].T) || r + 1 < t.Count && (t[r + 1].IsOp("(") || t[r + 1].IsOp("+") || t[r + 1].IsOp("."))) continue;
                    t.Insert(r + 1, O(")")); t.Insert(i + 1, R("lower("));
                    t.Insert(i, O(")")); t.Insert(i - 1, R("lower("));
                }
            }
        }
        // ORDER BY after UNION: drop table qualifiers
        {
            var d = Depths(t); bool union = false;
            for (int i = 0; i < t.Count; i++)
            {
                if (d[i] == 0 && t[i].Is("UNION")) union = true;
                if (union && d[i] == 0 && t[i].Is("ORDER") && i + 1 < t.Count && t[i + 1].Is("BY"))
                    for (int j = t.Count - 3; j > i; j--)
                        if (t[j].IsName && t[j + 1].IsOp(".") && t[j + 2].IsName && (j == 0 || !t[j - 1].IsOp("."))) t.RemoveRange(j, 2);
            }
        }
        if (t.Count > 0 && t[0].Is("UPDATE")) RewriteUpdate(t);
        if (t.Count > 1 && t[0].Is("DELETE") && !t[1].Is("FROM")) t.Insert(1, W("FROM"));
        if (t.Count > 1 && t[0].Is("INSERT") && !t[1].Is("INTO")) t.Insert(1, W("INTO"));
        if (t.Count > 0 && t[0].Is("INSERT")) MoveOutput(t);
        return Lexer.Join(t);
    }

    static bool IsClauseWord(Tok x) => x.K == TK.Word && (x.Is("WHERE") || x.Is("ORDER") || x.Is("GROUP") || x.Is("LEFT") || x.Is("INNER") || x.Is("JOIN") || x.Is("CROSS") || x.Is("OUTER") || x.Is("RIGHT") || x.Is("FULL") || x.Is("ON") || x.Is("UNION") || x.Is("HAVING"));

    /// <summary>Range [from,to) of the select list of the SELECT at index i.</summary>
    public static (int, int) SelectList(List<Tok> t, int i)
    {
        var d = Depths(t); int lvl = d[i], from = i + 1;
        if (from < t.Count && (t[from].Is("DISTINCT") || t[from].Is("ALL"))) from++;
        int to = from;
        while (to < t.Count)
        {
            var x = t[to];
            if (d[to] < lvl) break;
            if (d[to] == lvl && (x.IsOp(";") || x.Is("FROM") || x.Is("INTO") || x.Is("WHERE") || x.Is("GROUP") || x.Is("ORDER") || x.Is("UNION") || x.Is("HAVING") || x.Is("EXCEPT") || x.Is("INTERSECT") || x.K == TK.Raw && x.T.StartsWith("LIMIT "))) break;
            to++;
        }
        return (from, to);
    }

    /// <summary>UPDATE T SET T.c = .. FROM T A JOIN Z ON cond WHERE w  ->  UPDATE T A SET c = .. FROM Z WHERE cond AND (w).</summary>
    static void RewriteUpdate(List<Tok> t)
    {
        var d = Depths(t);
        int set = -1, from = -1, where = -1;
        for (int i = 1; i < t.Count; i++)
        {
            if (d[i] != 0) continue;
            if (set < 0 && t[i].Is("SET")) set = i;
            else if (set > 0 && from < 0 && where < 0 && t[i].Is("FROM")) from = i;
            else if (set > 0 && where < 0 && t[i].Is("WHERE")) where = i;
        }
        if (set < 0) return;
        int setEnd = from > 0 ? from : where > 0 ? where : t.Count;
        // qualifiers on the SET targets; += etc.
        var items = SplitCommas(t, set + 1, setEnd);
        foreach (var it in items)
        {
            while (it.Count > 3 && it[0].IsName && it[1].IsOp(".") && it[2].IsName) it.RemoveRange(0, 2);
            if (it.Count > 2 && it[1].K == TK.Op && it[1].T.Length == 2 && it[1].T[1] == '=' && "+-*/".Contains(it[1].T[0]))
            { var op = it[1].T[0].ToString(); it[1] = O("="); it.Insert(2, it[0]); it.Insert(3, O(op)); it.Insert(4, O("(")); it.Add(O(")")); }
        }
        var flat = new List<Tok>();
        for (int k = 0; k < items.Count; k++) { if (k > 0) flat.Add(O(",")); flat.AddRange(items[k]); }
        var target = t[1];
        var tail = t.GetRange(setEnd, t.Count - setEnd);
        t.RemoveRange(set + 1, t.Count - set - 1); t.AddRange(flat);
        if (from < 0) { t.AddRange(tail); return; }
        // the FROM part: is the target table (or its alias) the first table?
        var f = tail; // starts with FROM
        var fd = Depths(f);
        int wh = -1; for (int i = 1; i < f.Count; i++) if (fd[i] == 0 && f[i].Is("WHERE")) { wh = i; break; }
        var fromPart = f.GetRange(1, (wh < 0 ? f.Count : wh) - 1);
        var wherePart = wh < 0 ? new List<Tok>() : f.GetRange(wh + 1, f.Count - wh - 1);
        if (fromPart.Count == 0 || !fromPart[0].IsName) { t.AddRange(tail); return; }
        string tbl = fromPart[0].T; int k2 = 1; Tok alias = null;
        if (k2 < fromPart.Count && fromPart[k2].Is("AS")) k2++;
        if (k2 < fromPart.Count && fromPart[k2].IsName && !IsClauseWord(fromPart[k2])) { alias = fromPart[k2]; k2++; }
        bool same = tbl.Equals(target.T, StringComparison.OrdinalIgnoreCase) || alias != null && alias.T.Equals(target.T, StringComparison.OrdinalIgnoreCase);
        if (!same) { t.AddRange(tail); return; }
        t[1] = new Tok(TK.Word, tbl);
        if (alias != null) t.Insert(2, alias);
        var rest = fromPart.GetRange(k2, fromPart.Count - k2);
        var conds = new List<Tok>();
        // first join: [INNER] JOIN Z [alias] ON cond
        int jx = 0; if (jx < rest.Count && rest[jx].Is("INNER")) jx++;
        if (jx < rest.Count && rest[jx].Is("JOIN"))
        {
            rest.RemoveRange(0, jx + 1);
            var rd = Depths(rest); int on = -1;
            for (int i = 0; i < rest.Count; i++) if (rd[i] == 0 && rest[i].Is("ON")) { on = i; break; }
            if (on > 0)
            {
                int e = on + 1;
                while (e < rest.Count && !(rd[e] == 0 && (rest[e].Is("JOIN") || rest[e].Is("INNER") || rest[e].Is("LEFT") || rest[e].Is("RIGHT") || rest[e].Is("CROSS") || rest[e].Is("FULL")))) e++;
                conds = rest.GetRange(on + 1, e - on - 1);
                rest.RemoveRange(on, e - on);
            }
        }
        else if (jx < rest.Count && rest[jx].IsOp(",")) rest.RemoveAt(0);
        if (rest.Count > 0) { t.Add(W("FROM")); t.AddRange(rest); }
        if (conds.Count > 0 || wherePart.Count > 0)
        {
            t.Add(W("WHERE"));
            if (conds.Count > 0) { t.Add(O("(")); t.AddRange(conds); t.Add(O(")")); }
            if (conds.Count > 0 && wherePart.Count > 0) t.Add(W("AND"));
            if (wherePart.Count > 0) { t.Add(O("(")); t.AddRange(wherePart); t.Add(O(")")); }
        }
    }

    /// <summary>INSERT INTO t (..) OUTPUT INSERTED.a, .. VALUES ..  ->  INSERT INTO t (..) VALUES .. RETURNING a, ..</summary>
    static void MoveOutput(List<Tok> t)
    {
        var d = Depths(t); int o = -1;
        for (int i = 0; i < t.Count; i++) if (d[i] == 0 && t[i].Is("OUTPUT")) { o = i; break; }
        if (o < 0) return;
        int e = o + 1;
        while (e < t.Count && !(d[e] == 0 && (t[e].Is("VALUES") || t[e].Is("SELECT") || t[e].Is("DEFAULT")))) e++;
        var cols = t.GetRange(o + 1, e - o - 1);
        for (int i = cols.Count - 2; i >= 0; i--) if ((cols[i].Is("INSERTED") || cols[i].Is("DELETED")) && cols[i + 1].IsOp(".")) cols.RemoveRange(i, 2);
        t.RemoveRange(o, e - o);
        t.Add(W("RETURNING")); t.AddRange(cols);
    }

    static string DateStyle(int style) => style switch
    {
        1 => "MM/DD/YY", 101 => "MM/DD/YYYY", 2 => "YY.MM.DD", 102 => "YYYY.MM.DD", 3 => "DD/MM/YY", 103 => "DD/MM/YYYY",
        4 => "DD.MM.YY", 104 => "DD.MM.YYYY", 5 => "DD-MM-YY", 105 => "DD-MM-YYYY", 8 or 108 => "HH24:MI:SS",
        10 => "MM-DD-YY", 110 => "MM-DD-YYYY", 11 => "YY/MM/DD", 111 => "YYYY/MM/DD", 12 => "YYMMDD", 112 => "YYYYMMDD",
        20 or 120 => "YYYY-MM-DD HH24:MI:SS", 21 or 121 => "YYYY-MM-DD HH24:MI:SS.MS", 23 => "YYYY-MM-DD",
        126 => "YYYY-MM-DD\"T\"HH24:MI:SS.MS", _ => null
    };
}
