#nullable enable
using System.Numerics;

namespace Velletor.EngineScripting
{
    public enum WaterBodyMode : uint
    {
        Bounded = 0,
        Infinite = 1,
    }
}
