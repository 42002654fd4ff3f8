using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

// Stand-in for Microsoft SQL Server (a host these machines lack): a plain TDS server on 127.0.0.1 that lets the
// program's start and screens run their own SQL against it. Run it as sqlserver-standin.exe [port] (Program.cs),
// or create it in a test.
namespace SqlServerStandIn
{
    /// <summary>
    /// A plain SQL Server on 127.0.0.1 (SQL Server can't run here): it answers the TDS login
    /// of any user as a SQL Server 2008, answers every batch or remote call with no result (no
    /// rows), begins, commits and rolls back transactions as asked, and keeps the text of each
    /// request it was sent. A remote call of a procedure named in Procedures is answered with the
    /// output values its callback gives (a string as nvarchar, an int, a decimal as money). A request
    /// for which Results gives a table is answered with its rows (rows the test builds), or for a
    /// table without columns with its row count as the rows changed.
    /// </summary>
    public sealed class TdsLoginServer : IDisposable
    {
        readonly TcpListener listener;
        public readonly List<string> Requests = new List<string>();
        public readonly Dictionary<string, Func<IDictionary<string, object>>> Procedures = new Dictionary<string, Func<IDictionary<string, object>>>();
        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        /// <summary>
        /// The rows a test's data holds for a request (its text given), or null for none. The table's
        /// columns go out in the order the request's SELECT names them ("AS [name]"; a name the table
        /// lacks is an int NULL), else in the table's order; a column's type gives its SQL type (int, long,
        /// short, byte, bool, decimal as money, double, DateTime, Guid, byte[], else nvarchar).
        /// </summary>
        public Func<string, DataTable> Results;

        /// <summary>A connection string to this server with a SQL login.</summary>
        public string ConnStr { get { return "Data Source=127.0.0.1," + Port + ";Initial Catalog=w2s;User ID=sa;Password=x;Connect Timeout=5"; } }

        public TdsLoginServer() : this(0) { }

        /// <summary>Listens on 127.0.0.1 at the port given (0: any free port).</summary>
        public TdsLoginServer(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var client = listener.AcceptTcpClient();
                        new Thread(() => Serve(client)) { IsBackground = true }.Start();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
        }

        void Serve(TcpClient client)
        {
            using (client)
            using (var s = client.GetStream())
            {
                try
                {
                    while (true)
                    {
                        int type;
                        byte[] body = Read(s, out type);
                        if (body == null) return;
                        if (type == 0x12) Send(s, PreLogin());
                        else if (type == 0x10) Send(s, Login());
                        else
                        {
                            string text = Encoding.Unicode.GetString(body);
                            lock (Requests) Requests.Add(text);
                            Func<IDictionary<string, object>> outputs;
                            DataTable table = type == 0x06 ? null : Results?.Invoke(text);
                            if (type == 0x0E) Send(s, Transaction(body));
                            else if (type == 0x03 && Procedures.TryGetValue(ProcName(body), out outputs)) Send(s, ReturnValues(outputs()));
                            else if (table != null) Send(s, Rows(table, text));
                            else Send(s, Done(type == 0x06 ? 0x20 : 0));
                        }
                    }
                }
                catch (IOException) { }
            }
        }

        // One message: packets until the one marked end of message.
        static byte[] Read(NetworkStream s, out int type)
        {
            var body = new MemoryStream();
            type = 0;
            while (true)
            {
                var head = new byte[8];
                if (!Fill(s, head)) return null;
                type = head[0];
                var part = new byte[((head[2] << 8) | head[3]) - 8];
                if (!Fill(s, part)) return null;
                body.Write(part, 0, part.Length);
                if ((head[1] & 1) == 1) return body.ToArray();
            }
        }

        static bool Fill(NetworkStream s, byte[] b)
        {
            for (int n = 0, r; n < b.Length; n += r)
                if ((r = s.Read(b, n, b.Length - n)) <= 0) return false;
            return true;
        }

        // In packets of the negotiated size (4096), the last one marked end of message.
        static void Send(NetworkStream s, byte[] body)
        {
            for (int at = 0; at == 0 || at < body.Length; at += 4088)
            {
                int n = Math.Min(4088, body.Length - at);
                var p = new byte[n + 8];
                p[0] = 4; p[1] = (byte)(at + n >= body.Length ? 1 : 0); p[2] = (byte)(p.Length >> 8); p[3] = (byte)p.Length; p[6] = 1;
                Array.Copy(body, at, p, 8, n);
                s.Write(p, 0, p.Length);
            }
        }

