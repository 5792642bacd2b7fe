// Stand-in for Microsoft SQL Server (see README.md): a TDS 7.4 server on 127.0.0.1 whose work SQLite does.
//   dotnet SqlServer.dll --port N --database FILE --schema db/schema.sql [--data db/sample.sql]
// A missing database file is made from the schema (and the data), batches separated by GO lines; the
// schema's procedures and functions are read again at every start and kept here.
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SqlServer;
using static SqlServer.TSql;

var opt = new Dictionary<string, string>();
for (int i = 0; i + 1 < args.Length; i += 2) opt[args[i]] = args[i + 1];
Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
string db = Path.GetFullPath(opt["--database"]);
var cat = new Catalog(db);
bool fresh = !File.Exists(db);
try
{
    using var c = cat.Open();
    if (fresh) new SqliteCommand("BEGIN", c).ExecuteNonQuery();
    cat.Load(c, File.ReadAllText(opt["--schema"]), fresh);
    if (fresh && opt.TryGetValue("--data", out var data)) cat.Load(c, File.ReadAllText(data), true);
    if (fresh) new SqliteCommand("COMMIT", c).ExecuteNonQuery();
}
catch (Exception e)
{
    if (fresh) File.Delete(db);
    Console.Error.WriteLine(e);
    return 1;
}
var listener = new TcpListener(IPAddress.Loopback, int.Parse(opt["--port"]));
listener.Start();
Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{opt["--port"]}");
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() => new TdsSession(client, cat).Run()) { IsBackground = true }.Start();
}

namespace SqlServer
{
    sealed class Routine
    {
        public List<string> Params = [];
        public List<bool> TextParams = [];
        public List<List<Tok>> Defaults = [];
        public List<Tok> Body;
    }

    // The database file, the schema's procedures and functions, and which column names hold text.
    sealed class Catalog(string path)
    {
        public readonly Dictionary<string, Routine> Procs = new(StringComparer.OrdinalIgnoreCase), Funcs = new(StringComparer.OrdinalIgnoreCase);
        public HashSet<string> TextCols = [];

        public SqliteConnection Open()
        {
            var c = new SqliteConnection($"Data Source={path};Pooling=False");
            c.Open();
            return c;
        }

        public void Load(SqliteConnection c, string script, bool execute)
        {
            foreach (var batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
            {
                try { new TSql(this, c, []) { DefinitionsOnly = !execute }.RunBatch(batch); }
                catch (Exception e) { throw new Exception($"{e.Message}{Environment.NewLine}{batch.Trim()}", e); }
            }
            Refresh(c);
        }

        public void Refresh(SqliteConnection c)
        {
            var set = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            using var cmd = new SqliteCommand("SELECT p.name, p.type FROM sqlite_master m, pragma_table_info(m.name) p WHERE m.type IN ('table','view')", c);
            using var r = cmd.ExecuteReader();
            while (r.Read())
                if (r.GetString(1).Contains("CHAR", StringComparison.OrdinalIgnoreCase) || r.GetString(1).Contains("TEXT", StringComparison.OrdinalIgnoreCase)) set.Add(r.GetString(0));
            TextCols = set;
        }

        // CREATE PROCEDURE name @p type [= default], ... AS body; CREATE FUNCTION name(@p type, ...) RETURNS ...
        // AS [BEGIN] RETURN expr [END]. t[j] is PROCEDURE or FUNCTION.
        public void Define(List<Tok> t, int j)
        {
            int n = Sig(t, j + 1);
            if (t[n].Is("dbo")) n = Sig(t, Sig(t, n + 1) + 1);
            var r = new Routine();
            if (t[j].Is("FUNCTION"))
            {
                int o = Sig(t, n + 1), c = Close(t, o);
                Params(t, o + 1, c, r);
                int asAt = Find(t, c + 1, t.Count, "AS");
                var b = t.GetRange(asAt + 1, t.Count - asAt - 1);
                int s = Sig(b, 0), e = Prev(b, b.Count);
                if (IsAt(b, s, "BEGIN") && IsAt(b, e, "END")) b = b.GetRange(s + 1, e - s - 1);
                s = Sig(b, 0);
                if (IsAt(b, s, "RETURN")) s = Sig(b, s + 1);
                e = Prev(b, b.Count);
                while (IsAt(b, e, ";")) e = Prev(b, e);
                if (b[s].Is("(") && Close(b, s) == e) { s++; e--; }
                r.Body = b.GetRange(s, e - s + 1);
                Funcs[t[n].Name] = r;
            }
            else
            {
                int asAt = Find(t, n + 1, t.Count, "AS"), ps = Sig(t, n + 1), pe = asAt;
                if (IsAt(t, ps, "(")) { pe = Close(t, ps); ps++; }
                Params(t, ps, pe, r);
                r.Body = t.GetRange(asAt + 1, t.Count - asAt - 1);
                Procs[t[n].Name] = r;
            }
        }

        static void Params(List<Tok> t, int s, int e, Routine r)
        {
            if (Sig(t, s) >= e) return;
            foreach (var (ps, pe) in Split(t, s, e))
            {
                int v = Sig(t, ps), eq = Find(t, v, pe, "=");
                r.Params.Add(t[v].Text);
                r.TextParams.Add(IsTextType(t[Sig(t, v + 1)]));
                r.Defaults.Add(eq < 0 ? null : t.GetRange(eq + 1, pe - eq - 1));
            }
        }
    }
}
