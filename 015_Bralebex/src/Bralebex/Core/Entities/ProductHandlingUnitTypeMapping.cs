/*
 * Links a product to a handling unit type under an optional variant, and holds its handling-unit
 * entries in a cache keyed by entry id.
 */
using CheckDigits.Net.Checksums;
using CommunityToolkit.Mvvm.ComponentModel;
using DynamicData;
using Bralebex.Core.Common;
using Bralebex.Core.Helpers;
using PolyType;
using System;
using System.Text.Json.Serialization;
using UUIDNext;

namespace Bralebex.Core.Entities
{
  [GenerateShape]
  public partial class ProductHandlingUnitTypeMapping : ObservableObject
  {
    /// <summary>
    /// Set and cleared by the owning Product's cache subscription, and left out of JSON, where
    /// ProductId carries the link instead.
    /// </summary>
    [ObservableProperty]
    [JsonIgnore]
    public Product? _product;

    [ObservableProperty]
    [ForeignKey]
    public Guid? _productId;
    [ObservableProperty]
    [LuhnModN(MostValuableFirst = true, IsBoundToModifier = true, Length = FieldDefault.Length, 
      AllowedChars = ChecksumIdentifierHelper.Base32n, Modifier = Identifier.CheckDigits.EntityModifier.ProductHandlingUnitTypeMapping)]
    public string? _productHandlingUnitTypeMappingId;

    [ObservableProperty]
    [JsonIgnore]
    public HandlingUnitType? _unit;
    /// <summary>
    /// Unlike ProductId, this key is non-nullable, so an unset unit reads as Guid.Empty.
    /// </summary>
    [ObservableProperty]
    [ForeignKey]
    public Guid _unitId;

    [ObservableProperty]
    public string? _variant;

    public SourceCache<HandlingUnitEntry, string> HandlingUnitEntries { get; init; } = new(u => u.HandlingUnitEntryId!);
  }
}
