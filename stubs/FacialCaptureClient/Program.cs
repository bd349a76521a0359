// Stand-in for the face capture client, a camera-tracking program that writes the captured face
// as frame files. Usage: Client.exe <comma-joined face parameters> <output folder>
// Writes 0.txt .. 29.txt (one second at 33 ms a frame), each the parameters, tab-separated, with
// a small smooth motion added, in the current culture as the editor reads them back.
using System;
using System.IO;
using System.Linq;
using System.Threading;

namespace FacialCaptureClient
{
    static class Program
    {
        const int FrameCount = 30;
        const int FrameLength = 33;

        static int Main(string[] args)
        {
            float[] param = null;
            try
            {
                if (args.Length == 2 && args[1].Length > 0)
                    param = args[0].Split(',').Select(float.Parse).ToArray();
            }
            catch { }
            if (param == null)
            {
                Console.Error.WriteLine("usage: Client.exe <p0,p1,...> <output folder>");
                return 1;
            }
            Directory.CreateDirectory(args[1]);
            for (int f = 0; f < FrameCount; f++)
            {
                double t = 2 * Math.PI * f / FrameCount;
                string line = string.Join("\t", param.Select((p, i) =>
                    (p + 0.1f * (1 + Math.Abs(p)) * (float)Math.Sin(t + i)).ToString()));
                // Written aside and renamed, so the screen never reads a half-written frame.
                string tmp = Path.Combine(args[1], f + ".tmp");
                File.WriteAllText(tmp, line);
                File.Move(tmp, Path.Combine(args[1], f + ".txt"));
                Thread.Sleep(FrameLength);
            }
            return 0;
        }
    }
}
