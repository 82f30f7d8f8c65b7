using System.Runtime.CompilerServices;

namespace Velletor.EngineScripting;

/// <summary>Reads widget interactions and writes widget state on UI canvases.</summary>
public static class UI
{
    /// <summary>
    /// Keyed by world id, canvas handle and widget id, giving one UIWidget per widget. An entry is
    /// removed only when dispatch finds its canvas no longer alive.
    /// </summary>
    private static readonly Dictionary<(ulong, ulong, string), UIWidget> Widgets = new();
    /// <summary>
    /// Serial of the last event batch dispatched. Dispatch is skipped while the host still reports
    /// this serial.
    /// </summary>
    private static ulong lastEventSerial;

    /// <summary>
    /// True the frame the widget with the given <c>action</c> id was clicked.
    /// </summary>
    public static bool IsActionClicked(string action)
    {
        // A null, empty or whitespace action returns false without a native call.
        return !string.IsNullOrWhiteSpace(action)
            && InternalCalls.UI_IsActionClicked(ScriptInternals.CurrentWorldId, action);
    }

    /// <summary>Shows or hides any widget of the canvas by its editor widget id.</summary>
    public static bool SetVisible(Entity canvas, string widgetId, bool visible)
    {
        return canvas.IsAlive && InternalCalls.UI_SetVisible(canvas.WorldId, canvas.Handle, widgetId, visible);
    }

    /// <summary>
    /// Sets the 0..1 value of a progress bar widget. (Named <c>SetProgress</c>, not
    /// <c>SetValue</c>, so it doesn't collide with <see cref="UIWidget.Value"/>.)
    /// </summary>
    public static bool SetProgress(Entity canvas, string widgetId, float value)
    {
        return canvas.IsAlive && InternalCalls.UI_SetProgress(canvas.WorldId, canvas.Handle, widgetId, value);
    }

    /// <summary>Recolors any widget of the canvas by its editor widget id.</summary>
    public static bool SetBackground(Entity canvas, string widgetId, float red, float green, float blue, float alpha)
    {
        return canvas.IsAlive
            && InternalCalls.UI_SetBackground(canvas.WorldId, canvas.Handle, widgetId, red, green, blue, alpha);
    }

    /// <summary>Moves any widget of the canvas by its editor widget id.</summary>
    public static bool SetOffset(Entity canvas, string widgetId, float x, float y)
    {
        return canvas.IsAlive && InternalCalls.UI_SetOffset(canvas.WorldId, canvas.Handle, widgetId, x, y);
    }

    /// <summary>The latest cached slider value for the action; false when none is available.</summary>
    public static bool TryGetSliderValue(string action, out float value)
    {
        // A negative result means no cached value. In that case false is returned and value holds
        // the negative number.
        value = InternalCalls.UI_GetSliderValue(ScriptInternals.CurrentWorldId, action);
        return value >= 0.0f;
    }

    /// <summary>The latest cached numeric value for the action.</summary>
    public static bool TryGetActionValue(string action, out float value)
    {
        // Reads the same cache as slider values.
        return TryGetSliderValue(action, out value);
    }

    /// <summary>The latest cached text-input value.</summary>
    public static bool TryGetActionText(string action, out string text)
    {
        // A null result from the host gives false with text set to empty, so callers never see
        // null.
        string result = InternalCalls.UI_GetActionText(ScriptInternals.CurrentWorldId, action);
        text = result ?? string.Empty;
        return result is not null;
    }

    /// <summary>Sets the text of any widget of the canvas by its editor widget id.</summary>
    public static bool SetText(Entity canvas, string widgetId, string text)
    {
        // An empty widget id or null text returns false before the native call.
        return canvas.IsAlive
            && !string.IsNullOrEmpty(widgetId)
            && text is not null
            && InternalCalls.UI_SetText(canvas.WorldId, canvas.Handle, widgetId, text);
    }

    /// <summary>
    /// Looks up a widget by its designer-facing <c>widget id</c>, the same string used by
    /// <c>SetText</c>/<c>SetVisible</c>. The returned <see cref="UIWidget"/> is cached, so
    /// repeated calls don't allocate, and there is one instance per widget so its interactions
    /// can be wired with events.
    /// </summary>
    public static UIWidget GetWidget(Entity canvas, string widgetId)
    {
        // Throws here, unlike the setters, which return false for bad input.
        if (string.IsNullOrEmpty(widgetId))
        {
            throw new ArgumentException("A widget id is required.", nameof(widgetId));
        }

        (ulong, ulong, string) key = (canvas.WorldId, canvas.Handle, widgetId);
        // Created on first request. Later calls with the same key return the same instance, so its
        // event subscriptions persist.
        if (!Widgets.TryGetValue(key, out UIWidget? widget))
        {
            widget = new UIWidget(canvas, widgetId);
            Widgets[key] = widget;
        }

        return widget;
    }

