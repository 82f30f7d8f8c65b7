using System.Runtime.InteropServices;

namespace BrimeTor;

/// <summary>One native string lent to the engine for the duration of a call.</summary>
/// <remarks>
/// The memory is released deterministically when the scope disposes.
/// </remarks>
internal readonly ref struct NativeUtf8
{
    public NativeUtf8(string? text)
    {
        // Null stays a zero pointer so the engine receives null, not an empty string; other text
        // is copied to CoTaskMem as UTF-8.
        pointer = text is null ? 0 : Marshal.StringToCoTaskMemUTF8(text);
    }

    private readonly nint pointer;

    /// <summary>The native pointer to pass; null for a null string.</summary>
    public unsafe byte* Pointer => (byte*)pointer;

    public void Dispose()
    {
        // A null string allocated nothing, so there is nothing to free.
        if (pointer != 0)
        {
            Marshal.FreeCoTaskMem(pointer);
        }
    }

    /// <summary>Copies a native UTF-8 string back into managed text; null becomes empty.</summary>
    public static unsafe string Read(byte* text) =>
        text is null ? string.Empty : (Marshal.PtrToStringUTF8((nint)text) ?? string.Empty);
}
