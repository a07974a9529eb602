/*
 * Ties one product to one egg size by their Guid keys, in an entity with its own Guid identity.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using PolyType;

namespace Bralebex.Core.Entities;

[GenerateShape]
public partial class ProductEggSizeMapping : ModifiableEntity<Guid>
{
    [Required]
    public Guid ProductUID { get; set; } = Guid.Empty;

    [Required]
    public Guid EggSizeUID { get; set; } = Guid.Empty;
}
