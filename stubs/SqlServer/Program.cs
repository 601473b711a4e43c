// STAND-IN for Microsoft SQL Server, for this program's tests and tries only (SQL Server can't be had here).
// It listens for TDS 7.4 on 127.0.0.1 (port from its settings, 1433 by default), as Mono's System.Data.SqlClient
// speaks it, and hands every request to PostgreSQL 15 through Npgsql: database = the connection's Initial Catalog
// lower-cased. T-SQL syntax that PostgreSQL can't take is rewritten (Sql.cs); what PostgreSQL can take through
// functions and operators is defined by db/*.sql. Settings: standin.settings next to this file, each overridable
// on the command line as key=value (Port, Host, PostgreSQL, DbFolder, Verbose).
using System.Collections.Concurrent;
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;

namespace SqlServerStandIn;

static class Program
{
    public static readonly Dictionary<string, string> Set = new(StringComparer.OrdinalIgnoreCase)
    {
        ["Port"] = "1433", ["Host"] = "127.0.0.1",
        ["PostgreSQL"] = "Host=127.0.0.1;Port=5432;Username=renronex;Password=renronex", ["DbFolder"] = "../../db", ["Verbose"] = "0"
    };
    public static bool Verbose;
    static string _settingsDir = ".";

    static int Main(string[] args)
    {
        Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        AppContext.SetSwitch("Npgsql.EnableLegacyTimestampBehavior", false);
        var file = FindSettings();
        if (file != null)
        {
            _settingsDir = Path.GetDirectoryName(file);
            foreach (var line in File.ReadAllLines(file))
            {
                var l = line.Trim(); int eq = l.IndexOf('=');
                if (l.Length == 0 || l.StartsWith('#') || eq < 0) continue;
                Set[l[..eq].Trim()] = l[(eq + 1)..].Trim();
            }
        }
        foreach (var a in args) { var x = a.TrimStart('-'); int eq = x.IndexOf('='); if (eq > 0) Set[x[..eq]] = x[(eq + 1)..]; }
        Verbose = Set["Verbose"] is "1" or "true";
        if (args.Contains("--rewrite")) // shows the PostgreSQL text of each statement read from stdin (variables left as they are)
        {
            foreach (var st in Sql.Parse(Lexer.Tokens(Console.In.ReadToEnd()))) Console.WriteLine(st.T.Count > 0 ? Sql.Rewrite(st.T) : st.Cond != null ? "IF " + Lexer.Join(st.Cond) : "BEGIN..END");
            return 0;
        }
        var listener = new TcpListener(IPAddress.Parse(Set["Host"]), int.Parse(Set["Port"]));
        listener.Start();
        Console.Error.WriteLine($"SQL Server stand-in listening on {Set["Host"]}:{Set["Port"]} -> PostgreSQL {Regex.Replace(Set["PostgreSQL"], "Password=[^;]*", "Password=***")}");
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
        }
    }

    static string FindSettings()
    {
        if (File.Exists("standin.settings")) return Path.GetFullPath("standin.settings");
        for (var d = new DirectoryInfo(AppContext.BaseDirectory); d != null; d = d.Parent)
            if (File.Exists(Path.Combine(d.FullName, "standin.settings"))) return Path.Combine(d.FullName, "standin.settings");
        return null;
    }

    // ------------------------------------------------ spellings of names as db/*.sql writes them
    static Dictionary<string, string> _words = new();
    static DateTime _wordsStamp = DateTime.MinValue;

    public static Dictionary<string, string> Words()
    {
        var dir = Path.GetFullPath(Path.Combine(_settingsDir, Set["DbFolder"]));
        if (!Directory.Exists(dir)) return _words;
        var files = Directory.GetFiles(dir, "*.sql").OrderBy(f => f, StringComparer.Ordinal).ToList();
        var stamp = files.Select(File.GetLastWriteTimeUtc).DefaultIfEmpty().Max();
        if (stamp == _wordsStamp) return _words;
        var w = new Dictionary<string, string>();
        foreach (var f in files)
            foreach (Match m in Regex.Matches(File.ReadAllText(f), @"[A-Za-z_][A-Za-z0-9_]*"))
            {
                var lo = m.Value.ToLowerInvariant();
                if (!w.TryGetValue(lo, out var have) || (have == lo && m.Value != lo)) w[lo] = m.Value;
            }
        lock (typeof(Program)) { _words = w; _wordsStamp = stamp; }
        return w;
    }
}

/// <summary>A column of a PostgreSQL table as the catalog describes it (for result metadata).</summary>
record PgCol(string Table, string Column, string TypName, bool NotNull, bool Identity, bool Key);

/// <summary>Catalog cache of one database: columns by (table oid, attnum), identity column by table name.</summary>
class Catalog
{
    static readonly ConcurrentDictionary<string, Catalog> All = new();
    public Dictionary<(uint, short), PgCol> Cols = new();
    public Dictionary<string, string> IdentityCol = new(StringComparer.OrdinalIgnoreCase);
    public HashSet<string> TextCols = new(StringComparer.OrdinalIgnoreCase); // column names holding text in every table

