#nullable enable
using System.Numerics;

namespace Velletor.EngineScripting
{
    public enum WorldKind : uint
    {
        None = 0,
        EditorPlay = 1,
        Client = 2,
        Server = 3,
    }
}
