using BrimeTor.Native;

namespace BrimeTor;

public sealed class TaskProgress
{
    readonly unsafe VelletorTaskJob* job;
    internal bool Failed { get; private set; }

    internal unsafe TaskProgress(VelletorTaskJob* job) => this.job = job;
}