    public static Catalog For(string db, NpgsqlConnection pg, bool reload = false)
    {
        if (!reload && All.TryGetValue(db, out var c)) return c;
        c = new Catalog();
        using var cmd = new NpgsqlCommand(@"SELECT c.oid::int8, a.attnum, c.relname, a.attname, t.typname, a.attnotnull,
              a.attidentity <> '' OR COALESCE(pg_get_expr(d.adbin, d.adrelid) LIKE 'nextval(%', false),
              EXISTS (SELECT 1 FROM pg_index i WHERE i.indrelid = c.oid AND i.indisprimary AND a.attnum = ANY(i.indkey))
            FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid JOIN pg_namespace n ON n.oid = c.relnamespace
            JOIN pg_type t ON t.oid = a.atttypid LEFT JOIN pg_attrdef d ON d.adrelid = c.oid AND d.adnum = a.attnum
            WHERE n.nspname NOT IN ('pg_catalog', 'information_schema') AND c.relkind IN ('r', 'v', 'p', 'm', 'f')
              AND a.attnum > 0 AND NOT a.attisdropped", pg);
        using (var r = cmd.ExecuteReader())
            while (r.Read())
            {
                var col = new PgCol(r.GetString(2), r.GetString(3), r.GetString(4), r.GetBoolean(5), r.GetBoolean(6), r.GetBoolean(7));
                c.Cols[((uint)r.GetInt64(0), r.GetInt16(1))] = col;
                if (col.Identity) c.IdentityCol[col.Table] = col.Column;
            }
        var other = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        foreach (var col in c.Cols.Values)
            if (col.TypName is "varchar" or "bpchar" or "text") c.TextCols.Add(col.Column); else other.Add(col.Column);
        c.TextCols.ExceptWith(other);
        All[db] = c;
        return c;
    }
}

class TsqlError : Exception
{
    public int Number;
    public TsqlError(int number, string msg) : base(msg) { Number = number; }
}

class ReturnSignal : Exception { }

class Var { public string Type; public object Value; }

/// <summary>An argument of a procedure call (RPC by name or text EXEC).</summary>
class Arg
{
    public string Name;      // lower-case, without @, or null (positional)
    public string Expr;      // PostgreSQL expression
    public bool Output;
    public string OutVar;    // text EXEC: variable receiving the OUTPUT value
    public TdsCol Rpc;       // RPC: the parameter's type
    public string RpcName; public int Ordinal;
}

/// <summary>One client connection.</summary>
class Session
{
    readonly TcpClient _client; readonly NetworkStream _ns;
    int _packetSize = 4096; byte _packetId;
    NpgsqlConnection _pg; string _db = "", _dbAsSent = "", _host = "", _user = "";
    bool _inTx; long _txDesc; static long _txCounter;
    bool _nocount, _browse, _fmtOnly; object _scopeIdentity; long _rowCount;
    Dictionary<string, Var> _vars = new(StringComparer.OrdinalIgnoreCase);
    TdsOut _o = new(); bool _rpc;
    Dictionary<string, string> _spell, _words = new();

    public Session(TcpClient c) { _client = c; _ns = c.GetStream(); _client.NoDelay = true; }

    // ------------------------------------------------ packets
    bool ReadMessage(out byte type, out byte status, out byte[] data)
    {
        var ms = new MemoryStream(); type = 0; status = 0; bool first = true;
        var h = new byte[8];
        while (true)
        {
            if (!ReadFull(h, 8)) { data = null; return false; }
            int len = h[2] << 8 | h[3];
            var body = new byte[len - 8];
            if (!ReadFull(body, body.Length)) { data = null; return false; }
            if (first) { type = h[0]; status = h[1]; first = false; }
            ms.Write(body);
            if ((h[1] & 0x01) != 0) break;
        }
        data = ms.ToArray(); return true;
    }

    bool ReadFull(byte[] b, int n)
    {
        int got = 0;
        while (got < n) { int k = _ns.Read(b, got, n - got); if (k <= 0) return false; got += k; }
        return true;
    }

    void Send(byte[] payload, byte type = 0x04)
    {
        int max = _packetSize - 8, off = 0;
        do
        {
            int n = Math.Min(max, payload.Length - off); bool last = off + n >= payload.Length;
            var p = new byte[n + 8];
            p[0] = type; p[1] = (byte)(last ? 1 : 0); p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
            p[4] = 0; p[5] = 51; p[6] = ++_packetId; p[7] = 0;
            Array.Copy(payload, off, p, 8, n); _ns.Write(p, 0, p.Length); off += n;
        } while (off < payload.Length);
    }

    void Flush() { var b = _o.ToArray(); if (Program.Verbose) Console.Error.WriteLine($"   reply {b.Length} bytes: {Convert.ToHexString(b, 0, Math.Min(b.Length, 400))}"); Send(b); _o = new TdsOut(); }

    // ------------------------------------------------ main loop
    public void Run()
    {
        try
        {
            while (ReadMessage(out var type, out var status, out var data))
            {
                // A reset-connection request here only rolls back an open transaction and clears
                // NOCOUNT, NO_BROWSETABLE, FMTONLY and the last identity. SQL Server's reset also
                // drops the session's temporary objects and restores its other SET options.
                if ((status & 0x18) != 0) Reset();
                switch (type)
                {
                    case 0x12: PreLogin(); break;
                    case 0x10: if (!Login(data)) return; break;
                    case 0x01: Batch(data); break;
                    case 0x03: Rpc(data); break;
                    case 0x0E: TransactionManager(data); break;
                    case 0x06: _o = new TdsOut(); _o.Done(0xFD, 0x20, 0, 0); Flush(); break;
                    default: Console.Error.WriteLine($"stand-in: message type 0x{type:X2} not handled"); return;
                }
            }
        }
        catch (IOException) { }
        catch (Exception e) { Console.Error.WriteLine("stand-in: connection ended: " + e); }
        finally { try { _pg?.Dispose(); } catch { } _client.Dispose(); }
    }

    void Reset()
    {
        if (_inTx) { try { Pg("ROLLBACK"); } catch { } _inTx = false; }
        _nocount = _browse = _fmtOnly = false; _scopeIdentity = null;
    }

    void PreLogin()
    {
        var o = new TdsOut();
        // option list: VERSION, ENCRYPTION (NOT_SUP), INSTOPT, THREADID, MARS, terminator
        int off = 5 * 5 + 1;
        void Opt(byte tok, int len) { o.B(tok); o.B((byte)(off >> 8)); o.B((byte)off); o.B((byte)(len >> 8)); o.B((byte)len); off += len; }
        Opt(0, 6); Opt(1, 1); Opt(2, 1); Opt(3, 4); Opt(4, 1); o.B(0xFF);
        o.Bytes(new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }); o.B(2); o.B(0); o.I32(0); o.B(0);
        Send(o.ToArray());
    }

