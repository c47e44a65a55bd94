using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using TeleZSpinConfig.Properties;

namespace TeleZPinConfig
{
    /// <summary>
    /// Talks to the robots' network modules (configuration protocol, UDP port 1500) and to the
    /// robots themselves through the module's data port. The MAC and the parameter image are
    /// static, because the save worker uses a new instance.
    /// </summary>
    public class IOTfunctions
    {
        private const int configPort = 1500;
        private const int timeoutMs = 1000;
        private const int tries = 3;
        private const int basicLength = 67;
        private const int portLength = 63;

        private const byte cmdSearch = 0x01;
        private const byte cmdReset = 0x02;
        private const byte cmdRead = 0x03;
        private const byte cmdWriteBasic = 0x05;
        private const byte cmdWritePort = 0x06;

        private static readonly byte[] user = Pad(Encoding.ASCII.GetBytes("admin"), 6);
        private static readonly byte[] password = Pad(Encoding.ASCII.GetBytes("admin"), 6);

        // MAC of the module the commands go to, and its basic block (0-66) and port block (67-129).
        private static byte[] mac = new byte[6];
        private static byte[] image = new byte[basicLength + portLength];

        /// <summary>
        /// Clears multIOTList and keeps every search answer that arrives within a second.
        /// </summary>
        public bool SearchIOTs()
        {
            Globals.multIOTList.Clear();
            using (UdpClient client = OpenConfigClient())
            {
                byte[] search = { 0xff, 0x01, cmdSearch, 0x02 };
                DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
                for (byte[] answer = Exchange(client, search); DateTime.Now < end; answer = Receive(client))
                {
                    if (answer != null && answer.Length == 36)
                        Globals.multIOTList.Add(answer);
                    client.Client.ReceiveTimeout = Math.Max(1, (int)(end - DateTime.Now).TotalMilliseconds);
                }
            }
            Globals.multIOTCount = Globals.multIOTList.Count;
            return Globals.multIOTCount > 0;
        }

        /// <summary>
        /// Keeps the MAC (bytes 9 to 14 of a search answer) for the commands that follow.
        /// </summary>
        public void SetCommandBuff(byte[] record)
        {
            Buffer.BlockCopy(record, 9, mac, 0, mac.Length);
        }

        /// <summary>
        /// Reads the module's settings into the image and Globals, then the robot's firmware
        /// version and protocol. False when the module does not answer.
        /// </summary>
        public bool DisplayBasicSettings(byte[] record)
        {
            byte[] answer = null;
            for (int i = 0; i < tries && answer == null; i++)
            {
                answer = SendCommand(cmdRead, new byte[0]);
                if (answer != null && answer.Length != image.Length) answer = null;
            }
            if (answer == null)
            {
                Globals.fwVer = string.Empty;
                Globals.robotPortocol = "Error";
                return false;
            }
            Buffer.BlockCopy(answer, 0, image, 0, image.Length);

            Globals.teleZSpinIP = ReadIP(9);
            Globals.gateWayStr = ReadIP(13).ToString();
            Globals.subnetMaskStr = ReadIP(17).ToString();
            Globals.dnsStr = ReadIP(59).ToString();
            Globals.teleZSpinPort = BitConverter.ToUInt16(image, basicLength + 12);
            Globals.remotePort = BitConverter.ToUInt16(image, basicLength + 14);
            Globals.controllerIPStr = Encoding.ASCII.GetString(image, basicLength + 16, 30).TrimEnd('\0');
            Globals.saveWorkMode = image[basicLength + 51];

            string version = GetVersionNumber();
            Globals.fwVer = version.Contains("Error") ? string.Empty : version;
            string proto = RobotCommand("PROTO?");
            Globals.robotPortocol = proto != null && proto.StartsWith("PROTO=") ? proto.Substring(6) : "Error";
            return true;
        }

        /// <summary>
        /// The robot's version text, or a text holding "Error".
        /// </summary>
        public string GetVersionNumber()
        {
            string answer = RobotCommand("VER?");
            if (answer == null || !answer.StartsWith("VER="))
                return "Error, no answer from robot";
            return answer.Substring(4);
        }

        public void SetWorkModeValueUpdate(byte mode)
        {
            Globals.saveWorkMode = mode;
        }

        public void SetStaticIP(string ip)
        {
            WriteIP(9, ip);
            image[3] |= 0x80;
            Globals.teleZSpinIP = IPAddress.Parse(ip);
        }

        public void SetGateWay(string ip)
        {
            WriteIP(13, ip);
        }

        public void SetSubNetMask(string ip)
        {
            WriteIP(17, ip);
        }

        public void SetDNS(string ip)
        {
            WriteIP(59, ip);
        }

        public bool SetLocalPort(string text)
        {
            if (!int.TryParse(text, out int value) || value < 1 || value > 65535) return false;
            Globals.teleZSpinPort = value;
            return true;
        }

        public bool SetRemotePort(string text)
        {
            if (!int.TryParse(text, out int value) || value < 1 || value > 65535) return false;
            Globals.remotePort = value;
            return true;
        }

