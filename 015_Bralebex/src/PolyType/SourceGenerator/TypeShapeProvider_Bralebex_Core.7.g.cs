namespace PolyType.SourceGenerator
{
    /// <summary>
    /// A source-generated type shape provider.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_HandlingUnitProduct()
        {
            return new PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.HandlingUnitProduct, global::System.Nullable<global::System.Guid>>
                {
                    Position = 0,
                    Name = @"HandlingUnitId",
                    DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.HandlingUnitProduct obj) => obj.HandlingUnitId,
                    Setter = static (ref global::Bralebex.Core.Entities.HandlingUnitProduct obj, global::System.Nullable<global::System.Guid> value) => obj.HandlingUnitId = value,
                    MemberInfoFactory = static () =>
                    {
                        return typeof(global::Bralebex.Core.Entities.HandlingUnitProduct).GetProperty(@"HandlingUnitId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null);
                    },
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.HandlingUnitProduct, global::System.Nullable<global::System.Guid>>
                {
                    Position = 1,
                    Name = @"ProductId",
                    DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.HandlingUnitProduct obj) => obj.ProductId,
                    Setter = static (ref global::Bralebex.Core.Entities.HandlingUnitProduct obj, global::System.Nullable<global::System.Guid> value) => obj.ProductId = value,
                    MemberInfoFactory = static () =>
                    {
                        return typeof(global::Bralebex.Core.Entities.HandlingUnitProduct).GetProperty(@"ProductId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null);
                    },
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.HandlingUnitProduct, decimal>
                {
                    Position = 2,
                    Name = @"Quantity",
                    DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                    PropertyType = Decimal,
                    Getter = static (ref global::Bralebex.Core.Entities.HandlingUnitProduct obj) => obj.Quantity,
                    Setter = static (ref global::Bralebex.Core.Entities.HandlingUnitProduct obj, decimal value) => obj.Quantity = value,
                    MemberInfoFactory = static () =>
                    {
                        return typeof(global::Bralebex.Core.Entities.HandlingUnitProduct).GetProperty(@"Quantity", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null);
                    },
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.HandlingUnitProduct, global::System.Nullable<global::System.Guid>>
                {
                    Position = 3,
                    Name = @"UOMId",
                    DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.HandlingUnitProduct obj) => obj.UOMId,
                    Setter = static (ref global::Bralebex.Core.Entities.HandlingUnitProduct obj, global::System.Nullable<global::System.Guid> value) => obj.UOMId = value,
                    MemberInfoFactory = static () =>
                    {
                        return typeof(global::Bralebex.Core.Entities.HandlingUnitProduct).GetProperty(@"UOMId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null);
                    },
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.HandlingUnitProduct, decimal>
                {
                    Position = 4,
                    Name = @"UOMFactor",
                    DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                    PropertyType = Decimal,
                    Getter = static (ref global::Bralebex.Core.Entities.HandlingUnitProduct obj) => obj.UOMFactor,
                    Setter = static (ref global::Bralebex.Core.Entities.HandlingUnitProduct obj, decimal value) => obj.UOMFactor = value,
                    MemberInfoFactory = static () =>
                    {
                        return typeof(global::Bralebex.Core.Entities.HandlingUnitProduct).GetProperty(@"UOMFactor", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null);
                    },
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.HandlingUnitProduct, decimal>
                {
                    Position = 5,
                    Name = @"BaseQuantity",
                    DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                    PropertyType = Decimal,
                    Getter = static (ref global::Bralebex.Core.Entities.HandlingUnitProduct obj) => obj.BaseQuantity,
                    Setter = static (ref global::Bralebex.Core.Entities.HandlingUnitProduct obj, decimal value) => obj.BaseQuantity = value,
                    MemberInfoFactory = static () =>
                    {
                        return typeof(global::Bralebex.Core.Entities.HandlingUnitProduct).GetProperty(@"BaseQuantity", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null);
                    },
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.HandlingUnitProduct, global::Bralebex.Core.Entities.HandlingUnit>
                {
                    Position = 6,
                    Name = @"HandlingUnit",
                    DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                    PropertyType = HandlingUnit,
                    Getter = static (ref global::Bralebex.Core.Entities.HandlingUnitProduct obj) => obj.HandlingUnit,
                    Setter = static (ref global::Bralebex.Core.Entities.HandlingUnitProduct obj, global::Bralebex.Core.Entities.HandlingUnit value) => obj.HandlingUnit = value,
                    MemberInfoFactory = static () =>
                    {
                        return typeof(global::Bralebex.Core.Entities.HandlingUnitProduct).GetProperty(@"HandlingUnit", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.HandlingUnit), global::System.Type.EmptyTypes, null);
                    },
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.HandlingUnitProduct, global::Bralebex.Core.Entities.Product>
                {
                    Position = 7,
                    Name = @"Product",
                    DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                    PropertyType = Product,
                    Getter = static (ref global::Bralebex.Core.Entities.HandlingUnitProduct obj) => obj.Product,
                    Setter = static (ref global::Bralebex.Core.Entities.HandlingUnitProduct obj, global::Bralebex.Core.Entities.Product value) => obj.Product = value,
                    MemberInfoFactory = static () =>
                    {
                        return typeof(global::Bralebex.Core.Entities.HandlingUnitProduct).GetProperty(@"Product", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.Product), global::System.Type.EmptyTypes, null);
                    },
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.HandlingUnitProduct, global::Bralebex.Core.Entities.UOM>
                {
                    Position = 8,
                    Name = @"UOM",
                    DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                    PropertyType = UOM,
                    Getter = static (ref global::Bralebex.Core.Entities.HandlingUnitProduct obj) => obj.UOM,
                    Setter = static (ref global::Bralebex.Core.Entities.HandlingUnitProduct obj, global::Bralebex.Core.Entities.UOM value) => obj.UOM = value,
                    MemberInfoFactory = static () =>
                    {
                        return typeof(global::Bralebex.Core.Entities.HandlingUnitProduct).GetProperty(@"UOM", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.UOM), global::System.Type.EmptyTypes, null);
                    },
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.HandlingUnitProduct, global::System.Nullable<global::System.Guid>>
                {
                    Position = 9,
                    Name = @"Id",
                    DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.HandlingUnitProduct obj) => obj.Id,
                    Setter = static (ref global::Bralebex.Core.Entities.HandlingUnitProduct obj, global::System.Nullable<global::System.Guid> value) => obj.Id = value,
                    MemberInfoFactory = static () =>
                    {
                        return typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty(@"Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null);
                    },
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.HandlingUnitProduct, global::System.Nullable<global::System.Guid>>
                {
                    Position = 10,
                    Name = @"CreatedByUserId",
                    DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.HandlingUnitProduct obj) => obj.CreatedByUserId,
                    Setter = static (ref global::Bralebex.Core.Entities.HandlingUnitProduct obj, global::System.Nullable<global::System.Guid> value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () =>
                    {
                        return typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty(@"CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null);
                    },
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.HandlingUnitProduct, global::System.Nullable<global::System.Guid>>
                {
                    Position = 11,
                    Name = @"UpdatedByUserId",
                    DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.HandlingUnitProduct obj) => obj.UpdatedByUserId,
                    Setter = static (ref global::Bralebex.Core.Entities.HandlingUnitProduct obj, global::System.Nullable<global::System.Guid> value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () =>
                    {
                        return typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty(@"UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null);
                    },
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.HandlingUnitProduct, global::System.DateTime>
                {
                    Position = 12,
                    Name = @"CreatedAt",
                    DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                    PropertyType = DateTime,
                    Getter = static (ref global::Bralebex.Core.Entities.HandlingUnitProduct obj) => obj.CreatedAt,
                    Setter = static (ref global::Bralebex.Core.Entities.HandlingUnitProduct obj, global::System.DateTime value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () =>
                    {
                        return typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty(@"CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null);
                    },
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.HandlingUnitProduct, global::System.DateTime>
                {
                    Position = 13,
                    Name = @"UpdatedAt",
                    DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                    PropertyType = DateTime,
                    Getter = static (ref global::Bralebex.Core.Entities.HandlingUnitProduct obj) => obj.UpdatedAt,
                    Setter = static (ref global::Bralebex.Core.Entities.HandlingUnitProduct obj, global::System.DateTime value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () =>
                    {
                        return typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty(@"UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null);
                    },
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.HandlingUnitProduct, bool>
                {
                    Position = 14,
                    Name = @"IsDeleted",
                    DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                    PropertyType = Boolean,
                    Getter = static (ref global::Bralebex.Core.Entities.HandlingUnitProduct obj) => obj.IsDeleted,
                    Setter = static (ref global::Bralebex.Core.Entities.HandlingUnitProduct obj, bool value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () =>
                    {
                        return typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty(@"IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null);
                    },
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_HandlingUnitProduct()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Entities.HandlingUnitProduct, global::PolyType.SourceGenModel.EmptyArgumentState>()
            {
                DeclaringType = (PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.HandlingUnitProduct>)HandlingUnitProduct,
                DefaultConstructor = static () => new global::Bralebex.Core.Entities.HandlingUnitProduct(),
                MethodBaseFactory = static () =>
                {
                    return typeof(global::Bralebex.Core.Entities.HandlingUnitProduct).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null);
                },
                IsPublic = true,
            };
        }
        public ITypeShape<global::Bralebex.Core.Entities.HandlingUnitType> HandlingUnitType => __HandlingUnitType ?? __Init_Singleton(ref __HandlingUnitType, __Create_HandlingUnitType());
        private ITypeShape<global::Bralebex.Core.Entities.HandlingUnitType> __Create_HandlingUnitType()
        {
            var type = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Entities.HandlingUnitType>()
            {
                PropertiesFactory = __CreateProperties_HandlingUnitType,
                ConstructorFactory = __CreateConstructor_HandlingUnitType,
            };
            type.Provider = this;
            return type;
        }
    }
}
