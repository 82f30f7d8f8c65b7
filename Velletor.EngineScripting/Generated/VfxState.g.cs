#nullable enable
using System.Numerics;

namespace Velletor.EngineScripting
{
    public enum VfxState : int
    {
        /// <summary>
        /// No VFX graph component is attached / the VFX is not configured.
        /// </summary>
        None = -1,
        /// <summary>
        /// VFX graph is loaded and active, but the emission system is asleep.
        /// No new particles will spawn, but existing particles may continue to render until they die.
        /// </summary>
        Stopped = 0,
        /// <summary>
        /// VFX graph is loaded, active, and the emission system is awake.
        /// New particles will spawn according to the graph's emission logic.
        /// </summary>
        Playing = 1,
        Paused = 2,
        Finished = 3,
        Pooled = 4,
    }
}
