namespace PolyType.SourceGenerator
{
    /// <summary>
    /// Provides a concrete shape model for .NET types in assembly 'Bralebex.Core'.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_PackSpecMaterial()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecMaterial, global::System.Nullable<global::System.Guid>>
                {
                    Position = 0,
                    Name = "PackSpecLevelId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.PackSpecMaterial obj) => obj.PackSpecLevelId,
                    Setter = static (ref global::Bralebex.Core.Entities.PackSpecMaterial obj, global::System.Nullable<global::System.Guid> value) => obj.PackSpecLevelId = value!,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.PackSpecMaterial).GetProperty("PackSpecLevelId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },

                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecMaterial, global::Bralebex.Core.Enums.PackSpecMaterialType>
                {
                    Position = 1,
                    Name = "PackSpecMaterialType",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = PackSpecMaterialType,
                    Getter = static (ref global::Bralebex.Core.Entities.PackSpecMaterial obj) => obj.PackSpecMaterialType,
                    Setter = static (ref global::Bralebex.Core.Entities.PackSpecMaterial obj, global::Bralebex.Core.Enums.PackSpecMaterialType value) => obj.PackSpecMaterialType = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.PackSpecMaterial).GetProperty("PackSpecMaterialType", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Bralebex.Core.Enums.PackSpecMaterialType), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },

                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecMaterial, global::System.Nullable<global::System.Guid>>
                {
                    Position = 2,
                    Name = "ProductId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.PackSpecMaterial obj) => obj.ProductId,
                    Setter = static (ref global::Bralebex.Core.Entities.PackSpecMaterial obj, global::System.Nullable<global::System.Guid> value) => obj.ProductId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.PackSpecMaterial).GetProperty("ProductId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },

                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecMaterial, decimal>
                {
                    Position = 3,
                    Name = "Quantity",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Decimal,
                    Getter = static (ref global::Bralebex.Core.Entities.PackSpecMaterial obj) => obj.Quantity,
                    Setter = static (ref global::Bralebex.Core.Entities.PackSpecMaterial obj, decimal value) => obj.Quantity = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.PackSpecMaterial).GetProperty("Quantity", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },

                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecMaterial, decimal>
                {
                    Position = 4,
                    Name = "QuantityPerLayer",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Decimal,
                    Getter = static (ref global::Bralebex.Core.Entities.PackSpecMaterial obj) => obj.QuantityPerLayer,
                    Setter = static (ref global::Bralebex.Core.Entities.PackSpecMaterial obj, decimal value) => obj.QuantityPerLayer = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.PackSpecMaterial).GetProperty("QuantityPerLayer", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },

                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecMaterial, global::System.Nullable<global::System.Guid>>
                {
                    Position = 5,
                    Name = "UOMId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.PackSpecMaterial obj) => obj.UOMId,
                    Setter = static (ref global::Bralebex.Core.Entities.PackSpecMaterial obj, global::System.Nullable<global::System.Guid> value) => obj.UOMId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.PackSpecMaterial).GetProperty("UOMId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },

                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecMaterial, global::System.Nullable<global::System.Guid>>
                {
                    Position = 6,
                    Name = "SeparatorProductId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.PackSpecMaterial obj) => obj.SeparatorProductId,
                    Setter = static (ref global::Bralebex.Core.Entities.PackSpecMaterial obj, global::System.Nullable<global::System.Guid> value) => obj.SeparatorProductId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.PackSpecMaterial).GetProperty("SeparatorProductId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },

                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecMaterial, decimal>
                {
                    Position = 7,
                    Name = "SeparatorQuantityPerLayer",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Decimal,
                    Getter = static (ref global::Bralebex.Core.Entities.PackSpecMaterial obj) => obj.SeparatorQuantityPerLayer,
                    Setter = static (ref global::Bralebex.Core.Entities.PackSpecMaterial obj, decimal value) => obj.SeparatorQuantityPerLayer = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.PackSpecMaterial).GetProperty("SeparatorQuantityPerLayer", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },

                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecMaterial, global::System.Nullable<global::System.Guid>>
                {
                    Position = 8,
                    Name = "SeparatorUOMId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.PackSpecMaterial obj) => obj.SeparatorUOMId,
                    Setter = static (ref global::Bralebex.Core.Entities.PackSpecMaterial obj, global::System.Nullable<global::System.Guid> value) => obj.SeparatorUOMId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.PackSpecMaterial).GetProperty("SeparatorUOMId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },

                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecMaterial, global::Bralebex.Core.Entities.Product>
                {
                    Position = 9,
                    Name = "Product",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Product,
                    Getter = static (ref global::Bralebex.Core.Entities.PackSpecMaterial obj) => obj.Product,
                    Setter = static (ref global::Bralebex.Core.Entities.PackSpecMaterial obj, global::Bralebex.Core.Entities.Product value) => obj.Product = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.PackSpecMaterial).GetProperty("Product", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Bralebex.Core.Entities.Product), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },

                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecMaterial, global::Bralebex.Core.Entities.UOM>
                {
                    Position = 10,
                    Name = "UOM",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = UOM,
                    Getter = static (ref global::Bralebex.Core.Entities.PackSpecMaterial obj) => obj.UOM,
                    Setter = static (ref global::Bralebex.Core.Entities.PackSpecMaterial obj, global::Bralebex.Core.Entities.UOM value) => obj.UOM = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.PackSpecMaterial).GetProperty("UOM", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Bralebex.Core.Entities.UOM), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },

                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecMaterial, global::Bralebex.Core.Entities.Product>
                {
                    Position = 11,
                    Name = "SeparatorProduct",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Product,
                    Getter = static (ref global::Bralebex.Core.Entities.PackSpecMaterial obj) => obj.SeparatorProduct,
                    Setter = static (ref global::Bralebex.Core.Entities.PackSpecMaterial obj, global::Bralebex.Core.Entities.Product value) => obj.SeparatorProduct = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.PackSpecMaterial).GetProperty("SeparatorProduct", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Bralebex.Core.Entities.Product), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },

                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecMaterial, global::Bralebex.Core.Entities.UOM>
                {
                    Position = 12,
                    Name = "SeparatorUOM",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = UOM,
                    Getter = static (ref global::Bralebex.Core.Entities.PackSpecMaterial obj) => obj.SeparatorUOM,
                    Setter = static (ref global::Bralebex.Core.Entities.PackSpecMaterial obj, global::Bralebex.Core.Entities.UOM value) => obj.SeparatorUOM = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.PackSpecMaterial).GetProperty("SeparatorUOM", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Bralebex.Core.Entities.UOM), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },

                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecMaterial, global::System.Nullable<global::System.Guid>>
                {
                    Position = 13,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.PackSpecMaterial obj) => obj.Id,
                    Setter = static (ref global::Bralebex.Core.Entities.PackSpecMaterial obj, global::System.Nullable<global::System.Guid> value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },

                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecMaterial, global::System.Nullable<global::System.Guid>>
                {
                    Position = 14,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.PackSpecMaterial obj) => obj.CreatedByUserId,
                    Setter = static (ref global::Bralebex.Core.Entities.PackSpecMaterial obj, global::System.Nullable<global::System.Guid> value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },

                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecMaterial, global::System.Nullable<global::System.Guid>>
                {
                    Position = 15,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.PackSpecMaterial obj) => obj.UpdatedByUserId,
                    Setter = static (ref global::Bralebex.Core.Entities.PackSpecMaterial obj, global::System.Nullable<global::System.Guid> value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },

                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecMaterial, global::System.DateTime>
                {
                    Position = 16,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = DateTime,
                    Getter = static (ref global::Bralebex.Core.Entities.PackSpecMaterial obj) => obj.CreatedAt,
                    Setter = static (ref global::Bralebex.Core.Entities.PackSpecMaterial obj, global::System.DateTime value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },

                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecMaterial, global::System.DateTime>
                {
                    Position = 17,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = DateTime,
                    Getter = static (ref global::Bralebex.Core.Entities.PackSpecMaterial obj) => obj.UpdatedAt,
                    Setter = static (ref global::Bralebex.Core.Entities.PackSpecMaterial obj, global::System.DateTime value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },

                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecMaterial, bool>
                {
                    Position = 18,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecMaterial>)PackSpecMaterial,
                    PropertyType = Boolean,
                    Getter = static (ref global::Bralebex.Core.Entities.PackSpecMaterial obj) => obj.IsDeleted,
                    Setter = static (ref global::Bralebex.Core.Entities.PackSpecMaterial obj, bool value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }
    }
}
