// Stand-in for the launcher's servers: starts Server on 127.0.0.1.
// Usage: LauncherServer.exe [--port 8711] [--accounts accounts.txt] [--files files]
//        [--version 1.0] [--force 0.0] [--resource 1.0]
using System;
using System.IO;
using System.Threading;

namespace LauncherServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            string baseDir = AppDomain.CurrentDomain.BaseDirectory;
            int port = 8711;
            string accounts = Path.Combine(baseDir, "accounts.txt");
            string files = Path.Combine(baseDir, "files");
            string version = "1.0", force = "0.0", resource = "1.0";
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--accounts": accounts = args[i + 1]; break;
                    case "--files": files = args[i + 1]; break;
                    case "--version": version = args[i + 1]; break;
                    case "--force": force = args[i + 1]; break;
                    case "--resource": resource = args[i + 1]; break;
                    default: Console.WriteLine("unknown option " + args[i]); return;
                }
            }
            var server = new Server(port, accounts, files) { Version = version, ForceUpdateVersion = force, ResourceVersion = resource };
            server.Start();
            Console.WriteLine("LauncherServer on http://127.0.0.1:{0}/ (accounts: {1})", port, accounts);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
