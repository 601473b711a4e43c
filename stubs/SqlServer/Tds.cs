// Stand-in for Microsoft SQL Server (tests and tries of this program only): TDS 7.4 encoding and decoding of
// tokens and values. See Program.cs for what the stand-in is.
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

/// <summary>One column (or parameter) as TDS describes it.</summary>
class TdsCol
{
    public string Name = "";
    public byte Type;          // nullable TDS type: 0x26 INTN, 0x68 BITN, 0x6D FLTN, 0x6A DECIMALN, 0x6F DATETIMN, 0x28 DATE, 0x2A DATETIME2, 0x24 GUID, 0xE7 NVARCHAR, 0xA7 VARCHAR, 0xA5 VARBINARY
    public int Len;            // INTN/FLTN/... byte length; NVARCHAR byte length (2 per char)
    public byte Prec, Scale;
    public bool Plp;           // (max) types
    public byte Flags1 = 0x09; // 0x01 nullable, 0x08 updatable (not read-only), 0x10 identity
    public int TableNum;       // browse mode: 1-based table number, 0 = expression
    public string BaseCol;
    public bool Key;
}

class TdsOut
{
    public readonly MemoryStream Ms = new();
    /// <summary>
    /// Every character column and parameter gets this one fixed collation, whereas SQL Server sends
    /// the collation of the column or database.
    /// </summary>
    public static readonly byte[] Collation = { 0x15, 0x04, 0xD0, 0x00, 0x00 }; // Polish_CI_AS (code page 1250)
    static readonly DateTime Base1900 = new(1900, 1, 1);
    public static Encoding Ansi => Encoding.GetEncoding(1250);

    public void B(byte b) => Ms.WriteByte(b);
    public void U16(int v) { B((byte)v); B((byte)(v >> 8)); }
    public void I32(int v) { U16(v & 0xFFFF); U16((v >> 16) & 0xFFFF); }
    public void I64(long v) { I32((int)v); I32((int)(v >> 32)); }
    public void Bytes(byte[] b) => Ms.Write(b);
    public void UStr(string s) => Bytes(Encoding.Unicode.GetBytes(s));
    public void BVar(string s) { s ??= ""; if (s.Length > 255) s = s[..255]; B((byte)s.Length); UStr(s); }
    public void USVar(string s) { s ??= ""; if (s.Length > 65535) s = s[..65535]; U16(s.Length); UStr(s); }
    public byte[] ToArray() => Ms.ToArray();

    void Token(byte token, Action<TdsOut> body)
    {
        var t = new TdsOut(); body(t); var b = t.ToArray();
        B(token); U16(b.Length); Bytes(b);
    }

    public void EnvChange(byte type, string nw, string old) => Token(0xE3, t => { t.B(type); t.BVar(nw); t.BVar(old); });
    public void EnvChangeBytes(byte type, byte[] nw, byte[] old) =>
        Token(0xE3, t => { t.B(type); t.B((byte)nw.Length); t.Bytes(nw); t.B((byte)old.Length); t.Bytes(old); });

    public void Message(bool error, int number, byte cls, string msg, string proc = "", int line = 1) =>
        Token(error ? (byte)0xAA : (byte)0xAB, t =>
        {
            // The state byte is always 1 and the server name always STANDIN, whereas SQL Server
            // sends the actual error state and its own server name.
            t.I32(number); t.B(1); t.B(cls); t.USVar(msg); t.BVar("STANDIN"); t.BVar(proc); t.I32(line);
        });

