#pragma warning disable

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_PackSpecProduct()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecProduct, string>
                {
                    Position = 0,
                    Name = "Name",
                    DeclaringType = PackSpecProduct,
                    PropertyType = String,
                    Getter = static (ref global::Bralebex.Core.Entities.PackSpecProduct obj) => obj.Name,
                    Setter = static (ref global::Bralebex.Core.Entities.PackSpecProduct obj, string value) => obj.Name = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.PackSpecProduct).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecProduct, global::System.Nullable<global::System.Guid>>
                {
                    Position = 1,
                    Name = "PackSpecId",
                    DeclaringType = PackSpecProduct,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.PackSpecProduct obj) => obj.PackSpecId,
                    Setter = static (ref global::Bralebex.Core.Entities.PackSpecProduct obj, global::System.Nullable<global::System.Guid> value) => obj.PackSpecId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.PackSpecProduct).GetProperty("PackSpecId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecProduct, global::System.Nullable<global::System.Guid>>
                {
                    Position = 2,
                    Name = "ProductId",
                    DeclaringType = PackSpecProduct,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.PackSpecProduct obj) => obj.ProductId,
                    Setter = static (ref global::Bralebex.Core.Entities.PackSpecProduct obj, global::System.Nullable<global::System.Guid> value) => obj.ProductId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.PackSpecProduct).GetProperty("ProductId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecProduct, decimal>
                {
                    Position = 3,
                    Name = "Quantity",
                    DeclaringType = PackSpecProduct,
                    PropertyType = Decimal,
                    Getter = static (ref global::Bralebex.Core.Entities.PackSpecProduct obj) => obj.Quantity,
                    Setter = static (ref global::Bralebex.Core.Entities.PackSpecProduct obj, decimal value) => obj.Quantity = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.PackSpecProduct).GetProperty("Quantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecProduct, decimal>
                {
                    Position = 4,
                    Name = "TotalQuantity",
                    DeclaringType = PackSpecProduct,
                    PropertyType = Decimal,
                    Getter = static (ref global::Bralebex.Core.Entities.PackSpecProduct obj) => obj.TotalQuantity,
                    Setter = static (ref global::Bralebex.Core.Entities.PackSpecProduct obj, decimal value) => obj.TotalQuantity = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.PackSpecProduct).GetProperty("TotalQuantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecProduct, global::System.Nullable<global::System.Guid>>
                {
                    Position = 5,
                    Name = "QuantityUOMId",
                    DeclaringType = PackSpecProduct,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.PackSpecProduct obj) => obj.QuantityUOMId,
                    Setter = static (ref global::Bralebex.Core.Entities.PackSpecProduct obj, global::System.Nullable<global::System.Guid> value) => obj.QuantityUOMId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.PackSpecProduct).GetProperty("QuantityUOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecProduct, global::System.Nullable<global::System.Guid>>
                {
                    Position = 6,
                    Name = "TotalQuantityUOMId",
                    DeclaringType = PackSpecProduct,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.PackSpecProduct obj) => obj.TotalQuantityUOMId,
                    Setter = static (ref global::Bralebex.Core.Entities.PackSpecProduct obj, global::System.Nullable<global::System.Guid> value) => obj.TotalQuantityUOMId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.PackSpecProduct).GetProperty("TotalQuantityUOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecProduct, global::Bralebex.Core.Entities.PackSpec>
                {
                    Position = 7,
                    Name = "PackSpec",
                    DeclaringType = PackSpecProduct,
                    PropertyType = PackSpec,
                    Getter = static (ref global::Bralebex.Core.Entities.PackSpecProduct obj) => obj.PackSpec,
                    Setter = static (ref global::Bralebex.Core.Entities.PackSpecProduct obj, global::Bralebex.Core.Entities.PackSpec? value) => obj.PackSpec = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.PackSpecProduct).GetProperty("PackSpec", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Bralebex.Core.Entities.PackSpec), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecProduct, global::Bralebex.Core.Entities.Product>
                {
                    Position = 8,
                    Name = "Product",
                    DeclaringType = PackSpecProduct,
                    PropertyType = Product,
                    Getter = static (ref global::Bralebex.Core.Entities.PackSpecProduct obj) => obj.Product,
                    Setter = static (ref global::Bralebex.Core.Entities.PackSpecProduct obj, global::Bralebex.Core.Entities.Product? value) => obj.Product = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.PackSpecProduct).GetProperty("Product", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Bralebex.Core.Entities.Product), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecProduct, global::Bralebex.Core.Entities.UOM>
                {
                    Position = 9,
                    Name = "QuantityUOM",
                    DeclaringType = PackSpecProduct,
                    PropertyType = UOM,
                    Getter = static (ref global::Bralebex.Core.Entities.PackSpecProduct obj) => obj.QuantityUOM,
                    Setter = static (ref global::Bralebex.Core.Entities.PackSpecProduct obj, global::Bralebex.Core.Entities.UOM? value) => obj.QuantityUOM = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.PackSpecProduct).GetProperty("QuantityUOM", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Bralebex.Core.Entities.UOM), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecProduct, global::Bralebex.Core.Entities.UOM>
                {
                    Position = 10,
                    Name = "TotalQuantityUOM",
                    DeclaringType = PackSpecProduct,
                    PropertyType = UOM,
                    Getter = static (ref global::Bralebex.Core.Entities.PackSpecProduct obj) => obj.TotalQuantityUOM,
                    Setter = static (ref global::Bralebex.Core.Entities.PackSpecProduct obj, global::Bralebex.Core.Entities.UOM? value) => obj.TotalQuantityUOM = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.PackSpecProduct).GetProperty("TotalQuantityUOM", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Bralebex.Core.Entities.UOM), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecProduct, global::System.Nullable<global::System.Guid>>
                {
                    Position = 11,
                    Name = "Id",
                    DeclaringType = PackSpecProduct,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.PackSpecProduct obj) => obj.Id,
                    Setter = static (ref global::Bralebex.Core.Entities.PackSpecProduct obj, global::System.Nullable<global::System.Guid> value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecProduct, global::System.Nullable<global::System.Guid>>
                {
                    Position = 12,
                    Name = "CreatedByUserId",
                    DeclaringType = PackSpecProduct,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.PackSpecProduct obj) => obj.CreatedByUserId,
                    Setter = static (ref global::Bralebex.Core.Entities.PackSpecProduct obj, global::System.Nullable<global::System.Guid> value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecProduct, global::System.Nullable<global::System.Guid>>
                {
                    Position = 13,
                    Name = "UpdatedByUserId",
                    DeclaringType = PackSpecProduct,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.PackSpecProduct obj) => obj.UpdatedByUserId,
                    Setter = static (ref global::Bralebex.Core.Entities.PackSpecProduct obj, global::System.Nullable<global::System.Guid> value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecProduct, global::System.DateTime>
                {
                    Position = 14,
                    Name = "CreatedAt",
                    DeclaringType = PackSpecProduct,
                    PropertyType = DateTime,
                    Getter = static (ref global::Bralebex.Core.Entities.PackSpecProduct obj) => obj.CreatedAt,
                    Setter = static (ref global::Bralebex.Core.Entities.PackSpecProduct obj, global::System.DateTime value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecProduct, global::System.DateTime>
                {
                    Position = 15,
                    Name = "UpdatedAt",
                    DeclaringType = PackSpecProduct,
                    PropertyType = DateTime,
                    Getter = static (ref global::Bralebex.Core.Entities.PackSpecProduct obj) => obj.UpdatedAt,
                    Setter = static (ref global::Bralebex.Core.Entities.PackSpecProduct obj, global::System.DateTime value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecProduct, bool>
                {
                    Position = 16,
                    Name = "IsDeleted",
                    DeclaringType = PackSpecProduct,
                    PropertyType = Boolean,
                    Getter = static (ref global::Bralebex.Core.Entities.PackSpecProduct obj) => obj.IsDeleted,
                    Setter = static (ref global::Bralebex.Core.Entities.PackSpecProduct obj, bool value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_PackSpecProduct()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Entities.PackSpecProduct, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = PackSpecProduct,
                DefaultConstructor = static () => new global::Bralebex.Core.Entities.PackSpecProduct(),
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.Entities.PackSpecProduct).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        public global::PolyType.ITypeShape<global::Bralebex.Core.Entities.PackSpecWarehouse> PackSpecWarehouse => __PackSpecWarehouse ?? __Init_Singleton(ref __PackSpecWarehouse!, __Create_PackSpecWarehouse());
        private global::PolyType.ITypeShape<global::Bralebex.Core.Entities.PackSpecWarehouse> __Create_PackSpecWarehouse()
        {
            var typeShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Entities.PackSpecWarehouse>
            {
                PropertiesFactory = __CreateProperties_PackSpecWarehouse,
                ConstructorFactory = __CreateConstructor_PackSpecWarehouse,
            };
            typeShape.Provider = this;
            return typeShape;
        }
    }
}
