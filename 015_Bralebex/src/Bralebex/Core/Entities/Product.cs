/*
 * Models a product whose handling-unit mappings sit in a keyed observable cache; the constructor
 * subscribes to that cache so each added mapping gets Product set to this instance and each
 * removed one has it cleared.
 */
using CheckDigits.Net.Checksums;
using CommunityToolkit.Mvvm.ComponentModel;
using DynamicData;
using Bralebex.Core.Common;
using Bralebex.Core.Helpers;
using PolyType;
using System.Text.Json.Serialization;
using UUIDNext;

namespace Bralebex.Core.Entities
{
  [GenerateShape]
  public partial class Product : ObservableObject
  {
    public Product()
    {
      HandlingUnitTypeMappings.Connect().ActOnEveryObject(
        p => p.Product = this,
        p => p.Product = null);
    }

    [ObservableProperty]
    [LuhnModN(MostValuableFirst = true, IsBoundToModifier = true, Length = FieldDefault.Length, 
      AllowedChars = ChecksumIdentifierHelper.Base32n, Modifier = Identifier.CheckDigits.EntityModifier.Product)]
    public string? _id;

    [ObservableProperty]
    public string? _name;

    [ObservableProperty]
    public string? _reference;

    /// <summary>
    /// Keyed by the mapping id, so each mapping needs an id before it is added.
    /// </summary>
    public SourceCache<ProductHandlingUnitTypeMapping, string> HandlingUnitTypeMappings { get; init; } = new(p => p.ProductHandlingUnitTypeMappingId!);
  }
}
