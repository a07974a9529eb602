using System;
using System.Collections.Generic;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using PolyType;

namespace Bralebex.Core.Interfaces;

[GenerateShapeFor<string>]
[GenerateShapeFor<DateTime>]
[GenerateShapeFor<Guid>]
[GenerateShapeFor<int>]
[GenerateShapeFor<bool>]
[GenerateShapeFor<string[]>]
[GenerateShapeFor<List<ProductEggSizeMapping>>]

[GenerateShapeFor<ProductEggSizeMapping>]
[GenerateShapeFor<ProductEggSizeMappingFilter>]
[GenerateShapeFor<ProductHandlingUnitTypeMapping>]

public partial class TypeShapeProvider;
