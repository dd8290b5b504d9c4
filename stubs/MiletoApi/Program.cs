// Stand-in for the Mileto web API, which can't be had here: serves the calls the SDK and the add-in
// make on 127.0.0.1, keeping its data in memory.
using System;

namespace MiletoApi
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("usage: MiletoApi.exe <port> <data.json>");
                return 2;
            }

            using (var server = new ApiServer(int.Parse(args[0]), args[1], Console.Out))
            {
                Console.WriteLine("Mileto API stand-in on " + server.BaseUrl + ", Ctrl+C to stop");
                server.Serve();
            }
            return 0;
        }
    }
}
