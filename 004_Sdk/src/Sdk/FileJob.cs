using BrimeTor.Native;

namespace BrimeTor;

public sealed class FileJob
{
    readonly unsafe VelletorFileJob* job;
    public unsafe string SourcePath => NativeUtf8.Read(job->sourcePath);
    public unsafe string OutputPath => NativeUtf8.Read(job->outputPath);
    internal bool Failed { get; private set; }

    internal unsafe FileJob(VelletorFileJob* job) => this.job = job;
}
