namespace PolyType.SourceGenerator
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using PolyType;
    using PolyType.Abstractions;
    using PolyType.SourceGenModel;
    using global::Bralebex.Core.Entities;

    /// <summary>
    /// Generated TypeShapeProvider implementation for Bralebex.Core.
    /// </summary>
#nullable enable annotations
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PolyType.SourceGenerator.PolyTypeGenerator", "1.4.1+d5aa19cbd1")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_Bralebex_Core : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Gets the <see cref="ITypeShape"/> representing <see cref="global::Bralebex.Core.Entities.PackagingMaterialType"/>.
        /// </summary>
        public ITypeShape<global::Bralebex.Core.Entities.PackagingMaterialType> PackagingMaterialType { get; }

        private IPropertyShape[] __CreateProperties_PackagingMaterialType()
        {
            return new IPropertyShape[]
            {
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.PackagingMaterialType, string> { Position = 0, Name = "Code", DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.PackagingMaterialType>)PackagingMaterialType, PropertyType = String, Getter = static (ref global::Bralebex.Core.Entities.PackagingMaterialType obj) => obj.Code, Setter = static (ref global::Bralebex.Core.Entities.PackagingMaterialType obj, string value) => obj.Code = value, MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.PackagingMaterialType).GetProperty("Code", BindingFlags.Public|BindingFlags.NonPublic|BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null),
                    IsGetterPublic = true, IsSetterPublic = true, IsGetterNonNullable = true, IsSetterNonNullable = true},
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.PackagingMaterialType, string> { Position = 1, Name = "Name", DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.PackagingMaterialType>)PackagingMaterialType, PropertyType = String, Getter = static (ref global::Bralebex.Core.Entities.PackagingMaterialType obj) => obj.Name, Setter = static (ref global::Bralebex.Core.Entities.PackagingMaterialType obj, string value) => obj.Name = value, MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.PackagingMaterialType).GetProperty("Name", BindingFlags.Public|BindingFlags.NonPublic|BindingFlags.Instance, null, typeof(string), Type.EmptyTypes, null),
                    IsGetterPublic = true, IsSetterPublic = true, IsGetterNonNullable = true, IsSetterNonNullable = true},
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.PackagingMaterialType, bool> { Position = 2, Name = "IsActive", DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.PackagingMaterialType>)PackagingMaterialType, PropertyType = Boolean, Getter = static (ref global::Bralebex.Core.Entities.PackagingMaterialType obj) => obj.IsActive, Setter = static (ref global::Bralebex.Core.Entities.PackagingMaterialType obj, bool value) => obj.IsActive = value, MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.PackagingMaterialType).GetProperty("IsActive", BindingFlags.Public|BindingFlags.NonPublic|BindingFlags.Instance, null, typeof(bool), Type.EmptyTypes, null),
                    IsGetterPublic = true, IsSetterPublic = true, IsGetterNonNullable = true, IsSetterNonNullable = true},
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.PackagingMaterialType, Guid?> { Position = 3, Name = "Id", DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.PackagingMaterialType>)PackagingMaterialType, PropertyType = Nullable_Guid, Getter = static (ref global::Bralebex.Core.Entities.PackagingMaterialType obj) => obj.Id, Setter = static (ref global::Bralebex.Core.Entities.PackagingMaterialType obj, Guid? value) => obj.Id = value, MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("Id", BindingFlags.Public|BindingFlags.NonPublic|BindingFlags.Instance, null, typeof(Guid?), Type.EmptyTypes, null), IsGetterPublic = true, IsSetterPublic = true},
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.PackagingMaterialType, Guid?> { Position = 4, Name = "CreatedByUserId", DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.PackagingMaterialType>)PackagingMaterialType, PropertyType = Nullable_Guid, Getter = static (ref global::Bralebex.Core.Entities.PackagingMaterialType obj) => obj.CreatedByUserId, Setter = static (ref global::Bralebex.Core.Entities.PackagingMaterialType obj, Guid? value) => obj.CreatedByUserId = value, MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedByUserId", BindingFlags.Public|BindingFlags.NonPublic|BindingFlags.Instance, null, typeof(Guid?), Type.EmptyTypes, null), IsGetterPublic = true, IsSetterPublic = true},
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.PackagingMaterialType, Guid?> { Position = 5, Name = "UpdatedByUserId", DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.PackagingMaterialType>)PackagingMaterialType, PropertyType = Nullable_Guid, Getter = static (ref global::Bralebex.Core.Entities.PackagingMaterialType obj) => obj.UpdatedByUserId, Setter = static (ref global::Bralebex.Core.Entities.PackagingMaterialType obj, Guid? value) => obj.UpdatedByUserId = value, MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", BindingFlags.Public|BindingFlags.NonPublic|BindingFlags.Instance, null, typeof(Guid?), Type.EmptyTypes, null), IsGetterPublic = true, IsSetterPublic = true},
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.PackagingMaterialType, DateTime> { Position = 6, Name = "CreatedAt", DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.PackagingMaterialType>)PackagingMaterialType, PropertyType = DateTime, Getter = static (ref global::Bralebex.Core.Entities.PackagingMaterialType obj) => obj.CreatedAt, Setter = static (ref global::Bralebex.Core.Entities.PackagingMaterialType obj, DateTime value) => obj.CreatedAt = value, MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedAt", BindingFlags.Public|BindingFlags.NonPublic|BindingFlags.Instance, null, typeof(DateTime), Type.EmptyTypes, null),
                    IsGetterPublic = true, IsSetterPublic = true, IsGetterNonNullable = true, IsSetterNonNullable = true},
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.PackagingMaterialType, DateTime> { Position = 7, Name = "UpdatedAt", DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.PackagingMaterialType>)PackagingMaterialType, PropertyType = DateTime, Getter = static (ref global::Bralebex.Core.Entities.PackagingMaterialType obj) => obj.UpdatedAt, Setter = static (ref global::Bralebex.Core.Entities.PackagingMaterialType obj, DateTime value) => obj.UpdatedAt = value, MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedAt", BindingFlags.Public|BindingFlags.NonPublic|BindingFlags.Instance, null, typeof(DateTime), Type.EmptyTypes, null),
                    IsGetterPublic = true, IsSetterPublic = true, IsGetterNonNullable = true, IsSetterNonNullable = true},
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.PackagingMaterialType, bool> { Position = 8, Name = "IsDeleted", DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.PackagingMaterialType>)PackagingMaterialType, PropertyType = Boolean, Getter = static (ref global::Bralebex.Core.Entities.PackagingMaterialType obj) => obj.IsDeleted, Setter = static (ref global::Bralebex.Core.Entities.PackagingMaterialType obj, bool value) => obj.IsDeleted = value, MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("IsDeleted", BindingFlags.Public|BindingFlags.NonPublic|BindingFlags.Instance, null, typeof(bool), Type.EmptyTypes, null),
                    IsGetterPublic = true, IsSetterPublic = true, IsGetterNonNullable = true, IsSetterNonNullable = true},
            };
        }

        private IConstructorShape __CreateConstructor_PackagingMaterialType()
        {
            return new SourceGenConstructorShape<global::Bralebex.Core.Entities.PackagingMaterialType, EmptyArgumentState> { DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.PackagingMaterialType>)PackagingMaterialType, DefaultConstructor = static () => new global::Bralebex.Core.Entities.PackagingMaterialType(), MethodBaseFactory = () => typeof(global::Bralebex.Core.Entities.PackagingMaterialType).GetConstructor(BindingFlags.Public|BindingFlags.NonPublic|BindingFlags.Instance, null, Type.EmptyTypes, null),
                IsPublic = true};
        }

        /// <summary>
        /// Gets the <see cref="ITypeShape"/> representing <see cref="global::Bralebex.Core.Entities.Carrier"/>.
        /// </summary>
        public ITypeShape<global::Bralebex.Core.Entities.Carrier> Carrier { get; }

        /// <summary>
        /// Gets the <see cref="ITypeShape"/> representing <see cref="global::System.Boolean"/>.
        /// </summary>
        public ITypeShape<bool> Boolean { get; }

        /// <summary>
        /// Gets the <see cref="ITypeShape"/> representing <see cref="global::System.DateTime"/>.
        /// </summary>
        public ITypeShape<DateTime> DateTime { get; }

        /// <summary>
        /// Gets the <see cref="ITypeShape"/> representing <see cref="global::System.Guid"/>.
        /// </summary>
        public ITypeShape<Guid> Guid { get; }

        /// <summary>
        /// Gets the <see cref="ITypeShape"/> representing <see cref="global::System.Guid?"/>.
        /// </summary>
        public ITypeShape<Guid?> Nullable_Guid { get; }

        /// <summary>
        /// Gets the <see cref="ITypeShape"/> representing <see cref="global::System.Int32"/>.
        /// </summary>
        public ITypeShape<int> Int32 { get; }

        /// <summary>
        /// Gets the <see cref="ITypeShape"/> representing <see cref="global::System.String"/>.
        /// </summary>
        public ITypeShape<string> String { get; }

        /// <summary>
        /// Gets the <see cref="ITypeShape"/> representing <see cref="global::System.Collections.Generic.List{global::Bralebex.Core.Entities.Carrier}"/>.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Carrier>> List_Carrier { get; }

        private ITypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>> __PaginatedResult_Carrier;

        /// <summary>
        /// Gets the <see cref="ITypeShape"/> representing <see cref="global::Bralebex.Core.Common.PaginatedResult{global::Bralebex.Core.Entities.Carrier}"/>.
        /// </summary>
        public ITypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>> PaginatedResult_Carrier => __PaginatedResult_Carrier ?? __Init_Singleton(ref __PaginatedResult_Carrier, __Create_PaginatedResult_Carrier());

        private IPropertyShape[] __CreateProperties_PaginatedResult_Carrier()
        {
            return new IPropertyShape[]
            {
                new SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>, int> { Position = 0, Name = "TotalItems", DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>>)PaginatedResult_Carrier, PropertyType = Int32, Getter = static (ref global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier> obj) => obj.TotalItems, MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>).GetProperty("TotalItems", BindingFlags.Public|BindingFlags.NonPublic|BindingFlags.Instance, null, typeof(int), Type.EmptyTypes, null),
                    IsGetterPublic = true, IsGetterNonNullable = true},
                new SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>, int> { Position = 1, Name = "PageSize", DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>>)PaginatedResult_Carrier, PropertyType = Int32, Getter = static (ref global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier> obj) => obj.PageSize, MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>).GetProperty("PageSize", BindingFlags.Public|BindingFlags.NonPublic|BindingFlags.Instance, null, typeof(int), Type.EmptyTypes, null),
                    IsGetterPublic = true, IsGetterNonNullable = true},
                new SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>, int> { Position = 2, Name = "TotalPages", DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>>)PaginatedResult_Carrier, PropertyType = Int32, Getter = static (ref global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier> obj) => obj.TotalPages, MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>).GetProperty("TotalPages", BindingFlags.Public|BindingFlags.NonPublic|BindingFlags.Instance, null, typeof(int), Type.EmptyTypes, null),
                    IsGetterPublic = true, IsGetterNonNullable = true},
                new SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>, int> { Position = 3, Name = "CurrentPage", DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>>)PaginatedResult_Carrier, PropertyType = Int32, Getter = static (ref global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier> obj) => obj.CurrentPage, MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>).GetProperty("CurrentPage", BindingFlags.Public|BindingFlags.NonPublic|BindingFlags.Instance, null, typeof(int), Type.EmptyTypes, null),
                    IsGetterPublic = true, IsGetterNonNullable = true},
                new SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Carrier>> { Position = 4, Name = "Items", DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>>)PaginatedResult_Carrier, PropertyType = List_Carrier, Getter = static (ref global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier> obj) => obj.Items, MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>).GetProperty("Items", BindingFlags.Public|BindingFlags.NonPublic|BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Carrier>), Type.EmptyTypes, null),
                    IsGetterPublic = true, IsGetterNonNullable = true},
            };
        }

        private ITypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>> __Create_PaginatedResult_Carrier()
        {
            var result = new SourceGenObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>>
            {
                PropertiesFactory = __CreateProperties_PaginatedResult_Carrier,
                ConstructorFactory = __CreateConstructor_PaginatedResult_Carrier,
            };
            result.Provider = this;
            return result;
        }

        private IConstructorShape __CreateConstructor_PaginatedResult_Carrier()
        {
            return new SourceGenConstructorShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>, SmallArgumentState<(List<Carrier> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>> { DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>>)PaginatedResult_Carrier, ParametersFactory = __CreateConstructorParameters_PaginatedResult_Carrier,
                ArgumentStateConstructor = static () => new SmallArgumentState<(List<Carrier> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>(default, 5, 1UL), ParameterizedConstructor = CreateParameterizedConstructor_PaginatedResult_Carrier, MethodBaseFactory = () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>).GetConstructor(BindingFlags.Public|BindingFlags.NonPublic|BindingFlags.Instance, null, Type.EmptyTypes, null),
                IsPublic = true};
        }
    }
#nullable restore
}
