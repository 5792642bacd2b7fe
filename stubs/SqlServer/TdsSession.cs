// Stand-in for Microsoft SQL Server: one client connection speaking TDS 7.4 ([MS-TDS]) over its own SQLite
// connection. PRELOGIN (encryption not supported), LOGIN7 (any login), SQL batches, RPC (sp_executesql and
// the schema's procedures), transaction-manager requests (begin, commit, rollback) and attention. Every
// failure goes back as an ERROR token, so the client raises a SqlException with the message.
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using Microsoft.Data.Sqlite;

namespace SqlServer;

sealed class W : MemoryStream
{
    public W U8(int v) { WriteByte((byte)v); return this; }
    public W U16(int v) => Bytes(BitConverter.GetBytes((ushort)v));
    public W I32(int v) => Bytes(BitConverter.GetBytes(v));
    public W I64(long v) => Bytes(BitConverter.GetBytes(v));
    public W Bytes(byte[] b) { Write(b); return this; }
    public W BVar(string s) => U8(s.Length).Bytes(Encoding.Unicode.GetBytes(s));
}

sealed class TdsSession(TcpClient client, Catalog cat)
{
    static readonly byte[] Collation = [0x09, 0x04, 0xD0, 0x00, 0x34];   // SQL_Latin1_General_CP1_CI_AS, code page 1252
    static readonly DateTime Epoch = new(1900, 1, 1);
    readonly NetworkStream net = client.GetStream();
    SqliteConnection conn;
    bool inTran;
    long tranId;
    byte packetId;

    public void Run()
    {
        try
        {
            while (true)
            {
                var (type, status, data) = Read();
                // On reset-connection this stub only rolls back an open transaction. SQL Server
                // also resets the rest of the session's state, such as temporary tables and SET
                // options.
                if ((status & 0x08) != 0) EndTran(false);   // reset connection: a pooled connection is used again
                switch (type)
                {
                    case 0x12: Send(PreLogin()); break;
                    case 0x10: Send(Login(data)); break;
                    case 0x01: Respond(t => t.RunBatch(Encoding.Unicode.GetString(data, Headers(data), data.Length - Headers(data))), false); break;
                    case 0x03: Respond(t => Rpc(t, data), true); break;
                    case 0x0E: Tran(data); break;
                    case 0x06: Send(Done(new W(), 0xFD, 0x20, 0, 0)); break;
                }
            }
        }
        catch (Exception e)
        {
            if (e is not (EndOfStreamException or IOException)) Console.Error.WriteLine(e);
        }
        finally
        {
            conn?.Dispose();
            client.Dispose();
        }
    }

    (byte, byte, byte[]) Read()
    {
        var ms = new MemoryStream();
        var h = new byte[8];
        byte type = 0, status = 0;
        for (bool first = true; ; first = false)
        {
            net.ReadExactly(h);
            if (first) (type, status) = (h[0], h[1]);
            var body = new byte[(h[2] << 8 | h[3]) - 8];
            net.ReadExactly(body);
            ms.Write(body);
            if ((h[1] & 1) != 0) return (type, status, ms.ToArray());
        }
    }

    void Send(MemoryStream w)
    {
        var data = w.ToArray();
        int pos = 0;
        do
        {
            int n = Math.Min(4088, data.Length - pos);
            var p = new byte[n + 8];
            p[0] = 4;
            p[1] = (byte)(pos + n == data.Length ? 1 : 0);
            p[2] = (byte)((n + 8) >> 8);
            p[3] = (byte)(n + 8);
            p[5] = 51;
            p[6] = ++packetId;
            Array.Copy(data, pos, p, 8, n);
            net.Write(p);
            pos += n;
        } while (pos < data.Length);
    }

    // ALL_HEADERS in front of batches, RPCs and transaction requests: its total length.
    static int Headers(byte[] d)
    {
        int h = d.Length >= 4 ? BitConverter.ToInt32(d, 0) : 0;
        return h >= 4 && h <= d.Length ? h : 0;
    }

    static W PreLogin() => new W().Bytes([
        0x00, 0, 21, 0, 6, 0x01, 0, 27, 0, 1, 0x02, 0, 28, 0, 1, 0x04, 0, 29, 0, 1, 0xFF,
        12, 0, 0x07, 0xD0, 0, 0,    // version 12.0.2000
        2,                          // encryption not supported
        0,                          // instance ok
        0]);                        // no MARS

    /// <summary>
    /// Any login is accepted here and no name or password is checked. SQL Server refuses an unknown
    /// login or a wrong password.
    /// </summary>
    W Login(byte[] d)
    {
        conn ??= cat.Open();
        const string prog = "Microsoft SQL Server";
        var w = new W();
        w.U8(0xAD).U16(10 + prog.Length * 2).U8(1).Bytes([0x74, 0, 0, 4]).BVar(prog).Bytes([12, 0, 0x07, 0xD0]);
        Env(w, 1, BVar("ManuManage"), BVar("master"));
        Env(w, 7, [5, .. Collation], [0]);
        Env(w, 4, BVar(BitConverter.ToInt32(d, 8).ToString()), BVar("4096"));
        return Done(w, 0xFD, 0, 0, 0);
    }

