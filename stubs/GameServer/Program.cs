// Stand-in for the game server (world and edge): the command line. Runs until Ctrl+C, SIGTERM, a line
// "quit" on standard input, or the end of standard input when it is a terminal (an empty or redirected
// standard input does not stop it).
using System;
using System.Runtime.InteropServices;
using System.Threading;

public static class Program
{
    public static int Main(string[] args)
    {
        GameServer server = GameServer.Start(args.Length > 0 ? args[0] : null);
        Console.WriteLine($"GameServer listening on 127.0.0.1:{server.WorldPort}/{server.EdgePort}, web {server.WebPort}");
        var quit = new ManualResetEvent(false);
        Console.CancelKeyPress += (s, e) => { e.Cancel = true; quit.Set(); };
        using PosixSignalRegistration term = PosixSignalRegistration.Create(PosixSignal.SIGTERM, c => { c.Cancel = true; quit.Set(); });
        bool terminal = !Console.IsInputRedirected;
        new Thread(() =>
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
                if (line.Trim() == "quit") { quit.Set(); return; }
            if (terminal) quit.Set();
        }) { IsBackground = true }.Start();
        quit.WaitOne();
        server.Stop();
        return 0;
    }
}
