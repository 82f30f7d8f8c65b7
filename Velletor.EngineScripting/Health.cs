
/*
 * Gives scripts access to an entity's health. The maximum and the invulnerability flag go through
 * ComponentAccess, using the Health component type and ScriptFields.Health field ids. Presence,
 * the current value, damage and the maximum read go straight to InternalCalls, keyed by the
 * entity's WorldId and Handle.
 */
namespace Velletor.EngineScripting;

// Hand-written mirror of Health.cs → mod.Gameplay.Health.Component.
public static class Health
{
    private const ComponentType Type = ComponentType.Health;

    public static void SetMax(Entity entity, float value) => ComponentAccess.SetFloat(entity, Type, ScriptFields.Health.MaxHealth, value);
    public static bool IsInvulnerable(Entity entity)      => ComponentAccess.GetBool(entity, Type, ScriptFields.Health.Invulnerable);
    public static void SetInvulnerable(Entity entity, bool value) => ComponentAccess.SetBool(entity, Type, ScriptFields.Health.Invulnerable, value);

    // Live runtime data.
    public static bool Has(Entity entity) => entity.IsAlive && InternalCalls.Health_Has(entity.WorldId, entity.Handle);
    public static float GetCurrent(Entity entity) => InternalCalls.Health_GetCurrent(entity.WorldId, entity.Handle);
    public static float GetMax(Entity entity) => InternalCalls.Health_GetMax(entity.WorldId, entity.Handle);
    public static void SetCurrent(Entity entity, float value) => InternalCalls.Health_SetCurrent(entity.WorldId, entity.Handle, value);
    public static void ApplyDamage(Entity entity, float amount) => InternalCalls.Health_ApplyDamage(entity.WorldId, entity.Handle, amount);
    /// <summary>
    /// Heal reads the current value and writes it back, with no clamp in this code. For example,
    /// current 40 healed by 15 becomes SetCurrent(55).
    /// </summary>
    public static void Heal(Entity entity, float amount) => SetCurrent(entity, GetCurrent(entity) + amount);
}
