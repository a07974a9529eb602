#nullable enable
#pragma warning disable CS0612 // Type or member is obsolete
#pragma warning disable CS0618 // Type or member is obsolete
#pragma warning disable CS0169 // Field is never used
#pragma warning disable IDE0060 // Unused parameter
#pragma warning disable IDE0300 // Collection initialization can be simplified
#pragma warning disable IDE0301 // Collection initialization can be simplified
#pragma warning disable IDE0302 // Collection initialization can be simplified
#pragma warning disable IDE0305 // Collection initialization can be simplified
#pragma warning disable SA1005 // Single line comment should begin with a space

using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Reflection;
using PolyType.Abstractions;
using PolyType.Utilities;
using PolyType;
using PolyType.SourceGenerator;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private IConstructorShape __CreateConstructor_Location() => new PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Entities.Location, PolyType.SourceGenModel.EmptyArgumentState>()
        {
            DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.Location>)Location,
            DefaultConstructor = static () => new global::Bralebex.Core.Entities.Location(),
            MethodBaseFactory = static () => typeof(global::Bralebex.Core.Entities.Location).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, global::System.Type.EmptyTypes, modifiers: null)!,
            IsPublic = true,
        };

        public global::PolyType.Abstractions.ITypeShape<global::Bralebex.Core.Filters.LocationFilter> LocationFilter => __LocationFilter ?? this.__Init_Singleton(ref __LocationFilter, __Create_LocationFilter());
        private global::PolyType.Abstractions.ITypeShape<global::Bralebex.Core.Filters.LocationFilter> __Create_LocationFilter()
        {
            var typeShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Filters.LocationFilter>()
            {
                PropertiesFactory = __CreateProperties_LocationFilter,
                ConstructorFactory = __CreateConstructor_LocationFilter,
            };
            typeShape.Provider = this;
            return typeShape;
        }

        private PolyType.Abstractions.IPropertyShape[] __CreateProperties_LocationFilter() =>
        [
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.LocationFilter, global::System.Collections.Generic.List<global::System.Guid>>()
            {
                Position = 0,
                Name = "Ids",
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Filters.LocationFilter>)LocationFilter,
                PropertyType = List_Guid,
                Getter = static (ref global::Bralebex.Core.Filters.LocationFilter obj) => obj.Ids,
                Setter = static (ref global::Bralebex.Core.Filters.LocationFilter obj, global::System.Collections.Generic.List<global::System.Guid> value) => obj.Ids = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.LocationFilter).GetProperty("Ids", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, modifiers: null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.LocationFilter, global::System.Guid?>()
            {
                Position = 1,
                Name = "ParentId",
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Filters.LocationFilter>)LocationFilter,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Bralebex.Core.Filters.LocationFilter obj) => obj.ParentId,
                Setter = static (ref global::Bralebex.Core.Filters.LocationFilter obj, global::System.Guid? value) => obj.ParentId = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.LocationFilter).GetProperty("ParentId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, modifiers: null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.LocationFilter, global::System.Collections.Generic.List<global::System.Guid>>()
            {
                Position = 2,
                Name = "TypeIds",
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Filters.LocationFilter>)LocationFilter,
                PropertyType = List_Guid,
                Getter = static (ref global::Bralebex.Core.Filters.LocationFilter obj) => obj.TypeIds,
                Setter = static (ref global::Bralebex.Core.Filters.LocationFilter obj, global::System.Collections.Generic.List<global::System.Guid> value) => obj.TypeIds = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.LocationFilter).GetProperty("TypeIds", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, modifiers: null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.LocationFilter, bool?>()
            {
                Position = 3,
                Name = "ProducesEggs",
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Filters.LocationFilter>)LocationFilter,
                PropertyType = Nullable_Boolean,
                Getter = static (ref global::Bralebex.Core.Filters.LocationFilter obj) => obj.ProducesEggs,
                Setter = static (ref global::Bralebex.Core.Filters.LocationFilter obj, bool? value) => obj.ProducesEggs = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.LocationFilter).GetProperty("ProducesEggs", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, typeof(bool?), global::System.Type.EmptyTypes, modifiers: null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.LocationFilter, bool?>()
            {
                Position = 4,
                Name = "HasStock",
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Filters.LocationFilter>)LocationFilter,
                PropertyType = Nullable_Boolean,
                Getter = static (ref global::Bralebex.Core.Filters.LocationFilter obj) => obj.HasStock,
                Setter = static (ref global::Bralebex.Core.Filters.LocationFilter obj, bool? value) => obj.HasStock = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.LocationFilter).GetProperty("HasStock", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, typeof(bool?), global::System.Type.EmptyTypes, modifiers: null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.LocationFilter, bool?>()
            {
                Position = 5,
                Name = "CanReceiveEggs",
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Filters.LocationFilter>)LocationFilter,
                PropertyType = Nullable_Boolean,
                Getter = static (ref global::Bralebex.Core.Filters.LocationFilter obj) => obj.CanReceiveEggs,
                Setter = static (ref global::Bralebex.Core.Filters.LocationFilter obj, bool? value) => obj.CanReceiveEggs = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.LocationFilter).GetProperty("CanReceiveEggs", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, typeof(bool?), global::System.Type.EmptyTypes, modifiers: null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.LocationFilter, bool?>()
            {
                Position = 6,
                Name = "CanStoreFinishedProducts",
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Filters.LocationFilter>)LocationFilter,
                PropertyType = Nullable_Boolean,
                Getter = static (ref global::Bralebex.Core.Filters.LocationFilter obj) => obj.CanStoreFinishedProducts,
                Setter = static (ref global::Bralebex.Core.Filters.LocationFilter obj, bool? value) => obj.CanStoreFinishedProducts = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.LocationFilter).GetProperty("CanStoreFinishedProducts", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, typeof(bool?), global::System.Type.EmptyTypes, modifiers: null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.LocationFilter, bool?>()
            {
                Position = 7,
                Name = "CanSupplyProductionComponents",
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Filters.LocationFilter>)LocationFilter,
                PropertyType = Nullable_Boolean,
                Getter = static (ref global::Bralebex.Core.Filters.LocationFilter obj) => obj.CanSupplyProductionComponents,
                Setter = static (ref global::Bralebex.Core.Filters.LocationFilter obj, bool? value) => obj.CanSupplyProductionComponents = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.LocationFilter).GetProperty("CanSupplyProductionComponents", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, typeof(bool?), global::System.Type.EmptyTypes, modifiers: null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.LocationFilter, bool?>()
            {
                Position = 8,
                Name = "IsRoot",
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Filters.LocationFilter>)LocationFilter,
                PropertyType = Nullable_Boolean,
                Getter = static (ref global::Bralebex.Core.Filters.LocationFilter obj) => obj.IsRoot,
                Setter = static (ref global::Bralebex.Core.Filters.LocationFilter obj, bool? value) => obj.IsRoot = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.LocationFilter).GetProperty("IsRoot", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, typeof(bool?), global::System.Type.EmptyTypes, modifiers: null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.LocationFilter, bool?>()
            {
                Position = 9,
                Name = "IsActive",
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Filters.LocationFilter>)LocationFilter,
                PropertyType = Nullable_Boolean,
                Getter = static (ref global::Bralebex.Core.Filters.LocationFilter obj) => obj.IsActive,
                Setter = static (ref global::Bralebex.Core.Filters.LocationFilter obj, bool? value) => obj.IsActive = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.LocationFilter).GetProperty("IsActive", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, typeof(bool?), global::System.Type.EmptyTypes, modifiers: null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.LocationFilter, bool?>()
            {
                Position = 10,
                Name = "InEggHouse",
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Filters.LocationFilter>)LocationFilter,
                PropertyType = Nullable_Boolean,
                Getter = static (ref global::Bralebex.Core.Filters.LocationFilter obj) => obj.InEggHouse,
                Setter = static (ref global::Bralebex.Core.Filters.LocationFilter obj, bool? value) => obj.InEggHouse = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.LocationFilter).GetProperty("InEggHouse", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, typeof(bool?), global::System.Type.EmptyTypes, modifiers: null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.LocationFilter, bool?>()
            {
                Position = 11,
                Name = "IsVirtual",
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Filters.LocationFilter>)LocationFilter,
                PropertyType = Nullable_Boolean,
                Getter = static (ref global::Bralebex.Core.Filters.LocationFilter obj) => obj.IsVirtual,
                Setter = static (ref global::Bralebex.Core.Filters.LocationFilter obj, bool? value) => obj.IsVirtual = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.LocationFilter).GetProperty("IsVirtual", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, typeof(bool?), global::System.Type.EmptyTypes, modifiers: null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.LocationFilter, global::System.Collections.Generic.List<global::System.Guid>>()
            {
                Position = 12,
                Name = "ExcludedIds",
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Filters.LocationFilter>)LocationFilter,
                PropertyType = List_Guid,
                Getter = static (ref global::Bralebex.Core.Filters.LocationFilter obj) => obj.ExcludedIds,
                Setter = static (ref global::Bralebex.Core.Filters.LocationFilter obj, global::System.Collections.Generic.List<global::System.Guid> value) => obj.ExcludedIds = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.LocationFilter).GetProperty("ExcludedIds", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, modifiers: null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.LocationFilter, global::System.Collections.Generic.List<global::System.Guid>>()
            {
                Position = 13,
                Name = "ExcludedTypeIds",
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Filters.LocationFilter>)LocationFilter,
                PropertyType = List_Guid,
                Getter = static (ref global::Bralebex.Core.Filters.LocationFilter obj) => obj.ExcludedTypeIds,
                Setter = static (ref global::Bralebex.Core.Filters.LocationFilter obj, global::System.Collections.Generic.List<global::System.Guid> value) => obj.ExcludedTypeIds = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.LocationFilter).GetProperty("ExcludedTypeIds", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, modifiers: null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
        ];

        private IConstructorShape __CreateConstructor_LocationFilter() => new PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Filters.LocationFilter, PolyType.SourceGenModel.EmptyArgumentState>()
        {
            DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Filters.LocationFilter>)LocationFilter,
            DefaultConstructor = static () => new global::Bralebex.Core.Filters.LocationFilter(),
            MethodBaseFactory = static () => typeof(global::Bralebex.Core.Filters.LocationFilter).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, global::System.Type.EmptyTypes, modifiers: null)!,
            IsPublic = true,
        };

        public global::PolyType.Abstractions.ITypeShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch> LocationPatch => __LocationPatch ?? this.__Init_Singleton(ref __LocationPatch, __Create_LocationPatch());
        private global::PolyType.Abstractions.ITypeShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch> __Create_LocationPatch()
        {
            var typeShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch>()
            {
                PropertiesFactory = __CreateProperties_LocationPatch,
                ConstructorFactory = __CreateConstructor_LocationPatch,
                IsRecordType = true,
            };
            typeShape.Provider = this;
            return typeShape;
        }

        private PolyType.Abstractions.IPropertyShape[] __CreateProperties_LocationPatch() =>
        [
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch, global::System.Guid>()
            {
                Position = 0,
                Name = "LocationId",
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch>)LocationPatch,
                PropertyType = Guid,
                Getter = static (ref global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch obj) => obj.LocationId,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch).GetProperty("LocationId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, typeof(global::System.Guid), global::System.Type.EmptyTypes, modifiers: null)!,
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch, string>()
            {
                Position = 1,
                Name = "PackingCentreAltCode",
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch>)LocationPatch,
                PropertyType = String,
                Getter = static (ref global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch obj) => obj.PackingCentreAltCode,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch).GetProperty("PackingCentreAltCode", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, binder: null, typeof(string), global::System.Type.EmptyTypes, modifiers: null)!,
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
        ];
    }
}
