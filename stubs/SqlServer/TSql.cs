// Stand-in for Microsoft SQL Server: the T-SQL that the program and db/schema.sql use, carried out on SQLite.
// A batch is split into statements; DECLARE, SET @v and SELECT @v = ... keep the batch's variables here,
// every other statement is rewritten for SQLite and run with them bound.
using System.Globalization;
using System.Numerics;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServer;

enum K { Ws, Str, Id, Var, Num, Op, Raw }

sealed class Tok(K kind, string text)
{
    public K Kind = kind;
    public string Text = text;
    public string Name => Kind == K.Id && Text[0] is '[' or '"' ? Text[1..^1] : Text;
    public bool Is(string word) => Kind is K.Id or K.Op && Name.Equals(word, StringComparison.OrdinalIgnoreCase);
    public Tok Copy() => new(Kind, Text);
}

sealed class SqlError(int number, string message) : Exception(message)
{
    public int Number = number;
}

enum Col { Int, BigInt, Bit, DateTime, Decimal, Float, NVarChar }

sealed class Result
{
    public string[] Names;
    public Col[] Types;
    public byte[] Scales;
    public List<object[]> Rows;
    public int Count;
}

sealed class TSql(Catalog cat, SqliteConnection conn, List<Result> results)
{
    public const string Now = "(strftime('%Y-%m-%d %H:%M:%f','now','localtime'))";
    static readonly StringComparer Ci = StringComparer.OrdinalIgnoreCase;
    static readonly HashSet<string> Starts = new(Ci) { "SELECT", "INSERT", "UPDATE", "DELETE", "SET", "DECLARE", "CREATE", "DROP" };
    static readonly Regex DateText = new(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d\d\d$");   // the stored form of dates
    readonly Dictionary<string, object> vars = new(Ci);
    readonly HashSet<string> textVars = new(Ci);
    public bool DefinitionsOnly;

    public void Set(string name, object value, bool text)
    {
        vars[name] = value ?? DBNull.Value;
        if (text || value is string) textVars.Add(name);
    }

    public void RunBatch(string sql)
    {
        foreach (var statement in Statements(Lex(sql))) Statement(statement);
    }

    public void Call(string name, List<(string Name, object Value)> args)
    {
        if (!cat.Procs.TryGetValue(name, out var p)) throw new SqlError(2812, $"Could not find stored procedure '{name}'.");
        for (int k = 0; k < p.Params.Count; k++)
        {
            int a = args.FindIndex(x => Ci.Equals(x.Name, p.Params[k]));
            object v = a >= 0 ? args[a].Value : p.Defaults[k] != null ? Eval(p.Defaults[k]) : DBNull.Value;
            Set(p.Params[k], v, p.TextParams[k]);
        }
        foreach (var statement in Statements(p.Body)) Statement(statement);
    }

    // ---- tokens

    public static List<Tok> Lex(string s)
    {
        var t = new List<Tok>();
        for (int i = 0, j; i < s.Length; i = j)
        {
            char c = s[i];
            j = i + 1;
            K k = K.Op;
            if (char.IsWhiteSpace(c)) { while (j < s.Length && char.IsWhiteSpace(s[j])) j++; k = K.Ws; }
            else if (c == '-' && At(s, j, '-') || c == '/' && At(s, j, '*'))
            {
                j = c == '-' ? s.IndexOf('\n', i) : s.IndexOf("*/", j) + 2;
                if (j < 2) j = s.Length;
                t.Add(new Tok(K.Ws, " "));
                continue;
            }
            else if (c == '\'' || c is 'N' or 'n' && At(s, j, '\''))
            {
                if (c != '\'') { i++; j++; }
                while (j < s.Length && !(s[j] == '\'' && !At(s, j + 1, '\''))) j += s[j] == '\'' ? 2 : 1;
                j = Math.Min(j + 1, s.Length);
                k = K.Str;
            }
            else if (c is '[' or '"') { j = s.IndexOf(c == '[' ? ']' : '"', j) + 1; if (j == 0) j = s.Length; k = K.Id; }
            else if (c == '@') { while (j < s.Length && (char.IsLetterOrDigit(s[j]) || s[j] is '_' or '@' or '#' or '$')) j++; k = K.Var; }
            else if (char.IsDigit(c)) { while (j < s.Length && (char.IsDigit(s[j]) || s[j] == '.')) j++; k = K.Num; }
            else if (char.IsLetter(c) || c is '_' or '#') { while (j < s.Length && (char.IsLetterOrDigit(s[j]) || s[j] is '_' or '#' or '$')) j++; k = K.Id; }
            else if (j < s.Length && s.Substring(i, 2) is "<=" or ">=" or "<>" or "!=" or "||") j++;
            t.Add(new Tok(k, s[i..j]));
        }
        return t;
    }

    static bool At(string s, int i, char c) => i < s.Length && s[i] == c;
    internal static int Sig(List<Tok> t, int i) { while (i < t.Count && t[i].Kind == K.Ws) i++; return i; }
    internal static int Prev(List<Tok> t, int i) { i--; while (i >= 0 && t[i].Kind == K.Ws) i--; return i; }
    internal static bool IsAt(List<Tok> t, int i, string w) => i >= 0 && i < t.Count && t[i].Is(w);
    static string Text(List<Tok> t, int s, int e) => string.Concat(t.GetRange(s, e - s).Select(x => x.Text)).Trim();

    internal static int Close(List<Tok> t, int open)
    {
        for (int i = open, d = 0; i < t.Count; i++)
            if (t[i].Is("(")) d++;
            else if (t[i].Is(")") && --d == 0) return i;
        throw new SqlError(102, "Incorrect syntax: a '(' is not closed.");
    }

    static int Open(List<Tok> t, int close)
    {
        for (int i = close, d = 0; i >= 0; i--)
            if (t[i].Is(")")) d++;
            else if (t[i].Is("(") && --d == 0) return i;
        return close;
    }

    // Ranges [s, e) of the comma-separated parts of t[s..e) at depth 0.
    internal static List<(int s, int e)> Split(List<Tok> t, int s, int e)
    {
        var r = new List<(int, int)>();
        for (int i = s, d = 0; i <= e; i++)
        {
            if (i == e || d == 0 && t[i].Is(",")) { r.Add((s, i)); s = i + 1; }
            else if (t[i].Is("(")) d++;
            else if (t[i].Is(")")) d--;
        }
        return r;
    }

    internal static int Find(List<Tok> t, int s, int e, string w)
    {
        for (int i = s, d = 0; i < e; i++)
            if (t[i].Is("(")) d++;
            else if (t[i].Is(")")) d--;
            else if (d == 0 && t[i].Is(w)) return i;
        return -1;
    }

    static void Replace(List<Tok> t, int s, int e, string raw)
    {
        t.RemoveRange(s, e - s + 1);
        t.Insert(s, new Tok(K.Raw, raw));
    }

    internal static bool IsTextType(Tok ty) => ty.Name.Contains("CHAR", StringComparison.OrdinalIgnoreCase) || ty.Name.Contains("TEXT", StringComparison.OrdinalIgnoreCase);

    // ---- statements

    // A batch's statements: ended by ';' or by the next statement's first word (a CREATE PROCEDURE, FUNCTION or
    // VIEW takes the rest of its batch).
    static List<List<Tok>> Statements(List<Tok> t)
    {
        var list = new List<List<Tok>>();
        for (int i = 0; ;)
        {
            i = Sig(t, i);
            if (i >= t.Count) return list;
            if (t[i].Is(";")) { i++; continue; }
            int start = i, w = Sig(t, i + 1);
            string first = t[i].Text.ToUpperInvariant();
            if (first == "CREATE" && w < t.Count && t[w].Text.ToUpperInvariant() is "PROC" or "PROCEDURE" or "FUNCTION" or "VIEW") i = t.Count;
            for (int d = 0; i < t.Count; i++)
            {
                var x = t[i];
                if (x.Is("(")) d++;
                else if (x.Is(")")) d--;
                else if (d == 0 && (x.Is(";") || i > start && x.Kind == K.Id && Starts.Contains(x.Text) && Boundary(t, i, first))) break;
            }
            list.Add(t.GetRange(start, i - start));
        }
    }

    static bool Boundary(List<Tok> t, int i, string first)
    {
        if (t[i].Is("SET")) return first != "UPDATE";
        if (!t[i].Is("SELECT")) return true;
        int p = Prev(t, i);
        return first != "INSERT" && !(IsAt(t, p, "UNION") || IsAt(t, p, "ALL") || IsAt(t, p, "EXCEPT") || IsAt(t, p, "INTERSECT"));
    }

    void Statement(List<Tok> t)
    {
        int i = Sig(t, 0);
        string w = t[i].Text.ToUpperInvariant();
        if (w == "CREATE")
        {
            int j = Sig(t, i + 1);
            if (IsAt(t, j, "OR")) j = Sig(t, Sig(t, j + 1) + 1);
            if (t[j].Text.ToUpperInvariant() is "PROC" or "PROCEDURE" or "FUNCTION") { cat.Define(t, j); return; }
            if (DefinitionsOnly) return;
            Run(t[j].Is("TABLE") ? Table(t) : t);
            cat.Refresh(conn);
            return;
        }
        if (DefinitionsOnly) return;
        switch (w)
        {
            case "DECLARE":
                foreach (var (s, e) in Split(t, i + 1, t.Count))
                {
                    int v = Sig(t, s), eq = Find(t, v, e, "=");
                    Set(t[v].Text, eq < 0 ? DBNull.Value : Eval(t.GetRange(eq + 1, e - eq - 1)), IsTextType(t[Sig(t, v + 1)]));
                }
                return;
            case "SET":
                int sv = Sig(t, i + 1);
                if (t[sv].Kind == K.Var)
                {
                    int eq = Sig(t, sv + 1);
                    Set(t[sv].Text, Eval(t.GetRange(eq + 1, t.Count - eq - 1)), textVars.Contains(t[sv].Text));
                }
                return;
            case "SELECT":
                int av = Sig(t, i + 1);
                if (t[av].Kind == K.Var && IsAt(t, Sig(t, av + 1), "=")) { Assign(t, i); return; }
                break;
        }
        Run(t);
    }

    // SELECT @a = x, @b = y [FROM ...]: the variables take the last row's values.
    void Assign(List<Tok> t, int i)
    {
        int from = Find(t, i + 1, t.Count, "FROM");
        if (from < 0) from = t.Count;
        var names = new List<string>();
        var q = new List<Tok> { new(K.Raw, "SELECT ") };
        foreach (var (s, e) in Split(t, i + 1, from))
        {
            int v = Sig(t, s), eq = Sig(t, v + 1);
            if (names.Count > 0) q.Add(new Tok(K.Op, ","));
            names.Add(t[v].Text);
            q.AddRange(t.GetRange(eq + 1, e - eq - 1));
        }
        q.Add(new Tok(K.Ws, " "));
        q.AddRange(t.GetRange(from, t.Count - from));
        var rows = Query(q, out _, out _);
        if (rows.Count > 0)
            for (int k = 0; k < names.Count; k++) Set(names[k], rows[^1][k], textVars.Contains(names[k]));
    }

    object Eval(List<Tok> expr)
    {
        var q = new List<Tok> { new(K.Raw, "SELECT ") };
        q.AddRange(expr);
        var rows = Query(q, out _, out _);
        return rows.Count > 0 ? rows[0][0] : DBNull.Value;
    }

    List<object[]> Query(List<Tok> t, out string[] names, out string[] decl)
    {
        using var cmd = conn.CreateCommand();
        cmd.CommandText = Rewrite(t, out var used);
        foreach (var name in used)
        {
            if (!vars.TryGetValue(name, out var v)) throw new SqlError(137, $"Must declare the scalar variable \"{name}\".");
            cmd.Parameters.AddWithValue(name, v switch
            {
                DateTime d => d.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture),
                bool b => b ? 1L : 0L,
                decimal m => (double)m,
                _ => v
            });
        }
        using var r = cmd.ExecuteReader();
        var rows = new List<object[]>();
        names = new string[r.FieldCount];
        decl = new string[r.FieldCount];
        for (int k = 0; k < names.Length; k++) { names[k] = r.GetName(k); decl[k] = r.GetDataTypeName(k); }
        while (r.Read())
        {
            var row = new object[names.Length];
            r.GetValues(row);
            rows.Add(row);
        }
        if (names.Length == 0) names = null;
        Count = r.RecordsAffected;
        return rows;
    }

