/*
 * Handle that holds a coroutine's enumerator, its last yielded value and a stop flag; IsRunning is
 * just the inverse of Stopped.
 */
using System.Collections;

namespace Velletor.EngineScripting;

/// <summary>A handle to a running coroutine.</summary>
public sealed class Coroutine
{
    internal Coroutine(IEnumerator routine)
    {
        Routine = routine;
    }

    internal IEnumerator Routine { get; }

    internal object? CurrentYield { get; set; }

    internal bool Stopped { get; set; }

    public bool IsRunning => !Stopped;
}
