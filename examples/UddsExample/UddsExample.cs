// Example: discovers UDDS devices with defineUDDS.DiscoverDevices and prints each one found.
// usage: UddsExample.exe [host (127.0.0.1)] [port (30200)]
using System;
using udpDiscoveryService;

static class UddsExample
{
    static void Main(string[] args)
    {
        string host = args.Length > 0 ? args[0] : "127.0.0.1";
        int port = args.Length > 1 ? int.Parse(args[1]) : 30200;
        defineUDDS.deviceDetails[] found = new defineUDDS().DiscoverDevices(host, port);
        foreach (defineUDDS.deviceDetails device in found)
            Console.WriteLine(device);
        Console.WriteLine(found.Length + " device(s) found");
    }
}
