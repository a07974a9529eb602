/*
 * Describes the Bralebex.Core types ProductHandlingUnitTypeMappingFilter,
 * ProductLocationStockSetting and ProductPackaging as PolyType shapes on one provider. Each public
 * shape property returns its cached field when set, or builds a shape through a __Create method
 * and passes that field by reference to __Init_Singleton. A new object shape holds only factory
 * delegates. Its property and constructor shapes are built when those factories run, and they
 * point back to the declaring shape and to member-type shapes such as Nullable_Guid, Decimal or
 * DateTime. Reflection appears only inside the MemberInfoFactory and MethodBaseFactory lambdas,
 * which run only when invoked.
 */
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Wraps the parameterless constructor of ProductHandlingUnitTypeMappingFilter;
        /// EmptyArgumentState is the argument-state type, matching a constructor with no
        /// parameters, so DefaultConstructor is the whole creation path.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_ProductHandlingUnitTypeMappingFilter() =>
            new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Filters.ProductHandlingUnitTypeMappingFilter, global::PolyType.SourceGenModel.EmptyArgumentState>()
            {
                // The cast succeeds only if this.ProductHandlingUnitTypeMappingFilter yields an
                // object shape; any other shape kind would throw InvalidCastException when this
                // constructor shape is built. MethodBaseFactory uses Type.EmptyTypes to select the
                // parameterless constructor. It also searches non-public members, while IsPublic
                // records that the constructor is public.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.ProductHandlingUnitTypeMappingFilter>)this.ProductHandlingUnitTypeMappingFilter,
                DefaultConstructor = static () => new global::Bralebex.Core.Filters.ProductHandlingUnitTypeMappingFilter(),
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.Filters.ProductHandlingUnitTypeMappingFilter).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Type.EmptyTypes, modifiers: null),
                IsPublic = true,
            };

        /// <summary>
        /// Null-coalescing lazy access: the first read builds the shape and hands the field by
        /// reference to __Init_Singleton, whose return value is used. Later reads return the field
        /// directly once it holds a value.
        /// </summary>
        public ITypeShape<global::Bralebex.Core.Entities.ProductLocationStockSetting> ProductLocationStockSetting => 
            this.__ProductLocationStockSetting ?? this.__Init_Singleton(ref this.__ProductLocationStockSetting, this.__Create_ProductLocationStockSetting());

        /// <summary>
        /// Builds a fresh object shape without touching the cache field; storing it is left to the
        /// caller through __Init_Singleton.
        /// </summary>
        private ITypeShape<global::Bralebex.Core.Entities.ProductLocationStockSetting> __Create_ProductLocationStockSetting()
        {
            // Only factories are set here, not finished arrays. The property and constructor
            // shapes read this.ProductLocationStockSetting for their DeclaringType. If they were
            // built inside this initializer, that read would find the field still null, call this
            // method again and recurse without end.
            var result = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Entities.ProductLocationStockSetting>()
            {
                // Method groups become delegates that PolyType can invoke later. At that point the
                // outer property returns the cached shape, so the self-reference resolves.
                PropertiesFactory = __CreateProperties_ProductLocationStockSetting,
                ConstructorFactory = __CreateConstructor_ProductLocationStockSetting,
            };

            // Ties the shape to this provider instance. It is assigned after the initializer and
            // before returning, so the caller never receives a shape without a provider.
            result.Provider = this;
            // The caller, not this method, decides what is cached.
            return result;
        }

        /// <summary>
        /// Eleven entries whose Position runs 0 to 10 in array order. The first five are declared
        /// on ProductLocationStockSetting itself, and the last six are looked up on BaseDbEntity.
        /// Building this array also reads the PropertyType shapes, which may trigger their own lazy
        /// creation.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_ProductLocationStockSetting() =>
        [
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductLocationStockSetting, global::System.Nullable<global::System.Guid>>()
            {
                // Getter and Setter take the instance by ref and access the property directly. The
                // value! in the setter only suppresses a nullability warning and changes nothing
                // at run time. Because the type is Nullable<Guid>, the non-nullable flags stay
                // unset and null is a legal value.
                Position = 0,
                Name = "ProductId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductLocationStockSetting>)this.ProductLocationStockSetting,
                PropertyType = this.Nullable_Guid,
                Getter = static (ref arg) => arg.ProductId,
                Setter = static (ref arg, value) => arg.ProductId = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductLocationStockSetting).GetProperty("ProductId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductLocationStockSetting, global::System.Nullable<global::System.Guid>>()
            {
                // Same pattern as ProductId: a public nullable Guid. MemberInfoFactory resolves it
                // by name on ProductLocationStockSetting with an exact Nullable<Guid> return type
                // and no index parameters.
                Position = 1,
                Name = "LocationId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductLocationStockSetting>)this.ProductLocationStockSetting,
                PropertyType = this.Nullable_Guid,
                Getter = static (ref arg) => arg.LocationId,
                Setter = static (ref arg, value) => arg.LocationId = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductLocationStockSetting).GetProperty("LocationId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductLocationStockSetting, decimal>()
            {
                // decimal is a non-nullable value type, so both IsGetterNonNullable and
                // IsSetterNonNullable are set. That contrasts with the Nullable<Guid> entries,
                // which leave them unset.
                Position = 2,
                Name = "MinimumStock",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductLocationStockSetting>)this.ProductLocationStockSetting,
                PropertyType = this.Decimal,
                Getter = static (ref arg) => arg.MinimumStock,
                Setter = static (ref arg, value) => arg.MinimumStock = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductLocationStockSetting).GetProperty("MinimumStock", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(decimal), global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductLocationStockSetting, global::Bralebex.Core.Entities.Product>()
            {
                // A reference-typed navigation property whose PropertyType is the provider's
                // Product shape. Its non-nullable flags are left unset, unlike the value-typed
                // decimal, DateTime and bool entries.
                Position = 3,
                Name = "Product",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductLocationStockSetting>)this.ProductLocationStockSetting,
                PropertyType = this.Product,
                Getter = static (ref arg) => arg.Product,
                Setter = static (ref arg, value) => arg.Product = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductLocationStockSetting).GetProperty("Product", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::Bralebex.Core.Entities.Product), global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductLocationStockSetting, global::Bralebex.Core.Entities.Location>()
            {
                // Mirrors Product for the Location reference, using the provider's Location shape
                // as PropertyType. The reflection lookup requires the return type to be exactly
                // Location.
                Position = 4,
                Name = "Location",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductLocationStockSetting>)this.ProductLocationStockSetting,
                PropertyType = this.Location,
                Getter = static (ref arg) => arg.Location,
                Setter = static (ref arg, value) => arg.Location = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductLocationStockSetting).GetProperty("Location", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::Bralebex.Core.Entities.Location), global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductLocationStockSetting, global::System.Nullable<global::System.Guid>>()
            {
                // Accessed through ProductLocationStockSetting, but MemberInfoFactory searches
                // BaseDbEntity by name and type. If no property with that name and type exists
                // there, Type.GetProperty returns null instead of throwing.
                Position = 5,
                Name = "Id",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductLocationStockSetting>)this.ProductLocationStockSetting,
                PropertyType = this.Nullable_Guid,
                Getter = static (ref arg) => arg.Id,
                Setter = static (ref arg, value) => arg.Id = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductLocationStockSetting, global::System.Nullable<global::System.Guid>>()
            {
                // Same as Id: a nullable Guid reached through the instance, with its member info
                // resolved on BaseDbEntity.
                Position = 6,
                Name = "CreatedByUserId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductLocationStockSetting>)this.ProductLocationStockSetting,
                PropertyType = this.Nullable_Guid,
                Getter = static (ref arg) => arg.CreatedByUserId,
                Setter = static (ref arg, value) => arg.CreatedByUserId = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductLocationStockSetting, global::System.Nullable<global::System.Guid>>()
            {
                // Position 7; identical in shape to CreatedByUserId apart from the name, including
                // the BaseDbEntity lookup.
                Position = 7,
                Name = "UpdatedByUserId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductLocationStockSetting>)this.ProductLocationStockSetting,
                PropertyType = this.Nullable_Guid,
                Getter = static (ref arg) => arg.UpdatedByUserId,
                Setter = static (ref arg, value) => arg.UpdatedByUserId = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductLocationStockSetting, global::System.DateTime>()
            {
                // DateTime is a value type, so both non-nullable flags are set. PropertyType is
                // the provider's DateTime shape, and reflection resolves the member on
                // BaseDbEntity.
                Position = 8,
                Name = "CreatedAt",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductLocationStockSetting>)this.ProductLocationStockSetting,
                PropertyType = this.DateTime,
                Getter = static (ref arg) => arg.CreatedAt,
                Setter = static (ref arg, value) => arg.CreatedAt = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductLocationStockSetting, global::System.DateTime>()
            {
                // Same as CreatedAt at Position 9, including the non-nullable flags and the
                // BaseDbEntity lookup.
                Position = 9,
                Name = "UpdatedAt",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductLocationStockSetting>)this.ProductLocationStockSetting,
                PropertyType = this.DateTime,
                Getter = static (ref arg) => arg.UpdatedAt,
                Setter = static (ref arg, value) => arg.UpdatedAt = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductLocationStockSetting, bool>()
            {
                // Last entry, Position 10, a bool backed by the provider's Boolean shape. It is
                // non-nullable for the same reason as decimal and DateTime.
                Position = 10,
                Name = "IsDeleted",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductLocationStockSetting>)this.ProductLocationStockSetting,
                PropertyType = this.Boolean,
                Getter = static (ref arg) => arg.IsDeleted,
                Setter = static (ref arg, value) => arg.IsDeleted = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(bool), global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
        ];

        /// <summary>
        /// Same pattern as the ProductHandlingUnitTypeMappingFilter constructor shape: a
        /// parameterless public constructor with EmptyArgumentState. It is reached through
        /// ConstructorFactory, so it is built only when PolyType asks for it.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_ProductLocationStockSetting() =>
            new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Entities.ProductLocationStockSetting, global::PolyType.SourceGenModel.EmptyArgumentState>()
            {
                // Holds only if __Create_ProductLocationStockSetting produced a
                // SourceGenObjectTypeShape, which it does. Any other shape kind would fail this
                // cast at run time.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductLocationStockSetting>)this.ProductLocationStockSetting,
                DefaultConstructor = static () => new global::Bralebex.Core.Entities.ProductLocationStockSetting(),
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.Entities.ProductLocationStockSetting).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Type.EmptyTypes, modifiers: null),
                IsPublic = true,
            };

        /// <summary>
        /// Same lazy singleton pattern as ProductLocationStockSetting, keyed on its own
        /// __ProductPackaging field, so each type has its own cache slot.
        /// </summary>
        public ITypeShape<global::Bralebex.Core.Entities.ProductPackaging> ProductPackaging => 
            this.__ProductPackaging ?? this.__Init_Singleton(ref this.__ProductPackaging, this.__Create_ProductPackaging());

        /// <summary>
        /// Returns a new, uncached shape each time it is called; caching happens only through the
        /// property above.
        /// </summary>
        private ITypeShape<global::Bralebex.Core.Entities.ProductPackaging> __Create_ProductPackaging()
        {
            // As with ProductLocationStockSetting, no properties or constructor are built here,
            // which keeps the self-reference through this.ProductPackaging from recursing during
            // creation.
            var result = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Entities.ProductPackaging>()
            {
                // Both delegates are stored unevaluated and run only when PolyType first needs the
                // property list or the constructor.
                PropertiesFactory = __CreateProperties_ProductPackaging,
                ConstructorFactory = __CreateConstructor_ProductPackaging,
            };

            // The provider is set after the object initializer, so the shape has it before any
            // caller sees the shape.
            result.Provider = this;
            // The result goes back to the ProductPackaging property, which passes it with the
            // cache field to __Init_Singleton.
            return result;
        }
    }
}
