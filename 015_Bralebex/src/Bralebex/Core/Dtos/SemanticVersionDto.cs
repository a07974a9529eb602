using PolyType;

namespace Bralebex.Core.Dtos;

[GenerateShape]
public partial record SemanticVersionDto(
    int Major,

    int Minor,

    int Patch
);
