namespace BrimeTor;

/// <summary>Параметры команды редактора.</summary>
public sealed record CommandOptions(string Id, string Label)
{
    /// <summary>Категория в палитре команд и меню.</summary>
    public string? Category { get; init; }

    /// <summary>Подсказка.</summary>
    public string? Description { get; init; }

    /// <summary>Ключевые слова для поиска в палитре команд.</summary>
    public string? Keywords { get; init; }

    /// <summary>
    /// Помещает команду в свободное меню: имя пункта или полный путь вида
    /// <c>File/Действия/Действия по сменам</c>. Пустое меню и
    /// разделители <c>/</c>, <c>\</c>, <c>&gt;</c> допустимы. Команда
    /// запускается в главном потоке редактора.
    /// </summary>
    public string? Menu { get; init; }

    /// <summary>
    /// Иконка на кнопке тулбара, если задано <see cref="Toolbar"/>: имя
    /// встроенной иконки (<c>folder-open</c>, <c>save</c>, <c>play</c>,
    /// <c>search</c>, <c>refresh</c>, <c>play_arrow</c>, …; см.
    /// <c>ToolbarIcons</c>) либо путь к собственным <c>.png</c>, <c>.svg</c>,
    /// <c>.ico</c> (абсолютный или относительно папки плагина).
    /// </summary>
    public string? Icon { get; init; }

    /// <summary>
    /// Показывает команду кнопкой на панели инструментов редактора
    /// (<c>ToolBarCommand</c>); у кнопки тот же <see cref="Label"/> как
    /// подсказка. Иконка — <see cref="Icon"/>, иначе подходящая по id.
    /// </summary>
    public bool Toolbar { get; init; }

    /// <summary>
    /// Сочетание клавиш вида <c>Ctrl+Shift+K</c>. Срабатывает в любой
    /// вкладке. Холоста, если задан MCP-хелпер, владеющий клавиатурой
    /// сцены.
    /// </summary>
    public string? Shortcut { get; init; }
}

/// <summary>Параметры панели.</summary>
public sealed record PanelOptions(string Id, string Title)
{
    /// <summary>Иконка вкладки панели.</summary>
    public string? Icon { get; init; }

    /// <summary>Открыта ли вкладка панели при первом переходе к ней.</summary>
    public bool OpenByDefault { get; init; } = true;

    /// <summary>
    /// Где панель живёт между сессиями. <see cref="PanelCategory.Settings"/>
    /// регистрагор использует принудительно для страниц настроек, поэтому
    /// там этот параметр пропускается.
    /// </summary>
    public PanelCategory Category { get; init; }

    /// <summary>
    /// Где панель стартует. <see cref="PanelSlot.Tabs"/>
    /// или <see cref="PanelSlot.Settings"/> имеет смысл при
    /// <see cref="PanelCategory.Plugins"/>: компактная утилита живёт
    /// вкладочным окном вместо громоздкого дока. Ручной перенос в док из
    /// меню «Вид» выигрывает над начальным размещением и сохраняется.
    /// </summary>
    public PanelSlot Slot { get; init; }
}

/// <summary>Параметры страницы настроек.</summary>
public sealed record SettingsPageOptions(string Id, string Title)
{
    /// <summary>Подсказка.</summary>
    public string? Description { get; init; }

    /// <summary>Ключевые слова для поиска в палитре команд.</summary>
    public string? Keywords { get; init; }
}

/// <summary>Параметры импортёра.</summary>
public sealed record ImporterOptions(string Id, string DisplayName, string Extensions, string OutputExtension);

/// <summary>Параметры экспортёра.</summary>
public sealed record ExporterOptions(
    string Id,
    string DisplayName,
    string SourceExtensions,
    string OutputExtension);

/// <summary>Параметры типа ассета.</summary>
public sealed record AssetTypeOptions(string Id, string DisplayName, string Extension)
{
    /// <summary>Можно ли создать ассет файлом.</summary>
    public bool Creatable { get; init; } = true;

    /// <summary>Путь к файлу иконки типа ассета; пусто — встроенная по умолчанию.</summary>
    public string? Icon { get; init; }
}
