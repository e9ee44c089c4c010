// Stand-in for SQL Server, which can't be had here. It listens on 127.0.0.1 and keeps its database in
// a SQLite file, handing all SQL to SQLite. It speaks as much TDS 7.4 as the program's SqlClient uses:
// PRELOGIN, LOGIN7, SQL batches and sp_executesql calls, answered with result sets, row counts and
// errors. INFORMATION_SCHEMA.TABLES and COLUMNS are filled from SQLite's own catalogue.
// Usage: dotnet run --project stubs/SqlServer -- PORT DATABASE-FILE
using System.Net;
using System.Net.Sockets;
using System.Text;

Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
listener.Start();
Console.WriteLine($"SQL Server stand-in on 127.0.0.1,{args[0]}, database {args[1]}");
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() => new SqlServer.Session(client, args[1]).Run()) { IsBackground = true }.Start();
}