        // COLMETADATA, a ROW per row of the table, DONE with the row count; a table without columns answers an
        // INSERT, UPDATE or DELETE with DONE alone, its row count the rows changed.
        static byte[] Rows(DataTable table, string request)
        {
            if (table.Columns.Count == 0)
            {
                var changed = Done(0x10);
                BitConverter.GetBytes((long)table.Rows.Count).CopyTo(changed, 5);
                return changed;
            }
            var names = new List<string>();
            var select = Regex.Match(request, @"SELECT\s(.*?)\sFROM\s", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            foreach (Match m in Regex.Matches(select.Success ? select.Groups[1].Value : string.Empty, @"\sAS\s\[([^\]]+)\]")) names.Add(m.Groups[1].Value);
            if (names.Count == 0) foreach (DataColumn c in table.Columns) names.Add(c.ColumnName);
            var types = names.ConvertAll(n => table.Columns.Contains(n) ? table.Columns[n].DataType : typeof(int));
            var m2 = new MemoryStream();
            var w = new BinaryWriter(m2);
            w.Write((byte)0x81); w.Write((ushort)names.Count);
            for (int i = 0; i < names.Count; i++)
            {
                w.Write(0); w.Write((ushort)1);
                Type t = types[i];
                if (t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(byte)) { w.Write((byte)0x26); w.Write((byte)Size(t)); }
                else if (t == typeof(bool)) { w.Write((byte)0x68); w.Write((byte)1); }
                else if (t == typeof(decimal)) { w.Write((byte)0x6E); w.Write((byte)8); }
                else if (t == typeof(double)) { w.Write((byte)0x6D); w.Write((byte)8); }
                else if (t == typeof(DateTime)) { w.Write((byte)0x6F); w.Write((byte)8); }
                else if (t == typeof(Guid)) { w.Write((byte)0x24); w.Write((byte)16); }
                else if (t == typeof(byte[])) { w.Write((byte)0xA5); w.Write((ushort)8000); }
                else { w.Write((byte)0xE7); w.Write((ushort)8000); w.Write(new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 }); }
                w.Write((byte)names[i].Length); w.Write(Encoding.Unicode.GetBytes(names[i]));
            }
            foreach (DataRow row in table.Rows)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < names.Count; i++)
                {
                    object v = table.Columns.Contains(names[i]) ? row[names[i]] : DBNull.Value;
                    Type t = types[i];
                    bool none = v == null || v is DBNull;
                    if (t == typeof(string) || t == typeof(byte[]) || !(t.IsValueType))
                    {
                        byte[] b = none ? null : v is byte[] ? (byte[])v : Encoding.Unicode.GetBytes(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
                        w.Write(b == null ? (ushort)0xFFFF : (ushort)b.Length); if (b != null) w.Write(b);
                    }
                    else if (none) w.Write((byte)0);
                    else if (t == typeof(bool)) { w.Write((byte)1); w.Write((bool)v ? (byte)1 : (byte)0); }
                    else if (t == typeof(decimal)) { long money = (long)((decimal)v * 10000); w.Write((byte)8); w.Write((int)(money >> 32)); w.Write((int)money); }
                    else if (t == typeof(double)) { w.Write((byte)8); w.Write((double)v); }
                    else if (t == typeof(DateTime))
                    {
                        var d = (DateTime)v;
                        w.Write((byte)8); w.Write((int)(d.Date - new DateTime(1900, 1, 1)).TotalDays); w.Write((uint)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3));
                    }
                    else if (t == typeof(Guid)) { w.Write((byte)16); w.Write(((Guid)v).ToByteArray()); }
                    else
                    {
                        long l = Convert.ToInt64(v);
                        w.Write((byte)Size(t));
                        if (t == typeof(long)) w.Write(l); else if (t == typeof(short)) w.Write((short)l); else if (t == typeof(byte)) w.Write((byte)l); else w.Write((int)l);
                    }
                }
            }
            var done = Done(0x10);
            done[3] = 0xC1;
            BitConverter.GetBytes((long)table.Rows.Count).CopyTo(done, 5);
            w.Write(done);
            return m2.ToArray();
        }

        static int Size(Type t) => t == typeof(long) ? 8 : t == typeof(short) ? 2 : t == typeof(byte) ? 1 : 4;

        // VERSION 10.0.1600, ENCRYPTION not supported, INSTOPT, THREADID, MARS off.
        static byte[] PreLogin()
        {
            return new byte[] { 0, 0, 26, 0, 6, 1, 0, 32, 0, 1, 2, 0, 33, 0, 1, 3, 0, 34, 0, 0, 4, 0, 34, 0, 1, 0xFF,
                10, 0, 0x06, 0x40, 0, 0, 2, 0, 0 };
        }

        // Database, collation (Latin1_General_CI_AS) and packet size changes, LOGINACK (TDS 7.3),
        // DONE.
        static byte[] Login()
        {
            var m = new MemoryStream();
            EnvChange(m, 1, "master");
            m.WriteByte(0xE3); m.Write(new byte[] { 8, 0, 7, 5, 0x09, 0x04, 0xD0, 0x00, 0x34, 0 }, 0, 10);
            EnvChange(m, 4, "4096");
            var name = Encoding.Unicode.GetBytes("TdsLoginServer");
            var ack = new MemoryStream();
            ack.WriteByte(1); ack.Write(new byte[] { 0x73, 0x0B, 0x00, 0x03 }, 0, 4);
            ack.WriteByte((byte)(name.Length / 2)); ack.Write(name, 0, name.Length);
            ack.Write(new byte[] { 10, 0, 0x06, 0x40 }, 0, 4);
            m.WriteByte(0xAD); m.WriteByte((byte)ack.Length); m.WriteByte((byte)(ack.Length >> 8)); ack.WriteTo(m);
            var done = Done(0);
            m.Write(done, 0, done.Length);
            return m.ToArray();
        }

        static void EnvChange(MemoryStream m, byte kind, string value)
        {
            var v = Encoding.Unicode.GetBytes(value);
            int len = 1 + 1 + v.Length + 1;
            m.WriteByte(0xE3); m.WriteByte((byte)len); m.WriteByte((byte)(len >> 8));
            m.WriteByte(kind); m.WriteByte((byte)value.Length); m.Write(v, 0, v.Length); m.WriteByte(0);
        }

        // A remote call: ALL_HEADERS (its length first), then the procedure's name.
        static string ProcName(byte[] body)
        {
            int at = BitConverter.ToInt32(body, 0);
            int len = BitConverter.ToUInt16(body, at);
            return len == 0xFFFF ? string.Empty : Encoding.Unicode.GetString(body, at + 2, len * 2);
        }

        // RETURNVALUE per output parameter (status 1, user type 0, flags 0), then DONEPROC.
        static byte[] ReturnValues(IDictionary<string, object> outputs)
        {
            var m = new MemoryStream();
            var w = new BinaryWriter(m);
            ushort ordinal = 0;
            foreach (var o in outputs)
            {
                w.Write((byte)0xAC); w.Write(ordinal++);
                w.Write((byte)o.Key.Length); w.Write(Encoding.Unicode.GetBytes(o.Key));
                w.Write((byte)1); w.Write(0); w.Write((ushort)0);
                if (o.Value is string)
                {
                    var v = Encoding.Unicode.GetBytes((string)o.Value);
                    w.Write((byte)0xE7); w.Write((ushort)8000); w.Write(new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 });
                    w.Write((ushort)v.Length); w.Write(v);
                }
                else if (o.Value is int)
                {
                    w.Write((byte)0x26); w.Write((byte)4); w.Write((byte)4); w.Write((int)o.Value);
                }
                else
                {
                    long money = (long)((decimal)o.Value * 10000);
                    w.Write((byte)0x6E); w.Write((byte)8); w.Write((byte)8); w.Write((int)(money >> 32)); w.Write((int)money);
                }
            }
            var done = Done(0);
            done[0] = 0xFE;
            w.Write(done);
            return m.ToArray();
        }

        long transactions;

        // A transaction manager request (after ALL_HEADERS, its request type): begin (5) gets ENVCHANGE 8 with a new
        // 8-byte descriptor, commit (7) ENVCHANGE 9 and rollback (8) ENVCHANGE 10 with the one the request's transaction
        // header names; others DONE alone.
        byte[] Transaction(byte[] body)
        {
            int request = BitConverter.ToUInt16(body, BitConverter.ToInt32(body, 0));
            var m = new MemoryStream();
            if (request == 5 || request == 7 || request == 8)
            {
                byte[] descriptor = BitConverter.GetBytes(request == 5 ? Interlocked.Increment(ref transactions) : BitConverter.ToInt64(body, 10));
                m.Write(new byte[] { 0xE3, 11, 0, (byte)(request == 5 ? 8 : request + 2), (byte)(request == 5 ? 8 : 0) }, 0, 5);
                if (request == 5) m.Write(descriptor, 0, 8);
                m.WriteByte((byte)(request == 5 ? 0 : 8));
                if (request != 5) m.Write(descriptor, 0, 8);
            }
            var done = Done(0);
            m.Write(done, 0, done.Length);
            return m.ToArray();
        }

        static byte[] Done(int status)
        {
            var d = new byte[13];
            d[0] = 0xFD; d[1] = (byte)status;
            return d;
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }
}
