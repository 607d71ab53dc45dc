// Stand-in for the meter: `dotnet run --project stubs/Meter -- --port 4500 [--data meter.json]`.
using Meter;

int port = 4500;
string data = Path.Combine(AppContext.BaseDirectory, "meter.json");
for (int i = 0; i + 1 < args.Length; i += 2)
{
    if (args[i] == "--port") port = int.Parse(args[i + 1]);
    else if (args[i] == "--data") data = args[i + 1];
}
var server = new MeterServer(data);
server.Start(port);
Console.WriteLine($"Meter stand-in listening on 127.0.0.1:{server.Port}");
Thread.Sleep(Timeout.Infinite);