    int Count;

    // Runs a statement and keeps what it gives for the client: rows typed as SQL Server would type them.
    void Run(List<Tok> t)
    {
        var rows = Query(t, out var names, out var decl);
        if (names == null) { results.Add(new Result { Count = Math.Max(Count, 0) }); return; }
        var res = new Result { Names = names, Types = new Col[names.Length], Scales = new byte[names.Length], Rows = rows };
        for (int k = 0; k < names.Length; k++)
        {
            var vals = rows.Select(r => r[k]).Where(v => v is not DBNull).ToList();
            Col c = decl[k].ToUpperInvariant() switch
            {
                "INT" => vals.All(v => v is long l && l is >= int.MinValue and <= int.MaxValue) ? Col.Int : Col.BigInt,
                "BIGINT" => Col.BigInt,
                "BIT" => Col.Bit,
                "DATETIME" or "SMALLDATETIME" => Col.DateTime,
                "DECIMAL" or "NUMERIC" => Col.Decimal,
                "FLOAT" => Col.Float,
                "CHAR" or "VARCHAR" or "NVARCHAR" => Col.NVarChar,
                _ => vals.Count == 0 ? Col.NVarChar
                    : vals.All(v => v is long l && l is >= int.MinValue and <= int.MaxValue) ? Col.Int
                    : vals.All(v => v is long) ? Col.BigInt
                    : vals.All(v => v is long or double) ? Col.Float
                    : vals.All(v => v is string s && DateText.IsMatch(s)) ? Col.DateTime : Col.NVarChar
            };
            res.Types[k] = c;
            foreach (var row in rows)
            {
                object v = row[k];
                if (v is DBNull) continue;
                row[k] = c switch
                {
                    Col.Int => Convert.ToInt32(v, CultureInfo.InvariantCulture),
                    Col.BigInt => Convert.ToInt64(v, CultureInfo.InvariantCulture),
                    Col.Bit => Convert.ToInt64(v, CultureInfo.InvariantCulture) != 0,
                    Col.DateTime => DateTime.Parse(Convert.ToString(v, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture),
                    Col.Decimal => Convert.ToDecimal(v, CultureInfo.InvariantCulture),
                    Col.Float => Convert.ToDouble(v, CultureInfo.InvariantCulture),
                    Col.NVarChar => Convert.ToString(v, CultureInfo.InvariantCulture),
                    _ => v
                };
                if (c == Col.Decimal) res.Scales[k] = Math.Max(res.Scales[k], Math.Min((byte)10, ((decimal)row[k]).Scale));
            }
        }
        results.Add(res);
    }

    // ---- T-SQL to SQLite

    string Rewrite(List<Tok> input, out List<string> used)
    {
        var t = input.Select(x => x.Copy()).ToList();
        for (int i = t.Count - 2; i >= 0; i--)
            if (t[i].Is("dbo") && t[i + 1].Is(".")) t.RemoveRange(i, 2);
        Inline(t);
        used = t.Where(x => x.Kind == K.Var).Select(x => x.Text).Distinct().ToList();
        Concat(t);
        Calls(t);
        for (int i = t.Count - 1; i >= 0; i--)
        {
            int o = Sig(t, i + 1);
            if (t[i].Is("WITH") && IsAt(t, o, "(") && IsAt(t, Sig(t, o + 1), "NOLOCK")) t.RemoveRange(i, Close(t, o) - i + 1);
        }
        int f = Sig(t, 0), n = Sig(t, f + 1);
        if (IsAt(t, f, "INSERT") && !IsAt(t, n, "INTO")) t.Insert(f + 1, new Tok(K.Raw, " INTO"));
        if (IsAt(t, f, "DELETE") && !IsAt(t, n, "FROM")) t.Insert(f + 1, new Tok(K.Raw, " FROM"));
        Top(t);
        return string.Concat(t.Select(x => x.Text));
    }

    // A function of the schema becomes a subquery (table function) or a scalar expression, its parameters
    // replaced by the call's arguments.
    void Inline(List<Tok> t)
    {
        for (int i = t.Count - 1; i >= 0; i--)
        {
            int o = Sig(t, i + 1);
            if (t[i].Kind != K.Id || !IsAt(t, o, "(") || !cat.Funcs.TryGetValue(t[i].Name, out var fn)) continue;
            int c = Close(t, o);
            var args = Split(t, o + 1, c);
            var body = new List<Tok> { new(K.Op, "(") };
            foreach (var x in fn.Body)
            {
                int p = x.Kind == K.Var ? fn.Params.FindIndex(n => Ci.Equals(n, x.Text)) : -1;
                if (p < 0) { body.Add(x.Copy()); continue; }
                body.Add(new Tok(K.Op, "("));
                body.AddRange(t.GetRange(args[p].s, args[p].e - args[p].s).Select(a => a.Copy()));
                body.Add(new Tok(K.Op, ")"));
            }
            body.Add(new Tok(K.Op, ")"));
            t.RemoveRange(i, c - i + 1);
            t.InsertRange(i, body);
        }
    }

    // String + becomes ||: where an operand is text and none is a number literal.
    void Concat(List<Tok> t)
    {
        for (int i = 0; i < t.Count; i++)
        {
            if (t[i].Kind != K.Op || t[i].Text != "+") continue;
            int p = Prev(t, i), ls = p;
            if (p < 0) continue;
            if (t[p].Is(")"))
            {
                ls = Open(t, p);
                int q = Prev(t, ls);
                if (q >= 0 && t[q].Kind == K.Id) ls = q;
            }
            else while (t[ls].Kind == K.Id && IsAt(t, Prev(t, ls), ".")) ls = Prev(t, Prev(t, ls));
            var (rs, re) = Operand(t, Sig(t, i + 1));
            if (rs >= t.Count || t[ls].Kind == K.Num || t[rs].Kind == K.Num && rs == re) continue;
            if (IsText(t, ls, p) || IsText(t, rs, re)) t[i].Text = "||";
        }
    }

    static (int s, int e) Operand(List<Tok> t, int s)
    {
        if (s >= t.Count) return (s, s);
        if (t[s].Is("(")) return (s, Close(t, s));
        if (t[s].Kind != K.Id) return (s, s);
        int n = Sig(t, s + 1);
        if (IsAt(t, n, "(")) return (s, Close(t, n));
        int e = s;
        while (IsAt(t, Sig(t, e + 1), ".")) e = Sig(t, Sig(t, e + 1) + 1);
        return (s, e);
    }

    bool IsText(List<Tok> t, int s, int e)
    {
        var x = t[s];
        if (s == e || x.Kind == K.Id && t[e].Kind == K.Id)
            return x.Kind == K.Str || x.Kind == K.Var && (textVars.Contains(x.Text) || vars.GetValueOrDefault(x.Text) is string)
                || t[e].Kind == K.Id && cat.TextCols.Contains(t[e].Name);
        if (x.Is("(")) return IsTextExpr(t, s + 1, e);
        int o = Sig(t, s + 1);
        var a = Split(t, o + 1, e);
        switch (x.Text.ToUpperInvariant())
        {
            case "RTRIM": case "LTRIM": case "UPPER": case "LOWER": case "RIGHT": case "REPLACE":
                return true;
            case "CONVERT":
                return IsTextType(t[Sig(t, o + 1)]);
            case "CAST":
                int k = Find(t, o + 1, e, "AS");
                return k > 0 && IsTextType(t[Sig(t, k + 1)]);
            case "ISNULL": case "COALESCE": case "MAX": case "MIN":
                return IsTextExpr(t, a[0].s, a[0].e);
        }
        return false;
    }

    bool IsTextExpr(List<Tok> t, int s, int e)
    {
        s = Sig(t, s);
        int b = Prev(t, e);
        if (s > b) return false;
        return Operand(t, s).e == b ? IsText(t, s, b) : t.Skip(s).Take(b - s + 1).Any(x => x.Kind == K.Str || x.Text == "||");
    }

    // Calls of T-SQL functions SQLite lacks, innermost first.
    static void Calls(List<Tok> t)
    {
        for (int i = t.Count - 1; i >= 0; i--)
        {
            int o = Sig(t, i + 1);
            if (t[i].Kind != K.Id || !IsAt(t, o, "(")) continue;
            string f = t[i].Text.ToUpperInvariant();
            if (f == "ISNULL") { t[i].Text = "IFNULL"; continue; }
            int c = Close(t, o);
            var a = Split(t, o + 1, c).Select(r => Text(t, r.s, r.e)).ToList();
            int asAt = f == "CAST" ? Find(t, o + 1, c, "AS") : -1;
            if (f is "DATEDIFF" or "DATEADD" && a[0].ToUpperInvariant() is not ("D" or "DD" or "DAY"))
                throw new SqlError(155, $"'{a[0]}' is not a recognized {f.ToLowerInvariant()} option here.");
            string r = f switch
            {
                "GETDATE" => Now,
                "CONVERT" => ConvertCall(a[0], a[1], a.Count > 2 ? a[2] : null),
                "CAST" when asAt > 0 => Cast(Text(t, asAt + 1, c), Text(t, o + 1, asAt)),
                "DATEDIFF" => $"CAST(julianday(date({a[2]}))-julianday(date({a[1]})) AS INTEGER)",
                "DATEADD" => $"strftime('%Y-%m-%d %H:%M:%f',{a[2]},({a[1]})||' days')",
                "RIGHT" => $"substr({a[0]},-({a[1]}))",
                "IDENT_CURRENT" => $"IFNULL((SELECT seq FROM sqlite_sequence WHERE name={a[0]} COLLATE NOCASE),0)",
                _ => null
            };
            if (r != null) Replace(t, i, c, r);
        }
    }

    // CONVERT(type, date, 112 | 120) formats a date; CAST(x AS SMALLDATETIME) rounds it to the minute.
    static string ConvertCall(string type, string x, string style)
    {
        string fmt = style?.Trim() switch { "112" => "%Y%m%d", "120" => "%Y-%m-%d %H:%M:%S", _ => null };
        if (fmt == null) return Cast(type, x);
        var len = Regex.Match(type, @"\(\s*(\d+)\s*\)");
        return len.Success ? $"substr(strftime('{fmt}',{x}),1,{len.Groups[1].Value})" : $"strftime('{fmt}',{x})";
    }

    static string Cast(string type, string x) => type.Equals("SMALLDATETIME", StringComparison.OrdinalIgnoreCase)
        ? $"strftime('%Y-%m-%d %H:%M:00.000',{x},'+30 seconds')" : $"CAST({x} AS {type})";

    // SELECT [DISTINCT] TOP n ... becomes ... LIMIT n at the end of the same (sub)query.
    static void Top(List<Tok> t)
    {
        for (int i = t.Count - 1; i >= 0; i--)
        {
            int j = Sig(t, i + 1);
            if (!t[i].Is("SELECT")) continue;
            if (IsAt(t, j, "DISTINCT")) j = Sig(t, j + 1);
            if (!IsAt(t, j, "TOP")) continue;
            int k = Sig(t, j + 1), end = t[k].Is("(") ? Close(t, k) : k;
            string n = Text(t, k, end + 1);
            t.RemoveRange(j, end - j + 1);
            t.Insert(j, new Tok(K.Ws, " "));
            int p = i + 1;
            for (int d = 0; p < t.Count; p++)
                if (t[p].Is("(")) d++;
                else if (t[p].Is(")") && d-- == 0 || d == 0 && t[p].Is(";")) break;
            t.Insert(p, new Tok(K.Raw, " LIMIT " + n));
        }
    }

    // CREATE TABLE: IDENTITY columns become INTEGER PRIMARY KEY AUTOINCREMENT, text compares without case.
    static List<Tok> Table(List<Tok> src)
    {
        var t = src.Where(x => !x.Is("CLUSTERED") && !x.Is("NONCLUSTERED")).Select(x => x.Copy()).ToList();
        for (int i = t.Count - 3; i >= 0; i--)
            if (t[i].Is("(") && IsAt(t, Sig(t, i + 1), "MAX") && IsAt(t, Sig(t, Sig(t, i + 1) + 1), ")")) t.RemoveRange(i, Sig(t, Sig(t, i + 1) + 1) - i + 1);
        int o = t.FindIndex(x => x.Is("(")), c = Close(t, o);
        t.RemoveRange(c + 1, t.Count - c - 1);
        bool identity = t.Any(x => x.Is("IDENTITY"));
        var cols = Split(t, o + 1, c);
        for (int k = cols.Count - 1; k >= 0; k--)
        {
            var (s, e) = cols[k];
            int n = Sig(t, s), ty = Sig(t, n + 1);
            if (t.Skip(s).Take(e - s).Any(x => x.Is("IDENTITY"))) { Replace(t, s, e - 1, $" {t[n].Text} INTEGER PRIMARY KEY AUTOINCREMENT"); continue; }
            int pk = Find(t, s, e, "PRIMARY");
            if (identity && pk >= 0) { t[pk].Text = "UNIQUE"; t[Sig(t, pk + 1)].Text = ""; }
            if (ty < e && IsTextType(t[ty]) && !t[n].Is("CONSTRAINT"))
            {
                int after = IsAt(t, Sig(t, ty + 1), "(") ? Close(t, Sig(t, ty + 1)) : ty;
                t.Insert(after + 1, new Tok(K.Raw, " COLLATE NOCASE"));
            }
        }
        return t;
    }
}
