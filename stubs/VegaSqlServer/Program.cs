// Stand-in for the Vega One SQL Server (no SQL Server here). A TDS 7.4 listener on 127.0.0.1 that
// lets System.Data.SqlClient log in with a SQL login (checked by MariaDB) or with Integrated Security
// (a Kerberos ticket, checked through GSSAPI against the keytab in KRB5_KTNAME), maps Initial Catalog
// to the MariaDB database of that name, and runs SQL batches and sp_executesql calls there after
// TSql's rewrites. Every result set goes back with NVARCHAR columns; MariaDB errors go back as
// ERROR tokens.
// Settings (environment): VEGA_TDS_PORT (1433), VEGA_TDS_MYSQL (MariaDB server, 127.0.0.1),
// VEGA_TDS_TRUSTED_USER / VEGA_TDS_TRUSTED_PASSWORD (the MariaDB account used for Kerberos logins).
using System.Globalization;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Text;
using MySqlConnector;

namespace VegaSqlServer;

public static class Program
{
    static string Setting(string name, string fallback) => Environment.GetEnvironmentVariable(name) ?? fallback;

    public static void Main()
    {
        var listener = new TcpListener(IPAddress.Loopback, int.Parse(Setting("VEGA_TDS_PORT", "1433")));
        listener.Start();
        Console.WriteLine("VegaSqlServer listening on " + listener.LocalEndpoint);
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
        }
    }

    class Session
    {
        const byte Reply = 0x04;
        readonly TcpClient client;
        readonly NetworkStream stream;
        MySqlConnection db;

        public Session(TcpClient client)
        {
            this.client = client;
            stream = client.GetStream();
        }

        public void Run()
        {
            try
            {
                while (ReadMessage(out byte type, out byte[] payload))
                {
                    if (type == 0x12) Send(Prelogin());
                    else if (type == 0x10) { if (!Login(payload)) break; }
                    else if (type == 0x01) Send(Execute(Encoding.Unicode.GetString(payload, SkipHeaders(payload), payload.Length - SkipHeaders(payload)), new()));
                    else if (type == 0x03) Send(Rpc(payload));
                    else if (type == 0x06) Send(new Tokens().Done(0x0020, 0));
                    else Send(new Tokens().Done(0, 0));
                }
            }
            catch (IOException) { }
            catch (Exception e) { Console.WriteLine(e); }
            finally
            {
                db?.Dispose();
                client.Dispose();
            }
        }

        bool ReadMessage(out byte type, out byte[] payload)
        {
            var body = new MemoryStream();
            byte[] header = new byte[8];
            type = 0;
            payload = null;
            while (true)
            {
                if (!ReadExactly(header, 8)) return false;
                type = header[0];
                byte[] part = new byte[(header[2] << 8 | header[3]) - 8];
                if (!ReadExactly(part, part.Length)) return false;
                body.Write(part);
                if ((header[1] & 0x01) != 0) break;
            }
            payload = body.ToArray();
            return true;
        }

        bool ReadExactly(byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0) return false;
                read += n;
            }
            return true;
        }

        void Send(Tokens tokens) => Send(tokens.ToArray());

        void Send(byte[] data)
        {
            const int size = 4096 - 8;
            byte id = 1;
            for (int offset = 0; offset == 0 || offset < data.Length; offset += size)
            {
                int length = Math.Min(size, data.Length - offset);
                bool last = offset + length >= data.Length;
                stream.Write(new byte[] { Reply, (byte)(last ? 1 : 0), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, id++, 0 });
                stream.Write(data, offset, length);
            }
        }

        static byte[] Prelogin()
        {
            // VERSION, ENCRYPTION = not supported, INSTOPT, THREADID, MARS = off.
            byte[][] options = { new byte[] { 16, 0, 0, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
            var ms = new MemoryStream();
            int offset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                ms.Write(new byte[] { (byte)i, (byte)(offset >> 8), (byte)offset, 0, (byte)options[i].Length });
                offset += options[i].Length;
            }
            ms.WriteByte(0xFF);
            foreach (byte[] option in options) ms.Write(option);
            return ms.ToArray();
        }

        bool Login(byte[] p)
        {
            string Text(int at) => Encoding.Unicode.GetString(p, U16(p, at), U16(p, at + 2) * 2);
            string database = Text(68);
            string login;
            var builder = new MySqlConnectionStringBuilder
            {
                Server = Setting("VEGA_TDS_MYSQL", "127.0.0.1"),
                Database = database,
                AllowUserVariables = true,
                Pooling = false,
            };
            if ((p[25] & 0x80) != 0)
            {
                int length = U16(p, 80) == 0xFFFF ? BitConverter.ToInt32(p, 90) : U16(p, 80);
                using var auth = new NegotiateAuthentication(new NegotiateAuthenticationServerOptions());
                auth.GetOutgoingBlob(p.AsSpan(U16(p, 78), length), out NegotiateAuthenticationStatusCode status);
                if (status != NegotiateAuthenticationStatusCode.Completed)
                {
                    Send(new Tokens().Error(18452, 14, "Login failed. The login is from an untrusted domain and cannot be used with Integrated authentication. (" + status + ")").Done(0x0002, 0));
                    return false;
                }
                login = auth.RemoteIdentity.Name;
                builder.UserID = Setting("VEGA_TDS_TRUSTED_USER", "vega");
                builder.Password = Setting("VEGA_TDS_TRUSTED_PASSWORD", "vega");
            }
            else
            {
                // LOGIN7 passwords are sent with each byte's nibbles swapped and XORed with 0xA5.
                byte[] password = p.Skip(U16(p, 44)).Take(U16(p, 46) * 2).Select(b => (byte)(((b ^ 0xA5) << 4 | (b ^ 0xA5) >> 4) & 0xFF)).ToArray();
                login = builder.UserID = Text(40);
                builder.Password = Encoding.Unicode.GetString(password);
            }
            db = new MySqlConnection(builder.ConnectionString);
            try
            {
                db.Open();
            }
            catch (MySqlException e)
            {
                Send(new Tokens().Error(18456, 14, "Login failed for user '" + login + "'. " + e.Message).Done(0x0002, 0));
                return false;
            }
            Console.WriteLine("login " + login + " -> " + database);
            var tokens = new Tokens();
            tokens.EnvChange(1, Tokens.BVarChar(database), Tokens.BVarChar("master"));
            tokens.EnvChange(7, new byte[] { 5 }.Concat(Tokens.Collation).ToArray(), new byte[] { 0 });
            tokens.LoginAck("VegaSqlServer");
            Send(tokens.Done(0, 0));
            return true;
        }

        static int SkipHeaders(byte[] p) => BitConverter.ToInt32(p, 0);

        static int U16(byte[] p, int at) => p[at] | p[at + 1] << 8;

        Tokens Rpc(byte[] p)
        {
            int pos = SkipHeaders(p);
            int nameLength = U16(p, pos);
            pos += 2;
            string proc = nameLength == 0xFFFF ? "#" + U16(p, pos) : Encoding.Unicode.GetString(p, pos, nameLength * 2);
            pos += (nameLength == 0xFFFF ? 2 : nameLength * 2) + 2;
            var values = new List<(string Name, object Value)>();
            while (pos < p.Length && p[pos] != 0xFF && p[pos] != 0x80)
            {
                int length = p[pos++];
                string name = Encoding.Unicode.GetString(p, pos, length * 2);
                pos += length * 2 + 1;
                values.Add((name, ReadValue(p, ref pos)));
            }
            if ((proc != "#10" && !proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)) || values.Count == 0)
            {
                return new Tokens().Error(2812, 16, "Could not find stored procedure '" + proc + "'.").Done(0x0002, 0);
            }
            return Execute((string)values[0].Value, values.Skip(2).ToList());
        }

        static object ReadValue(byte[] p, ref int pos)
        {
            byte type = p[pos++];
            switch (type)
            {
                case 0xE7: case 0xEF: case 0xA7: case 0xAF:
                {
                    // N/VARCHAR and N/CHAR: max length, collation, then the value (PLP when max is 0xFFFF).
                    Encoding encoding = type == 0xE7 || type == 0xEF ? Encoding.Unicode : Encoding.Latin1;
                    int max = U16(p, pos);
                    pos += 7;
                    if (max == 0xFFFF)
                    {
                        if (BitConverter.ToUInt64(p, pos) == ulong.MaxValue) { pos += 8; return null; }
                        pos += 8;
                        var ms = new MemoryStream();
                        for (int chunk; (chunk = BitConverter.ToInt32(p, pos)) != 0; pos += chunk) { pos += 4; ms.Write(p, pos, chunk); }
                        pos += 4;
                        return encoding.GetString(ms.ToArray());
                    }
                    int length = U16(p, pos);
                    pos += 2;
                    if (length == 0xFFFF) return null;
                    pos += length;
                    return encoding.GetString(p, pos - length, length);
                }
                case 0x26: case 0x68: case 0x6D:
                {
                    // INTN, BITN, FLTN: max length, then a length byte and the little-endian value.
                    int length = p[pos + 1];
                    pos += 2 + length;
                    int at = pos - length;
                    return length == 0 ? null
                        : type == 0x68 ? p[at] != 0
                        : type == 0x6D ? (length == 4 ? BitConverter.ToSingle(p, at) : BitConverter.ToDouble(p, at))
                        : length switch { 1 => p[at], 2 => BitConverter.ToInt16(p, at), 4 => BitConverter.ToInt32(p, at), _ => BitConverter.ToInt64(p, at) };
                }
                default:
                    throw new NotSupportedException("TDS parameter type 0x" + type.ToString("X2"));
            }
        }

        Tokens Execute(string batch, List<(string Name, object Value)> parameters)
        {
            var tokens = new Tokens();
            try
            {
                foreach (Statement statement in TSql.ToMariaDb(batch))
                {
                    using var command = new MySqlCommand(statement.Sql, db);
                    foreach (var (name, value) in parameters) command.Parameters.AddWithValue(name, value);
                    using MySqlDataReader reader = command.ExecuteReader();
                    do
                    {
                        if (reader.FieldCount > 0 && !statement.Silent) tokens.Rows(reader);
                        else tokens.Done(0x0001 | 0x0010, Math.Max(reader.RecordsAffected, 0));
                    }
                    while (reader.NextResult());
                }
                return tokens.Done(0, 0);
            }
            catch (MySqlException e)
            {
                return tokens.Error(e.Number, 16, e.Message).Done(0x0002, 0);
            }
        }
    }

    /// <summary>Builds a TDS token stream.</summary>
    class Tokens
    {
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        readonly MemoryStream ms = new();
        readonly BinaryWriter w;

        public Tokens() => w = new BinaryWriter(ms, Encoding.Unicode);

        public byte[] ToArray() => ms.ToArray();

        public static byte[] BVarChar(string s) => new[] { (byte)s.Length }.Concat(Encoding.Unicode.GetBytes(s)).ToArray();

        static byte[] USVarChar(string s) => BitConverter.GetBytes((ushort)s.Length).Concat(Encoding.Unicode.GetBytes(s)).ToArray();

        public void EnvChange(byte type, byte[] newValue, byte[] oldValue)
        {
            w.Write((byte)0xE3);
            w.Write((ushort)(1 + newValue.Length + oldValue.Length));
            w.Write(type);
            w.Write(newValue);
            w.Write(oldValue);
        }

        public void LoginAck(string program)
        {
            byte[] name = BVarChar(program);
            w.Write((byte)0xAD);
            w.Write((ushort)(1 + 4 + name.Length + 4));
            w.Write((byte)1);
            w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            w.Write(name);
            w.Write(new byte[] { 16, 0, 0, 0 });
        }

        public Tokens Error(int number, byte severity, string message)
        {
            byte[] text = USVarChar(message), server = BVarChar("VegaSqlServer"), proc = BVarChar("");
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + text.Length + server.Length + proc.Length + 4));
            w.Write(number);
            w.Write((byte)1);
            w.Write(severity);
            w.Write(text);
            w.Write(server);
            w.Write(proc);
            w.Write(1);
            return this;
        }

        public Tokens Done(ushort status, long count)
        {
            w.Write((byte)0xFD);
            w.Write(status);
            w.Write((ushort)0xC1);
            w.Write(count);
            return this;
        }

        public void Rows(MySqlDataReader reader)
        {
            w.Write((byte)0x81);
            w.Write((ushort)reader.FieldCount);
            for (int i = 0; i < reader.FieldCount; i++)
            {
                w.Write(0);
                w.Write((ushort)0x0001);
                w.Write((byte)0xE7);
                w.Write((ushort)8000);
                w.Write(Collation);
                w.Write(BVarChar(reader.GetName(i)));
            }
            long count = 0;
            while (reader.Read())
            {
                count++;
                w.Write((byte)0xD1);
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    object value = reader.GetValue(i);
                    if (value is DBNull)
                    {
                        w.Write((ushort)0xFFFF);
                        continue;
                    }
                    string text = value switch
                    {
                        byte[] bytes => Encoding.UTF8.GetString(bytes),
                        DateTime date => date.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture),
                        _ => Convert.ToString(value, CultureInfo.InvariantCulture),
                    };
                    byte[] data = Encoding.Unicode.GetBytes(text.Length > 4000 ? text.Substring(0, 4000) : text);
                    w.Write((ushort)data.Length);
                    w.Write(data);
                }
            }
            Done(0x0001 | 0x0010, count);
        }
    }
}
