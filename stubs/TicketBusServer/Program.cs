// Stand-in for the TicketBus web service: starts it at the address of ticketbus.json, or the one after --url.
using System;

namespace Calviro.TicketBus.Stubs
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            TicketBusSettings settings = TicketBusSettings.Load();
            string url = args.Length == 2 && args[0] == "--url" ? args[1] : settings.Url;
            using (TicketBusServer server = TicketBusServer.Start(url, settings.Accounts))
            {
                Console.WriteLine("TicketBus stand-in listening on {0} (Ctrl+C stops it)", server.Url);
                server.WaitForShutdown();
            }
        }
    }
}
