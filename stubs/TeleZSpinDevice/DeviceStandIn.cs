// A plain stand-in for the TeleZSpin robots and their network modules, so the program can run
// and be tested here without hardware. It is not part of the program.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace TeleZSpinDevice
{
    public sealed class DeviceStandIn : IDisposable
    {
        public const int ConfigPort = 1500;
        private const int BasicSize = 67, PortSize = 63;
        private static readonly byte[] ModuleFirmware = { 0x01, 0x02, 0x00, 0x00 };

        private sealed class Device
        {
            public int Number;
            public byte[] Mac = new byte[6];
            public byte[] Basic = new byte[BasicSize];
            public byte[] Port = new byte[PortSize];
            public string Version = "", Protocol = "";
            public Socket DataSocket;
        }

        private readonly object sync = new object();
        private readonly List<Device> devices = new List<Device>();
        private readonly List<string> lines = new List<string>();
        private readonly List<Thread> threads = new List<Thread>();
        private Socket configSocket;
        private volatile bool stopped;
        private bool started;

        public DeviceStandIn(int count)
        {
            if (count < 1 || count > 254) throw new ArgumentOutOfRangeException(nameof(count));
            for (int k = 1; k <= count; k++)
            {
                var d = new Device { Number = k, Version = "1.0." + k, Protocol = "1" };
                d.Mac = new byte[] { 0x02, 0, 0, 0, 0, (byte)k };
                byte[] b = d.Basic;
                b[2] = 1;                                   // version
                b[3] = 0x80;                                // static IP
                PutUInt16(b, 4, ConfigPort);                // location port
                PutUInt16(b, 6, 80);                        // http port
                PutIP(b, 9, "127.0.0." + (k + 1));          // static IP
                PutIP(b, 13, "127.0.0.1");                  // gateway
                PutIP(b, 17, "255.0.0.0");                  // subnet mask
                PutText(b, 21, 14, "TeleZSpin " + k);       // module name
                PutText(b, 37, 6, "admin");                 // user
                PutText(b, 43, 6, "admin");                 // password
                PutUInt16(b, 50, k);                        // id
                Array.Copy(d.Mac, 0, b, 53, 6);             // MAC
                PutIP(b, 59, "127.0.0.1");                  // DNS
                byte[] p = d.Port;
                p[0] = 0x80; p[1] = 0x25;                   // baud 9600
                p[4] = 8; p[6] = 1;                         // 8 data bits, no parity, 1 stop bit
                PutUInt16(p, 12, 1259);                     // local port
                PutUInt16(p, 14, 1259);                     // remote port
                PutText(p, 16, 30, "127.0.0.1");            // remote address (controller IP)
                PutIP(p, 46, "127.0.0.1");                  // remote IP
                p[51] = 2;                                  // work mode: UDP server
                p[53] = 1;                                  // clients
                devices.Add(d);
            }
        }

        /// <summary>Every line printed so far (a copy).</summary>
        public string[] Lines { get { lock (lines) return lines.ToArray(); } }

        public void Start()
        {
            lock (sync)
            {
                if (started || stopped) throw new InvalidOperationException("already started or disposed");
                started = true;
                configSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                configSocket.Bind(new IPEndPoint(IPAddress.Loopback, ConfigPort));
                StartThread(() => Serve(configSocket, HandleConfig));
                foreach (var d in devices) OpenDataPort(d, true);
            }
        }

        public void Dispose()
        {
            Thread[] toJoin;
            lock (sync)
            {
                if (stopped) return;
                stopped = true;
                configSocket?.Close();
                foreach (var d in devices) { d.DataSocket?.Close(); d.DataSocket = null; }
                toJoin = threads.ToArray();
            }
            foreach (var t in toJoin) if (t != Thread.CurrentThread) t.Join(2000);
        }

        private void Print(string line)
        {
            lock (lines) { lines.Add(line); Console.WriteLine(line); }
        }

        private void StartThread(Action body)
        {
            var t = new Thread(() => body()) { IsBackground = true, Name = "TeleZSpinDevice" };
            threads.Add(t);
            t.Start();
        }

        // Receives datagrams on one socket until it is closed or the stand-in stops.
        private void Serve(Socket socket, Action<Socket, byte[], EndPoint> handle)
        {
            var buffer = new byte[2048];
            while (!stopped)
            {
                try
                {
                    if (!socket.Poll(100000, SelectMode.SelectRead)) continue;
                    EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    int n = socket.ReceiveFrom(buffer, ref from);
                    lock (sync)
                    {
                        if (stopped) return;
                        handle(socket, buffer.Take(n).ToArray(), from);
                    }
                }
                catch (ObjectDisposedException) { return; }
                catch (SocketException)
                {
                    if (stopped || !socket.IsBound) return;   // otherwise e.g. an ICMP reset: go on
                }
            }
        }

        // Called with sync held: binds the robot's data port on the stored static IP and local port.
        private void OpenDataPort(Device d, bool throwOnError)
        {
            d.DataSocket?.Close();
            d.DataSocket = null;
            var ep = new IPEndPoint(GetIP(d.Basic, 9), GetUInt16(d.Port, 12));
            var s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            try
            {
                s.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                s.Bind(ep);
            }
            catch (SocketException ex)
            {
                s.Close();
                if (throwOnError) throw;
                Print("device " + d.Number + ": cannot open data port " + ep + ": " + ex.Message);
                return;
            }
            d.DataSocket = s;
            StartThread(() => Serve(s, (sock, data, from) => HandleData(d, sock, data, from)));
        }

        // ---- module configuration protocol: FF LEN CMD MAC(6) USER(6) PASS(6) PARAMS SUM ----
        private void HandleConfig(Socket socket, byte[] data, EndPoint from)
        {
            if (data.Length < 4 || data[0] != 0xFF) return;
            int len = data[1];
            if (len < 1 || data.Length != len + 3) return;
            int sum = 0;
            for (int i = 1; i <= len + 1; i++) sum += data[i];
            if ((byte)sum != data[len + 2]) return;
            byte cmd = data[2];

            if (cmd == 0x01)
            {
                foreach (var d in devices)
                {
                    Print("device " + d.Number + ": search");
                    Reply(socket, SearchAnswer(d), from);
                }
                return;
            }

            if (len < 19) return;
            byte[] mac = Slice(data, 3, 6), user = Slice(data, 9, 6), pass = Slice(data, 15, 6);
            byte[] parameters = Slice(data, 21, len - 19);
            Device dev = devices.FirstOrDefault(d => d.Mac.SequenceEqual(mac));
            if (dev == null) return;
            if (cmd == 0x05 && parameters.Length != BasicSize) return;
            if (cmd == 0x06 && parameters.Length != PortSize) return;
            if (cmd != 0x02 && cmd != 0x03 && cmd != 0x05 && cmd != 0x06) return;

            string who = "device " + dev.Number + ": ";
            if (!user.SequenceEqual(Slice(dev.Basic, 37, 6)) || !pass.SequenceEqual(Slice(dev.Basic, 43, 6)))
            {
                Print(who + "wrong password");
                Reply(socket, new byte[] { 0xFF, 0x01, cmd, 0x50 }, from);
                return;
            }
            switch (cmd)
            {
                case 0x03:
                    Print(who + "read settings");
                    Reply(socket, dev.Basic.Concat(dev.Port).ToArray(), from);
                    break;
                case 0x05:
                    Print(who + "write basic settings");
                    dev.Basic = parameters;
                    Reply(socket, new byte[] { 0xFF, 0x01, 0x05, 0x4B }, from);
                    break;
                case 0x06:
                    Print(who + "write port settings");
                    dev.Port = parameters;
                    Reply(socket, new byte[] { 0xFF, 0x01, 0x06, 0x4B }, from);
                    break;
                case 0x02:
                    Print(who + "reset module");
                    Reply(socket, new byte[] { 0xFF, 0x01, 0x02, 0x4B }, from);
                    OpenDataPort(dev, false);
                    break;
            }
        }

        private static byte[] SearchAnswer(Device d)
        {
            var a = new byte[36];
            a[0] = 0xFF; a[1] = 0x24; a[2] = 0x01;
            a[3] = 0x01;                                    // board type
            a[4] = 0x00;                                    // board id
            for (int i = 0; i < 4; i++) a[5 + i] = d.Basic[12 - i];   // IP, first octet first
            Array.Copy(d.Mac, 0, a, 9, 6);
            Array.Copy(ModuleFirmware, 0, a, 15, 4);
            Array.Copy(d.Basic, 21, a, 19, 14);             // module name; 33-34 stay NUL
            int sum = 0;
            for (int i = 0; i < 35; i++) sum += a[i];
            a[35] = (byte)(0 - sum);
            return a;
        }

        // ---- robot commands on the data port: ASCII ending in CR, one datagram each way ----
        private void HandleData(Device d, Socket socket, byte[] data, EndPoint from)
        {
            string who = "device " + d.Number + ": ";
            string text = IsCommandText(data) ? Encoding.ASCII.GetString(data, 0, data.Length - 1) : null;
            string answer = null;
            if (text == "VER?") answer = "VER=" + d.Version;
            else if (text == "PROTO?") answer = "PROTO=" + d.Protocol;
            else if (text == "RESET") answer = "OK";
            else if (text != null && text.StartsWith("PROTO=") && text.Length > 6)
            {
                d.Protocol = text.Substring(6);
                answer = "OK";
            }
            if (answer == null)
            {
                Print(who + "VISCA " + BitConverter.ToString(data));
                return;
            }
            Print(who + text);
            Reply(socket, Encoding.ASCII.GetBytes(answer + "\r"), from);
        }

        private static bool IsCommandText(byte[] data)
        {
            if (data.Length < 2 || data[data.Length - 1] != 0x0D) return false;
            for (int i = 0; i < data.Length - 1; i++)
                if (data[i] < 0x20 || data[i] > 0x7E) return false;
            return true;
        }

        private static void Reply(Socket socket, byte[] data, EndPoint to)
        {
            try { socket.SendTo(data, to); }
            catch (SocketException) { }
        }

        // ---- byte helpers ----
        private static byte[] Slice(byte[] a, int start, int count)
        {
            var r = new byte[count];
            Array.Copy(a, start, r, 0, count);
            return r;
        }

        private static void PutUInt16(byte[] a, int at, int value)
        {
            a[at] = (byte)value;
            a[at + 1] = (byte)(value >> 8);
        }

        private static int GetUInt16(byte[] a, int at) => a[at] | (a[at + 1] << 8);

        private static void PutIP(byte[] a, int at, string ip)   // stored last octet first
        {
            byte[] o = IPAddress.Parse(ip).GetAddressBytes();
            for (int i = 0; i < 4; i++) a[at + i] = o[3 - i];
        }

        private static IPAddress GetIP(byte[] a, int at) =>
            new IPAddress(new[] { a[at + 3], a[at + 2], a[at + 1], a[at] });

        private static void PutText(byte[] a, int at, int size, string text)
        {
            byte[] t = Encoding.ASCII.GetBytes(text);
            Array.Clear(a, at, size);
            Array.Copy(t, 0, a, at, Math.Min(t.Length, size));
        }
    }
}
