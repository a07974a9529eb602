/*
 * Wraps the UOM and UOMCategory entities in models whose properties read from, and write through
 * to, the entity instance passed in. Each setter hands SetProperty the current entity value, the
 * new value and a callback that stores it on the entity. The static New methods let generic code
 * build a model from an entity. The navigation setters also copy the related record's Id into the
 * matching key field.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;

namespace Bralebex.Core.Models;

#pragma warning disable CS1591

/// <summary>
/// Observable wrapper for <see cref="UOMCategory"/>.
/// </summary>
public class UOMCategoryModel : BaseEntityModel<UOMCategory, UOMCategoryModel>, IFactory<UOMCategory, UOMCategoryModel>
{
    /// <summary>
    /// Wraps a fresh entity, so Id starts out null.
    /// </summary>
    public UOMCategoryModel() : this(new UOMCategory()) { }
    public UOMCategoryModel(UOMCategory uomCategory) : base(uomCategory) { }
    public static UOMCategoryModel New(UOMCategory e) => new(e);

    /// <summary>
    /// Read-only, so a model never changes the identity of its entity.
    /// </summary>
    public Guid? Id => _entity.Id;

    public string? Name
    {
        get => _entity.Name;
        set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
    }
}

/// <summary>
/// Observable wrapper for <see cref="UOM"/> used by the UOM admin screen.
/// </summary>
public class UOMModel : BaseEntityModel<UOM, UOMModel>, IFactory<UOM, UOMModel>
{
    /// <summary>
    /// A fresh UOM starts with UomType Global and Factor 1, from the entity's own initializers.
    /// </summary>
    public UOMModel() : this(new UOM()) { }
    public UOMModel(UOM uom) : base(uom) { }
    public static UOMModel New(UOM e) => new(e);

    public Guid? Id => _entity.Id;

    public UomType UomType
    {
        get => _entity.UomType;
        set => SetProperty(_entity.UomType, value, _entity, (u, n) => u.UomType = n);
    }

    public string? Name
    {
        get => _entity.Name;
        set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
    }

    public string? Abbreviation
    {
        get => _entity.Abbreviation;
        set => SetProperty(_entity.Abbreviation, value, _entity, (u, n) => u.Abbreviation = n);
    }

    public Guid? BaseUomId
    {
        get => _entity.BaseUomId;
        set => SetProperty(_entity.BaseUomId, value, _entity, (u, n) => u.BaseUomId = n);
    }

    public Guid? CategoryId
    {
        get => _entity.CategoryId;
        set => SetProperty(_entity.CategoryId, value, _entity, (u, n) => u.CategoryId = n);
    }

    public decimal Factor
    {
        get => _entity.Factor;
        set => SetProperty(_entity.Factor, value, _entity, (u, n) => u.Factor = n);
    }

    public bool IsReferenceUnit
    {
        get => _entity.IsReferenceUnit;
        set => SetProperty(_entity.IsReferenceUnit, value, _entity, (u, n) => u.IsReferenceUnit = n);
    }

    public bool IsActive
    {
        get => _entity.IsActive;
        set => SetProperty(_entity.IsActive, value, _entity, (u, n) => u.IsActive = n);
    }

    public bool IsSystemBaseUnit
    {
        get => _entity.IsSystemBaseUnit;
        set => SetProperty(_entity.IsSystemBaseUnit, value, _entity, (u, n) => u.IsSystemBaseUnit = n);
    }

    public UOM? BaseUom
    {
        get => _entity.BaseUom;
        set
        {
            // Assigning a unit also sets BaseUomId to that unit's Id, and assigning null clears
            // both. Setting BaseUomId alone leaves BaseUom untouched, so the two can disagree.
            SetProperty(_entity.BaseUom, value, _entity, (u, n) => u.BaseUom = n);
            SetProperty(_entity.BaseUomId, value?.Id, _entity, (u, n) => u.BaseUomId = n);
        }
    }

    public UOMCategory? Category
    {
        get => _entity.Category;
        set
        {
            // Same pairing as BaseUom: CategoryId follows the assigned category's Id, or becomes
            // null.
            SetProperty(_entity.Category, value, _entity, (u, n) => u.Category = n);
            SetProperty(_entity.CategoryId, value?.Id, _entity, (u, n) => u.CategoryId = n);
        }
    }
}

#pragma warning restore CS1591
