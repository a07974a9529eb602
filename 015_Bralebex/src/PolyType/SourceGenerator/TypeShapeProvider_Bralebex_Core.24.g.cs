namespace PolyType.SourceGenerator
{
    /// <summary>
    /// An ITypeShapeProvider implementation for Bralebex_Core.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.4.1+d5aa19cbd1")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.ITypeShape<global::Bralebex.Core.Entities.ProductionRunProductBatch>? __ProductionRunProductBatch;
        private global::PolyType.ITypeShape<global::Bralebex.Core.Entities.ProductionRunStatus>? __ProductionRunStatus;
        /// <summary>
        /// Gets the <see cref="global::PolyType.ITypeShape{Boolean}"/> for System.Boolean.
        /// </summary>
        public global::PolyType.ITypeShape<bool> Boolean { get; }

        /// <summary>
        /// Gets the <see cref="global::PolyType.ITypeShape{DateTime}"/> for System.DateTime.
        /// </summary>
        public global::PolyType.ITypeShape<global::System.DateTime> DateTime { get; }

        /// <summary>
        /// Gets the <see cref="global::PolyType.ITypeShape{Decimal}"/> for System.Decimal.
        /// </summary>
        public global::PolyType.ITypeShape<decimal> Decimal { get; }

        /// <summary>
        /// Gets the <see cref="global::PolyType.ITypeShape{Guid}"/> for System.Guid.
        /// </summary>
        public global::PolyType.ITypeShape<global::System.Guid> Guid { get; }

        /// <summary>
        /// Gets the <see cref="global::PolyType.ITypeShape{List{ProductionRunBox}}"/> for System.Collections.Generic.List&lt;Bralebex.Core.Entities.ProductionRunBox&gt;.
        /// </summary>
        public global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.ProductionRunBox>> List_ProductionRunBox { get; }

        /// <summary>
        /// Gets the <see cref="global::PolyType.ITypeShape{Nullable{Guid}}"/> for System.Nullable&lt;System.Guid&gt;.
        /// </summary>
        public global::PolyType.ITypeShape<global::System.Guid?> Nullable_Guid { get; }

        /// <summary>
        /// Gets the <see cref="global::PolyType.ITypeShape{ProductionRunBox}"/> for Bralebex.Core.Entities.ProductionRunBox.
        /// </summary>
        public global::PolyType.ITypeShape<global::Bralebex.Core.Entities.ProductionRunBox> ProductionRunBox { get; }

        /// <summary>
        /// Gets the <see cref="global::PolyType.ITypeShape{ProductionRunProduct}"/> for Bralebex.Core.Entities.ProductionRunProduct.
        /// </summary>
        public global::PolyType.ITypeShape<global::Bralebex.Core.Entities.ProductionRunProduct> ProductionRunProduct { get; }

        /// <summary>
        /// Gets the <see cref="global::PolyType.ITypeShape{String}"/> for System.String.
        /// </summary>
        public global::PolyType.ITypeShape<string> String { get; }

        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_ProductionRunProduct_StateSortOrder()
        {
            return [
                new global::PolyType.SourceGenModel.SourceGenAttributeInfo
                {
                    Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(),
                    IsInherited = false,
                }
            ];
        }

        private global::PolyType.Abstractions.IConstructorShape? __CreateConstructor_ProductionRunProduct()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Entities.ProductionRunProduct, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductionRunProduct>)ProductionRunProduct,
                DefaultConstructor = static () => new global::Bralebex.Core.Entities.ProductionRunProduct(),
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.Entities.ProductionRunProduct).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Gets the <see cref="global::PolyType.ITypeShape{ProductionRunProductBatch}"/> for Bralebex.Core.Entities.ProductionRunProductBatch.
        /// </summary>
        public global::PolyType.ITypeShape<global::Bralebex.Core.Entities.ProductionRunProductBatch> ProductionRunProductBatch => __ProductionRunProductBatch ?? __Init_Singleton(ref __ProductionRunProductBatch, __Create_ProductionRunProductBatch());

        private global::PolyType.ITypeShape<global::Bralebex.Core.Entities.ProductionRunProductBatch> __Create_ProductionRunProductBatch()
        {
            var shape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Entities.ProductionRunProductBatch>
            {
                PropertiesFactory = __CreateProperties_ProductionRunProductBatch,
                ConstructorFactory = __CreateConstructor_ProductionRunProductBatch,
            };

            shape.Provider = this;
            return shape;
        }

        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_ProductionRunProductBatch()
        {
            return [
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductionRunProductBatch, global::System.Guid?>
                {
                    Position = 0,
                    Name = "ProductionRunProductId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductionRunProductBatch>)ProductionRunProductBatch,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.ProductionRunProductBatch obj) => obj.ProductionRunProductId,
                    Setter = static (ref global::Bralebex.Core.Entities.ProductionRunProductBatch obj, global::System.Guid? value) => obj.ProductionRunProductId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductionRunProductBatch).GetProperty("ProductionRunProductId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductionRunProductBatch, global::System.Guid?>
                {
                    Position = 1,
                    Name = "ProductionBatchId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductionRunProductBatch>)ProductionRunProductBatch,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.ProductionRunProductBatch obj) => obj.ProductionBatchId,
                    Setter = static (ref global::Bralebex.Core.Entities.ProductionRunProductBatch obj, global::System.Guid? value) => obj.ProductionBatchId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductionRunProductBatch).GetProperty("ProductionBatchId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductionRunProductBatch, string?>
                {
                    Position = 2,
                    Name = "ScopeLanesStr",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductionRunProductBatch>)ProductionRunProductBatch,
                    PropertyType = String,
                    Getter = static (ref global::Bralebex.Core.Entities.ProductionRunProductBatch obj) => obj.ScopeLanesStr,
                    Setter = static (ref global::Bralebex.Core.Entities.ProductionRunProductBatch obj, string? value) => obj.ScopeLanesStr = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductionRunProductBatch).GetProperty("ScopeLanesStr", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductionRunProductBatch, decimal>
                {
                    Position = 3,
                    Name = "Quantity",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductionRunProductBatch>)ProductionRunProductBatch,
                    PropertyType = Decimal,
                    Getter = static (ref global::Bralebex.Core.Entities.ProductionRunProductBatch obj) => obj.Quantity,
                    Setter = static (ref global::Bralebex.Core.Entities.ProductionRunProductBatch obj, decimal value) => obj.Quantity = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductionRunProductBatch).GetProperty("Quantity", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductionRunProductBatch, decimal>
                {
                    Position = 4,
                    Name = "ReportedQuantity",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductionRunProductBatch>)ProductionRunProductBatch,
                    PropertyType = Decimal,
                    Getter = static (ref global::Bralebex.Core.Entities.ProductionRunProductBatch obj) => obj.ReportedQuantity,
                    Setter = static (ref global::Bralebex.Core.Entities.ProductionRunProductBatch obj, decimal value) => obj.ReportedQuantity = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductionRunProductBatch).GetProperty("ReportedQuantity", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductionRunProductBatch, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.ProductionRunBox>?>
                {
                    Position = 5,
                    Name = "ProductionRunBoxes",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductionRunProductBatch>)ProductionRunProductBatch,
                    PropertyType = List_ProductionRunBox,
                    Getter = static (ref global::Bralebex.Core.Entities.ProductionRunProductBatch obj) => obj.ProductionRunBoxes,
                    Setter = static (ref global::Bralebex.Core.Entities.ProductionRunProductBatch obj, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.ProductionRunBox>? value) => obj.ProductionRunBoxes = value!,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductionRunProductBatch).GetProperty("ProductionRunBoxes", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.ProductionRunBox>), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductionRunProductBatch, global::System.Guid?>
                {
                    Position = 6,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductionRunProductBatch>)ProductionRunProductBatch,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.ProductionRunProductBatch obj) => obj.Id,
                    Setter = static (ref global::Bralebex.Core.Entities.ProductionRunProductBatch obj, global::System.Guid? value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductionRunProductBatch, global::System.Guid?>
                {
                    Position = 7,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductionRunProductBatch>)ProductionRunProductBatch,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.ProductionRunProductBatch obj) => obj.CreatedByUserId,
                    Setter = static (ref global::Bralebex.Core.Entities.ProductionRunProductBatch obj, global::System.Guid? value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductionRunProductBatch, global::System.Guid?>
                {
                    Position = 8,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductionRunProductBatch>)ProductionRunProductBatch,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.ProductionRunProductBatch obj) => obj.UpdatedByUserId,
                    Setter = static (ref global::Bralebex.Core.Entities.ProductionRunProductBatch obj, global::System.Guid? value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductionRunProductBatch, global::System.DateTime>
                {
                    Position = 9,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductionRunProductBatch>)ProductionRunProductBatch,
                    PropertyType = DateTime,
                    Getter = static (ref global::Bralebex.Core.Entities.ProductionRunProductBatch obj) => obj.CreatedAt,
                    Setter = static (ref global::Bralebex.Core.Entities.ProductionRunProductBatch obj, global::System.DateTime value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductionRunProductBatch, global::System.DateTime>
                {
                    Position = 10,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductionRunProductBatch>)ProductionRunProductBatch,
                    PropertyType = DateTime,
                    Getter = static (ref global::Bralebex.Core.Entities.ProductionRunProductBatch obj) => obj.UpdatedAt,
                    Setter = static (ref global::Bralebex.Core.Entities.ProductionRunProductBatch obj, global::System.DateTime value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductionRunProductBatch, bool>
                {
                    Position = 11,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductionRunProductBatch>)ProductionRunProductBatch,
                    PropertyType = Boolean,
                    Getter = static (ref global::Bralebex.Core.Entities.ProductionRunProductBatch obj) => obj.IsDeleted,
                    Setter = static (ref global::Bralebex.Core.Entities.ProductionRunProductBatch obj, bool value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), [], null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            ];
        }

        private global::PolyType.Abstractions.IConstructorShape? __CreateConstructor_ProductionRunProductBatch()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Entities.ProductionRunProductBatch, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductionRunProductBatch>)ProductionRunProductBatch,
                DefaultConstructor = static () => new global::Bralebex.Core.Entities.ProductionRunProductBatch(),
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.Entities.ProductionRunProductBatch).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Gets the <see cref="global::PolyType.ITypeShape{ProductionRunStatus}"/> for Bralebex.Core.Entities.ProductionRunStatus.
        /// </summary>
        public global::PolyType.ITypeShape<global::Bralebex.Core.Entities.ProductionRunStatus> ProductionRunStatus => __ProductionRunStatus ?? __Init_Singleton(ref __ProductionRunStatus, __Create_ProductionRunStatus());

        private global::PolyType.ITypeShape<global::Bralebex.Core.Entities.ProductionRunStatus> __Create_ProductionRunStatus()
        {
            var shape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Entities.ProductionRunStatus>
            {
                PropertiesFactory = __CreateProperties_ProductionRunStatus,
                ConstructorFactory = __CreateConstructor_ProductionRunStatus,
            };

            shape.Provider = this;
            return shape;
        }
    }
}
