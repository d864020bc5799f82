// The start: dotnet run --project host [-- "SCENE"]. Loads the first scene of the build order (or
// the one named), then reads typed commands, one a line, until quit or the end of input.
using System;

namespace Host
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            var host = new GameHost(Console.Out);
            host.Start(args.Length > 0 ? args[0] : null);
            string line;
            while ((line = Console.ReadLine()) != null)
                if (!host.Execute(line)) break;
            host.Quit();
            return 0;
        }
    }
}
