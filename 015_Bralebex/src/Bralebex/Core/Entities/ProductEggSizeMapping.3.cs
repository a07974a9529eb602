/*
 * Maps a product Id to an egg size; only EggSize has a navigation.
 */
using System;

namespace Bralebex.Core.Entities;

public class ProductEggSizeMapping : BaseDbEntity
{
    public Guid? ProductId { get; set; }

    public Guid? EggSizeId { get; set; }

    public EggSize EggSize { get; set; }
}
