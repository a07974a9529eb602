using PolyType;

namespace Bralebex.Core.Interfaces;

[GenerateShape]
public partial record SaveManyResult(
    List<Guid> CreatedIds,

    List<Guid> UpdatedIds
);
