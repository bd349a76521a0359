// Stand-in for the facial animation conversion server: starts Server on 127.0.0.1.
// Usage: FacialServer.exe [--port 8712]
using System;
using System.Threading;

namespace FacialServer
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = 8712;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                if (args[i] != "--port") { Console.WriteLine("unknown option " + args[i]); return; }
                port = int.Parse(args[i + 1]);
            }
            var server = new Server(port);
            server.Start();
            Console.WriteLine("FacialServer on http://127.0.0.1:{0}/text_audio2emotion", port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