    internal static void DispatchWidgetEvents()
    {
        // No cached widgets means no handlers, so the native serial query is skipped.
        if (Widgets.Count == 0)
        {
            return;
        }

        ulong worldId = ScriptInternals.CurrentWorldId;
        ulong serial = InternalCalls.UI_GetEventSerial(worldId);
        // No new events since the last dispatch.
        if (serial == lastEventSerial)
        {
            return;
        }

        lastEventSerial = serial;
        List<UIWidget>? deadWidgets = null;
        // Iterates over a snapshot. Handlers may call GetWidget and add entries, and changing the
        // dictionary while enumerating it throws.
        foreach (UIWidget widget in Widgets.Values.ToArray())
        {
            // Only widgets of the current world are handled. Others wait for their own world's
            // dispatch.
            if (widget.Canvas.WorldId != worldId)
            {
                continue;
            }
            // Dead widgets are collected now and removed after the loop, which keeps the snapshot
            // loop simple.
            if (!widget.Canvas.IsAlive)
            {
                (deadWidgets ??= new List<UIWidget>()).Add(widget);
                continue;
            }
            // Widgets without subscribers are skipped, so polling costs nothing for them.
            if (widget.HasHandlers)
            {
                widget.Dispatch();
            }
        }

        if (deadWidgets is not null)
        {
            foreach (UIWidget dead in deadWidgets)
            {
                // Same key shape as GetWidget, so the removal matches the cached entry.
                Widgets.Remove((dead.Canvas.WorldId, dead.Canvas.Handle, dead.Id));
            }
        }
    }
}

/// <summary>
/// A cached view of one widget inside a UI canvas, returned by <see cref="UI.GetWidget"/>. Exposes
/// the same write API as the <see cref="UI"/> statics, plus .NET events for the common read cases
/// (<see cref="UI.IsActionClicked"/>/<see cref="UI.TryGetSliderValue"/>/<see cref="UIWidget.TryGetChange"/>),
/// so callers can subscribe instead of polling every frame.
/// </summary>
public sealed class UIWidget
{
    private readonly string clickKey;
    private readonly string changeKey;
    private float value;
    private string text = string.Empty;
    private bool visible = true;

    internal UIWidget(Entity canvas, string id)
    {
        Canvas = canvas;
        Id = id;
        // If canvas.Id prints as 7 and id is "ok", the keys are "@7:ok" for clicks and "~7:ok" for
        // changes.
        clickKey = "@" + canvas.Id + ":" + id;
        changeKey = "~" + canvas.Id + ":" + id;
    }

    public Entity Canvas { get; }
    public string Id { get; }

    public string Text
    {
        get => text;
        // Null becomes empty. The local copy updates even when the native call returns false.
        set { text = value ?? string.Empty; UI.SetText(Canvas, Id, text); }
    }

    public bool Visible
    {
        get => visible;
        // The cached flag is stored whatever the native call returns.
        set { visible = value; UI.SetVisible(Canvas, Id, value); }
    }

    public float Value
    {
        get => value;
        // Writes the value as progress and caches it for the getter.
        set { this.value = value; UI.SetProgress(Canvas, Id, value); }
    }

    public bool SetBackground(Color color) => UI.SetBackground(Canvas, Id, color.R, color.G, color.B, color.A);

    public bool SetOffset(float x, float y) => UI.SetOffset(Canvas, Id, x, y);

    /// <summary>True the frame this widget was clicked.</summary>
    public bool WasClicked => UI.IsActionClicked(clickKey);

    /// <summary>
    /// True the frame this widget's value changed.
    /// <paramref name="changedText"/> is empty when no text value is available.
    /// </summary>
    public bool TryGetChange(out float changedValue, out string changedText)
    {
        changedText = string.Empty;
        // A change is reported as a click on the "~" key. With no change, changedValue is the last
        // known value.
        if (!UI.IsActionClicked(changeKey))
        {
            changedValue = value;
            return false;
        }

        // Return values are ignored here. With no cached value, changedValue keeps what the host
        // returned.
        UI.TryGetActionValue(changeKey, out changedValue);
        UI.TryGetActionText(changeKey, out changedText);
        return true;
    }

    public event System.Action? OnClick;
    public event System.Action<float>? OnChanged;
    public event System.Action<string>? OnTextChanged;

    /// <summary>
    /// Dispatch runs only when at least one event has a subscriber.
    /// </summary>
    internal bool HasHandlers => OnClick is not null || OnChanged is not null || OnTextChanged is not null;

    internal void Dispatch()
    {
        // The click state is queried only when OnClick has a subscriber.
        if (OnClick is not null && UI.IsActionClicked(clickKey))
        {
            OnClick();
        }

        if (TryGetChange(out float changedValue, out string changedText))
        {
            // Value is updated before the handlers run, so reading Value inside them gives the new
            // value.
            value = changedValue;
            OnChanged?.Invoke(changedValue);
            // OnTextChanged fires only for non-empty text. A numeric change alone raises
            // OnChanged.
            if (changedText.Length > 0)
            {
                OnTextChanged?.Invoke(changedText);
            }
        }
    }
}
