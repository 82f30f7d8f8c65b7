/*
 * Three wrappers send a message to ScriptInternals.Log at the Info, Warning or Error level.
 */
namespace Velletor.EngineScripting;

public static class Debug
{
    public static void Log(string message) => ScriptInternals.Log(LogLevel.Info, message);
    public static void LogWarning(string message) => ScriptInternals.Log(LogLevel.Warning, message);
    public static void LogError(string message) => ScriptInternals.Log(LogLevel.Error, message);
}