        /// <summary>
        /// Writes the basic block. 1 when the module accepts it, 0 on another answer, -1 on none.
        /// </summary>
        public int WriteBasicSettings()
        {
            return Write(cmdWriteBasic, image.Take(basicLength).ToArray());
        }

        /// <summary>
        /// Puts the values in the port block, then writes the basic block (it holds the subnet
        /// mask) and the port block. 1 only when both are accepted.
        /// </summary>
        public int WriteComSettings(byte workMode, int localPort, int remotePort, string controllerIP)
        {
            image[basicLength + 51] = workMode;
            Buffer.BlockCopy(BitConverter.GetBytes((ushort)localPort), 0, image, basicLength + 12, 2);
            Buffer.BlockCopy(BitConverter.GetBytes((ushort)remotePort), 0, image, basicLength + 14, 2);
            Buffer.BlockCopy(Pad(Encoding.ASCII.GetBytes(controllerIP), 30), 0, image, basicLength + 16, 30);

            int result = WriteBasicSettings();
            if (result != 1) return result;
            return Write(cmdWritePort, image.Skip(basicLength).ToArray());
        }

        public int ResetIOT()
        {
            int result = -1;
            for (int i = 0; i < tries && result != 1; i++)
                result = Write(cmdReset, new byte[0]);
            return result;
        }

        /// <summary>
        /// Sends the code of the named protocol to the robot. True when the robot answers OK.
        /// </summary>
        public bool WriteRobotProtocol(string name)
        {
            string[] protocol = Globals.cameraProtocolTypes.FirstOrDefault(p => p[0] == name);
            return protocol != null && RobotCommand("PROTO=" + protocol[1]) == "OK";
        }

        public bool ResetRobot()
        {
            return RobotCommand("RESET") == "OK";
        }

        private int Write(byte command, byte[] parameters)
        {
            byte[] answer = SendCommand(command, parameters);
            if (answer == null) return -1;
            return answer.Length == 4 && answer[2] == command && answer[3] == 0x4b ? 1 : 0;
        }

        /// <summary>
        /// Sends FF LEN CMD MAC USER PASS PARAMS SUM to the module and returns its answer, or null
        /// when none came within a second.
        /// </summary>
        private byte[] SendCommand(byte command, byte[] parameters)
        {
            byte[] body = new[] { command }.Concat(mac).Concat(user).Concat(password).Concat(parameters).ToArray();
            byte[] message = new byte[body.Length + 3];
            message[0] = 0xff;
            message[1] = (byte)body.Length;
            Buffer.BlockCopy(body, 0, message, 2, body.Length);
            message[message.Length - 1] = (byte)message.Skip(1).Take(body.Length + 1).Sum(b => b);

            using (UdpClient client = OpenConfigClient())
            {
                return Exchange(client, message);
            }
        }

        /// <summary>
        /// Sends a text command to the robot through its module's data port. Returns the answer
        /// without its CR, or null when none came after three tries.
        /// </summary>
        private string RobotCommand(string command)
        {
            byte[] message = Encoding.ASCII.GetBytes(command + "\r");
            for (int i = 0; i < tries; i++)
            {
                try
                {
                    using (UdpClient client = new UdpClient(0))
                    {
                        client.Client.ReceiveTimeout = timeoutMs;
                        client.Send(message, message.Length, new IPEndPoint(Globals.teleZSpinIP, Globals.teleZSpinPort));
                        byte[] answer = Receive(client);
                        if (answer != null)
                            return Encoding.ASCII.GetString(answer).TrimEnd('\r', '\n', '\0');
                    }
                }
                catch (Exception)
                {
                }
            }
            return null;
        }

        private static UdpClient OpenConfigClient()
        {
            UdpClient client = new UdpClient(0);
            client.EnableBroadcast = true;
            client.Client.ReceiveTimeout = timeoutMs;
            return client;
        }

        /// <summary>
        /// Sends to the modules and waits for the first answer; null when the send fails or no
        /// answer comes.
        /// </summary>
        private static byte[] Exchange(UdpClient client, byte[] message)
        {
            try
            {
                client.Send(message, message.Length, new IPEndPoint(IPAddress.Parse(Settings.Default.broadcastIP), configPort));
            }
            catch (SocketException)
            {
                return null;
            }
            return Receive(client);
        }

        private static byte[] Receive(UdpClient client)
        {
            try
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                return client.Receive(ref from);
            }
            catch (SocketException)
            {
                return null;
            }
        }

        // An IP in the basic block is stored last octet first.
        private static IPAddress ReadIP(int offset)
        {
            return new IPAddress(image.Skip(offset).Take(4).Reverse().ToArray());
        }

        private static void WriteIP(int offset, string ip)
        {
            byte[] octets = IPAddress.Parse(ip).GetAddressBytes().Reverse().ToArray();
            Buffer.BlockCopy(octets, 0, image, offset, 4);
        }

        private static byte[] Pad(byte[] bytes, int length)
        {
            byte[] padded = new byte[length];
            Buffer.BlockCopy(bytes, 0, padded, 0, Math.Min(bytes.Length, length));
            return padded;
        }
    }
}
