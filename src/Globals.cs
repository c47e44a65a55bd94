using System.Collections.Generic;
using System.Net;

namespace TeleZPinConfig
{
    /// <summary>
    /// Constants, lookup tables and the state shared between the form, its background workers
    /// and IOTfunctions.
    /// </summary>
    public static class Globals
    {
        // Robot types, as stored in the DeviceNType settings.
        public const int PTZMOVERIP = 1;
        public const int TELESPINIP = 2;
        public const int TELEZSPIN = 3;

        // Control protocols, as stored in the protocol setting.
        public const int VISCA = 1;
        public const int SONY_VISCA = 2;
        public const int SERIAL_VISCA = 3;

        // Network module work modes.
        public const int com_udpClient = 0;
        public const int com_tcpClient = 1;
        public const int com_udpServer = 2;
        public const int com_tcpServer = 3;

        // Name and module code of each offered work mode.
        public static readonly string[][] workModeTypes =
        {
            new[] { "UDP Server", "2" },
            new[] { "UDP Client", "0" },
            new[] { "TCP Server", "3" },
        };

        // Name and robot code of each camera protocol.
        public static readonly string[][] cameraProtocolTypes =
        {
            new[] { "VISCA", "1" },
            new[] { "Sony VISCA", "2" },
            new[] { "Serial VISCA", "3" },
            new[] { "Pelco-D", "4" },
            new[] { "Pelco-P", "5" },
            new[] { "Panasonic AW", "6" },
            new[] { "Canon XC", "7" },
        };

        // Search results: one 36-byte answer per module.
        public static List<byte[]> multIOTList = new List<byte[]>();
        public static int multIOTCount;
        public static int iotIndex;
        public static int prevDataGridRow;

        // Settings of the selected device.
        public static string devName = string.Empty;
        public static IPAddress teleZSpinIP;
        public static string fwVer = string.Empty;
        public static string subnetMaskStr = string.Empty;
        public static string gateWayStr = string.Empty;
        public static string dnsStr = string.Empty;
        public static string controllerIPStr = string.Empty;
        public static int teleZSpinPort;
        public static int remotePort;
        public static byte saveWorkMode;
        public static byte currentWorkMode;
        public static string robotPortocol = string.Empty;
        public static string comboBoxStr = string.Empty;

        // Outcome of a save: 0 saved, 1 failed (text in saveSettingsFailStr), 2 nothing changed.
        public static int saveSettingsFail;
        public static string saveSettingsFailStr = string.Empty;

        // Fields the user changed since the last save.
        public static bool updateWorkMode;
        public static bool updateRobotProtocol;
        public static bool teleZSpinIPChanged;
        public static bool subnetMaskChanged;
        public static bool gateWayChanged;
        public static bool DNSChanged;
        public static bool localPortChanged;
        public static bool remotePortChanged;
        public static bool controllerIPChanged;
    }
}
