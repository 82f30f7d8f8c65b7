/*
 * Lists whether networking runs as client, server, or not at all.
 */
namespace Velletor.EngineScripting;

public enum NetworkRuntimeMode : uint
{
    None = 0,
    Client = 1,
    Server = 2,
}
