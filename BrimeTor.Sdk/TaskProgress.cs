/*
 * Wraps a native task job so a task can mark itself failed and pass a reason to the job's fail
 * callback.
 */
using BrimeTor.Native;

namespace BrimeTor;

public sealed class TaskProgress
{
    readonly unsafe VelletorTaskJob* job;
    internal bool Failed { get; private set; }

    internal unsafe TaskProgress(VelletorTaskJob* job) => this.job = job;

    /// <summary>Fails the task and tells the editor why.</summary>
    public unsafe void Fail(string message)
    {
        Failed = true;
        using NativeUtf8 text = new(message);
        job->Fail(job->jobContext, text.Pointer);
    }
}
