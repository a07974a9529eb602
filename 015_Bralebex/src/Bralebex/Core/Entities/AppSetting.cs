using System.ComponentModel.DataAnnotations;

namespace Bralebex.Core.Entities;

/// <summary>
/// Represents a typed application setting.
/// </summary>
[SupportedOSPlatform("android26.0")]
[SupportedOSPlatform("browser")]
[SupportedOSPlatform("windows10.0.17763.0")]
public sealed partial class AppSetting : BaseDbEntity, ISoftDeletable
{
    /// <summary>
    /// Gets or sets the unique key of the application setting.
    /// </summary>
    [Required]
    [MaxLength(150)]
    [RegexMatch(AppRegexPattern.ConstantCase)]
    public string Key { get; set; } = null!;

    /// <summary>
    /// Gets or sets the serialized value of the application setting.
    /// </summary>
    [Required]
    [MaxLength(10000)]
    public string Value { get; set; } = null!;

    /// <summary>
    /// Gets or sets the value type of the application setting.
    /// </summary>
    [Required]
    public AppSettingValueType SettingValueType { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the application setting is deleted.
    /// </summary>
    public bool IsDeleted { get; set; }
}
