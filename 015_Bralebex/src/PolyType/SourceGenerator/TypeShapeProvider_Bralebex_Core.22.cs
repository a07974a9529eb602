/*
 * Describes the Lot, LotFilter and LotType classes to the PolyType library through lazily built
 * shapes. A public property per type returns a cached shape, and that shape holds delegates that
 * build its property list and constructor only when a caller asks for them. The ten Lot attribute
 * factories each return a fresh array that tags one member with NotMappedAttribute, and a
 * constructor shape lets callers create Lot through its parameterless constructor. For LotFilter,
 * twelve property shapes supply typed getters and setters plus a deferred reflection lookup, and
 * each one points back at the cached LotFilter shape.
 */
namespace PolyType.SourceGenerator;

internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
{
    /// <summary>
    /// Each call returns a new one-element array, so a caller that changes the array does not
    /// affect later calls. The same pattern repeats for every Lot attribute factory below, each for
    /// a different member.
    /// </summary>
    private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_Lot_HasEggProductionSystem() => [
        new global::PolyType.SourceGenModel.SourceGenAttributeInfo
        {
            // NotMappedAttribute is the data-annotations marker that excludes a member from
            // database schema mapping, and a new attribute instance is built on each call.
            Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(),
            IsInherited = false,
        },
    ];
    private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_Lot_HasEggProducerCode() => [
        new global::PolyType.SourceGenModel.SourceGenAttributeInfo
        {
            Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(),
            IsInherited = false,
        },
    ];
    /// <summary>
    /// The Has... factories cover the production system, producer code, lay date, production date
    /// and best-before date members, and their bodies are identical, so only the method name tells
    /// them apart.
    /// </summary>
    private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_Lot_HasLayDate() => [
        new global::PolyType.SourceGenModel.SourceGenAttributeInfo
        {
            Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(),
            IsInherited = false,
        },
    ];
    private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_Lot_HasProductionDate() => [
        new global::PolyType.SourceGenModel.SourceGenAttributeInfo
        {
            Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(),
            IsInherited = false,
        },
    ];
    private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_Lot_HasBestBeforeDate() => [
        new global::PolyType.SourceGenModel.SourceGenAttributeInfo
        {
            Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(),
            IsInherited = false,
        },
    ];
    /// <summary>
    /// The Is...Required factories mirror the Has... group one for one and again yield only
    /// NotMappedAttribute.
    /// </summary>
    private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_Lot_IsEggProductionSystemRequired() => [
        new global::PolyType.SourceGenModel.SourceGenAttributeInfo
        {
            Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(),
            IsInherited = false,
        },
    ];
    private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_Lot_IsEggProducerCodeRequired() => [
        new global::PolyType.SourceGenModel.SourceGenAttributeInfo
        {
            Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(),
            IsInherited = false,
        },
    ];
    private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_Lot_IsLayDateRequired() => [
        new global::PolyType.SourceGenModel.SourceGenAttributeInfo
        {
            Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(),
            IsInherited = false,
        },
    ];
    private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_Lot_IsProductionDateRequired() => [
        new global::PolyType.SourceGenModel.SourceGenAttributeInfo
        {
            Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(),
            IsInherited = false,
        },
    ];
    private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_Lot_IsBestBeforeDateRequired() => [
        new global::PolyType.SourceGenModel.SourceGenAttributeInfo
        {
            Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(),
            IsInherited = false,
        },
    ];
    /// <summary>
    /// EmptyArgumentState means the constructor takes no arguments, so callers use
    /// DefaultConstructor instead of collecting parameters. MethodBaseFactory defers the reflection
    /// search for the parameterless instance constructor, public or non-public, until a caller asks
    /// for the ConstructorInfo, and GetConstructor returns null if nothing matches.
    /// </summary>
    private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_Lot() => new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Entities.Lot, global::PolyType.SourceGenModel.EmptyArgumentState>
    {
        // The cast goes through object to turn the cached ITypeShape<Lot> into
        // IObjectTypeShape<Lot>, and it throws InvalidCastException when this method runs if that
        // shape is not an object shape. Reading Lot here also builds that shape on first use.
        DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)(object)Lot,
        DefaultConstructor = static () => new global::Bralebex.Core.Entities.Lot(),
        MethodBaseFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetConstructor(
            global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, 
            null, 
            global::System.Type.EmptyTypes, 
            null),
        IsPublic = true,
    };
    /// <summary>
    /// Returns the cached shape when __LotFilter is set. Otherwise __Create_LotFilter runs first,
    /// as an argument, and then __Init_Singleton receives the field by ref together with the new
    /// shape; that call's result is returned.
    /// </summary>
    public ITypeShape<global::Bralebex.Core.Filters.LotFilter> LotFilter => __LotFilter ?? __Init_Singleton(ref __LotFilter, __Create_LotFilter());
    /// <summary>
    /// Builds the LotFilter object shape without building any of its parts, because
    /// PropertiesFactory and ConstructorFactory hold method groups, not results. This order
    /// matters: __CreateProperties_LotFilter reads LotFilter for every DeclaringType, and if it
    /// were called here, __LotFilter would still be null and each read would start another
    /// creation.
    /// </summary>
    private ITypeShape<global::Bralebex.Core.Filters.LotFilter> __Create_LotFilter()
    {
        var result = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Filters.LotFilter>
        {
            PropertiesFactory = __CreateProperties_LotFilter,
            ConstructorFactory = __CreateConstructor_LotFilter,
        };
        ((global::PolyType.SourceGenModel.SourceGenTypeShape<global::Bralebex.Core.Filters.LotFilter>)result).Provider = this;
        // Provider is assigned through a cast to the SourceGenTypeShape base after the
        // initializer, which links the shape back to this provider before anyone receives it.
        return result;
    }
    /// <summary>
    /// Builds twelve property shapes whose Position runs from 0 to 11 in the order of this array.
    /// Each Getter and Setter takes the LotFilter by ref and reads or writes the property directly,
    /// so no reflection is used for values. MemberInfoFactory resolves the PropertyInfo by name and
    /// exact property type only on request, and EmptyTypes selects a non-indexed property.
    /// </summary>
    private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_LotFilter() => [
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.LotFilter, global::System.Collections.Generic.List<global::System.Guid>>
        {
            // LotTypeIds is described by the List_Guid shape from this provider. The setter's
            // value! only silences nullability warnings, so it still assigns whatever is passed,
            // null included.
            Position = 0,
            Name = "LotTypeIds",
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.LotFilter>)(object)LotFilter,
            PropertyType = List_Guid,
            Getter = static (ref obj) => obj.LotTypeIds,
            Setter = static (ref obj, value) => obj.LotTypeIds = value!,
            MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.LotFilter).GetProperty(
                "LotTypeIds", 
                global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, 
                null, 
                typeof(global::System.Collections.Generic.List<global::System.Guid>), 
                global::System.Type.EmptyTypes, 
                null),
            IsGetterPublic = true,
            IsSetterPublic = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.LotFilter, global::System.Nullable<global::System.Guid>>
        {
            // ProductId, SeriesId, PackingCenterLocationId and TradeLotId all share the
            // Nullable_Guid shape, so each can hold null as well as a Guid.
            Position = 1,
            Name = "ProductId",
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.LotFilter>)(object)LotFilter,
            PropertyType = Nullable_Guid,
            Getter = static (ref obj) => obj.ProductId,
            Setter = static (ref obj, value) => obj.ProductId = value!,
            MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.LotFilter).GetProperty(
                "ProductId", 
                global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, 
                null, 
                typeof(global::System.Nullable<global::System.Guid>), 
                global::System.Type.EmptyTypes, 
                null),
            IsGetterPublic = true,
            IsSetterPublic = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.LotFilter, global::System.Nullable<global::System.Guid>>
        {
            Position = 2,
            Name = "SeriesId",
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.LotFilter>)(object)LotFilter,
            PropertyType = Nullable_Guid,
            Getter = static (ref obj) => obj.SeriesId,
            Setter = static (ref obj, value) => obj.SeriesId = value!,
            MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.LotFilter).GetProperty(
                "SeriesId", 
                global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, 
                null, 
                typeof(global::System.Nullable<global::System.Guid>), 
                global::System.Type.EmptyTypes, 
                null),
            IsGetterPublic = true,
            IsSetterPublic = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.LotFilter, global::System.Nullable<global::System.Guid>>
        {
            Position = 3,
            Name = "PackingCenterLocationId",
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.LotFilter>)(object)LotFilter,
            PropertyType = Nullable_Guid,
            Getter = static (ref obj) => obj.PackingCenterLocationId,
            Setter = static (ref obj, value) => obj.PackingCenterLocationId = value!,
            MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.LotFilter).GetProperty(
                "PackingCenterLocationId", 
                global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, 
                null, 
                typeof(global::System.Nullable<global::System.Guid>), 
                global::System.Type.EmptyTypes, 
                null),
            IsGetterPublic = true,
            IsSetterPublic = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.LotFilter, global::System.Nullable<global::System.DateTime>>
        {
            // ProductionDate is a nullable DateTime and is described by the Nullable_DateTime
            // shape.
            Position = 4,
            Name = "ProductionDate",
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.LotFilter>)(object)LotFilter,
            PropertyType = Nullable_DateTime,
            Getter = static (ref obj) => obj.ProductionDate,
            Setter = static (ref obj, value) => obj.ProductionDate = value!,
            MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.LotFilter).GetProperty(
                "ProductionDate", 
                global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, 
                null, 
                typeof(global::System.Nullable<global::System.DateTime>), 
                global::System.Type.EmptyTypes, 
                null),
            IsGetterPublic = true,
            IsSetterPublic = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.LotFilter, string>
        {
            // EggProducerCode is a string like Code below, but it sets neither IsGetterNonNullable
            // nor IsSetterNonNullable, so those flags keep their default here. Code, CodeSearch,
            // TradeLotCode and TradeLotCodeSearch set both flags to true.
            Position = 5,
            Name = "EggProducerCode",
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.LotFilter>)(object)LotFilter,
            PropertyType = String,
            Getter = static (ref obj) => obj.EggProducerCode,
            Setter = static (ref obj, value) => obj.EggProducerCode = value!,
            MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.LotFilter).GetProperty(
                "EggProducerCode", 
                global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, 
                null, 
                typeof(string), 
                global::System.Type.EmptyTypes, 
                null),
            IsGetterPublic = true,
            IsSetterPublic = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.LotFilter, string>
        {
            // Apart from its name and position, this entry differs from EggProducerCode only in
            // the two non-nullable flags.
            Position = 6,
            Name = "Code",
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.LotFilter>)(object)LotFilter,
            PropertyType = String,
            Getter = static (ref obj) => obj.Code,
            Setter = static (ref obj, value) => obj.Code = value!,
            MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.LotFilter).GetProperty(
                "Code", 
                global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, 
                null, 
                typeof(string), 
                global::System.Type.EmptyTypes, 
                null),
            IsGetterPublic = true,
            IsSetterPublic = true,
            IsGetterNonNullable = true,
            IsSetterNonNullable = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.LotFilter, string>
        {
            Position = 7,
            Name = "CodeSearch",
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.LotFilter>)(object)LotFilter,
            PropertyType = String,
            Getter = static (ref obj) => obj.CodeSearch,
            Setter = static (ref obj, value) => obj.CodeSearch = value!,
            MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.LotFilter).GetProperty(
                "CodeSearch", 
                global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, 
                null, 
                typeof(string), 
                global::System.Type.EmptyTypes, 
                null),
            IsGetterPublic = true,
            IsSetterPublic = true,
            IsGetterNonNullable = true,
            IsSetterNonNullable = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.LotFilter, global::System.Nullable<long>>
        {
            // SequenceNumber is a nullable long and uses the Nullable_Int64 shape, which matches
            // the typeof(Nullable<long>) passed to GetProperty. If the declared property type ever
            // differed from that argument, the lookup would return null.
            Position = 8,
            Name = "SequenceNumber",
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.LotFilter>)(object)LotFilter,
            PropertyType = Nullable_Int64,
            Getter = static (ref obj) => obj.SequenceNumber,
            Setter = static (ref obj, value) => obj.SequenceNumber = value!,
            MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.LotFilter).GetProperty(
                "SequenceNumber", 
                global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, 
                null, 
                typeof(global::System.Nullable<long>), 
                global::System.Type.EmptyTypes, 
                null),
            IsGetterPublic = true,
            IsSetterPublic = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.LotFilter, global::System.Nullable<global::System.Guid>>
        {
            Position = 9,
            Name = "TradeLotId",
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.LotFilter>)(object)LotFilter,
            PropertyType = Nullable_Guid,
            Getter = static (ref obj) => obj.TradeLotId,
            Setter = static (ref obj, value) => obj.TradeLotId = value!,
            MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.LotFilter).GetProperty(
                "TradeLotId", 
                global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, 
                null, 
                typeof(global::System.Nullable<global::System.Guid>), 
                global::System.Type.EmptyTypes, 
                null),
            IsGetterPublic = true,
            IsSetterPublic = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.LotFilter, string>
        {
            // TradeLotCode and TradeLotCodeSearch, at positions 10 and 11, close the list with the
            // same non-nullable string flags as Code and CodeSearch.
            Position = 10,
            Name = "TradeLotCode",
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.LotFilter>)(object)LotFilter,
            PropertyType = String,
            Getter = static (ref obj) => obj.TradeLotCode,
            Setter = static (ref obj, value) => obj.TradeLotCode = value!,
            MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.LotFilter).GetProperty(
                "TradeLotCode", 
                global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, 
                null, 
                typeof(string), 
                global::System.Type.EmptyTypes, 
                null),
            IsGetterPublic = true,
            IsSetterPublic = true,
            IsGetterNonNullable = true,
            IsSetterNonNullable = true,
        },
        new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.LotFilter, string>
        {
            Position = 11,
            Name = "TradeLotCodeSearch",
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.LotFilter>)(object)LotFilter,
            PropertyType = String,
            Getter = static (ref obj) => obj.TradeLotCodeSearch,
            Setter = static (ref obj, value) => obj.TradeLotCodeSearch = value!,
            MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.LotFilter).GetProperty(
                "TradeLotCodeSearch", 
                global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, 
                null, 
                typeof(string), 
                global::System.Type.EmptyTypes, 
                null),
            IsGetterPublic = true,
            IsSetterPublic = true,
            IsGetterNonNullable = true,
            IsSetterNonNullable = true,
        },
    ];
    /// <summary>
    /// LotFilter also takes no constructor arguments. DefaultConstructor calls new LotFilter()
    /// directly, and the ConstructorInfo is found only on request, using the same public or
    /// non-public parameterless search as for Lot.
    /// </summary>
    private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_LotFilter() => new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Filters.LotFilter, global::PolyType.SourceGenModel.EmptyArgumentState>
    {
        // This is the same through-object cast as for Lot, and it points the constructor shape at
        // the LotFilter shape held by this provider.
        DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.LotFilter>)(object)LotFilter,
        DefaultConstructor = static () => new global::Bralebex.Core.Filters.LotFilter(),
        MethodBaseFactory = static () => typeof(global::Bralebex.Core.Filters.LotFilter).GetConstructor(
            global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, 
            null, 
            global::System.Type.EmptyTypes, 
            null),
        IsPublic = true,
    };
    /// <summary>
    /// Follows the LotFilter pattern: the __LotType field is returned when set, and otherwise a new
    /// shape is built and passed with the field to __Init_Singleton.
    /// </summary>
    public ITypeShape<global::Bralebex.Core.Entities.LotType> LotType => __LotType ?? __Init_Singleton(ref __LotType, __Create_LotType());
    /// <summary>
    /// Builds the LotType object shape. As with LotFilter, the properties and constructor are
    /// referenced as delegates and built only when a caller asks for them, and Provider is assigned
    /// before the shape is returned.
    /// </summary>
    private ITypeShape<global::Bralebex.Core.Entities.LotType> __Create_LotType()
    {
        var result = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Entities.LotType>
        {
            PropertiesFactory = __CreateProperties_LotType,
            ConstructorFactory = __CreateConstructor_LotType,
        };
        ((global::PolyType.SourceGenModel.SourceGenTypeShape<global::Bralebex.Core.Entities.LotType>)result).Provider = this;
        return result;
    }
}
