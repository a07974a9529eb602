/*
 * Defines an egg grade lookup with a code, name and description, plus the products of that grade.
 * Constants A and B and their fixed Ids name the two known grades.
 */
using System;
using System.Collections.Generic;

namespace Bralebex.Core.Entities;

public class EggGrade : BaseDbEntity
{
    public const string A = "A";
    public const string B = "B";

    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;


    public List<Product>? Products { get; set; }

    public static readonly Guid AId = Guid.Parse("00810bea-164e-4f81-ab39-ace600a7876a");
    public static readonly Guid BId = Guid.Parse("63a469b5-ddc9-4625-bbf2-8183dac9dd02");
}
