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
    /// request it was sent. A remote call gets its rows, its return status (0, or the "@RETURN_VALUE"
    /// that the callback of a procedure named in Procedures gives) and a value for each output
    /// parameter: the one that callback gives (a string as nvarchar, an int, a decimal as money), the
    /// return status for "@RETURN_VALUE", else the value sent. A request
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
                            else if (type == 0x03) Send(s, Call(body, table == null ? null : Rows(table, text), Procedures.TryGetValue(ProcName(body), out outputs) ? outputs() : null));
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

        // A remote call, as SQL Server answers it: its rows (their DONE made DONEINPROC, more to come), RETURNSTATUS
        // with the procedure's return value (the outputs' "@RETURN_VALUE", else 0), a RETURNVALUE (status 1, user type
        // 0, flags 0) per output parameter of the call: the value the outputs give it (a string as nvarchar, an int, a
        // decimal as money), the return value for "@RETURN_VALUE" (the batch's "EXEC @RETURN_VALUE = proc" of LINQ to
        // SQL), else the value sent; then DONEPROC.
        static byte[] Call(byte[] body, byte[] rows, IDictionary<string, object> outputs)
        {
            var m = new MemoryStream();
            var w = new BinaryWriter(m);
            if (rows != null)
            {
                rows[rows.Length - 13] = 0xFF; rows[rows.Length - 12] |= 1;
                w.Write(rows);
            }
            outputs = outputs ?? new Dictionary<string, object>();
            object value;
            int status = outputs.TryGetValue("@RETURN_VALUE", out value) ? Convert.ToInt32(value) : 0;
            w.Write((byte)0x79); w.Write(status);
            foreach (var p in OutputParameters(body))
            {
                w.Write((byte)0xAC); w.Write(p.Item1);
                w.Write((byte)p.Item2.Length); w.Write(Encoding.Unicode.GetBytes(p.Item2));
                w.Write((byte)1); w.Write(0); w.Write((ushort)0);
                if (p.Item2 == "@RETURN_VALUE") value = status;
                else if (!outputs.TryGetValue(p.Item2, out value)) { w.Write(p.Item3); continue; }
                if (value is string)
                {
                    var v = Encoding.Unicode.GetBytes((string)value);
                    w.Write((byte)0xE7); w.Write((ushort)8000); w.Write(new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 });
                    w.Write((ushort)v.Length); w.Write(v);
                }
                else if (value is int)
                {
                    w.Write((byte)0x26); w.Write((byte)4); w.Write((byte)4); w.Write((int)value);
                }
                else
                {
                    long money = (long)((decimal)value * 10000);
                    w.Write((byte)0x6E); w.Write((byte)8); w.Write((byte)8); w.Write((int)(money >> 32)); w.Write((int)money);
                }
            }
            var done = Done(0);
            done[0] = 0xFE;
            w.Write(done);
            return m.ToArray();
        }

        // The output parameters of a remote call (after ALL_HEADERS, the procedure's name or id and the option flags,
        // each parameter's name, status and TYPE_INFO, then its value): ordinal, name, and TYPE_INFO with the value
        // as sent. Reading stops at a type that SqlClient doesn't send as a parameter.
        static List<Tuple<ushort, string, byte[]>> OutputParameters(byte[] b)
        {
            var list = new List<Tuple<ushort, string, byte[]>>();
            int at = BitConverter.ToInt32(b, 0);
            int len = BitConverter.ToUInt16(b, at);
            at += 2 + (len == 0xFFFF ? 2 : len * 2) + 2;
            for (ushort ordinal = 0; at < b.Length; ordinal++)
            {
                string name = Encoding.Unicode.GetString(b, at + 1, b[at] * 2);
                at += 1 + b[at] * 2;
                bool output = (b[at++] & 1) == 1;
                int start = at;
                byte type = b[at++];
                bool plp = false, shortLength = false;
                if (type == 0x26 || type == 0x68 || type == 0x6D || type == 0x6E || type == 0x6F || type == 0x24 || type == 0x29 || type == 0x2A || type == 0x2B) at += 1;
                else if (type == 0x6A || type == 0x6C) at += 3;
                else if (type == 0xA7 || type == 0xAF || type == 0xE7 || type == 0xEF || type == 0xA5 || type == 0xAD)
                {
                    plp = BitConverter.ToUInt16(b, at) == 0xFFFF;
                    shortLength = !plp;
                    at += type == 0xA5 || type == 0xAD ? 2 : 7;
                }
                else if (type == 0xF1) { plp = true; at += 1; }
                else if (type != 0x28) break;
                if (plp)
                {
                    bool none = BitConverter.ToUInt64(b, at) == ulong.MaxValue;
                    at += 8;
                    for (int chunk; !none && (chunk = BitConverter.ToInt32(b, at)) != 0; at += chunk) at += 4;
                    if (!none) at += 4;
                }
                else if (shortLength) at += 2 + (BitConverter.ToUInt16(b, at) == 0xFFFF ? 0 : BitConverter.ToUInt16(b, at));
                else at += 1 + b[at];
                var sent = new byte[at - start];
                Array.Copy(b, start, sent, 0, sent.Length);
                if (output) list.Add(Tuple.Create(ordinal, name, sent));
            }
            return list;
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
