using PolyType;

namespace Bralebex.Core.Dtos;

[GenerateShape]
public partial record SemanticVersionDto(
    int Major,

    int Minor,

    int Patch
)
{
    public SemanticVersionDto() : this(0, 0, 0) { }

    /// <summary>
    /// The whole version text, as SemanticVersion.ToFullString gives it.
    /// </summary>
    public string Version { get; init; } = string.Empty;
}
