/*
 * Declares message delivery guarantees and the internal targets a message can be routed to.
 */
namespace Velletor.EngineScripting;

public enum NetworkDelivery : uint
{
    Unreliable = 0,
    Reliable = 1,
    ReliableOrdered = 2,
}

internal enum NetworkMessageTarget : uint
{
    Server = 0,
    Client = 1,
    AllClients = 2,
    AllClientsExceptSender = 3,
}
