/*
 * Fixes the numbers of three environments: Production 1, Stage 2, Test 3.
 */
namespace Calviro.TicketBus.TicketBusClient.DataModel {
    public enum ExecutionEnvironments {
        Production = 1,
        Stage = 2,
        Test = 3
    }
}
