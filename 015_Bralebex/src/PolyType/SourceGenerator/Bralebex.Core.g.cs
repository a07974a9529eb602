namespace PolyType.SourceGenerator
{
    using global::PolyType;
    using global::PolyType.Abstractions;
    using global::PolyType.SourceGenModel;
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Reflection;

    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private ITypeShape<global::Bralebex.Core.Entities.BackofficeConfiguration>? __BackofficeConfiguration;
        public ITypeShape<global::Bralebex.Core.Entities.BOMLine> BOMLine { get; }
        public ITypeShape<bool> Boolean { get; }
        public ITypeShape<global::System.DateTime> DateTime { get; }
        public ITypeShape<decimal> Decimal { get; }
        public ITypeShape<global::System.Guid> Guid { get; }
        public ITypeShape<int> Int32 { get; }
        public ITypeShape<global::System.Nullable<global::System.Guid>> Nullable_Guid { get; }
        public ITypeShape<global::Bralebex.Core.Entities.Product> Product { get; }
        public ITypeShape<global::Bralebex.Core.ValueObjects.ProductQuantity> ProductQuantity { get; }
        public ITypeShape<global::Bralebex.Core.Entities.UOM> UOM { get; }
        private IPropertyShape[] __CreateProperties_BOMLine()
            => new IPropertyShape[]
            {
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.BOMLine, global::System.Nullable<global::System.Guid>>
                {
                    Position = 0,
                    Name = "BOMId",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.BOMLine>)BOMLine,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Bralebex.Core.Entities.BOMLine)obj).BOMId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.BOMLine)obj).BOMId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BOMLine).GetProperty("BOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.BOMLine, int>
                {
                    Position = 1,
                    Name = "LineNumber",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.BOMLine>)BOMLine,
                    PropertyType = Int32,
                    Getter = static obj => ((global::Bralebex.Core.Entities.BOMLine)obj).LineNumber,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.BOMLine)obj).LineNumber = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BOMLine).GetProperty("LineNumber", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.BOMLine, global::System.Nullable<global::System.Guid>>
                {
                    Position = 2,
                    Name = "ProductId",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.BOMLine>)BOMLine,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Bralebex.Core.Entities.BOMLine)obj).ProductId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.BOMLine)obj).ProductId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BOMLine).GetProperty("ProductId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.BOMLine, decimal>
                {
                    Position = 3,
                    Name = "ProductQuantity",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.BOMLine>)BOMLine,
                    PropertyType = Decimal,
                    Getter = static obj => ((global::Bralebex.Core.Entities.BOMLine)obj).ProductQuantity,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.BOMLine)obj).ProductQuantity = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BOMLine).GetProperty("ProductQuantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.BOMLine, global::System.Nullable<global::System.Guid>>
                {
                    Position = 4,
                    Name = "UOMId",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.BOMLine>)BOMLine,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Bralebex.Core.Entities.BOMLine)obj).UOMId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.BOMLine)obj).UOMId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BOMLine).GetProperty("UOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.BOMLine, global::Bralebex.Core.Entities.Product>
                {
                    Position = 5,
                    Name = "Product",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.BOMLine>)BOMLine,
                    PropertyType = Product,
                    Getter = static obj => ((global::Bralebex.Core.Entities.BOMLine)obj).Product,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.BOMLine)obj).Product = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BOMLine).GetProperty("Product", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.Product), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.BOMLine, global::Bralebex.Core.Entities.UOM>
                {
                    Position = 6,
                    Name = "UOM",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.BOMLine>)BOMLine,
                    PropertyType = UOM,
                    Getter = static obj => ((global::Bralebex.Core.Entities.BOMLine)obj).UOM,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.BOMLine)obj).UOM = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BOMLine).GetProperty("UOM", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.UOM), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.BOMLine, global::System.Nullable<global::System.Guid>>
                {
                    Position = 7,
                    Name = "Id",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.BOMLine>)BOMLine,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Bralebex.Core.Entities.BOMLine)obj).Id,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.BOMLine)obj).Id = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.BOMLine, global::System.Nullable<global::System.Guid>>
                {
                    Position = 8,
                    Name = "CreatedByUserId",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.BOMLine>)BOMLine,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Bralebex.Core.Entities.BOMLine)obj).CreatedByUserId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.BOMLine)obj).CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.BOMLine, global::System.Nullable<global::System.Guid>>
                {
                    Position = 9,
                    Name = "UpdatedByUserId",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.BOMLine>)BOMLine,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Bralebex.Core.Entities.BOMLine)obj).UpdatedByUserId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.BOMLine)obj).UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.BOMLine, global::System.DateTime>
                {
                    Position = 10,
                    Name = "CreatedAt",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.BOMLine>)BOMLine,
                    PropertyType = DateTime,
                    Getter = static obj => ((global::Bralebex.Core.Entities.BOMLine)obj).CreatedAt,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.BOMLine)obj).CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.BOMLine, global::System.DateTime>
                {
                    Position = 11,
                    Name = "UpdatedAt",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.BOMLine>)BOMLine,
                    PropertyType = DateTime,
                    Getter = static obj => ((global::Bralebex.Core.Entities.BOMLine)obj).UpdatedAt,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.BOMLine)obj).UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.BOMLine, bool>
                {
                    Position = 12,
                    Name = "IsDeleted",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.BOMLine>)BOMLine,
                    PropertyType = Boolean,
                    Getter = static obj => ((global::Bralebex.Core.Entities.BOMLine)obj).IsDeleted,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.BOMLine)obj).IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        private IConstructorShape __CreateConstructor_BOMLine()
            => new SourceGenConstructorShape<global::Bralebex.Core.Entities.BOMLine, EmptyArgumentState>
            {
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.BOMLine>)BOMLine,
                DefaultConstructor = static () => new global::Bralebex.Core.Entities.BOMLine(),
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.Entities.BOMLine).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        public ITypeShape<global::Bralebex.Core.Entities.BackofficeConfiguration> BackofficeConfiguration => __BackofficeConfiguration ?? __Init_Singleton(ref __BackofficeConfiguration, __Create_BackofficeConfiguration());
        private ITypeShape<global::Bralebex.Core.Entities.BackofficeConfiguration> __Create_BackofficeConfiguration()
            => new SourceGenObjectTypeShape<global::Bralebex.Core.Entities.BackofficeConfiguration>
            {
                PropertiesFactory = __CreateProperties_BackofficeConfiguration,
                ConstructorFactory = __CreateConstructor_BackofficeConfiguration,
                Provider = this,
            };
    }
}
