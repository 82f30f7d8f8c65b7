using Velletor.Primitives.Abstractions;

namespace BrimeTor;

/// <summary>
/// Модульный In-Proc плагин редактора. Живёт в <b>том же процессе</b> редактора,
/// что и ядро: подписывается на команды, регистрирует панели, импортёры и
/// экспортёры. Подробно — <c>velletor-editor/PluginSystem/ARCHITECTURE.md</c>.
/// </summary>
public abstract class EditorPlugin
{
    /// <summary>
    /// Хост плагина: закрытый фасад к реестрам редактора. Выставляется
    /// менеджером плагинов при загрузке и сбрасывается при выгрузке.
    /// </summary>
    public PluginHost? Host { get; internal set; }

    /// <summary>
    /// Вызывается после создания экземпляра плагина и установки
    /// <see cref="Host"/>. Здесь регистрируются панели, команды, импортёры,
    /// экспортёры.
    /// </summary>
    public abstract void OnLoad();

    /// <summary>
    /// Вызывается перед выгрузкой плагина (по команде «Управление
    /// плагинами») или при закрытии редактора. Снимите с себя всё, что
    /// регистрировали в <see cref="OnLoad"/>: команды и пункты меню живут в
    /// реестрах редактора и переживут выгрузку тихой заглушкой.
    /// </summary>
    public virtual void OnUnload()
    {
    }
}
