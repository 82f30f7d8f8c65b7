namespace BrimeTor;

/// <summary>Thrown when an engine request fails.</summary>
public sealed class VelletorException : Exception
{
    public VelletorException(int result, string message)
        : base(message)
    {
        // Kept apart from the message so callers can test the status code.
        Result = result;
    }

    /// <summary>The engine status describing why the request failed.</summary>
    public int Result { get; }
}
