/*
 * Lists the states a network connection can be in.
 */
namespace Velletor.EngineScripting;

public enum NetworkConnectionState : uint
{
    Idle = 0,
    Connecting = 1,
    Connected = 2,
    Failed = 3,
    Lost = 4,
}
