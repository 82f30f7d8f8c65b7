using System.Numerics;
using BrimeTor.Native;

namespace BrimeTor;

/// <summary>The immediate-mode layout API; valid only inside a panel or settings page draw callback.</summary>
public sealed unsafe partial class Ui
{
    /// <summary>
    /// May be null; Api then throws even during a draw.
    /// </summary>
    private readonly VelletorUiApi* api;
    private readonly nint context;

    /// <summary>True while the host's draw callback is running on this thread.</summary>
    private bool drawing;

    internal Ui(VelletorUiApi* api, nint context)
    {
        this.api = api;
        this.context = context;
    }

    /// <summary>The frame time, in seconds, for the draw in progress.</summary>
    public float DeltaSeconds { get; private set; }
    /// <summary>The available width, in logical pixels.</summary>
    public float Width { get; private set; }
    /// <summary>The available height, in logical pixels.</summary>
    public float Height { get; private set; }

    /// <summary>Captures the frame's metrics and opens the draw.</summary>
    internal void Begin(VelletorDrawArgs* args)
    {
        // Null args leave all three metrics at 0.
        drawing = true;
        DeltaSeconds = args is null ? 0 : args->deltaSeconds;
        Width = args is null ? 0 : args->width;
        Height = args is null ? 0 : args->height;
    }

    internal void End() => drawing = false;

    /// <summary>
    /// Throws outside a draw, so a Ui kept and used later raises InvalidOperationException.
    /// </summary>
    private VelletorUiApi* Api =>
        drawing && api is not null
            ? api
            : throw new InvalidOperationException(
                "Ui calls are valid only inside a panel or settings page draw callback.");

    public void BeginDisabled(bool disabled = true) => Api->BeginDisabled(context, disabled ? 1 : 0);

    public void EndDisabled() => Api->EndDisabled(context);

    public void PushId(string id)
    {
        // Fetched before the string is built, so an out-of-draw call throws before allocating.
        VelletorUiApi* ui = Api;
        using NativeUtf8 text = new(id);
        ui->PushId(context, text.Pointer);
    }

    public void PopId() => Api->PopId(context);

    /// <summary>Opens a collapsible group; true when it is open. Pair an open group with <see cref="EndSection"/>.</summary>
    public bool BeginSection(string label, bool defaultOpen = true)
    {
        VelletorUiApi* ui = Api;
        using NativeUtf8 text = new(label);
        return ui->BeginSection(context, text.Pointer, defaultOpen ? VelletorConstants.VELLETOR_UI_SECTION_DEFAULT_OPEN : 0u) != 0;
    }

    public void EndSection() => Api->EndSection(context);

    /// <summary>Greys out the enclosed widgets; pair with a scope so the state always ends.</summary>
    public Scope Disabled(bool disabled = true)
    {
        // Begun even when disabled is false, so Dispose's EndDisabled always has a matching begin.
        BeginDisabled(disabled);
        return new(this, ScopeKind.Disabled);
    }

    /// <summary>Reserves an explicit ID scope for distinguishing otherwise-identical widgets.</summary>
    public Scope Id(string id)
    {
        PushId(id);
        return new(this, ScopeKind.Id);
    }

    /// <summary>Runs <paramref name="content"/> inside a collapsible group.</summary>
    /// <returns>True when the group is open and the content ran.</returns>
    public bool Section(string label, Action content, bool defaultOpen = true)
    {
        // A closed group was not begun, so EndSection must not run.
        if (!BeginSection(label, defaultOpen))
        {
            return false;
        }

        // The finally ends the group even when content throws.
        try
        {
            content();
        }
        finally
        {
            EndSection();
        }

        return true;
    }

    /// <summary>A C#-idiomatic scope: dispose to undo what the scope began.</summary>
    public readonly struct Scope : IDisposable
    {
        private readonly Ui? ui;
        private readonly ScopeKind kind;

        internal Scope(Ui? ui, ScopeKind kind)
        {
            this.ui = ui;
            this.kind = kind;
        }

        public void Dispose()
        {
            // A default Scope has no Ui, so disposing it does nothing.
            if (ui is null)
            {
                return;
            }

            switch (kind)
            {
                case ScopeKind.Disabled: ui.EndDisabled(); break;
                case ScopeKind.Id: ui.PopId(); break;
            }
        }
    }

    internal enum ScopeKind
    {
        Disabled,
        Id,
    }
}

/// <summary>A typed view of the registered scene. Valid only during a callback from the host.</summary>
public sealed class World
{
    private readonly PluginHost host;

    internal World(PluginHost host, nint handle)
    {
        this.host = host;
        Handle = handle;
    }

    /// <summary>The raw scene handle, for marshalling to native code.</summary>
    public nint Handle { get; }

    private unsafe VelletorSceneApi* Api => host.Raw->scene;

    private nint Context => host.Context;
}

/// <summary>The Scene viewport camera and projection.</summary>
public sealed class Viewport
{
    private readonly PluginHost host;

    internal Viewport(PluginHost host) => this.host = host;

    /// <summary>
    /// Read on each call, so drawing after unload throws.
    /// </summary>
    private unsafe VelletorViewportApi* Api => host.Raw->viewport;

    /// <summary>Draws a debug line in the viewport, from a tool's Draw handler.</summary>
    public unsafe void DrawLine(Vector3 from, Vector3 to, Vector4 color, float thickness = 1)
    {
        // Stack copies are valid only until DrawLine returns.
        float* start = stackalloc float[3] { from.X, from.Y, from.Z };
        float* end = stackalloc float[3] { to.X, to.Y, to.Z };
        Api->DrawLine(host.Context, start, end, Pack(color), thickness);
    }

    /// <summary>A debug color written as alpha, blue, green, red.</summary>
    internal static uint Pack(Vector4 color)
    {
        // Rounds, then clamps: 0.5 gives 128, 1.2 gives 255, and -0.1 gives 0.
        uint Channel(float value) => (uint)Math.Clamp((int)MathF.Round(value * 255f), 0, 255);

        // X fills the low byte and W the high byte, so (1, 0, 0, 1) packs to 0xFF0000FF.
        return Channel(color.X) | (Channel(color.Y) << 8) | (Channel(color.Z) << 16) | (Channel(color.W) << 24);
    }
}