    public void LoginAck() => Token(0xAD, t =>
    {
        // The same TDS version and server version are sent on every login, whatever the client
        // offered, whereas SQL Server answers with the version it agrees on.
        t.B(1); t.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 }); t.BVar("Microsoft SQL Server");
        t.Bytes(new byte[] { 15, 0, 0x07, 0xD0 });
    });

    public void Done(byte token, int status, int curCmd, long count) { B(token); U16(status); U16(curCmd); I64(count); }

    public void ColMetadata(List<TdsCol> cols)
    {
        B(0x81); U16(cols.Count);
        foreach (var c in cols) { I32(0); B(c.Flags1); B(0); TypeInfo(c); BVar(c.Name); }
    }

    /// <summary>Browse-mode tokens (SET NO_BROWSETABLE ON): TABNAME and COLINFO, from which the client
    /// takes IsKey, BaseTableName and BaseColumnName.</summary>
    public void BrowseInfo(List<string> tables, List<TdsCol> cols)
    {
        // Every table goes out as a two-part name in schema dbo, whereas SQL Server sends each
        // table's real schema.
        Token(0xA4, t => { foreach (var tn in tables) { t.B(2); t.USVar("dbo"); t.USVar(tn); } });
        Token(0xA5, t =>
        {
            for (int i = 0; i < cols.Count; i++)
            {
                var c = cols[i];
                byte st = (byte)((c.TableNum == 0 ? 0x04 : 0) | (c.Key ? 0x08 : 0));
                bool diff = c.TableNum != 0 && c.BaseCol != null && c.BaseCol != c.Name;
                if (diff) st |= 0x20;
                t.B((byte)(i + 1)); t.B((byte)c.TableNum); t.B(st);
                if (diff) t.BVar(c.BaseCol);
            }
        });
    }

    /// <summary>A column sent as NOT NULL takes the fixed-length type (the client reads no length byte then).</summary>
    static byte Fixed(TdsCol c) => (c.Flags1 & 1) != 0 ? (byte)0 : (byte)(c.Type switch
    {
        0x26 => c.Len switch { 1 => (byte)0x30, 2 => (byte)0x34, 4 => (byte)0x38, _ => (byte)0x7F },
        0x68 => 0x32, 0x6D => c.Len == 4 ? (byte)0x3B : (byte)0x3E, 0x6F => c.Len == 4 ? (byte)0x3A : (byte)0x3D,
        0x6E => c.Len == 4 ? 0x7A : 0x3C, _ => 0
    });

    public void TypeInfo(TdsCol c)
    {
        byte fx = Fixed(c);
        if (fx != 0) { B(fx); return; }
        B(c.Type);
        switch (c.Type)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x24: case 0x6E: B((byte)c.Len); break;
            // DECIMAL and NUMERIC always declare the 17-byte length, whereas SQL Server uses 5, 9,
            // 13 or 17 bytes depending on the precision.
            case 0x6A: case 0x6C: B(17); B(c.Prec); B(c.Scale); break;
            case 0x28: break;
            case 0x2A: case 0x29: B(c.Scale); break;
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: U16(c.Plp ? 0xFFFF : c.Len); Bytes(Collation); break;
            case 0xA5: case 0xAD: U16(c.Plp ? 0xFFFF : c.Len); break;
            default: throw new NotSupportedException("TDS type " + c.Type);
        }
    }

    public void Value(TdsCol c, object v)
    {
        bool isChar = c.Type is 0xE7 or 0xEF or 0xA7 or 0xAF or 0xA5 or 0xAD;
        if (Fixed(c) != 0)
        {
            if (v == null || v is DBNull) v = c.Type == 0x6F ? new DateTime(1900, 1, 1) : 0;
            var t = new TdsOut(); t.Value(new TdsCol { Type = c.Type, Len = c.Len, Prec = c.Prec, Scale = c.Scale }, v);
            var b = t.ToArray(); Ms.Write(b, 1, b.Length - 1); // without the length byte
            return;
        }
        if (v == null || v is DBNull)
        {
            if (!isChar) B(0); else if (c.Plp) I64(-1); else U16(0xFFFF);
            return;
        }
        switch (c.Type)
        {
            case 0x26:
                long l = Convert.ToInt64(v); B((byte)c.Len);
                if (c.Len == 1) B((byte)l); else if (c.Len == 2) U16((int)l); else if (c.Len == 4) I32((int)l); else I64(l);
                break;
            case 0x68: B(1); B(Convert.ToBoolean(v) ? (byte)1 : (byte)0); break;
            case 0x6D:
                if (c.Len == 4) { B(4); Bytes(BitConverter.GetBytes(Convert.ToSingle(v))); }
                else { B(8); Bytes(BitConverter.GetBytes(Convert.ToDouble(v))); }
                break;
            case 0x6E:
                long money = (long)Math.Round(Convert.ToDecimal(v) * 10000m);
                if (c.Len == 4) { B(4); I32((int)money); } else { B(8); I32((int)(money >> 32)); I32((int)money); }
                break;
            case 0x6F:
            {
                var dt = ToDateTime(v);
                int days = (int)Math.Floor((dt.Date - Base1900).TotalDays);
                long t300 = (long)Math.Round((dt - dt.Date).Ticks * 300.0 / TimeSpan.TicksPerSecond);
                if (t300 >= 25920000) { days++; t300 = 0; }
                if (c.Len == 4) { B(4); U16(days); U16((int)(t300 / 18000)); }
                else { B(8); I32(days); I32((int)t300); }
                break;
            }
            case 0x28: { var dt = ToDateTime(v); int d = (int)(dt.Date - DateTime.MinValue).TotalDays; B(3); B((byte)d); B((byte)(d >> 8)); B((byte)(d >> 16)); break; }
            case 0x2A:
            {
                var dt = ToDateTime(v); long units = (dt - dt.Date).Ticks / (long)Math.Pow(10, 7 - c.Scale);
                int tl = c.Scale <= 2 ? 3 : c.Scale <= 4 ? 4 : 5; int d = (int)(dt.Date - DateTime.MinValue).TotalDays;
                B((byte)(tl + 3)); for (int i = 0; i < tl; i++) B((byte)(units >> (8 * i)));
                B((byte)d); B((byte)(d >> 8)); B((byte)(d >> 16));
                break;
            }
            case 0x24: B(16); Bytes(v is Guid g ? g.ToByteArray() : Guid.Parse(v.ToString()).ToByteArray()); break;
            case 0x6A: case 0x6C:
            {
                decimal d = Math.Round(Convert.ToDecimal(v), Math.Min((int)c.Scale, 28));
                int[] bits = decimal.GetBits(d); int sc = (bits[3] >> 16) & 0xFF;
                var mag = ((BigInteger)(uint)bits[2] << 64) | ((BigInteger)(uint)bits[1] << 32) | (uint)bits[0];
                if (sc < c.Scale) mag *= BigInteger.Pow(10, c.Scale - sc); else if (sc > c.Scale) mag /= BigInteger.Pow(10, sc - c.Scale);
                var mb = mag.ToByteArray(); var m16 = new byte[16]; Array.Copy(mb, m16, Math.Min(16, mb.Length));
                // Values likewise always take 17 bytes, matching the length declared in TypeInfo.
                B(17); B(d < 0 ? (byte)0 : (byte)1); Bytes(m16);
                break;
            }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
            {
                byte[] data = v is byte[] ba ? ba
                    : c.Type is 0xA7 or 0xAF ? Ansi.GetBytes(Str(v)) : Encoding.Unicode.GetBytes(Str(v));
                if (c.Plp)
                {
                    I64(data.Length);
                    if (data.Length > 0) { I32(data.Length); Bytes(data); }
                    I32(0);
                }
                else { U16(data.Length); Bytes(data); }
                break;
            }
            default: throw new NotSupportedException("TDS type " + c.Type);
        }
    }

    public static string Str(object v) => v switch
    {
        string s => s,
        bool b => b ? "1" : "0",
        DateTime dt => dt.ToString("yyyy-MM-dd HH:mm:ss.fff"),
        IFormattable f => f.ToString(null, System.Globalization.CultureInfo.InvariantCulture),
        _ => v.ToString()
    };

    static DateTime ToDateTime(object v) => v switch
    {
        DateTime dt => dt.Kind == DateTimeKind.Utc ? dt.ToLocalTime() : dt,
        DateOnly d => d.ToDateTime(TimeOnly.MinValue),
        DateTimeOffset o => o.LocalDateTime,
        _ => Convert.ToDateTime(v, System.Globalization.CultureInfo.InvariantCulture)
    };
}