    bool Login(byte[] d)
    {
        string Field(int at) { int off = d[at] | d[at + 1] << 8, len = d[at + 2] | d[at + 3] << 8; return Encoding.Unicode.GetString(d, off, len * 2); }
        int requested = BitConverter.ToInt32(d, 8);
        // The login's password is never read or checked, so any user name and password are
        // accepted, whereas SQL Server authenticates the login and refuses a wrong password. The
        // user name read here is used only for the user-name functions in Subst.
        _host = Field(36); _user = Field(40); _dbAsSent = Field(68);
        if (_dbAsSent == "") _dbAsSent = "master";
        _db = _dbAsSent.ToLowerInvariant();
        var o = new TdsOut();
        try
        {
            var csb = new NpgsqlConnectionStringBuilder(Program.Set["PostgreSQL"]) { Database = _db, ApplicationName = "standin " + _host, Enlist = false, IncludeErrorDetail = true, Pooling = false };
            _pg = new NpgsqlConnection(csb.ConnectionString); _pg.Open();
            Catalog.For(_db, _pg);
        }
        catch (Exception e)
        {
            o.Message(true, 4060, 11, $"Cannot open database \"{_dbAsSent}\" requested by the login. The login failed. ({e.Message})");
            o.Done(0xFD, 0x02, 0, 0); Send(o.ToArray());
            return false;
        }
        if (requested >= 512 && requested <= 32767) _packetSize = requested;
        o.EnvChange(1, _dbAsSent, "master");
        o.Message(false, 5701, 0, $"Changed database context to '{_dbAsSent}'.");
        o.EnvChangeBytes(7, TdsOut.Collation, Array.Empty<byte>());
        o.EnvChange(2, "us_english", "");
        o.LoginAck();
        o.EnvChange(4, _packetSize.ToString(), "4096");
        o.Done(0xFD, 0, 0, 0);
        Send(o.ToArray());
        return true;
    }

    // ------------------------------------------------ requests
    void Batch(byte[] d)
    {
        var r = new TdsIn(d); r.SkipAllHeaders();
        string sql = Encoding.Unicode.GetString(d, r.P, d.Length - r.P);
        _rpc = false; _vars = new(StringComparer.OrdinalIgnoreCase);
        bool ok = Guard(() => RunText(sql), sql);
        _o.Done(0xFD, ok ? 0 : 0x02, 0, 0);
        Flush();
    }

    void Rpc(byte[] d)
    {
        var r = new TdsIn(d); r.SkipAllHeaders();
        int nameLen = r.U16(); string proc; int procId = 0;
        if (nameLen == 0xFFFF) { procId = r.U16(); proc = "#" + procId; } else proc = r.UStr(nameLen);
        r.U16(); // option flags
        var ps = new List<(string Name, bool Out, TdsCol Type, object Value)>();
        try
        {
            while (!r.End && r.D[r.P] != 0x80 && r.D[r.P] != 0xFF)
            {
                string name = r.BVar(); byte st = r.B(); var ti = r.TypeInfo(); var v = r.Value(ti);
                ps.Add((name, (st & 1) != 0, ti, v));
            }
        }
        catch (NotSupportedException e)
        {
            Console.Error.WriteLine($"stand-in: RPC {proc}: {e.Message}");
            _o.Message(true, 8016, 16, e.Message); _o.Done(0xFE, 0x02, 0xE0, 0); Flush(); return;
        }
        _rpc = true; _vars = new(StringComparer.OrdinalIgnoreCase);
        string bare = Regex.Replace(proc, @"[\[\]]", ""); if (bare.StartsWith("dbo.", StringComparison.OrdinalIgnoreCase)) bare = bare[4..];
        var outputs = new List<(int Ordinal, string Name, TdsCol Type, object Value)>();
        bool ok;
        if (procId == 10 || bare.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            string sql = ps.Count > 0 ? ps[0].Value as string ?? "" : "";
            var decl = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (ps.Count > 1 && ps[1].Value is string ds)
                foreach (var item in Sql.SplitCommas(Lexer.Tokens(ds), 0, Lexer.Tokens(ds).Count))
                    if (item.Count > 1 && item[0].K == TK.Var)
                        decl[item[0].T[1..]] = Sql.PgType(item.Skip(1).Where(x => !x.Is("OUTPUT") && !x.Is("OUT") && !x.Is("READONLY")).ToList());
            for (int i = 2; i < ps.Count; i++)
            {
                var n = ps[i].Name.TrimStart('@');
                _vars[n] = new Var { Type = decl.TryGetValue(n, out var ty) ? ty : PgTypeOf(ps[i].Type), Value = ps[i].Value };
            }
            ok = Guard(() => RunText(sql), sql);
            if (ok)
                for (int i = 2; i < ps.Count; i++)
                    if (ps[i].Out) outputs.Add((i, ps[i].Name, ps[i].Type, _vars[ps[i].Name.TrimStart('@')].Value));
        }
        else
        {
            var args = new List<Arg>();
            for (int i = 0; i < ps.Count; i++)
                args.Add(new Arg { Name = ps[i].Name == "" ? null : ps[i].Name.TrimStart('@').ToLowerInvariant(), Expr = Literal(ps[i].Value, PgTypeOf(ps[i].Type)), Output = ps[i].Out, Rpc = ps[i].Type, RpcName = ps[i].Name, Ordinal = i });
            _spell = null; _words = Program.Words();
            ok = Guard(() => CallProc(bare, args, outputs), "RPC " + proc);
        }
        if (ok)
        {
            // The return status sent after a procedure call is always 0. SQL Server sends the
            // value of the procedure's RETURN statement here.
            _o.B(0x79); _o.I32(0);
            foreach (var (ord, name, type, value) in outputs)
            {
                _o.B(0xAC); _o.U16(ord); _o.BVar(name); _o.B(0x01); _o.I32(0); _o.B(0x01); _o.B(0);
                _o.TypeInfo(type); _o.Value(type, value);
            }
        }
        _o.Done(0xFE, ok ? 0 : 0x02, 0xE0, 0);
        Flush();
    }

    void TransactionManager(byte[] d)
    {
        var r = new TdsIn(d); r.SkipAllHeaders();
        int req = r.U16();
        bool ok = Guard(() =>
        {
            switch (req)
            {
                case 5:
                    int iso = r.B();
                    TxBegin(iso == 4 ? "SERIALIZABLE" : iso == 3 ? "REPEATABLE READ" : "READ COMMITTED"); break;
                case 7: { string name = r.End ? "" : r.BVar(); TxEnd(true, name); break; }
                case 8: { string name = r.End ? "" : r.BVar(); TxEnd(false, name); break; }
                case 9: { string name = r.BVar(); Pg("SAVEPOINT " + SpName(name)); break; }
                default: throw new TsqlError(8525, "Distributed transactions are not supported by the stand-in.");
            }
        }, "transaction request " + req);
        _o.Done(0xFD, ok ? 0 : 0x02, 0, 0);
        Flush();
    }

