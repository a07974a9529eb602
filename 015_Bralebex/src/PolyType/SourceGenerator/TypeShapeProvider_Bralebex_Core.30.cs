/*
 * Supplies PolyType with the shape of ProductionRunStatus, a ten-entry property list plus a
 * parameterless constructor, and exposes a lazily built shape for ProductionRunSupply. Each
 * property entry pairs a static getter and, for every entry except Color, a static setter with a
 * reflection factory that looks up the PropertyInfo only when it is asked for. Entries point back
 * to the provider's ProductionRunStatus shape as their declaring type and to its String, Boolean,
 * DateTime and Nullable_Guid shapes as their value types, so those members must resolve to
 * matching shapes. ProductionRunSupply follows the same pattern: its shape stores references to
 * factory methods rather than built lists, deferring that work until first use.
 */
#pragma warning disable
namespace PolyType.SourceGenerator
{
    using global::Bralebex.Core.Entities;
    using global::PolyType;
    using global::PolyType.Abstractions;
    using global::PolyType.SourceGenModel;
    using global::System;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Reflection;

    internal sealed partial class TypeShapeProvider_Bralebex_Core : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// A new array is built on each call, ordered so that each entry's Position equals its
        /// array index, 0 through 9. Code, Name, IsActive and Color are looked up on
        /// ProductionRunStatus itself, while the last six entries are looked up on BaseDbEntity
        /// through nameof, so if a member is moved off BaseDbEntity then GetProperty returns null
        /// for it. Color has no Setter and no setter flags, so consumers can read it but get no
        /// accessor to assign it. The three Guid? entries are not marked non-nullable, since null
        /// is a valid value for them.
        /// </summary>
        private IPropertyShape[] __CreateProperties_ProductionRunStatus() => new IPropertyShape[]
        {
            new SourceGenPropertyShape<ProductionRunStatus, string>()
            {
                // Position matches this entry's index in the array. The getter and setter are
                // static lambdas that capture nothing, and the setter takes the instance by ref,
                // so the same delegate signature can also write through to a value type. The cast
                // of ProductionRunStatus to IObjectTypeShape throws InvalidCastException if that
                // shape is ever not an object shape. MemberInfoFactory asks for an instance
                // property with this name, with exactly type string and with no index parameters,
                // searching both public and non-public members. Because of that, an indexer or a
                // same-named property of another type is never matched.
                Position = 0,
                Name = "Code",
                DeclaringType = (IObjectTypeShape<ProductionRunStatus>)ProductionRunStatus,
                PropertyType = String,
                Getter = static obj => obj.Code,
                Setter = static (ref obj, value) => obj.Code = value,
                MemberInfoFactory = static () => typeof(ProductionRunStatus).GetProperty("Code", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, binder: null, typeof(string), indexParameterTypes: global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<ProductionRunStatus, string>()
            {
                Position = 1,
                Name = "Name",
                DeclaringType = (IObjectTypeShape<ProductionRunStatus>)ProductionRunStatus,
                PropertyType = String,
                Getter = static obj => obj.Name,
                Setter = static (ref obj, value) => obj.Name = value,
                MemberInfoFactory = static () => typeof(ProductionRunStatus).GetProperty("Name", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, binder: null, typeof(string), indexParameterTypes: global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<ProductionRunStatus, bool>()
            {
                Position = 2,
                Name = "IsActive",
                DeclaringType = (IObjectTypeShape<ProductionRunStatus>)ProductionRunStatus,
                PropertyType = Boolean,
                Getter = static obj => obj.IsActive,
                Setter = static (ref obj, value) => obj.IsActive = value,
                MemberInfoFactory = static () => typeof(ProductionRunStatus).GetProperty("IsActive", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, binder: null, typeof(bool), indexParameterTypes: global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<ProductionRunStatus, string>()
            {
                Position = 3,
                Name = "Color",
                DeclaringType = (IObjectTypeShape<ProductionRunStatus>)ProductionRunStatus,
                PropertyType = String,
                Getter = static obj => obj.Color,
                MemberInfoFactory = static () => typeof(ProductionRunStatus).GetProperty("Color", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, binder: null, typeof(string), indexParameterTypes: global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new SourceGenPropertyShape<ProductionRunStatus, Guid?>()
            {
                Position = 4,
                Name = "Id",
                DeclaringType = (IObjectTypeShape<ProductionRunStatus>)ProductionRunStatus,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.Id,
                Setter = static (ref obj, value) => obj.Id = value,
                MemberInfoFactory = static () => typeof(BaseDbEntity).GetProperty(nameof(BaseDbEntity.Id), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, binder: null, typeof(Guid?), indexParameterTypes: global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<ProductionRunStatus, Guid?>()
            {
                Position = 5,
                Name = "CreatedByUserId",
                DeclaringType = (IObjectTypeShape<ProductionRunStatus>)ProductionRunStatus,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.CreatedByUserId,
                Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                MemberInfoFactory = static () => typeof(BaseDbEntity).GetProperty(nameof(BaseDbEntity.CreatedByUserId), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, binder: null, typeof(Guid?), indexParameterTypes: global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<ProductionRunStatus, Guid?>()
            {
                Position = 6,
                Name = "UpdatedByUserId",
                DeclaringType = (IObjectTypeShape<ProductionRunStatus>)ProductionRunStatus,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.UpdatedByUserId,
                Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                MemberInfoFactory = static () => typeof(BaseDbEntity).GetProperty(nameof(BaseDbEntity.UpdatedByUserId), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, binder: null, typeof(Guid?), indexParameterTypes: global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new SourceGenPropertyShape<ProductionRunStatus, DateTime>()
            {
                Position = 7,
                Name = "CreatedAt",
                DeclaringType = (IObjectTypeShape<ProductionRunStatus>)ProductionRunStatus,
                PropertyType = DateTime,
                Getter = static obj => obj.CreatedAt,
                Setter = static (ref obj, value) => obj.CreatedAt = value,
                MemberInfoFactory = static () => typeof(BaseDbEntity).GetProperty(nameof(BaseDbEntity.CreatedAt), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, binder: null, typeof(DateTime), indexParameterTypes: global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<ProductionRunStatus, DateTime>()
            {
                Position = 8,
                Name = "UpdatedAt",
                DeclaringType = (IObjectTypeShape<ProductionRunStatus>)ProductionRunStatus,
                PropertyType = DateTime,
                Getter = static obj => obj.UpdatedAt,
                Setter = static (ref obj, value) => obj.UpdatedAt = value,
                MemberInfoFactory = static () => typeof(BaseDbEntity).GetProperty(nameof(BaseDbEntity.UpdatedAt), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, binder: null, typeof(DateTime), indexParameterTypes: global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new SourceGenPropertyShape<ProductionRunStatus, bool>()
            {
                Position = 9,
                Name = "IsDeleted",
                DeclaringType = (IObjectTypeShape<ProductionRunStatus>)ProductionRunStatus,
                PropertyType = Boolean,
                Getter = static obj => obj.IsDeleted,
                Setter = static (ref obj, value) => obj.IsDeleted = value,
                MemberInfoFactory = static () => typeof(BaseDbEntity).GetProperty(nameof(BaseDbEntity.IsDeleted), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, binder: null, typeof(bool), indexParameterTypes: global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
        };

        /// <summary>
        /// EmptyArgumentState means no arguments are gathered before DefaultConstructor runs new
        /// ProductionRunStatus(). MethodBaseFactory passes Type.EmptyTypes, so it resolves only the
        /// parameterless constructor, whether public or not, and GetConstructor returns null if
        /// there is none.
        /// </summary>
        private IConstructorShape __CreateConstructor_ProductionRunStatus() => new SourceGenConstructorShape<ProductionRunStatus, EmptyArgumentState>()
        {
            DefaultConstructor = static () => new ProductionRunStatus(),
            DeclaringType = (IObjectTypeShape<ProductionRunStatus>)ProductionRunStatus,
            IsPublic = true,
            MethodBaseFactory = static () => typeof(ProductionRunStatus).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, binder: null, global::System.Type.EmptyTypes, modifiers: null),
        };

        /// <summary>
        /// The ?? skips building once the backing field holds a shape. When the field is null, a
        /// new shape is built and handed to __Init_Singleton together with a ref to that field, and
        /// whatever __Init_Singleton returns is what the property returns.
        /// </summary>
        public ITypeShape<ProductionRunSupply> ProductionRunSupply => __ProductionRunSupply ?? __Init_Singleton(ref __ProductionRunSupply, __Create_ProductionRunSupply());
        /// <summary>
        /// The shape stores method-group delegates rather than calling the two factories here, so
        /// the property and constructor descriptions of ProductionRunSupply are built only when the
        /// shape invokes them. Provider = this ties the shape to this same provider instance, from
        /// which its related shapes come.
        /// </summary>
        private ITypeShape<ProductionRunSupply> __Create_ProductionRunSupply() => new SourceGenObjectTypeShape<ProductionRunSupply>()
        {
            PropertiesFactory = __CreateProperties_ProductionRunSupply,
            ConstructorFactory = __CreateConstructor_ProductionRunSupply,
            Provider = this,
        };
    }
}
