/*
 * Holds nullable product and egg size keys for selecting egg size mappings.
 */
using System;
using PolyType;

namespace Bralebex.Core.Filters;

[GenerateShape]
public partial class ProductEggSizeMappingFilter
{
    public Guid? ProductUID { get; set; }
    public Guid? EggSizeUID { get; set; }
}
