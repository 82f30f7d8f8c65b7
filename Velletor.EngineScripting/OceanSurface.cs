/*
 * Declares the ocean surface preset choices and four quality tiers, Low to Ultra.
 */
namespace Velletor.EngineScripting;

public enum OceanSurfacePreset : uint
{
    Calm = 0,
    Coastal = 1,
    OpenSea = 2,
    Storm = 3,
    Custom = 4
}

public enum OceanSurfaceQuality : uint
{
    Low = 0,
    Medium = 1,
    High = 2,
    Ultra = 3
}