/// <summary>Reads the client's messages: LOGIN7 fields, RPC parameters with their TYPE_INFO and values.</summary>
class TdsIn
{
    public readonly byte[] D; public int P;
    public TdsIn(byte[] d, int p = 0) { D = d; P = p; }
    public bool End => P >= D.Length;
    public byte B() => D[P++];
    public int U16() { int v = D[P] | D[P + 1] << 8; P += 2; return v; }
    public int I32() { int v = BitConverter.ToInt32(D, P); P += 4; return v; }
    public long I64() { long v = BitConverter.ToInt64(D, P); P += 8; return v; }
    public byte[] Bytes(int n) { var b = new byte[n]; Array.Copy(D, P, b, 0, n); P += n; return b; }
    public string UStr(int chars) { var s = Encoding.Unicode.GetString(D, P, chars * 2); P += chars * 2; return s; }
    public string BVar() => UStr(B());
    public string USVar() => UStr(U16());

    /// <summary>Skips ALL_HEADERS (TDS 7.2+) and returns the transaction descriptor found there.</summary>
    public void SkipAllHeaders()
    {
        if (D.Length - P < 4) return;
        int total = BitConverter.ToInt32(D, P);
        if (total >= 4 && total <= D.Length - P) P += total;
    }

    /// <summary>Reads TYPE_INFO; returns the column description (with the nullable variant of the type).</summary>
    public TdsCol TypeInfo()
    {
        var c = new TdsCol { Type = B() };
        switch (c.Type)
        {
            case 0x30: c.Type = 0x26; c.Len = 1; break;          // INT1
            case 0x34: c.Type = 0x26; c.Len = 2; break;          // INT2
            case 0x38: c.Type = 0x26; c.Len = 4; break;          // INT4
            case 0x7F: c.Type = 0x26; c.Len = 8; break;          // INT8
            case 0x32: c.Type = 0x68; c.Len = 1; break;          // BIT
            case 0x3B: c.Type = 0x6D; c.Len = 4; break;          // FLT4
            case 0x3E: c.Type = 0x6D; c.Len = 8; break;          // FLT8
            case 0x3C: c.Type = 0x6E; c.Len = 8; break;          // MONEY
            case 0x7A: c.Type = 0x6E; c.Len = 4; break;          // SMALLMONEY
            case 0x3D: c.Type = 0x6F; c.Len = 8; break;          // DATETIME
            case 0x3A: c.Type = 0x6F; c.Len = 4; break;          // SMALLDATETIME
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: c.Len = B(); break;
            case 0x6A: case 0x6C: case 0x37: case 0x3F: c.Type = 0x6A; c.Len = B(); c.Prec = B(); c.Scale = B(); break;
            case 0x28: break;
            case 0x29: case 0x2A: case 0x2B: c.Scale = B(); break;
            case 0xE7: case 0xEF: case 0xA7: case 0xAF:
                c.Len = U16(); c.Plp = c.Len == 0xFFFF; P += 5; break;
            case 0xA5: case 0xAD: c.Len = U16(); c.Plp = c.Len == 0xFFFF; break;
            case 0x22: case 0x23: case 0x63:                     // IMAGE, TEXT, NTEXT
                c.Len = I32(); if (c.Type != 0x22) P += 5;
                c.Type = c.Type == 0x22 ? (byte)0xA5 : c.Type == 0x23 ? (byte)0xA7 : (byte)0xE7;
                c.Plp = true; c.Len = -1; break;                 // marks "long" (4-byte length values)
            // Types not listed above, such as xml, sql_variant or user-defined types, throw here,
            // whereas SQL Server accepts them as parameters.
            default: throw new NotSupportedException("parameter TDS type 0x" + c.Type.ToString("X2"));
        }
        return c;
    }

