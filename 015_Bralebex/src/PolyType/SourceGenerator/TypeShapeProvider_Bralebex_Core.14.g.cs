namespace PolyType.SourceGenerator
{
    [global::System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.4.1+d5aa19cbd1")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_InventoryFilter()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.InventoryFilter, global::System.Nullable<global::System.DateTime>>
                {
                    Position = 0,
                    Name = "StartDate",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = Nullable_DateTime,
                    Getter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj) => obj.StartDate,
                    Setter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj, global::System.Nullable<global::System.DateTime> value) => obj.StartDate = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.InventoryFilter).GetProperty("StartDate", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.DateTime>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.InventoryFilter, global::System.Nullable<global::System.DateTime>>
                {
                    Position = 1,
                    Name = "EndDate",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = Nullable_DateTime,
                    Getter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj) => obj.EndDate,
                    Setter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj, global::System.Nullable<global::System.DateTime> value) => obj.EndDate = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.InventoryFilter).GetProperty("EndDate", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.DateTime>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.InventoryFilter, global::System.Nullable<global::System.Guid>>
                {
                    Position = 2,
                    Name = "DocumentId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj) => obj.DocumentId,
                    Setter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj, global::System.Nullable<global::System.Guid> value) => obj.DocumentId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.InventoryFilter).GetProperty("DocumentId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.InventoryFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    Position = 3,
                    Name = "ProductIds",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = List_Guid,
                    Getter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj) => obj.ProductIds,
                    Setter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj, global::System.Collections.Generic.List<global::System.Guid> value) => obj.ProductIds = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.InventoryFilter).GetProperty("ProductIds", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.InventoryFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    Position = 4,
                    Name = "ProductPackagingIds",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = List_Guid,
                    Getter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj) => obj.ProductPackagingIds,
                    Setter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj, global::System.Collections.Generic.List<global::System.Guid> value) => obj.ProductPackagingIds = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.InventoryFilter).GetProperty("ProductPackagingIds", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.InventoryFilter, global::System.Nullable<global::System.Guid>>
                {
                    Position = 5,
                    Name = "BuildingId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj) => obj.BuildingId,
                    Setter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj, global::System.Nullable<global::System.Guid> value) => obj.BuildingId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.InventoryFilter).GetProperty("BuildingId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.InventoryFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    Position = 6,
                    Name = "LocationIds",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = List_Guid,
                    Getter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj) => obj.LocationIds,
                    Setter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj, global::System.Collections.Generic.List<global::System.Guid> value) => obj.LocationIds = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.InventoryFilter).GetProperty("LocationIds", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.InventoryFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    Position = 7,
                    Name = "HandlingUnitIds",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = List_Guid,
                    Getter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj) => obj.HandlingUnitIds,
                    Setter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj, global::System.Collections.Generic.List<global::System.Guid> value) => obj.HandlingUnitIds = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.InventoryFilter).GetProperty("HandlingUnitIds", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.InventoryFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    Position = 8,
                    Name = "ProductionBatchIds",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = List_Guid,
                    Getter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj) => obj.ProductionBatchIds,
                    Setter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj, global::System.Collections.Generic.List<global::System.Guid> value) => obj.ProductionBatchIds = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.InventoryFilter).GetProperty("ProductionBatchIds", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.InventoryFilter, string>
                {
                    Position = 9,
                    Name = "LotCodeSearch",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = String,
                    Getter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj) => obj.LotCodeSearch,
                    Setter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj, string value) => obj.LotCodeSearch = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.InventoryFilter).GetProperty("LotCodeSearch", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.InventoryFilter, global::System.Nullable<global::System.Guid>>
                {
                    Position = 10,
                    Name = "LotId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj) => obj.LotId,
                    Setter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj, global::System.Nullable<global::System.Guid> value) => obj.LotId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.InventoryFilter).GetProperty("LotId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.InventoryFilter, string>
                {
                    Position = 11,
                    Name = "LotCode",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = String,
                    Getter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj) => obj.LotCode,
                    Setter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj, string value) => obj.LotCode = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.InventoryFilter).GetProperty("LotCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.InventoryFilter, global::System.Nullable<global::System.Guid>>
                {
                    Position = 12,
                    Name = "OutputLotId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj) => obj.OutputLotId,
                    Setter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj, global::System.Nullable<global::System.Guid> value) => obj.OutputLotId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.InventoryFilter).GetProperty("OutputLotId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.InventoryFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    Position = 13,
                    Name = "ExcludedLocationIds",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = List_Guid,
                    Getter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj) => obj.ExcludedLocationIds,
                    Setter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj, global::System.Collections.Generic.List<global::System.Guid> value) => obj.ExcludedLocationIds = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.InventoryFilter).GetProperty("ExcludedLocationIds", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.InventoryFilter, string>
                {
                    Position = 14,
                    Name = "EggProducerCode",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = String,
                    Getter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj) => obj.EggProducerCode,
                    Setter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj, string value) => obj.EggProducerCode = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.InventoryFilter).GetProperty("EggProducerCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.InventoryFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    Position = 15,
                    Name = "ExcludedIds",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = List_Guid,
                    Getter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj) => obj.ExcludedIds,
                    Setter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj, global::System.Collections.Generic.List<global::System.Guid> value) => obj.ExcludedIds = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.InventoryFilter).GetProperty("ExcludedIds", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.InventoryFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    Position = 16,
                    Name = "ProductTypeIds",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = List_Guid,
                    Getter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj) => obj.ProductTypeIds,
                    Setter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj, global::System.Collections.Generic.List<global::System.Guid> value) => obj.ProductTypeIds = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.InventoryFilter).GetProperty("ProductTypeIds", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.InventoryFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    Position = 17,
                    Name = "EggDefectIds",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = List_Guid,
                    Getter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj) => obj.EggDefectIds,
                    Setter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj, global::System.Collections.Generic.List<global::System.Guid> value) => obj.EggDefectIds = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.InventoryFilter).GetProperty("EggDefectIds", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.InventoryFilter, global::System.Nullable<bool>>
                {
                    Position = 18,
                    Name = "HasDefect",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = Nullable_Boolean,
                    Getter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj) => obj.HasDefect,
                    Setter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj, global::System.Nullable<bool> value) => obj.HasDefect = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.InventoryFilter).GetProperty("HasDefect", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<bool>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.InventoryFilter, global::System.Nullable<bool>>
                {
                    Position = 19,
                    Name = "HasOperationalUom",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = Nullable_Boolean,
                    Getter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj) => obj.HasOperationalUom,
                    Setter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj, global::System.Nullable<bool> value) => obj.HasOperationalUom = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.InventoryFilter).GetProperty("HasOperationalUom", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<bool>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.InventoryFilter, global::System.Nullable<bool>>
                {
                    Position = 20,
                    Name = "HasHandlingUnit",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = Nullable_Boolean,
                    Getter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj) => obj.HasHandlingUnit,
                    Setter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj, global::System.Nullable<bool> value) => obj.HasHandlingUnit = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.InventoryFilter).GetProperty("HasHandlingUnit", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<bool>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.InventoryFilter, bool>
                {
                    Position = 21,
                    Name = "IncludeVirtual",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = Boolean,
                    Getter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj) => obj.IncludeVirtual,
                    Setter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj, bool value) => obj.IncludeVirtual = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.InventoryFilter).GetProperty("IncludeVirtual", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.InventoryFilter, bool>
                {
                    Position = 22,
                    Name = "IncludeTransit",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = Boolean,
                    Getter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj) => obj.IncludeTransit,
                    Setter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj, bool value) => obj.IncludeTransit = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.InventoryFilter).GetProperty("IncludeTransit", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.InventoryFilter, global::System.Nullable<global::System.DateTime>>
                {
                    Position = 23,
                    Name = "MinLayingDate",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.InventoryFilter>)InventoryFilter,
                    PropertyType = Nullable_DateTime,
                    Getter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj) => obj.MinLayingDate,
                    Setter = static (ref global::Bralebex.Core.Filters.InventoryFilter obj, global::System.Nullable<global::System.DateTime> value) => obj.MinLayingDate = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.InventoryFilter).GetProperty("MinLayingDate", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.DateTime>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true
                }
            };
        }
    }
}
