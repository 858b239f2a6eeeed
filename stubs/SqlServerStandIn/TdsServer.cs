// Stands in for Microsoft SQL Server (TDS endpoint) for the service's data layer: a small TDS 7.4 server on a
// loopback port that logs Mono's System.Data.SqlClient in (no encryption, SQL login) and hands each SQL batch or
// sp_executesql call to SQLite, where the database is attached as "dbo". SQLite already matches table and column
// names without regard to case; parameter names are matched the same way here, and NVARCHAR columns compare
// case-insensitively, as on SQL Server's default collation.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public class TdsServer
    {
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
        static readonly Regex SetOption = new Regex(@"\bSET\s+(NOCOUNT|FMTONLY|NO_BROWSETABLE)\s+(ON|OFF)\s*;?", RegexOptions.IgnoreCase);
        static readonly Regex Param = new Regex(@"'(?:[^']|'')*'|@\w+");
        readonly string user, password, schema, dbFile;
        readonly List<TcpClient> clients = new List<TcpClient>();
        TcpListener listener;
        SqliteConnection db;

        public int Port { get; private set; }

        /// <summary>port 0 picks a free one; schemaPath null looks for 005's script above this assembly;
        /// dbFile null keeps the database in memory (fresh on every start), else the file is kept between runs.</summary>
        public TdsServer(int port, string user, string password, string schemaPath = null, string dbFile = null)
        {
            Port = port; this.user = user; this.password = password; this.dbFile = dbFile;
            schema = schemaPath ?? FindSchema();
        }

        public static string FindSchema()
        {
            for (var d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); d != null; d = d.Parent)
            {
                string p = Path.Combine(d.FullName, "GartaTec", "src", "Database", "HID_SiPassDb2.sql");
                if (File.Exists(p)) return p;
            }
            throw new FileNotFoundException("HID_SiPassDb2.sql not found; give --schema");
        }

        public void Start()
        {
            bool isNew = dbFile == null || !File.Exists(dbFile) || new FileInfo(dbFile).Length == 0;
            db = new SqliteConnection("Data Source=:memory:");
            db.Open();
            using (var c = new SqliteCommand("ATTACH DATABASE '" + (dbFile ?? ":memory:").Replace("'", "''") + "' AS dbo", db)) c.ExecuteNonQuery();
            if (isNew)
                using (var c = new SqliteCommand(Regex.Replace(File.ReadAllText(schema), @"NVARCHAR\s*\(\s*\w+\s*\)", "$0 COLLATE NOCASE", RegexOptions.IgnoreCase), db))
                    c.ExecuteNonQuery();
            listener = new TcpListener(IPAddress.Loopback, Port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
            lock (clients) foreach (var c in clients) c.Close();
            lock (db) db.Close();
        }

        void Accept()
        {
            try
            {
                for (;;)
                {
                    var c = listener.AcceptTcpClient();
                    lock (clients) clients.Add(c);
                    new Thread(() => Session(c)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        void Session(TcpClient c)
        {
            int size = 4096;
            try
            {
                var s = c.GetStream();
                for (byte[] m; (m = Read(s, out byte type)) != null;)
                {
                    var o = new MemoryStream();
                    var w = new BinaryWriter(o);
                    bool open = true;
                    try
                    {
                        if (type == 0x12) w.Write(new byte[] { 0, 0, 21, 0, 6, 1, 0, 27, 0, 1, 2, 0, 28, 0, 1, 4, 0, 29, 0, 1, 0xFF,
                            15, 0, 0x07, 0xD0, 0, 0, 2, 0, 0 }); // PRELOGIN: VERSION, ENCRYPTION = not supported, INSTOPT, MARS
                        else if (type == 0x10) open = Login(m, w, ref size);
                        else if (type == 1) Run(w, Encoding.Unicode.GetString(m, Headers(m), m.Length - Headers(m)), new Dictionary<string, object>(), 0xFD);
                        else if (type == 3) Rpc(m, w);
                        else if (type == 6) Done(w, 0x20, 0, 0, 0xFD); // attention acknowledged
                    }
                    catch (Exception e)
                    {
                        var x = e.Message;
                        // Error numbers are picked from SQLite's message text: 2627, 515, 208 or
                        // 137 where the text matches, and 102 for anything else, including an
                        // unsupported parameter type. SQL Server instead reports each error's own
                        // number with its own wording.
                        Error(w, x.Contains("UNIQUE") || x.Contains("PRIMARY KEY") ? 2627 : x.Contains("NOT NULL") ? 515 : x.Contains("no such table") ? 208 : x.Contains("scalar variable") ? 137 : 102, 16, x);
                        Done(w, 2, 0, 0, (byte)(type == 3 ? 0xFE : 0xFD));
                    }
                    Send(s, o.ToArray(), size);
                    if (!open) break;
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
            lock (clients) clients.Remove(c);
            c.Close();
        }

        bool Login(byte[] m, BinaryWriter w, ref int size)
        {
            int ps = BitConverter.ToInt32(m, 8);
            size = ps < 512 ? 4096 : ps;
            string Str(int at) => Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, at), BitConverter.ToUInt16(m, at + 2) * 2);
            for (int i = BitConverter.ToUInt16(m, 44), n = i + BitConverter.ToUInt16(m, 46) * 2; i < n; i++)
            {
                int b = m[i] ^ 0xA5;
                m[i] = (byte)((b >> 4) | (b << 4));
            }
            string u = Str(40), database = Str(68);
            if (!string.Equals(u, user, StringComparison.OrdinalIgnoreCase) || Str(44) != password)
            {
                Error(w, 18456, 14, "Login failed for user '" + u + "'.");
                Done(w, 2, 0, 0, 0xFD);
                return false;
            }
            // Any database name is accepted and reported back as the current one without a check,
            // whereas SQL Server refuses a login to a database that does not exist.
            EnvChange(w, 1, database == "" ? "master" : database, "master");
            w.Write((byte)0xE3); w.Write((ushort)8); w.Write((byte)7); w.Write((byte)5); w.Write(Collation); w.Write((byte)0);
            EnvChange(w, 4, size.ToString(), "4096");
            const string name = "Microsoft SQL Server";
            w.Write((byte)0xAD); w.Write((ushort)(10 + name.Length * 2)); w.Write((byte)1);
            w.Write(new byte[] { 0x74, 0, 0, 4 }); BVar(w, name); w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
            Done(w, 0, 0, 0, 0xFD);
            return true;
        }

        // RPC: sp_executesql (by ProcID 10 or by name) with the statement, the parameter declarations and the values.
        void Rpc(byte[] m, BinaryWriter w)
        {
            int p = Headers(m), len = BitConverter.ToUInt16(m, p);
            p += 2 + (len == 0xFFFF ? 2 : len * 2) + 2;
            var values = new List<KeyValuePair<string, object>>();
            while (p < m.Length)
            {
                int l = m[p++];
                string name = Encoding.Unicode.GetString(m, p, l * 2);
                p += l * 2 + 1;
                values.Add(new KeyValuePair<string, object>(name, Value(m, ref p)));
            }
            var ps = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            // The second value, the parameter declarations, is skipped, so values are bound as
            // sent; SQL Server's sp_executesql converts each value to its declared type.
            foreach (var v in values.Skip(2)) ps[v.Key] = v.Value;
            Run(w, (string)values[0].Value, ps, 0xFF);
        }

        static object Value(byte[] m, ref int p)
        {
            byte t = m[p++];
            if (t == 0x26 || t == 0x6F) // INTN, DATETIMN
            {
                int l = m[p + 1], at = p + 2;
                p = at + l;
                if (l == 0) return DBNull.Value;
                if (t == 0x6F) return new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(m, at)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(m, at + 4) * 10 / 3.0));
                return l == 1 ? m[at] : l == 2 ? BitConverter.ToInt16(m, at) : l == 4 ? BitConverter.ToInt32(m, at) : (object)BitConverter.ToInt64(m, at);
            }
            // Only INTN, DATETIMN and NVARCHAR/NCHAR parameters are read, and any other type fails
            // the whole call, whereas SQL Server accepts every TDS parameter type.
            if (t != 0xE7 && t != 0xEF) throw new NotSupportedException("parameter type 0x" + t.ToString("X2") + " is not supported");
            int max = BitConverter.ToUInt16(m, p); // NVARCHAR/NCHAR: max length, collation, then the value (PLP chunks for MAX)
            p += 7;
            var b = new MemoryStream();
            if (max == 0xFFFF)
            {
                if (BitConverter.ToInt64(m, p) == -1) { p += 8; return DBNull.Value; }
                for (p += 8; ; )
                {
                    int l = BitConverter.ToInt32(m, p);
                    p += 4;
                    if (l == 0) break;
                    b.Write(m, p, l);
                    p += l;
                }
            }
            else
            {
                int l = BitConverter.ToUInt16(m, p);
                p += 2;
                if (l == 0xFFFF) return DBNull.Value;
                b.Write(m, p, l);
                p += l;
            }
            return Encoding.Unicode.GetString(b.ToArray());
        }

        // Runs one batch in SQLite: each result set as COLMETADATA/ROW/DONE, then the rows changed, then the final DONE.
        void Run(BinaryWriter w, string sql, Dictionary<string, object> ps, byte done)
        {
            var used = new HashSet<string>();
            // SET NOCOUNT, FMTONLY and NO_BROWSETABLE are cut from the batch and have no effect
            // here. Row counts are therefore always sent, and FMTONLY still runs the statements,
            // unlike on SQL Server.
            sql = Param.Replace(SetOption.Replace(sql, ""), x => x.Value[0] != '@' ? x.Value : "@" + Add(used, x.Value.Substring(1).ToLowerInvariant()));
            lock (db)
                using (var cmd = new SqliteCommand(sql, db))
                {
                    foreach (var n in used)
                        cmd.Parameters.AddWithValue("@" + n, ps.TryGetValue("@" + n, out object v) ? v : throw new ArgumentException("Must declare the scalar variable \"@" + n + "\"."));
                    using (var r = cmd.ExecuteReader())
                    {
                        do if (r.FieldCount > 0) Done(w, 0x11, 0xC1, ResultSet(w, r), done); while (r.NextResult());
                        if (r.RecordsAffected >= 0) Done(w, 0x11, 0xC5, r.RecordsAffected, done);
                    }
                }
            if (done == 0xFF) { w.Write((byte)0x79); w.Write(0); Done(w, 0, 0, 0, 0xFE); } // RETURNSTATUS, DONEPROC
            else Done(w, 0, 0, 0, 0xFD);
        }

        static string Add(HashSet<string> set, string s) { set.Add(s); return s; }

        // Column types follow the declared ones (INT -> int, BIGINT -> bigint, text -> nvarchar), else the values.
        static int ResultSet(BinaryWriter w, SqliteDataReader r)
        {
            int n = r.FieldCount;
            var rows = new List<object[]>();
            while (r.Read()) { var v = new object[n]; r.GetValues(v); rows.Add(v); }
            var kind = new char[n];
            w.Write((byte)0x81); w.Write((ushort)n);
            for (int i = 0; i < n; i++)
            {
                string t = (r.GetDataTypeName(i) ?? "").ToUpperInvariant();
                object first = rows.Select(x => x[i]).FirstOrDefault(x => !(x is DBNull));
                // Result columns only ever go out as int, bigint, float or nvarchar. Any other
                // declared type, DATETIME among them, is typed by its first non-null value and
                // never arrives as its own SQL Server type.
                kind[i] = t.Contains("BIGINT") ? 'l' : t.Contains("INT") ? 'i' : t.Contains("CHAR") || t.Contains("TEXT") ? 's'
                    : first is long ? 'l' : first is int ? 'i' : first is double ? 'f' : 's';
                w.Write(0); w.Write((ushort)1); // user type, nullable
                if (kind[i] == 's') { w.Write((byte)0xE7); w.Write((ushort)8000); w.Write(Collation); }
                else { w.Write((byte)(kind[i] == 'f' ? 0x6D : 0x26)); w.Write((byte)(kind[i] == 'i' ? 4 : 8)); }
                BVar(w, r.GetName(i));
            }
            foreach (var v in rows)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < n; i++)
                {
                    if (kind[i] == 's')
                    {
                        if (v[i] is DBNull) { w.Write((ushort)0xFFFF); continue; }
                        var b = Encoding.Unicode.GetBytes(Convert.ToString(v[i], System.Globalization.CultureInfo.InvariantCulture));
                        w.Write((ushort)b.Length); w.Write(b);
                    }
                    else if (v[i] is DBNull) w.Write((byte)0);
                    else if (kind[i] == 'i') { w.Write((byte)4); w.Write(Convert.ToInt32(v[i])); }
                    else if (kind[i] == 'l') { w.Write((byte)8); w.Write(Convert.ToInt64(v[i])); }
                    else { w.Write((byte)8); w.Write(Convert.ToDouble(v[i])); }
                }
            }
            return rows.Count;
        }

        static int Headers(byte[] m) => BitConverter.ToInt32(m, 0); // ALL_HEADERS total length

        static void BVar(BinaryWriter w, string s) { w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s)); }

        static void EnvChange(BinaryWriter w, byte type, string now, string old)
        {
            w.Write((byte)0xE3); w.Write((ushort)(3 + (now.Length + old.Length) * 2)); w.Write(type);
            BVar(w, now); BVar(w, old);
        }

        static void Error(BinaryWriter w, int number, byte cls, string msg)
        {
            const string server = "localhost";
            w.Write((byte)0xAA); w.Write((ushort)(14 + (msg.Length + server.Length) * 2));
            w.Write(number); w.Write((byte)1); w.Write(cls);
            w.Write((ushort)msg.Length); w.Write(Encoding.Unicode.GetBytes(msg));
            // The line number is always 1 and the procedure name always empty, whatever statement
            // failed, whereas SQL Server reports where the error arose.
            BVar(w, server); BVar(w, ""); w.Write(1);
        }

        static void Done(BinaryWriter w, ushort status, ushort cmd, long count, byte token)
        {
            w.Write(token); w.Write(status); w.Write(cmd); w.Write(count);
        }

        static byte[] Read(Stream s, out byte type)
        {
            var m = new MemoryStream();
            var h = new byte[8];
            type = 0;
            do
            {
                if (!Fill(s, h)) return null;
                type = h[0];
                var p = new byte[(h[2] << 8 | h[3]) - 8];
                if (!Fill(s, p)) return null;
                m.Write(p, 0, p.Length);
            } while ((h[1] & 1) == 0);
            return m.ToArray();
        }

        static bool Fill(Stream s, byte[] b)
        {
            for (int n = 0, r; n < b.Length; n += r)
                if ((r = s.Read(b, n, b.Length - n)) <= 0) return false;
            return true;
        }

        static void Send(Stream s, byte[] d, int size)
        {
            int n = 0;
            byte id = 1;
            do
            {
                int len = Math.Min(size - 8, d.Length - n);
                var p = new byte[len + 8];
                p[0] = 4; p[1] = (byte)(n + len == d.Length ? 1 : 0); p[2] = (byte)((len + 8) >> 8); p[3] = (byte)(len + 8); p[5] = 0x33; p[6] = id++;
                Buffer.BlockCopy(d, n, p, 8, len);
                s.Write(p, 0, p.Length);
                n += len;
            } while (n < d.Length);
        }
    }
}
