using System;
using System.Threading;

namespace TeleZSpinDevice
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            int count = 2;
            if (args.Length > 0 && (!int.TryParse(args[0], out count) || count < 1 || count > 254))
            {
                Console.Error.WriteLine("usage: TeleZSpinDevice.exe [n]   (n = 1..254 devices, default 2)");
                return 1;
            }

            using (var standIn = new DeviceStandIn(count))
            using (var stop = new ManualResetEvent(false))
            {
                standIn.Start();
                Console.WriteLine("TeleZSpin device stand-in: " + count + " device(s), configuration on 127.0.0.1:1500, "
                    + "data ports 127.0.0.2.." + "127.0.0." + (count + 1) + ":1259; Ctrl+C to stop");
                Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
                stop.WaitOne();
            }
            return 0;
        }
    }
}
