// Stand-in for Microsoft SQL Server, as its own program: sqlserver-standin.exe [port] listens on 127.0.0.1 (port 1433
// by default) with TdsLoginServer until it is stopped. Built by sqlserver-standin.csproj, not by stubs.csproj.
using System;
using System.Threading;

namespace SqlServerStandIn
{
    static class Program
    {
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 1433;
            using (new TdsLoginServer(port))
            {
                Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port);
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
