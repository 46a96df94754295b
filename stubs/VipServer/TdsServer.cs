// Stands in for SQL Server's network side: a TCP listener speaking TDS 7.4 (PRELOGIN without
// encryption, LOGIN7, SQL batch, RPC sp_executesql with typed parameters, attention) to the
// program's System.Data.SqlClient. Every result column travels as NVARCHAR.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace VipServer
{
    public class TdsServer
    {
        readonly SqlEngine engine;
        readonly TcpListener listener;

        public TdsServer(SqlEngine engine, int port)
        {
            this.engine = engine;
            // The listener binds only to loopback, so other machines cannot connect, unlike a SQL
            // Server instance open to the network.
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public void Start()
        {
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    var client = listener.AcceptTcpClient();
                    new Thread(() => new TdsConnection(engine, client).Run()) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }
    }

    class TdsConnection
    {
        // collation Latin1_General_CI_AS (code page 1252), sent with every NVARCHAR column
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        const byte DONE = 0xFD, DONEPROC = 0xFE, DONEINPROC = 0xFF;

        readonly SqlEngine engine;
        readonly TcpClient client;
        readonly NetworkStream stream;
        int packetSize = 4096;
        string database = "VIPYINJI";

        public TdsConnection(SqlEngine engine, TcpClient client)
        {
            this.engine = engine;
            this.client = client;
            stream = client.GetStream();
        }

        public void Run()
        {
            try
            {
                while (true)
                {
                    byte type;
                    byte[] msg = ReadMessage(out type);
                    if (msg == null) break;
                    switch (type)
                    {
                        case 0x12: Send(PreloginReply()); break;
                        case 0x10: Send(LoginReply(msg)); break;
                        case 0x01: Send(Batch(msg)); break;
                        case 0x03: Send(Rpc(msg)); break;
                        case 0x06: { var w = new Tw(); w.Done(DONE, 0x0020, 0, 0); Send(w); break; }
                        // SqlClient sends transaction manager requests for BeginTransaction. They
                        // fall here and fail in this stub, unlike SQL Server.
                        default: { var w = new Tw(); w.Error("TDS message type 0x" + type.ToString("X2") + " is not supported."); w.Done(DONE, 0x0002, 0, 0); Send(w); break; }
                    }
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
            finally { client.Close(); }
        }

        /// <summary>Reads packets up to end of message (status bit 0x01); reset flag 0x08 is ignored.</summary>
        byte[] ReadMessage(out byte type)
        {
            type = 0;
            var ms = new MemoryStream();
            var head = new byte[8];
            while (true)
            {
                if (!ReadFull(head, 8)) return null;
                type = head[0];
                int len = (head[2] << 8) | head[3];
                var body = new byte[len - 8];
                if (!ReadFull(body, body.Length)) return null;
                ms.Write(body, 0, body.Length);
                if ((head[1] & 0x01) != 0) return ms.ToArray();
            }
        }

        bool ReadFull(byte[] buf, int n)
        {
            int got = 0;
            while (got < n)
            {
                int r = stream.Read(buf, got, n - got);
                if (r <= 0) return false;
                got += r;
            }
            return true;
        }

        void Send(Tw w)
        {
            byte[] data = w.ToArray();
            int max = packetSize - 8, off = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(max, data.Length - off);
                var pkt = new byte[n + 8];
                pkt[0] = 0x04;
                pkt[1] = (byte)(off + n >= data.Length ? 0x01 : 0x00);
                pkt[2] = (byte)((n + 8) >> 8); pkt[3] = (byte)(n + 8);
                pkt[6] = id++;
                Buffer.BlockCopy(data, off, pkt, 8, n);
                stream.Write(pkt, 0, pkt.Length);
                off += n;
            } while (off < data.Length);
            stream.Flush();
        }

        static Tw PreloginReply()
        {
            // options: VERSION, ENCRYPTION (2 = not supported), INSTOPT, THREADID, MARS
            var data = new byte[][] { new byte[] { 0x0F, 0x00, 0x07, 0xD0, 0x00, 0x00 }, new byte[] { 0x02 }, new byte[] { 0x00 }, new byte[4], new byte[] { 0x00 } };
            var w = new Tw();
            int off = data.Length * 5 + 1;
            for (int i = 0; i < data.Length; i++)
            {
                w.U8((byte)i); w.U16BE(off); w.U16BE(data[i].Length);
                off += data[i].Length;
            }
            w.U8(0xFF);
            foreach (var d in data) w.Bytes(d);
            return w;
        }

        Tw LoginReply(byte[] msg)
        {
            // No user name or password is read or checked, so any login succeeds here, unlike SQL
            // Server.
            int requested = BitConverter.ToInt32(msg, 8);
            if (requested >= 512 && requested <= 32767) packetSize = requested;
            int dbOff = BitConverter.ToUInt16(msg, 68), dbLen = BitConverter.ToUInt16(msg, 70);
            // Any database name is accepted, and every name reaches the same engine.
            if (dbLen > 0) database = Encoding.Unicode.GetString(msg, dbOff, dbLen * 2);
            var w = new Tw();
            w.EnvChange(1, database, "master");
            w.EnvChange(4, packetSize.ToString(CultureInfo.InvariantCulture), "4096");
            // collation ENVCHANGE (type 7): new value the 5 collation bytes, old value empty
            w.U8(0xE3); w.U16(3 + Collation.Length); w.U8(7); w.U8((byte)Collation.Length); w.Bytes(Collation); w.U8(0);
            var ack = new Tw();
            ack.U8(1); ack.U32BE(0x74000004); ack.BVarChar("Microsoft SQL Server"); ack.Bytes(new byte[] { 0x0F, 0x00, 0x07, 0xD0 });
            w.U8(0xAD); w.U16(ack.Length); w.Bytes(ack.ToArray());
            w.Done(DONE, 0, 0, 0);
            return w;
        }

        static int SkipAllHeaders(byte[] msg)
        {
            return msg.Length >= 4 ? BitConverter.ToInt32(msg, 0) : 0;
        }

        Tw Batch(byte[] msg)
        {
            int off = SkipAllHeaders(msg);
            string sql = Encoding.Unicode.GetString(msg, off, msg.Length - off);
            var w = new Tw();
            try
            {
                var results = engine.Execute(sql, null);
                WriteResults(w, results, DONE, true);
            }
            catch (Exception e)
            {
                w.Error(e.Message);
                w.Done(DONE, 0x0002, 0, 0);
            }
            return w;
        }

        Tw Rpc(byte[] msg)
        {
            var w = new Tw();
            try
            {
                var r = new TdsReader(msg, SkipAllHeaders(msg));
                int nameLen = r.U16();
                string proc;
                if (nameLen == 0xFFFF)
                {
                    int id = r.U16();
                    // Only sp_executesql is served. A command with CommandType.StoredProcedure
                    // fails here, unlike SQL Server, which runs it.
                    proc = id == 10 ? "sp_executesql" : "#" + id;
                }
                else proc = r.Str(nameLen);
                r.U16(); // option flags
                var names = new List<string>();
                var values = new List<object>();
                while (!r.End && r.Peek() != 0x80 && r.Peek() != 0xFF && r.Peek() != 0xFE)
                {
                    string pname = r.Str(r.U8());
                    r.U8(); // status
                    names.Add(pname);
                    values.Add(r.TypedValue());
                }
                if (proc == "sp_executesql")
                {
                    string sql = Convert.ToString(values[0]);
                    var prms = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                    for (int i = 2; i < values.Count; i++) prms[names[i]] = values[i];
                    WriteResults(w, engine.Execute(sql, prms), DONEINPROC, false);
                }
                else throw new SqlError("RPC " + proc + " is not supported.");
                // Output parameters are never sent back, and the return status is always 0 here.
                w.U8(0x79); w.U32(0); // RETURNSTATUS
                w.Done(DONEPROC, 0, 0, 0);
            }
            catch (Exception e)
            {
                w.Error(e.Message);
                w.Done(DONEPROC, 0x0002, 0, 0);
            }
            return w;
        }

        /// <summary>Result sets and DONE tokens; with last, the final DONE has no MORE bit.</summary>
        static void WriteResults(Tw w, List<StatementResult> results, byte doneToken, bool last)
        {
            if (results.Count == 0) { w.Done(doneToken, 0, 0, 0); return; }
            for (int k = 0; k < results.Count; k++)
            {
                var r = results[k];
                ushort status = (ushort)(r.Count >= 0 ? 0x0010 : 0);
                if (!(last && k == results.Count - 1)) status |= 0x0001;
                if (r.Columns != null)
                {
                    w.U8(0x81); w.U16(r.Columns.Length);
                    for (int i = 0; i < r.Columns.Length; i++)
                    {
                        // Every column is described as NVARCHAR whatever its type, so typed
                        // getters such as SqlDataReader.GetInt32 fail on it. SQL Server sends the
                        // real column type instead.
                        w.U32(0); w.U16(0x0001); w.U8(0xE7); w.U16(8000); w.Bytes(Collation);
                        w.BVarChar(r.Columns[i] ?? "");
                    }
                    foreach (var row in r.Rows)
                    {
                        w.U8(0xD1);
                        for (int i = 0; i < row.Length; i++)
                        {
                            if (row[i] == null) w.U16(0xFFFF);
                            else { var b = Encoding.Unicode.GetBytes(row[i]); w.U16(b.Length); w.Bytes(b); }
                        }
                    }
                }
                w.Done(doneToken, status, r.Command, r.Count < 0 ? 0 : r.Count);
            }
        }
    }

    /// <summary>Little-endian token writer.</summary>
    class Tw
    {
        readonly MemoryStream ms = new MemoryStream();
        public int Length { get { return (int)ms.Length; } }
        public byte[] ToArray() { return ms.ToArray(); }
        public void U8(byte b) { ms.WriteByte(b); }
        public void U16(int v) { U8((byte)v); U8((byte)(v >> 8)); }
        public void U16BE(int v) { U8((byte)(v >> 8)); U8((byte)v); }
        public void U32(uint v) { U16((int)(v & 0xFFFF)); U16((int)(v >> 16)); }
        public void U32BE(uint v) { U16BE((int)(v >> 16)); U16BE((int)(v & 0xFFFF)); }
        public void Bytes(byte[] b) { ms.Write(b, 0, b.Length); }
        public void BVarChar(string s) { if (s.Length > 255) s = s.Substring(0, 255); U8((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        public void UsVarChar(string s) { U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

        public void EnvChange(byte type, string nv, string ov)
        {
            U8(0xE3); U16(3 + 2 * nv.Length + 2 * ov.Length); U8(type);
            BVarChar(nv); BVarChar(ov);
        }

        public void Done(byte token, ushort status, byte cmd, long count)
        {
            U8(token); U16(status); U16(cmd); U32((uint)(count & 0xFFFFFFFF)); U32((uint)(count >> 32));
        }

        public void Error(string message)
        {
            if (message.Length > 4000) message = message.Substring(0, 4000);
            var e = new Tw();
            // Every error goes out with number 50000, severity 16 and state 1, so
            // SqlException.Number never shows SQL Server's own error numbers here.
            e.U32(50000); e.U8(1); e.U8(16); e.UsVarChar(message); e.BVarChar("VipServer"); e.BVarChar(""); e.U32(1);
            U8(0xAA); U16(e.Length); Bytes(e.ToArray());
        }
    }

    /// <summary>Reads RPC parameter values by their TYPE_INFO.</summary>
    class TdsReader
    {
        readonly byte[] b;
        int p;
        public TdsReader(byte[] b, int p) { this.b = b; this.p = p; }
        public bool End { get { return p >= b.Length; } }
        public byte Peek() { return b[p]; }
        public byte U8() { return b[p++]; }
        public int U16() { int v = BitConverter.ToUInt16(b, p); p += 2; return v; }
        public uint U32() { uint v = BitConverter.ToUInt32(b, p); p += 4; return v; }
        public byte[] Take(int n) { var r = new byte[n]; Buffer.BlockCopy(b, p, r, 0, n); p += n; return r; }
        public string Str(int chars) { string s = Encoding.Unicode.GetString(b, p, chars * 2); p += chars * 2; return s; }

        static readonly DateTime Epoch1900 = new DateTime(1900, 1, 1);

        /// <summary>The nullable types SqlClient sends for the values callers pass (int, bool, double, decimal, DateTime, string).</summary>
        public object TypedValue()
        {
            byte t = U8();
            switch (t)
            {
                // Only int, bit, float, datetime, decimal, numeric, nvarchar and varchar
                // parameters are read. Others, such as uniqueidentifier, datetime2 or varbinary,
                // are rejected here, unlike SQL Server.
                case 0x26: case 0x68: case 0x6D: case 0x6F: // intn, bitn, floatn, datetimen: max length, then length and value
                {
                    U8();
                    int n = U8();
                    if (n == 0) return null;
                    var v = Take(n);
                    switch (t)
                    {
                        case 0x26: return n == 1 ? v[0] : n == 2 ? BitConverter.ToInt16(v, 0) : n == 4 ? BitConverter.ToInt32(v, 0) : BitConverter.ToInt64(v, 0);
                        case 0x68: return v[0] != 0;
                        case 0x6D: return n == 4 ? (double)BitConverter.ToSingle(v, 0) : BitConverter.ToDouble(v, 0);
                        default: return Epoch1900.AddDays(BitConverter.ToInt32(v, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(v, 4) * 10.0 / 3.0));
                    }
                }
                case 0x6A: case 0x6C: // decimal, numeric
                {
                    U8(); U8(); int scale = U8();
                    int n = U8();
                    if (n == 0) return null;
                    bool positive = U8() == 1;
                    var mag = Take(n - 1);
                    decimal d = 0;
                    for (int i = mag.Length - 1; i >= 0; i--) d = d * 256 + mag[i];
                    for (int i = 0; i < scale; i++) d /= 10m;
                    return positive ? d : -d;
                }
                case 0xE7: case 0xA7: // nvarchar, varchar
                {
                    int max = U16();
                    Take(5);
                    byte[] data;
                    if (max == 0xFFFF) data = Plp();
                    else { int n = U16(); data = n == 0xFFFF ? null : Take(n); }
                    if (data == null) return null;
                    return t == 0xE7 ? Encoding.Unicode.GetString(data) : Encoding.GetEncoding(1252).GetString(data);
                }
                default:
                    throw new SqlError("Parameter type 0x" + t.ToString("X2") + " is not supported.");
            }
        }

        byte[] Plp()
        {
            ulong total = BitConverter.ToUInt64(Take(8), 0);
            if (total == 0xFFFFFFFFFFFFFFFF) return null;
            var ms = new MemoryStream();
            while (true)
            {
                int n = (int)U32();
                if (n == 0) break;
                ms.Write(Take(n), 0, n);
            }
            return ms.ToArray();
        }
    }
}
