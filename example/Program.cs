/*
 * Calls each client operation once against a server and prints each result, then tries one call
 * that it expects to be refused. All calls share one client and one subject type id generated per
 * run. Order matters, since the final SendEvent targets ticket-1 after its removal.
 */
using System;
using Calviro.TicketBus.TicketBusClient;
using Calviro.TicketBus.TicketBusClient.DataModel;
using Attribute = Calviro.TicketBus.TicketBusClient.DataModel.Attribute;

namespace Calviro.TicketBus.Example
{
    /// <summary>
    /// Calls every operation of TicketBusClient once. Arguments: url user-name security-key account-id
    /// (the defaults are those of the stand-in's ticketbus.json).
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // Each argument is used only if args is long enough, so trailing ones may be omitted;
            // with two arguments, url and user name are set and the rest use defaults.
            string url = args.Length > 0 ? args[0] : "https://localhost:5443";
            string userName = args.Length > 1 ? args[1] : "example-user";
            string securityKey = args.Length > 2 ? args[2] : "example-security-key";
            // new Guid throws FormatException if the fourth argument is not valid GUID text.
            Guid accountId = new Guid(args.Length > 3 ? args[3] : "4f1c2a9e-7b3d-4c55-9a10-2d6e8b7f3c01");

            TicketBusClient.TicketBusClient client = new GatewayStorageAccount(userName, securityKey, accountId, url).CreateTicketBusClient();
            Guid subjectTypeId = Guid.NewGuid();
            ExecutionEnvironments environment = ExecutionEnvironments.Test;

            Console.WriteLine("AddSubject ticket-1: " + client.AddSubject(subjectTypeId, "ticket-1",
                new[] { new Attribute() { Name = "Customer", Value = "Ada" }, new Attribute() { Name = "Seat", Value = "12A" } }, environment));
            Console.WriteLine("AddSubject ticket-2: " + client.AddSubject(subjectTypeId, "ticket-2",
                new[] { new Attribute() { Name = "Customer", Value = "Grace" } }, environment));
            Console.WriteLine("SendEvent to ticket-1: " + client.SendEvent(subjectTypeId, "ticket-1", "Checked in",
                new[] { new Attribute() { Name = "Gate", Value = "B7" } }, environment));
            Console.WriteLine("BroadcastEvent: " + client.BroadcastEvent(subjectTypeId, "Boarding",
                new[] { new Attribute() { Name = "Time", Value = "10:45" } }, environment));
            Console.WriteLine("RemoveSubjectComplete ticket-1: " + client.RemoveSubjectComplete(subjectTypeId, "ticket-1", environment));
            Console.WriteLine("RemoveSubjectAbort ticket-2: " + client.RemoveSubjectAbort(subjectTypeId, "ticket-2", environment));
            // An empty attribute array is passed here, not null.
            Console.WriteLine("AddSubject ticket-3: " + client.AddSubject(subjectTypeId, "ticket-3", new Attribute[0], environment));
            Console.WriteLine("BroadcastCompleteSubject: " + client.BroadcastCompleteSubject(subjectTypeId, environment));

            try
            {
                // Any exception from this call is caught and its message printed, so the program
                // still ends normally.
                client.SendEvent(subjectTypeId, "ticket-1", "Checked in", new Attribute[0], environment);
            }
            catch (Exception ex)
            {
                Console.WriteLine("SendEvent to the removed ticket-1 was refused: " + ex.Message);
            }
        }
    }
}
