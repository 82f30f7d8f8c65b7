/*
 * Wraps a native automation job pointer to read its output folder.
 */
using BrimeTor.Native;

namespace BrimeTor;

public sealed class AutomationJob
{
    readonly unsafe VelletorAutomationJob* job;

    internal unsafe AutomationJob(VelletorAutomationJob* job) => this.job = job;

    /// <summary>
    /// A null job gives an empty string.
    /// </summary>
    public unsafe string OutputFolder =>
        job is not null ? NativeUtf8.Read(job->outputFolder) : string.Empty;
}