    static byte[] BVar(string s) => new W().BVar(s).ToArray();

    static void Env(W w, int type, byte[] newValue, byte[] oldValue) =>
        w.U8(0xE3).U16(1 + newValue.Length + oldValue.Length).U8(type).Bytes(newValue).Bytes(oldValue);

    static W Done(W w, int token, int status, int cmd, long count) => w.U8(token).U16(status).U16(cmd).I64(count);

    void Respond(Action<TSql> run, bool rpc)
    {
        var results = new List<Result>();
        Exception err = null;
        try { run(new TSql(cat, conn, results)); }
        catch (Exception e) { err = e; }
        var w = new W();
        foreach (var r in results)
        {
            if (r.Names == null) { Done(w, rpc ? 0xFF : 0xFD, 0x11, 0xC3, r.Count); continue; }
            var plp = r.Names.Select((_, k) => r.Rows.Any(row => row[k] is string s && s.Length > 4000)).ToArray();
            w.U8(0x81).U16(r.Names.Length);
            for (int k = 0; k < r.Names.Length; k++)
            {
                w.I32(0).U16(1);
                _ = r.Types[k] switch
                {
                    Col.Int => w.U8(0x26).U8(4),
                    Col.BigInt => w.U8(0x26).U8(8),
                    Col.Bit => w.U8(0x68).U8(1),
                    Col.DateTime => w.U8(0x6F).U8(8),
                    Col.Float => w.U8(0x6D).U8(8),
                    Col.Decimal => w.U8(0x6A).U8(17).U8(38).U8(r.Scales[k]),
                    _ => w.U8(0xE7).U16(plp[k] ? 0xFFFF : 8000).Bytes(Collation)
                };
                w.BVar(r.Names[k].Length > 128 ? r.Names[k][..128] : r.Names[k]);
            }
            foreach (var row in r.Rows)
            {
                w.U8(0xD1);
                for (int k = 0; k < row.Length; k++) Value(w, r.Types[k], r.Scales[k], plp[k], row[k]);
            }
            Done(w, rpc ? 0xFF : 0xFD, 0x11, 0xC1, r.Rows.Count);
        }
        if (err != null) Error(w, err);
        if (rpc && err == null) w.U8(0x79).I32(0);
        Send(Done(w, rpc ? 0xFE : 0xFD, err == null ? 0 : 2, 0, 0));
    }

    static void Value(W w, Col c, byte scale, bool plp, object v)
    {
        if (v is DBNull && c < Col.NVarChar) { w.U8(0); return; }
        switch (c)
        {
            case Col.Int: w.U8(4).I32((int)v); break;
            case Col.BigInt: w.U8(8).I64((long)v); break;
            case Col.Bit: w.U8(1).U8((bool)v ? 1 : 0); break;
            case Col.Float: w.U8(8).Bytes(BitConverter.GetBytes((double)v)); break;
            case Col.DateTime:
                var d = (DateTime)v;
                int days = (d.Date - Epoch).Days;
                long t300 = (long)Math.Round(d.TimeOfDay.Ticks * 3 / 100000.0);
                if (t300 >= 25920000) { days++; t300 = 0; }
                w.U8(8).I32(days).I32((int)t300);
                break;
            case Col.Decimal:
                var m = decimal.Round((decimal)v, scale);
                var bytes = new byte[16];
                ((BigInteger)(Math.Abs(m) * (decimal)Math.Pow(10, scale))).TryWriteBytes(bytes, out _, isUnsigned: true);
                w.U8(17).U8(m < 0 ? 0 : 1).Bytes(bytes);
                break;
            default:
                var b = v is string s ? Encoding.Unicode.GetBytes(s) : null;
                if (!plp) { if (b == null) w.U16(0xFFFF); else w.U16(b.Length).Bytes(b); }
                else if (b == null) w.I64(-1);
                else { w.I64(b.Length); if (b.Length > 0) w.I32(b.Length).Bytes(b); w.I32(0); }
                break;
        }
    }

    static void Error(W w, Exception e)
    {
        string msg = e.Message.Length > 2000 ? e.Message[..2000] : e.Message;
        const string server = "ManuManage";
        w.U8(0xAA).U16(4 + 1 + 1 + 2 + msg.Length * 2 + 1 + server.Length * 2 + 1 + 4)
            .I32(e is SqlError se ? se.Number : 50000).U8(1).U8(16).U16(msg.Length).Bytes(Encoding.Unicode.GetBytes(msg))
            .BVar(server).BVar("").I32(1);
    }

