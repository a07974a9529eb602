/*
 * One numbered level of a pack spec, owning the materials used at that level.
 */
using System;
using System.Collections.Generic;

namespace Bralebex.Core.Entities;

public class PackSpecLevel : BaseDbEntity
{
    public Guid? PackSpecId { get; set; }

    public int LevelNumber { get; set; }

    public PackSpec? PackSpec { get; set; }

    public List<PackSpecMaterial>? PackSpecMaterials { get; set; }
}
