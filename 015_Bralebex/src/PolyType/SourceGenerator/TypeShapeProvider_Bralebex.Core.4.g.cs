#pragma warning disable

namespace PolyType.SourceGenerator
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using PolyType.Abstractions;
    using PolyType.SourceGenModel;

    /// <summary>
    /// A type shape model of <see cref="global::Bralebex.Core"/>.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Bralebex_Core : SourceGenTypeShapeProvider
    {
        public ITypeShape<global::Bralebex.Core.Enums.StockMovementDirection> StockMovementDirection => __StockMovementDirection ?? __Init_Singleton(ref __StockMovementDirection, __Create_StockMovementDirection());

        private ITypeShape<global::Bralebex.Core.Enums.StockMovementDirection> __Create_StockMovementDirection()
            => new SourceGenEnumTypeShape<global::Bralebex.Core.Enums.StockMovementDirection, int>()
            {
                UnderlyingTypeFactory = () => Int32,
                Members = __CreateMemberDictionary_StockMovementDirection(),
                Provider = this,
            };

        private static IReadOnlyDictionary<string, int> __CreateMemberDictionary_StockMovementDirection()
            => new Dictionary<string, int>
            {
                ["In"] = 0,
                ["Out"] = 1,
            };

        public ITypeShape<global::Bralebex.Core.Enums.StockMovementTypeCode> StockMovementTypeCode => __StockMovementTypeCode ?? __Init_Singleton(ref __StockMovementTypeCode, __Create_StockMovementTypeCode());

        private ITypeShape<global::Bralebex.Core.Enums.StockMovementTypeCode> __Create_StockMovementTypeCode()
            => new SourceGenEnumTypeShape<global::Bralebex.Core.Enums.StockMovementTypeCode, int>()
            {
                UnderlyingTypeFactory = () => Int32,
                Members = __CreateMemberDictionary_StockMovementTypeCode(),
                Provider = this,
            };

        private static IReadOnlyDictionary<string, int> __CreateMemberDictionary_StockMovementTypeCode()
            => new Dictionary<string, int>
            {
                ["Adjustment"] = 3,
                ["Issue"] = 1,
                ["PackagingAssignment"] = 4,
                ["PackagingConsumption"] = 6,
                ["PackagingReturn"] = 5,
                ["ProductionConsumption"] = 11,
                ["ProductionOutput"] = 12,
                ["QualityHold"] = 8,
                ["QualityRelease"] = 9,
                ["Receipt"] = 0,
                ["Reclassification"] = 10,
                ["Scrap"] = 7,
                ["Transfer"] = 2,
            };

        public ITypeShape<global::Bralebex.Core.Enums.StockStatusCode> StockStatusCode => __StockStatusCode ?? __Init_Singleton(ref __StockStatusCode, __Create_StockStatusCode());

        private ITypeShape<global::Bralebex.Core.Enums.StockStatusCode> __Create_StockStatusCode()
            => new SourceGenEnumTypeShape<global::Bralebex.Core.Enums.StockStatusCode, int>()
            {
                UnderlyingTypeFactory = () => Int32,
                Members = __CreateMemberDictionary_StockStatusCode(),
                Provider = this,
            };

        private static IReadOnlyDictionary<string, int> __CreateMemberDictionary_StockStatusCode()
            => new Dictionary<string, int>
            {
                ["Available"] = 0,
                ["Blocked"] = 4,
                ["InPackaging"] = 1,
                ["QualityHold"] = 3,
                ["QualityInspection"] = 2,
            };

        public ITypeShape<global::Bralebex.Core.Entities.StockTrackingType> StockTrackingType => __StockTrackingType ?? __Init_Singleton(ref __StockTrackingType, __Create_StockTrackingType());

        private ITypeShape<global::Bralebex.Core.Entities.StockTrackingType> __Create_StockTrackingType()
            => new SourceGenObjectTypeShape<global::Bralebex.Core.Entities.StockTrackingType>
            {
                PropertiesFactory = __CreateProperties_StockTrackingType,
                ConstructorFactory = __CreateConstructor_StockTrackingType,
                Provider = this,
            };

        private IPropertyShape[] __CreateProperties_StockTrackingType()
            => new IPropertyShape[]
            {
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.StockTrackingType, string>()
                {
                    Position = 0,
                    Name = "Code",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.StockTrackingType>)StockTrackingType,
                    PropertyType = String,
                    Getter = static (ref global::Bralebex.Core.Entities.StockTrackingType obj) => obj.Code,
                    Setter = static (ref global::Bralebex.Core.Entities.StockTrackingType obj, string value) => obj.Code = value,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.StockTrackingType).GetProperty("Code", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.StockTrackingType, string>()
                {
                    Position = 1,
                    Name = "Name",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.StockTrackingType>)StockTrackingType,
                    PropertyType = String,
                    Getter = static (ref global::Bralebex.Core.Entities.StockTrackingType obj) => obj.Name,
                    Setter = static (ref global::Bralebex.Core.Entities.StockTrackingType obj, string value) => obj.Name = value,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.StockTrackingType).GetProperty("Name", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.StockTrackingType, global::System.Guid?>()
                {
                    Position = 2,
                    Name = "Id",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.StockTrackingType>)StockTrackingType,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.StockTrackingType obj) => obj.Id,
                    Setter = static (ref global::Bralebex.Core.Entities.StockTrackingType obj, global::System.Guid? value) => obj.Id = value,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = false,
                    IsSetterNonNullable = false,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("Id", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.StockTrackingType, global::System.Guid?>()
                {
                    Position = 3,
                    Name = "CreatedByUserId",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.StockTrackingType>)StockTrackingType,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.StockTrackingType obj) => obj.CreatedByUserId,
                    Setter = static (ref global::Bralebex.Core.Entities.StockTrackingType obj, global::System.Guid? value) => obj.CreatedByUserId = value,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = false,
                    IsSetterNonNullable = false,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedByUserId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.StockTrackingType, global::System.Guid?>()
                {
                    Position = 4,
                    Name = "UpdatedByUserId",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.StockTrackingType>)StockTrackingType,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.StockTrackingType obj) => obj.UpdatedByUserId,
                    Setter = static (ref global::Bralebex.Core.Entities.StockTrackingType obj, global::System.Guid? value) => obj.UpdatedByUserId = value,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = false,
                    IsSetterNonNullable = false,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.StockTrackingType, global::System.DateTime>()
                {
                    Position = 5,
                    Name = "CreatedAt",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.StockTrackingType>)StockTrackingType,
                    PropertyType = DateTime,
                    Getter = static (ref global::Bralebex.Core.Entities.StockTrackingType obj) => obj.CreatedAt,
                    Setter = static (ref global::Bralebex.Core.Entities.StockTrackingType obj, global::System.DateTime value) => obj.CreatedAt = value,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedAt", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), null),
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.StockTrackingType, global::System.DateTime>()
                {
                    Position = 6,
                    Name = "UpdatedAt",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.StockTrackingType>)StockTrackingType,
                    PropertyType = DateTime,
                    Getter = static (ref global::Bralebex.Core.Entities.StockTrackingType obj) => obj.UpdatedAt,
                    Setter = static (ref global::Bralebex.Core.Entities.StockTrackingType obj, global::System.DateTime value) => obj.UpdatedAt = value,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedAt", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), null),
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.StockTrackingType, bool>()
                {
                    Position = 7,
                    Name = "IsDeleted",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.StockTrackingType>)StockTrackingType,
                    PropertyType = Boolean,
                    Getter = static (ref global::Bralebex.Core.Entities.StockTrackingType obj) => obj.IsDeleted,
                    Setter = static (ref global::Bralebex.Core.Entities.StockTrackingType obj, bool value) => obj.IsDeleted = value,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("IsDeleted", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
                },
            };

        private IConstructorShape __CreateConstructor_StockTrackingType()
            => new SourceGenConstructorShape<global::Bralebex.Core.Entities.StockTrackingType, global::PolyType.SourceGenModel.EmptyArgumentState>()
            {
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.StockTrackingType>)StockTrackingType,
                DefaultConstructor = static () => new global::Bralebex.Core.Entities.StockTrackingType(),
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.Entities.StockTrackingType).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                IsPublic = true,
            };

        public ITypeShape<string> String => __String ?? __Init_Singleton(ref __String, __Create_String());

        private ITypeShape<string> __Create_String()
            => new SourceGenObjectTypeShape<string>
            {
                Provider = this,
            };

        public ITypeShape<global::Bralebex.Core.Entities.Supplier> Supplier => __Supplier ?? __Init_Singleton(ref __Supplier, __Create_Supplier());

        private ITypeShape<global::Bralebex.Core.Entities.Supplier> __Create_Supplier()
            => new SourceGenObjectTypeShape<global::Bralebex.Core.Entities.Supplier>
            {
                PropertiesFactory = __CreateProperties_Supplier,
                ConstructorFactory = __CreateConstructor_Supplier,
                Provider = this,
            };
    }
}