    static string SpName(string n) => "\"" + n.Replace("\"", "") + "\"";

    void TxBegin(string iso)
    {
        // A BEGIN inside an open transaction does nothing, so @@TRANCOUNT stays 1 and the first
        // COMMIT ends the whole transaction. SQL Server counts nested BEGINs and commits only when
        // the count falls back to zero.
        if (_inTx) return;
        Pg("BEGIN ISOLATION LEVEL " + iso); _inTx = true; _txDesc = Interlocked.Increment(ref _txCounter);
        _o.EnvChangeBytes(8, BitConverter.GetBytes(_txDesc), Array.Empty<byte>());
    }

    void TxEnd(bool commit, string savepoint = "")
    {
        if (!commit && savepoint != "") { Pg("ROLLBACK TO SAVEPOINT " + SpName(savepoint)); return; }
        // A ROLLBACK with no open transaction is silently ignored here. SQL Server raises error
        // 3903 for it, just as it raises 3902 for the unmatched COMMIT.
        if (!_inTx) { if (commit) throw new TsqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION."); return; }
        Pg(commit ? "COMMIT" : "ROLLBACK"); _inTx = false;
        _o.EnvChangeBytes(commit ? (byte)9 : (byte)10, Array.Empty<byte>(), BitConverter.GetBytes(_txDesc));
    }

    /// <summary>Runs an action; a PostgreSQL or T-SQL error becomes an ERROR token. Returns false on error.</summary>
    bool Guard(Action a, string what)
    {
        try
        {
            if (Program.Verbose) Console.Error.WriteLine("<< " + what);
            a(); return true;
        }
        catch (ReturnSignal) { return true; }
        catch (PostgresException e)
        {
            Console.Error.WriteLine($"stand-in: PostgreSQL error {e.SqlState}: {e.MessageText}\n   in: {what}");
            // Only the PostgreSQL states listed get a matching SQL Server error number. Every
            // other error, including a raised exception (P0001), is reported as 50000 with
            // severity 16, while SQL Server gives each error its own number and severity.
            int num = e.SqlState switch
            {
                "P0001" => 50000, "23505" => 2627, "23503" => 547, "23502" => 515, "22001" => 8152, "42P01" => 208,
                "42703" => 207, "42883" => 4121, "22012" => 8134, "40P01" => 1205, "22P02" or "22007" or "22008" => 245, _ => 50000
            };
            string msg = e.SqlState == "P0001" ? e.MessageText : e.MessageText + (e.Detail != null ? " (" + e.Detail + ")" : "");
            _o.Message(true, num, 16, msg);
            return false;
        }
        catch (TsqlError e)
        {
            Console.Error.WriteLine($"stand-in: error {e.Number}: {e.Message}\n   in: {what}");
            _o.Message(true, e.Number, 16, e.Message); return false;
        }
        catch (Exception e) when (e is not IOException)
        {
            Console.Error.WriteLine($"stand-in: {e}\n   in: {what}");
            if (_pg.State != ConnectionState.Open) { try { _pg.Open(); _inTx = false; } catch { } }
            _o.Message(true, 50000, 16, e.Message); return false;
        }
    }

    // ------------------------------------------------ T-SQL interpreter
    void RunText(string sql)
    {
        var toks = Lexer.Tokens(sql);
        BuildSpellings(toks);
        foreach (var s in Sql.Parse(toks)) Exec(s);
    }

    void BuildSpellings(List<Tok> toks)
    {
        _spell = new Dictionary<string, string>(); _words = Program.Words();
        for (int i = 0; i + 1 < toks.Count; i++)
            if (toks[i].Is("AS") && (toks[i + 1].IsName || toks[i + 1].K == TK.Str)) _spell.TryAdd(toks[i + 1].T.ToLowerInvariant(), toks[i + 1].T);
        // names in select lists only: SELECT * takes the schema's spelling, not the WHERE clause's
        for (int i = 0; i < toks.Count; i++)
            if (toks[i].Is("SELECT"))
            {
                var (from, to) = Sql.SelectList(toks, i);
                for (int j = from; j < to; j++) if (toks[j].IsName) _spell.TryAdd(toks[j].T.ToLowerInvariant(), toks[j].T);
            }
    }

    string Spell(string pgName)
    {
        if (pgName == "?column?") return "";
        if (pgName != pgName.ToLowerInvariant()) return pgName;
        if (_spell != null && _spell.TryGetValue(pgName, out var s)) return s;
        return _words.TryGetValue(pgName, out s) ? s : pgName;
    }

    void Exec(Stmt s)
    {
        if (s.Block != null) { foreach (var x in s.Block) Exec(x); return; }
        if (s.Cond != null)
        {
            var v = Eval(s.Cond.Prepend(new Tok(TK.Raw, "CASE WHEN")).Append(new Tok(TK.Raw, "THEN 1 ELSE 0 END")).ToList(), "integer");
            var branch = Convert.ToInt32(v) == 1 ? s.Then : s.Else;
            if (branch != null) foreach (var x in branch) if (x != null) Exec(x);
            return;
        }
        if (s.T.Count == 0) return;
        if (_inTx)
        {
            Pg("SAVEPOINT standin_stmt");
            try { Simple(s.T); }
            catch (Exception e) when (e is not ReturnSignal)
            {
                try { if (_inTx) { Pg("ROLLBACK TO SAVEPOINT standin_stmt"); Pg("RELEASE SAVEPOINT standin_stmt"); } } catch (PostgresException) { }
                throw;
            }
            if (_inTx) Pg("RELEASE SAVEPOINT standin_stmt");
        }
        else Simple(s.T);
    }

    void Simple(List<Tok> t)
    {
        var f = t[0];
        Tok At(int i) => i < t.Count ? t[i] : new Tok(TK.Op, "");
        if (f.Is("SET"))
        {
            var x = At(1);
            if (x.K == TK.Var)
            {
                var v = GetVar(x.T);
                var expr = t.Skip(3).ToList();
                if (At(2).T.Length == 2 && At(2).T[1] == '=') expr = new List<Tok> { x, new Tok(TK.Op, At(2).T[..1]), new Tok(TK.Op, "(") }.Concat(expr).Append(new Tok(TK.Op, ")")).ToList();
                v.Value = Eval(expr, v.Type);
            }
            else if (x.Is("NOCOUNT")) _nocount = At(2).Is("ON");
            else if (x.Is("NO_BROWSETABLE")) _browse = At(2).Is("ON");
            else if (x.Is("FMTONLY")) _fmtOnly = At(2).Is("ON");
            else if (x.Is("IDENTITY_INSERT"))
            {
                var rest = t.Skip(2).Where(k => !k.IsOp(".") && !k.Is("dbo")).ToList();
                // SET IDENTITY_INSERT ON has no effect here. OFF moves the identity column's
                // sequence to one past the table's highest value, so values generated later don't
                // collide with the ones inserted explicitly while it was on.
                if (rest.Count >= 2 && rest[1].Is("OFF")) FixIdentity(rest[0].T);
            }
            else if (x.Is("TRANSACTION") && At(2).Is("ISOLATION")) { }
            return; // other SET options: nothing to do
        }
        if (f.Is("DECLARE"))
        {
            foreach (var item in Sql.SplitCommas(t, 1, t.Count))
            {
                if (item.Count < 2 || item[0].K != TK.Var) continue;
                int eq = item.FindIndex(k => k.IsOp("="));
                var ty = item.Skip(1).Take((eq < 0 ? item.Count : eq) - 1).Where(k => !k.Is("AS")).ToList();
                if (ty.Count > 0 && ty[0].Is("TABLE")) throw new TsqlError(50000, "Table variables are not supported by the stand-in.");
                var v = new Var { Type = Sql.PgType(ty) };
                _vars[item[0].T[1..]] = v;
                if (eq > 0) v.Value = Eval(item.Skip(eq + 1).ToList(), v.Type);
            }
            return;
        }
        if (f.Is("EXEC") || f.Is("EXECUTE")) { ExecText(t.Skip(1).ToList()); return; }
        if (f.Is("BEGIN") && (At(1).Is("TRAN") || At(1).Is("TRANSACTION"))) { TxBegin("READ COMMITTED"); return; }
        if (f.Is("COMMIT")) { TxEnd(true); return; }
        if (f.Is("ROLLBACK")) { var n = At(1).Is("TRAN") || At(1).Is("TRANSACTION") ? At(2) : At(1); TxEnd(false, n.IsName && !n.Is("WORK") ? n.T : ""); return; }
        if (f.Is("SAVE")) { Pg("SAVEPOINT " + SpName(At(2).T)); return; }
        // PRINT sends no message to the client and USE changes no database context. In SQL Server,
        // PRINT returns its text as an informational message and USE switches the database with an
        // ENVCHANGE.
        if (f.Is("PRINT") || f.Is("USE")) return;
        if (f.Is("RETURN")) throw new ReturnSignal();
        if (f.Is("ALTER") && t.Any(k => k.Is("TRIGGER")) && (t.Any(k => k.Is("DISABLE")) || t.Any(k => k.Is("ENABLE"))))
        {
            // The trigger name in the statement is not used. Every user trigger of the table is
            // disabled or enabled, whereas T-SQL switches only the named trigger unless ALL is
            // given.
            var tbl = t.Skip(2).Where(k => !k.IsOp(".") && !k.Is("dbo")).First().T;
            Pg($"ALTER TABLE {tbl} {(t.Any(k => k.Is("DISABLE")) ? "DISABLE" : "ENABLE")} TRIGGER USER");
            return;
        }
        if (f.Is("SELECT"))
        {
            var (from, to) = Sql.SelectList(t, 0);
            int first = from;
            if (At(first).Is("TOP")) first += At(first + 1).IsOp("(") ? Sql.Close(t, first + 1) - first + 1 : 2;
            if (At(first).K == TK.Var && At(first + 1).IsOp("=")) { SelectAssign(t, first, to); return; }
        }
        if (f.K == TK.Word && !f.Is("SELECT") && !f.Is("INSERT") && !f.Is("UPDATE") && !f.Is("DELETE") && !f.Is("WITH")
            && !f.Is("CREATE") && !f.Is("DROP") && !f.Is("ALTER") && !f.Is("TRUNCATE") && !f.Is("VALUES"))
        { ExecText(t); return; } // a procedure called by its name alone
        Query(t);
    }

    Var GetVar(string name)
    {
        if (_vars.TryGetValue(name.TrimStart('@'), out var v)) return v;
        throw new TsqlError(137, $"Must declare the scalar variable \"{name}\".");
    }

    /// <summary>Replaces variables and session functions by literals.</summary>
    List<Tok> Subst(List<Tok> t)
    {
        var r = new List<Tok>(t.Count);
        for (int i = 0; i < t.Count; i++)
        {
            var x = t[i];
            bool call = i + 2 < t.Count && t[i + 1].IsOp("(") && t[i + 2].IsOp(")");
            if (x.K == TK.Var)
            {
                // @@ERROR is always 0 and @@SPID is 51 for every session, and @@TRANCOUNT is only
                // 0 or 1. In SQL Server these give the previous statement's error number, the
                // session's own id and the nesting depth.
                string lit = x.T.ToUpperInvariant() switch
                {
                    "@@IDENTITY" => Literal(_scopeIdentity == null ? null : Convert.ToDecimal(_scopeIdentity), "numeric(38,0)"),
                    "@@ROWCOUNT" => _rowCount.ToString(),
                    "@@TRANCOUNT" => _inTx ? "1" : "0",
                    "@@ERROR" => "0",
                    "@@SPID" => "51",
                    "@@VERSION" => "'Microsoft SQL Server stand-in (PostgreSQL)'",
                    "@@SERVERNAME" => "'STANDIN'",
                    _ => null
                };
                if (lit == null) { var v = GetVar(x.T); lit = Literal(v.Value, v.Type); }
                r.Add(new Tok(TK.Raw, lit)); continue;
            }
            if (call && x.K == TK.Word)
            {
                // SCOPE_IDENTITY() and @@IDENTITY give the same value: the last identity captured
                // by Query for this session, with no trigger or scope distinction as in SQL
                // Server. USER_NAME and CURRENT_USER give the login name, where SQL Server gives
                // the database user.
                string lit = x.T.ToUpperInvariant() switch
                {
                    "SCOPE_IDENTITY" => Literal(_scopeIdentity == null ? null : Convert.ToDecimal(_scopeIdentity), "numeric(38,0)"),
                    "HOST_NAME" => Lexer.Quote(_host),
                    "SUSER_SNAME" or "SUSER_NAME" or "USER_NAME" or "CURRENT_USER" => Lexer.Quote(_user),
                    "DB_NAME" => Lexer.Quote(_dbAsSent),
                    _ => null
                };
                if (lit != null) { r.Add(new Tok(TK.Raw, lit)); i += 2; continue; }
            }
            r.Add(x);
        }
        return r;
    }

    bool TextCol(string name) => Catalog.For(_db, _pg).TextCols.Contains(name);

    public static string Literal(object v, string pgType)
    {
        var inv = System.Globalization.CultureInfo.InvariantCulture;
        return v switch
        {
            null or DBNull => pgType != null && !pgType.StartsWith("varchar") && pgType != "text" ? $"CAST(NULL AS {pgType})" : "NULL",
            string s => pgType != null && pgType is "integer" or "smallint" or "bigint" or "boolean" || pgType?.StartsWith("numeric") == true || pgType?.StartsWith("timestamp") == true || pgType == "uuid" || pgType == "date"
                ? $"CAST({Lexer.Quote(s)} AS {pgType})" : Lexer.Quote(s),
            bool b => b ? "true" : "false",
            byte or short or int or long => pgType is "smallint" or "boolean" ? $"CAST({v} AS {pgType})" : Convert.ToString(v, inv),
            decimal m => pgType != null && pgType.StartsWith("numeric") ? $"CAST({m.ToString(inv)} AS {pgType})" : pgType is "integer" or "smallint" or "bigint" ? $"CAST({m.ToString(inv)} AS {pgType})" : m.ToString(inv),
            double or float => $"CAST('{Convert.ToString(v, inv)}' AS double precision)",
            DateTime dt => $"CAST('{dt.ToString("yyyy-MM-dd HH:mm:ss.fff", inv)}' AS {(pgType == "date" ? "date" : "timestamp(3)")})",
            TimeSpan ts => $"CAST('{ts}' AS time)",
            Guid g => $"CAST('{g}' AS uuid)",
            byte[] bytes => $"'\\x{Convert.ToHexString(bytes)}'::bytea",
            _ => Lexer.Quote(Convert.ToString(v, inv))
        };
    }

    static string PgTypeOf(TdsCol c) => c.Type switch
    {
        0x26 => c.Len switch { 1 or 2 => "smallint", 4 => "integer", _ => "bigint" },
        0x68 => "boolean", 0x6D => c.Len == 4 ? "real" : "double precision", 0x6E => "numeric(19,4)",
        0x6A => $"numeric({Math.Max((int)c.Prec, 1)},{c.Scale})", 0x6F or 0x2A => "timestamp(3)", 0x28 => "date", 0x29 => "time",
        0x24 => "uuid", 0xA5 or 0xAD => "bytea", 0xE7 or 0xEF or 0xA7 or 0xAF => c.Plp || c.Len < 0 ? "text" : $"varchar({Math.Max(1, c.Type is 0xE7 or 0xEF ? c.Len / 2 : c.Len)})",
        _ => null
    };

    object Eval(List<Tok> expr, string pgType)
    {
        string sql = "SELECT " + (pgType != null ? $"CAST(({Sql.Rewrite(TextCol, Subst(expr))}) AS {pgType})" : Sql.Rewrite(TextCol, Subst(expr)));
        if (Program.Verbose) Console.Error.WriteLine("   = " + sql);
        using var cmd = new NpgsqlCommand(sql, _pg);
        var v = cmd.ExecuteScalar();
        return v is DBNull ? null : v;
    }

    void Pg(string sql)
    {
        if (Program.Verbose) Console.Error.WriteLine("   > " + sql);
        using var cmd = new NpgsqlCommand(sql, _pg); cmd.ExecuteNonQuery();
    }

    void Done(int curCmd, long count, bool withCount = true)
    {
        _rowCount = count;
        int st = 0x01 | (withCount && !_nocount ? 0x10 : 0);
        _o.Done(_rpc ? (byte)0xFF : (byte)0xFD, st, curCmd, count);
    }

    void SelectAssign(List<Tok> t, int first, int to)
    {
        var items = Sql.SplitCommas(t, first, to);
        var targets = new List<Var>(); var q = new List<Tok>(t.GetRange(0, first));
        for (int k = 0; k < items.Count; k++)
        {
            var it = items[k];
            if (it.Count < 3 || it[0].K != TK.Var || !it[1].IsOp("=")) throw new TsqlError(141, "A SELECT statement that assigns a value to a variable must not be combined with data-retrieval operations.");
            var v = GetVar(it[0].T); targets.Add(v);
            if (k > 0) q.Add(new Tok(TK.Op, ","));
            q.Add(new Tok(TK.Raw, "CAST((")); q.AddRange(it.Skip(2)); q.Add(new Tok(TK.Raw, $") AS {v.Type ?? "text"})"));
        }
        q.AddRange(t.Skip(to));
        string sql = Sql.Rewrite(TextCol, Subst(q));
        if (Program.Verbose) Console.Error.WriteLine("   > " + sql);
        long n = 0;
        using (var cmd = new NpgsqlCommand(sql, _pg))
        using (var r = cmd.ExecuteReader())
            while (r.Read())
            {
                n++;
                for (int i = 0; i < targets.Count; i++) targets[i].Value = r.IsDBNull(i) ? null : r.GetValue(i);
            }
        Done(0xC1, n);
    }

    void FixIdentity(string table)
    {
        var cat = Catalog.For(_db, _pg);
        if (!cat.IdentityCol.TryGetValue(table, out var col)) return;
        Pg($"SELECT setval(pg_get_serial_sequence('{table.ToLowerInvariant()}', '{col}'), COALESCE(MAX({col}), 0) + 1, false) FROM {table}");
    }

    /// <summary>SELECT / INSERT / UPDATE / DELETE (and anything else handed over as is).</summary>
    void Query(List<Tok> t)
    {
        string sql = Sql.Rewrite(TextCol, Subst(t));
        int curCmd = t[0].Is("INSERT") ? 0xC3 : t[0].Is("UPDATE") ? 0xC5 : t[0].Is("DELETE") ? 0xC4 : t[0].Is("SELECT") ? 0xC1 : 0xC5;
        string idCol = null;
        if (t[0].Is("INSERT") && !Regex.IsMatch(sql, @"\bRETURNING\b", RegexOptions.IgnoreCase))
        {
            var into = t.Where(k => k.IsName && !k.Is("INSERT") && !k.Is("INTO") && !k.Is("dbo")).FirstOrDefault();
            if (into != null && Catalog.For(_db, _pg).IdentityCol.TryGetValue(into.T, out idCol)) sql += " RETURNING " + idCol;
        }
        if (_fmtOnly && curCmd != 0xC1) return;
        if (Program.Verbose) Console.Error.WriteLine("   > " + sql);
        using var cmd = new NpgsqlCommand(sql, _pg);
        var r = cmd.ExecuteReader();
        try
        {
            if (idCol != null)
            {
                long n = 0; object last = null;
                while (r.Read()) { n++; last = r.GetValue(0); }
                r.Dispose(); if (last != null) _scopeIdentity = last;
                Done(curCmd, n);
            }
            else if (r.FieldCount > 0) { long n = ResultSet(r); Done(curCmd, n); }
            else { r.Dispose(); Done(curCmd, Math.Max(0, r.RecordsAffected)); }
        }
        finally { r.Dispose(); }
    }

    /// <summary>Sends the reader's rows as COLMETADATA (+ browse info) and ROW tokens. Returns the row count.</summary>
    long ResultSet(NpgsqlDataReader r, List<string> declared = null)
    {
        var schema = r.GetColumnSchema();
        int nf = r.FieldCount;
        var pgNames = Enumerable.Range(0, nf).Select(r.GetName).ToList();
        var rows = new List<object[]>();
        if (!_fmtOnly)
            while (r.Read())
            {
                var row = new object[nf];
                for (int i = 0; i < nf; i++) row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
                rows.Add(row);
            }
        r.Dispose();
        var cat = Catalog.For(_db, _pg);
        if (schema.Any(c => c.TableOID != 0 && !cat.Cols.ContainsKey((c.TableOID, (short)(c.ColumnAttributeNumber ?? 0)))))
            cat = Catalog.For(_db, _pg, reload: true);
        var cols = new List<TdsCol>(); var tables = new List<string>(); string main = null;
        for (int i = 0; i < nf; i++)
        {
            var s = schema[i];
            cat.Cols.TryGetValue((s.TableOID, (short)(s.ColumnAttributeNumber ?? 0)), out var pc);
            var c = MapType(s.DataTypeName, pc?.TypName ?? (declared != null && i < declared.Count ? declared[i] : null), s.ColumnSize, s.NumericPrecision, s.NumericScale, rows, i);
            c.Name = Spell(pgNames[i]);
            // columns of any table but the first one may come from an outer join: nullable, not keys
            if (pc != null && main == null) main = pc.Table;
            if (pc != null && pc.Table != main) pc = pc with { NotNull = false, Key = false, Identity = false };
            if (pc != null)
            {
                c.Flags1 = (byte)((pc.NotNull ? 0 : 0x01) | (pc.Identity ? 0x10 : 0x08));
                if (_browse)
                {
                    var tn = Spell(pc.Table); int k = tables.IndexOf(tn);
                    if (k < 0) { tables.Add(tn); k = tables.Count - 1; }
                    c.TableNum = k + 1; c.Key = pc.Key; c.BaseCol = Spell(pc.Column);
                }
            }
            cols.Add(c);
        }
        var o = new TdsOut(); // written whole or not at all (a value that can't be sent becomes an error)
        o.ColMetadata(cols);
        if (_browse && tables.Count > 0) o.BrowseInfo(tables, cols);
        foreach (var row in rows)
        {
            o.B(0xD1);
            for (int i = 0; i < nf; i++) o.Value(cols[i], row[i]);
        }
        _o.Bytes(o.ToArray());
        return rows.Count;
    }

    static TdsCol MapType(string pgType, string domain, int? size, int? prec, int? scale, List<object[]> rows, int i)
    {
        if (domain == "tinyint") return new TdsCol { Type = 0x26, Len = 1 };
        switch (pgType)
        {
            case "integer": return new TdsCol { Type = 0x26, Len = 4 };
            case "smallint": return new TdsCol { Type = 0x26, Len = 2 };
            case "bigint": case "oid": case "xid": return new TdsCol { Type = 0x26, Len = 8 };
            case "boolean": return new TdsCol { Type = 0x68, Len = 1 };
            case "real": return new TdsCol { Type = 0x6D, Len = 4 };
            case "double precision": return new TdsCol { Type = 0x6D, Len = 8 };
            case "money": return new TdsCol { Type = 0x6A, Prec = 19, Scale = 4 };
            case "numeric":
                if (prec is > 0) return new TdsCol { Type = 0x6A, Prec = (byte)Math.Min(38, prec.Value), Scale = (byte)(scale ?? 0) };
                int sc = rows.Where(x => x[i] is decimal).Select(x => (decimal.GetBits((decimal)x[i])[3] >> 16) & 0xFF).DefaultIfEmpty(rows.Count == 0 ? 4 : 0).Max();
                return new TdsCol { Type = 0x6A, Prec = 38, Scale = (byte)Math.Min(sc, 28) };
            case "timestamp without time zone": case "timestamp with time zone": return new TdsCol { Type = 0x6F, Len = 8 };
            case "date": return new TdsCol { Type = 0x28 };
            case "uuid": return new TdsCol { Type = 0x24, Len = 16 };
            case "bytea": return new TdsCol { Type = 0xA5, Plp = true };
            case "character varying": case "character":
                if (size is > 0 and <= 4000) return new TdsCol { Type = 0xE7, Len = size.Value * 2 };
                break;
        }
        return new TdsCol { Type = 0xE7, Plp = true };
    }

    // ------------------------------------------------ procedures
    /// <summary>Text EXEC: [@rc =] name arg, @p = arg [OUTPUT], ...</summary>
    void ExecText(List<Tok> t)
    {
        int p = 0; Var rc = null;
        if (t.Count > 1 && t[0].K == TK.Var && t[1].IsOp("=")) { rc = GetVar(t[0].T); p = 2; }
        var name = new StringBuilder();
        while (p < t.Count && (t[p].IsName || t[p].IsOp(".")) && !(name.Length > 0 && !t[p].IsOp(".") && !t[p - 1].IsOp("."))) name.Append(t[p++].T);
        string proc = name.ToString(); if (proc.StartsWith("dbo.", StringComparison.OrdinalIgnoreCase)) proc = proc[4..];
        if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)) throw new TsqlError(50000, "EXEC sp_executesql in text is not supported by the stand-in.");
        var args = new List<Arg>();
        if (p < t.Count)
            foreach (var item in Sql.SplitCommas(t, p, t.Count))
            {
                var a = new Arg(); var ex = item;
                if (ex.Count > 2 && ex[0].K == TK.Var && ex[1].IsOp("=")) { a.Name = ex[0].T[1..].ToLowerInvariant(); ex = ex.Skip(2).ToList(); }
                if (ex.Count > 1 && (ex[^1].Is("OUTPUT") || ex[^1].Is("OUT"))) { a.Output = true; ex = ex.Take(ex.Count - 1).ToList(); if (ex.Count == 1 && ex[0].K == TK.Var) a.OutVar = ex[0].T; }
                if (ex.Count == 1 && ex[0].Is("DEFAULT")) continue;
                a.Expr = Sql.Rewrite(TextCol, Subst(ex));
                args.Add(a);
            }
        CallProc(proc, args, null);
        // The return code of EXEC @rc = proc is always set to 0. SQL Server stores the procedure's
        // RETURN value in the variable.
        if (rc != null) rc.Value = 0;
    }

    /// <summary>Calls the PostgreSQL function (or procedure) standing for a T-SQL stored procedure (contract's pg_proc rules).</summary>
    void CallProc(string proc, List<Arg> args, List<(int, string, TdsCol, object)> rpcOut)
    {
        string kind = null, ret = null; bool retset = false; string[] names = null, modes = null, types = null;
        using (var cmd = new NpgsqlCommand(@"SELECT p.prokind::text, p.proretset, format_type(p.prorettype, NULL), p.proargnames, p.proargmodes::text[],
                ARRAY(SELECT format_type(x, NULL) FROM unnest(COALESCE(p.proallargtypes, p.proargtypes::oid[])) WITH ORDINALITY AS u(x, n) ORDER BY n)
              FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace WHERE n.nspname = 'public' AND p.proname = $1 ORDER BY p.oid LIMIT 1", _pg))
        {
            cmd.Parameters.Add(new NpgsqlParameter { Value = proc.ToLowerInvariant() });
            using var r = cmd.ExecuteReader();
            if (!r.Read()) throw new TsqlError(2812, $"Could not find stored procedure '{proc}'.");
            kind = r.GetString(0); retset = r.GetBoolean(1); ret = r.GetString(2);
            names = r.IsDBNull(3) ? null : r.GetFieldValue<string[]>(3);
            modes = r.IsDBNull(4) ? null : r.GetFieldValue<string[]>(4);
            types = r.GetFieldValue<string[]>(5);
        }
        var inputs = Enumerable.Range(0, types.Length).Where(k => modes == null || modes[k] is "i" or "b" or "v").ToList();
        var sb = new List<string>(); int pos = 0;
        foreach (var a in args)
        {
            int k;
            if (a.Name == null) { if (pos >= inputs.Count) throw new TsqlError(8144, $"Procedure or function {proc} has too many arguments specified."); k = inputs[pos++]; }
            else
            {
                k = inputs.FirstOrDefault(j => names != null && j < names.Length && names[j].Equals(a.Name, StringComparison.OrdinalIgnoreCase), -1);
                if (k < 0) throw new TsqlError(8145, $"@{a.Name} is not a parameter for procedure {proc}.");
            }
            string val = $"CAST({a.Expr} AS {types[k]})";
            sb.Add(names != null && k < names.Length && names[k] != "" ? $"{names[k]} => {val}" : val);
        }
        string call = $"{proc}({string.Join(", ", sb)})";
        bool hasOut = modes != null && modes.Any(m => m is "b" or "o");
        string sql = kind == "p" ? "CALL " + call : retset || hasOut ? "SELECT * FROM " + call : "SELECT " + call;
        if (Program.Verbose) Console.Error.WriteLine("   > " + sql);
        using var c2 = new NpgsqlCommand(sql, _pg);
        var rd = c2.ExecuteReader();
        try
        {
            if (retset) { long n = ResultSet(rd, Enumerable.Range(0, types.Length).Where(k => modes != null && modes[k] is "t" or "o" or "b").Select(k => types[k]).ToList()); Done(0xC1, n); }
            else if (hasOut)
            {
                var outRow = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                if (rd.Read()) for (int i = 0; i < rd.FieldCount; i++) outRow[rd.GetName(i)] = rd.IsDBNull(i) ? null : rd.GetValue(i);
                rd.Dispose();
                foreach (var a in args.Where(a => a.Output))
                {
                    string key = a.Name ?? (names != null ? names[inputs[args.IndexOf(a)]] : null);
                    if (key == null || !outRow.TryGetValue(key, out var v)) continue;
                    if (rpcOut != null) rpcOut.Add((a.Ordinal, a.RpcName, a.Rpc, v));
                    else if (a.OutVar != null) GetVar(a.OutVar).Value = v;
                }
                Done(0xE0, 0, false);
            }
            else if (ret == "integer")
            {
                object v = rd.Read() ? rd.GetValue(0) : null; rd.Dispose();
                // An integer function result is reported as the row count of the DONE token, not
                // as a return status as SQL Server would send it. Any other value, including NULL,
                // ends the call with a DONE that carries no count.
                if (v is int n) Done(0xC5, n); else Done(0xE0, 0, false);
            }
            else if (ret == "void") { rd.Dispose(); Done(0xE0, 0, false); }
            else { long n = ResultSet(rd); Done(0xC1, n); }
        }
        finally { rd.Dispose(); }
    }
}
