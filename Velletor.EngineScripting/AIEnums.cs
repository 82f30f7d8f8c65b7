/*
 * Declares the three result states an AI task can report.
 */
using System.Runtime.CompilerServices;

namespace Velletor.EngineScripting;

public enum AITaskStatus
{
    Running = 0,
    Success = 1,
    Failure = 2,
}
