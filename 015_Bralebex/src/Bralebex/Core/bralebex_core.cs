using PolyType;

namespace Bralebex.Core;

[GenerateShapeFor<Bralebex.Core.Entities.ProductionBatch>]
[GenerateShapeFor<List<Bralebex.Core.Entities.ProductionBatch>>]
[GenerateShapeFor<Bralebex.Core.Filters.ProductionBatchFilter>]
[GenerateShapeFor<Bralebex.Core.Entities.ProductionRun>]
[GenerateShapeFor(typeof(Bralebex.Core.Entities.ProductPackaging))]
[GenerateShapeFor(typeof(List<Bralebex.Core.Entities.ProductPackaging>))]
public partial class bralebex_core;