    /// <summary>Reads a value of the type just read by TypeInfo.</summary>
    public object Value(TdsCol c)
    {
        switch (c.Type)
        {
            case 0x26: { int n = B(); return n switch { 0 => null, 1 => (object)D[P++], 2 => (short)U16(), 4 => I32(), _ => I64() }; }
            case 0x68: { int n = B(); return n == 0 ? null : B() != 0; }
            case 0x6D: { int n = B(); if (n == 0) return null; if (n == 4) { var f = BitConverter.ToSingle(D, P); P += 4; return f; } var d = BitConverter.ToDouble(D, P); P += 8; return d; }
            case 0x6E: { int n = B(); if (n == 0) return null; if (n == 4) return I32() / 10000m; long hi = (uint)I32(), lo = (uint)I32(); return ((hi << 32) | lo) / 10000m; }
            case 0x6F:
            {
                int n = B(); if (n == 0) return null;
                if (n == 4) { int dd = U16(), mm = U16(); return new DateTime(1900, 1, 1).AddDays(dd).AddMinutes(mm); }
                int days = I32(); uint t = (uint)I32();
                return new DateTime(1900, 1, 1).AddDays(days).AddMilliseconds(Math.Round(t * 10.0 / 3));
            }
            case 0x24: { int n = B(); return n == 0 ? null : new Guid(Bytes(16)); }
            case 0x6A:
            {
                int n = B(); if (n == 0) return null;
                bool pos = B() == 1; var mag = new BigInteger(Bytes(n - 1), isUnsigned: true);
                decimal d = (decimal)mag; for (int i = 0; i < c.Scale; i++) d /= 10m;
                return pos ? d : -d;
            }
            case 0x28: { int n = B(); if (n == 0) return null; int d = D[P] | D[P + 1] << 8 | D[P + 2] << 16; P += 3; return DateTime.MinValue.AddDays(d); }
            case 0x29: case 0x2A: case 0x2B:
            {
                int n = B(); if (n == 0) return null;
                int tl = c.Scale <= 2 ? 3 : c.Scale <= 4 ? 4 : 5; long units = 0;
                for (int i = 0; i < tl; i++) units |= (long)D[P + i] << (8 * i);
                P += tl; var time = TimeSpan.FromTicks(units * (long)Math.Pow(10, 7 - c.Scale));
                if (c.Type == 0x29) return time;
                int d = D[P] | D[P + 1] << 8 | D[P + 2] << 16; P += 3;
                // The two offset bytes are skipped, so a DATETIMEOFFSET comes back as a plain
                // DateTime without its offset, whereas SQL Server keeps the offset.
                if (c.Type == 0x2B) P += 2;
                return DateTime.MinValue.AddDays(d).Add(time);
            }
            default:
            {
                byte[] data;
                if (c.Len == -1) { int n = I32(); if (n == -1) return null; data = Bytes(n); }
                else if (c.Plp)
                {
                    long total = I64(); if (total == -1) return null;
                    var ms = new MemoryStream();
                    for (int n = I32(); n != 0; n = I32()) ms.Write(Bytes(n));
                    data = ms.ToArray();
                }
                else { int n = U16(); if (n == 0xFFFF) return null; data = Bytes(n); }
                return c.Type switch
                {
                    0xE7 or 0xEF => Encoding.Unicode.GetString(data),
                    0xA7 or 0xAF => TdsOut.Ansi.GetString(data),
                    _ => data
                };
            }
        }
    }
}