    // RPC: sp_executesql (statement, declarations, then the named values) or a procedure of the schema.
    static void Rpc(TSql t, byte[] d)
    {
        int p = Headers(d), nl = BitConverter.ToUInt16(d, p);
        string name;
        if (nl == 0xFFFF) { name = BitConverter.ToUInt16(d, p + 2) == 10 ? "sp_executesql" : "?"; p += 4; }
        else { name = Encoding.Unicode.GetString(d, p + 2, nl * 2); p += 2 + nl * 2; }
        p += 2;
        var args = new List<(string Name, object Value)>();
        while (p < d.Length)
        {
            string pn = Encoding.Unicode.GetString(d, p + 1, d[p] * 2);
            p += 2 + d[p] * 2;
            args.Add((pn, Param(d, ref p)));
        }
        name = name[(name.LastIndexOf('.') + 1)..].Trim('[', ']');
        if (!name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)) { t.Call(name, args); return; }
        foreach (var a in args.Skip(2)) t.Set(a.Name, a.Value, false);
        t.RunBatch((string)args[0].Value);
    }

    // A parameter's TYPE_INFO and value: the types SqlClient sends for int, bool, double, DateTime, decimal and
    // string values, and for SqlDbType.VarChar.
    static object Param(byte[] d, ref int p)
    {
        byte ty = d[p++];
        switch (ty)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6F:   // INTN, BITN, FLTN, DATETIMN
            {
                int len = d[p + 1];
                var b = d.AsSpan(p + 2, len);
                p += 2 + len;
                if (len == 0) return DBNull.Value;
                return ty switch
                {
                    0x26 => len switch { 1 => (object)(int)b[0], 2 => (int)BitConverter.ToInt16(b), 4 => BitConverter.ToInt32(b), _ => BitConverter.ToInt64(b) },
                    0x68 => b[0] != 0,
                    0x6D => len == 4 ? BitConverter.ToSingle(b) : BitConverter.ToDouble(b),
                    _ => Epoch.AddDays(BitConverter.ToInt32(b)).AddTicks((long)Math.Round(BitConverter.ToUInt32(b[4..]) * 100000.0 / 3))
                };
            }
            case 0x6A: case 0x6C:   // DECIMALN, NUMERICN
            {
                byte scale = d[p + 2];
                int len = d[p + 3];
                p += 4 + len;
                if (len == 0) return DBNull.Value;
                var m = (decimal)new BigInteger(d.AsSpan(p - len + 1, len - 1), isUnsigned: true) / (decimal)Math.Pow(10, scale);
                return d[p - len] == 1 ? m : -m;
            }
            case 0xE7: case 0xA7: case 0x63:   // NVARCHAR, VARCHAR, NTEXT (a statement over 4000 characters)
            {
                int max = ty == 0x63 ? -1 : BitConverter.ToUInt16(d, p);
                p += (ty == 0x63 ? 4 : 2) + 5;
                byte[] b = null;
                if (max == 0xFFFF)
                {
                    p += 8;
                    if (BitConverter.ToInt64(d, p - 8) != -1)
                    {
                        var ms = new MemoryStream();
                        for (int n; (n = BitConverter.ToInt32(d, p)) != 0; p += 4 + n) ms.Write(d, p + 4, n);
                        b = ms.ToArray();
                        p += 4;
                    }
                }
                else
                {
                    int len = ty == 0x63 ? BitConverter.ToInt32(d, p) : BitConverter.ToUInt16(d, p);
                    p += ty == 0x63 ? 4 : 2;
                    if (len >= 0 && len != 0xFFFF) { b = d[p..(p + len)]; p += len; }
                }
                if (b == null) return DBNull.Value;
                return ty == 0xA7 ? Encoding.GetEncoding(1252).GetString(b) : Encoding.Unicode.GetString(b);
            }
        }
        // Any other parameter type ends the RPC with this error, where SQL Server would accept it.
        throw new SqlError(8016, $"Parameter type 0x{ty:X2} is not supported here.");
    }

    // Transaction-manager request: 5 begin, 7 commit, 8 rollback.
    void Tran(byte[] d)
    {
        int type = BitConverter.ToUInt16(d, Headers(d));
        var w = new W();
        try
        {
            if (type == 5)
            {
                if (!inTran) { Sql("BEGIN IMMEDIATE"); inTran = true; tranId++; }
                Env(w, 8, [8, .. BitConverter.GetBytes(tranId)], [0]);
            }
            else if (type is 7 or 8)
            {
                EndTran(type == 7);
                Env(w, type == 7 ? 9 : 10, [0], [8, .. BitConverter.GetBytes(tranId)]);
            }
            else throw new SqlError(8525, "Only local transactions are supported here.");
            Done(w, 0xFD, 0, 0, 0);
        }
        catch (Exception e)
        {
            Error(w, e);
            Done(w, 0xFD, 2, 0, 0);
        }
        Send(w);
    }

    void EndTran(bool commit)
    {
        if (!inTran) return;
        inTran = false;
        Sql(commit ? "COMMIT" : "ROLLBACK");
    }

    void Sql(string sql)
    {
        using var cmd = new SqliteCommand(sql, conn);
        cmd.ExecuteNonQuery();
    }
}
