// Stand-in for SQL Server, which can't be had here. On loopback it answers the SQL Server Browser's
// instance lookup (UDP 1434) for the instances SPC, SISGST and SISAUDIT, and the TDS pre-login and
// login of each instance. A login is accepted when its instance, login name and password stand on one
// line "INSTANCE;LOGIN;PASSWORD" of logins.txt beside it; anything else
// gets SQL Server's error 18456. It runs no queries.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    internal static class Program
    {
        private static readonly string[] Instances = { "SPC", "SISGST", "SISAUDIT" };

        private static readonly string LoginsPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "logins.txt");

        private static void Main()
        {
            Dictionary<string, int> ports = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);
            foreach (string instance in Instances)
            {
                TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                ports[instance] = ((IPEndPoint)listener.LocalEndpoint).Port;
                new Thread(() => Accept(listener, instance)) { IsBackground = true }.Start();
            }

            // The browser answer is bound to loopback only, while SQL Server Browser also takes
            // UDP 1434 requests from other machines.
            using (UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 1434)))
            {
                Console.WriteLine("ready");
                while (true)
                {
                    IPEndPoint client = null;
                    byte[] request = udp.Receive(ref client);
                    // CLNT_UCAST_INST: 0x04, the instance name, a 0 byte.
                    string name = Encoding.ASCII.GetString(request, 1, request.Length - 1).TrimEnd('\0');
                    if (request[0] != 0x04 || !ports.TryGetValue(name, out int port))
                    {
                        continue;
                    }

                    // The version in the reply is fixed, whereas the real Browser reports what the
                    // instance runs.
                    byte[] text = Encoding.ASCII.GetBytes($"ServerName;{Environment.MachineName};InstanceName;{name.ToUpperInvariant()};IsClustered;No;Version;15.0.2000.5;tcp;{port};;");
                    byte[] reply = new byte[] { 0x05, (byte)text.Length, (byte)(text.Length >> 8) }.Concat(text).ToArray();
                    udp.Send(reply, reply.Length, client);
                }
            }
        }

        private static void Accept(TcpListener listener, string instance)
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client, instance)) { IsBackground = true }.Start();
            }
        }

        private static void Serve(TcpClient client, string instance)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    // Only PRELOGIN and LOGIN7 messages get a reply; any other message, a SQL
                    // batch among them, is read and dropped, while SQL Server would run it.
                    while (ReadMessage(stream, out byte type, out byte[] data))
                    {
                        if (type == 0x12)
                        {
                            // PRELOGIN: VERSION 15.0.2000, ENCRYPTION 0x02 (not supported).
                            Send(stream, new byte[] { 0x00, 0, 11, 0, 6, 0x01, 0, 17, 0, 1, 0xFF, 15, 0, 0x07, 0xD0, 0, 0, 0x02 });
                        }
                        else if (type == 0x10)
                        {
                            Send(stream, Login(data, instance));
                        }
                    }
                }
                catch (IOException)
                {
                    // The client went away.
                }
            }
        }

        /// <summary>
        /// Logins are checked only against logins.txt, which is read again on each attempt; a
        /// success answers with just LOGINACK and DONE, while SQL Server also sends
        /// environment-change tokens such as database, language and packet size.
        /// </summary>
        private static byte[] Login(byte[] data, string instance)
        {
            string user = ReadString(data, 40, false);
            string password = ReadString(data, 44, true);
            bool known = File.ReadLines(LoginsPath)
                .Select(line => line.Split(new[] { ';' }, 3))
                .Any(f => f.Length == 3 && string.Equals(f[0], instance, StringComparison.OrdinalIgnoreCase) && f[1] == user && f[2] == password);
            MemoryStream tokens = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(tokens, Encoding.Unicode);
            if (known)
            {
                // LOGINACK: interface 1, TDS 7.4, program name, program version.
                byte[] program = Encoding.Unicode.GetBytes("SQL Server stand-in");
                writer.Write((byte)0xAD);
                writer.Write((ushort)(1 + 4 + 1 + program.Length + 4));
                writer.Write(new byte[] { 1, 0x74, 0, 0, 0x04, (byte)(program.Length / 2) });
                writer.Write(program);
                writer.Write(new byte[] { 15, 0, 0x07, 0xD0 });
            }
            else
            {
                byte[] message = Encoding.Unicode.GetBytes($"Login failed for user '{user}'.");
                byte[] server = Encoding.Unicode.GetBytes(instance);
                writer.Write((byte)0xAA);
                writer.Write((ushort)(4 + 1 + 1 + 2 + message.Length + 1 + server.Length + 1 + 4));
                writer.Write(18456);
                writer.Write(new byte[] { 1, 14 });
                writer.Write((ushort)(message.Length / 2));
                writer.Write(message);
                writer.Write((byte)(server.Length / 2));
                writer.Write(server);
                writer.Write((byte)0);
                writer.Write(0);
            }

            // DONE, with the error bit when the login is refused.
            writer.Write((byte)0xFD);
            writer.Write((ushort)(known ? 0 : 2));
            writer.Write((ushort)0);
            writer.Write(0L);
            return tokens.ToArray();
        }

        /// <summary>
        /// Reads a LOGIN7 string from the offset and length pair at <paramref name="at"/>.
        /// </summary>
        private static string ReadString(byte[] data, int at, bool password)
        {
            int offset = BitConverter.ToUInt16(data, at);
            byte[] text = new byte[BitConverter.ToUInt16(data, at + 2) * 2];
            Array.Copy(data, offset, text, 0, text.Length);
            if (password)
            {
                for (int i = 0; i < text.Length; i++)
                {
                    int b = text[i] ^ 0xA5;
                    text[i] = (byte)((b << 4) | (b >> 4));
                }
            }

            return Encoding.Unicode.GetString(text);
        }

        /// <summary>
        /// Reads the packets of one message; false when the client has closed the connection.
        /// </summary>
        private static bool ReadMessage(Stream stream, out byte type, out byte[] data)
        {
            MemoryStream message = new MemoryStream();
            byte[] header = new byte[8];
            do
            {
                if (!ReadFully(stream, header))
                {
                    type = 0;
                    data = null;
                    return false;
                }

                byte[] payload = new byte[((header[2] << 8) | header[3]) - 8];
                if (!ReadFully(stream, payload))
                {
                    type = 0;
                    data = null;
                    return false;
                }

                message.Write(payload, 0, payload.Length);
            }
            while ((header[1] & 1) == 0);
            type = header[0];
            data = message.ToArray();
            return true;
        }

        private static bool ReadFully(Stream stream, byte[] buffer)
        {
            for (int read = 0, n; read < buffer.Length; read += n)
            {
                if ((n = stream.Read(buffer, read, buffer.Length - read)) == 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Sends a tabular result (packet type 0x04) in one packet.
        /// </summary>
        private static void Send(Stream stream, byte[] data)
        {
            int length = data.Length + 8;
            byte[] header = { 0x04, 0x01, (byte)(length >> 8), (byte)length, 0, 0, 1, 0 };
            stream.Write(header, 0, header.Length);
            stream.Write(data, 0, data.Length);
        }
    }
}
