/*
 * Wraps a native file job, exposing its source and output paths and reporting failure through the
 * job's error callback.
 */
using BrimeTor.Native;

namespace BrimeTor;

public sealed class FileJob
{
    readonly unsafe VelletorFileJob* job;
    public unsafe string SourcePath => NativeUtf8.Read(job->sourcePath);
    public unsafe string OutputPath => NativeUtf8.Read(job->outputPath);
    internal bool Failed { get; private set; }

    internal unsafe FileJob(VelletorFileJob* job) => this.job = job;

    /// <summary>Fails the job and tells the editor why.</summary>
    public unsafe void Error(string message)
    {
        // Set before the native call, so the failure stays recorded even if the callback throws.
        Failed = true;
        using NativeUtf8 text = new(message);
        job->Error(job->jobContext, text.Pointer);
    }
}
