/*
 * Describes two types to the PolyType library: the ProductHandlingUnitTypeMapping entity, with
 * thirteen properties and a parameterless constructor, and ProductHandlingUnitTypeMappingFilter,
 * with two Guid? properties. Each type is reached through a public property. That property returns
 * its cached shape field when it is non-null; otherwise it builds a shape and passes it, with the
 * field by reference, to __Init_Singleton. A built shape holds its property list and constructor
 * as method-group factories. Every property shape points back at its declaring type through that
 * same cached property and takes its PropertyType from other members of this provider. Reflection
 * metadata is looked up only inside lambdas, so nothing is reflected until a consumer invokes a
 * MemberInfoFactory or MethodBaseFactory.
 */
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>Gets the <see cref="ITypeShape"/> for type <see cref="global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping"/>.</summary>
        public global::PolyType.ITypeShape<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping> ProductHandlingUnitTypeMapping => this.__ProductHandlingUnitTypeMapping ?? this.__Init_Singleton(ref this.__ProductHandlingUnitTypeMapping, this.__Create_ProductHandlingUnitTypeMapping());

        /// <summary>
        /// Builds a fresh object shape on each call. The ProductHandlingUnitTypeMapping property
        /// calls it only when __ProductHandlingUnitTypeMapping is null, and because the call is an
        /// argument to __Init_Singleton it runs before that method is entered. For example, the
        /// first read finds the field null, builds one shape here and hands both the shape and the
        /// field to __Init_Singleton; a later read that finds the field set returns it without
        /// reaching this method.
        /// </summary>
        private global::PolyType.ITypeShape<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping> __Create_ProductHandlingUnitTypeMapping()
        {
            // The shape is given factories rather than finished lists: PropertiesFactory and
            // ConstructorFactory receive method groups, so neither the thirteen property shapes
            // nor the constructor shape is built here.
            var shape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>
            {
                // Deferring is required: each property shape reads the
                // ProductHandlingUnitTypeMapping property for its DeclaringType. Calling
                // __CreateProperties_ProductHandlingUnitTypeMapping from inside this method would
                // read that property while its field is still null, which would call this method
                // again without end.
                PropertiesFactory = __CreateProperties_ProductHandlingUnitTypeMapping,
                ConstructorFactory = __CreateConstructor_ProductHandlingUnitTypeMapping,
            };

            // Provider is set after the initializer, linking the shape to this instance, the same
            // one whose members such as Nullable_Guid, Decimal, Product and UOM serve as
            // PropertyType in the property shapes below.
            shape.Provider = this;
            // Nothing here writes __ProductHandlingUnitTypeMapping; the only path to that field is
            // the ref the property passes to __Init_Singleton.
            return shape;
        }

        /// <summary>
        /// Returns a new array of thirteen property shapes in Position order 0 to 12. Each shape
        /// bundles static getter and setter lambdas that take the instance by ref, the property's
        /// type shape and a deferred reflection lookup. Entries 0 to 6 resolve their PropertyInfo
        /// from ProductHandlingUnitTypeMapping, and entries 7 to 12 resolve it from BaseDbEntity.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_ProductHandlingUnitTypeMapping() =>
        [
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping, global::System.Guid?>
            {
                // Position equals the element's index in the array. Guid? properties like this one
                // leave IsGetterNonNullable and IsSetterNonNullable at their defaults, since null
                // is a valid value. The lookup asks for a non-indexed instance property named
                // ProductId of exact type Guid?, public or not, and runs only when
                // MemberInfoFactory is invoked.
                Position = 0,
                Name = "ProductId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping obj) => obj.ProductId,
                Setter = static (ref global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping obj, global::System.Guid? value) => obj.ProductId = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping).GetProperty("ProductId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping, global::System.Guid?>
            {
                // The cast of ProductHandlingUnitTypeMapping to IObjectTypeShape matches what
                // __Create_ProductHandlingUnitTypeMapping builds, a SourceGenObjectTypeShape. As
                // an explicit cast, it would throw InvalidCastException if the property ever
                // returned another kind of shape.
                Position = 1,
                Name = "HandlingUnitTypeId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping obj) => obj.HandlingUnitTypeId,
                Setter = static (ref global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping obj, global::System.Guid? value) => obj.HandlingUnitTypeId = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping).GetProperty("HandlingUnitTypeId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping, decimal>
            {
                // Quantity is the first non-nullable value-type property, so both non-nullable
                // flags are true; CreatedAt, UpdatedAt and IsDeleted further down get the same
                // flags. PropertyType must be a shape for decimal to match this shape's second
                // type argument.
                Position = 2,
                Name = "Quantity",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
                PropertyType = Decimal,
                Getter = static (ref global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping obj) => obj.Quantity,
                Setter = static (ref global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping obj, decimal value) => obj.Quantity = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping).GetProperty("Quantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping, global::System.Guid?>
            {
                // The getter and setter name obj.UOMId directly, so renaming the entity property
                // breaks these lambdas at compile time. The string "UOMId" passed to GetProperty
                // would only show up as a null result when MemberInfoFactory runs.
                Position = 3,
                Name = "UOMId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping obj) => obj.UOMId,
                Setter = static (ref global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping obj, global::System.Guid? value) => obj.UOMId = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping).GetProperty("UOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping, global::Bralebex.Core.Entities.Product>
            {
                // Product, HandlingUnitType and UOM at indexes 4 to 6 are reference-typed
                // properties whose PropertyType is this provider's shape for each entity. No
                // non-nullable flags are set on them, so null values are not marked as disallowed.
                Position = 4,
                Name = "Product",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
                PropertyType = Product,
                Getter = static (ref global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping obj) => obj.Product,
                Setter = static (ref global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping obj, global::Bralebex.Core.Entities.Product value) => obj.Product = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping).GetProperty("Product", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.Product), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping, global::Bralebex.Core.Entities.HandlingUnitType>
            {
                // Index 5 mirrors the Product entry, using the provider's HandlingUnitType member
                // as the shape and typeof(HandlingUnitType) as the exact type GetProperty must
                // match.
                Position = 5,
                Name = "HandlingUnitType",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
                PropertyType = HandlingUnitType,
                Getter = static (ref global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping obj) => obj.HandlingUnitType,
                Setter = static (ref global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping obj, global::Bralebex.Core.Entities.HandlingUnitType value) => obj.HandlingUnitType = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping).GetProperty("HandlingUnitType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.HandlingUnitType), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping, global::Bralebex.Core.Entities.UOM>
            {
                // UOM at index 6 is the last entry whose PropertyInfo is looked up on
                // ProductHandlingUnitTypeMapping; from the next entry on, MemberInfoFactory
                // searches typeof(BaseDbEntity) instead.
                Position = 6,
                Name = "UOM",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
                PropertyType = UOM,
                Getter = static (ref global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping obj) => obj.UOM,
                Setter = static (ref global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping obj, global::Bralebex.Core.Entities.UOM value) => obj.UOM = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping).GetProperty("UOM", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.UOM), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping, global::System.Guid?>
            {
                // Id and the entries after it find their PropertyInfo on BaseDbEntity, while the
                // getter and setter still act on the ProductHandlingUnitTypeMapping instance
                // passed by ref. Here the lookup yields the instance property Id of type Guid?, or
                // null if BaseDbEntity has no such property.
                Position = 7,
                Name = "Id",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping obj) => obj.Id,
                Setter = static (ref global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping obj, global::System.Guid? value) => obj.Id = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping, global::System.Guid?>
            {
                // CreatedByUserId at index 8 is Guid? like Id, so no non-nullable flag is set and
                // a null user id can be read and written.
                Position = 8,
                Name = "CreatedByUserId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping obj) => obj.CreatedByUserId,
                Setter = static (ref global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping obj, global::System.Guid? value) => obj.CreatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping, global::System.Guid?>
            {
                // UpdatedByUserId keeps Positions contiguous: 9 here, 10 for CreatedAt, 11 for
                // UpdatedAt and 12 for IsDeleted.
                Position = 9,
                Name = "UpdatedByUserId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping obj) => obj.UpdatedByUserId,
                Setter = static (ref global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping obj, global::System.Guid? value) => obj.UpdatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping, global::System.DateTime>
            {
                // CreatedAt is a DateTime, a non-nullable value type, hence both non-nullable
                // flags. Its lookup matches on exact type DateTime, so a BaseDbEntity property
                // named CreatedAt of any other type, such as DateTime?, would not be found and the
                // factory would return null.
                Position = 10,
                Name = "CreatedAt",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
                PropertyType = DateTime,
                Getter = static (ref global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping obj) => obj.CreatedAt,
                Setter = static (ref global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping obj, global::System.DateTime value) => obj.CreatedAt = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping, global::System.DateTime>
            {
                // UpdatedAt repeats the CreatedAt setup at Position 11; IsSetterPublic records
                // that its setter is public.
                Position = 11,
                Name = "UpdatedAt",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
                PropertyType = DateTime,
                Getter = static (ref global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping obj) => obj.UpdatedAt,
                Setter = static (ref global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping obj, global::System.DateTime value) => obj.UpdatedAt = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping, bool>
            {
                // IsDeleted closes the list at Position 12, the array's last index, using the
                // Boolean shape for bool with both non-nullable flags set.
                Position = 12,
                Name = "IsDeleted",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
                PropertyType = Boolean,
                Getter = static (ref global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping obj) => obj.IsDeleted,
                Setter = static (ref global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping obj, bool value) => obj.IsDeleted = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
        ];

        /// <summary>
        /// Describes construction as a parameterless call: with EmptyArgumentState as the second
        /// type argument, no constructor arguments are collected. An instance comes from new
        /// ProductHandlingUnitTypeMapping(), and any values must then go through the property
        /// setters above.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_ProductHandlingUnitTypeMapping() =>
            new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // DeclaringType reads the cached shape through the same property and cast as the
                // property shapes. MethodBaseFactory passes Type.EmptyTypes, so it matches only
                // the parameterless instance constructor, public or not, and yields null if there
                // is none; IsPublic records that this constructor is public.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>)ProductHandlingUnitTypeMapping,
                DefaultConstructor = static () => new global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping(),
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };

        /// <summary>Gets the <see cref="ITypeShape"/> for type <see cref="global::Bralebex.Core.Filters.ProductHandlingUnitTypeMappingFilter"/>.</summary>
        public global::PolyType.ITypeShape<global::Bralebex.Core.Filters.ProductHandlingUnitTypeMappingFilter> ProductHandlingUnitTypeMappingFilter => this.__ProductHandlingUnitTypeMappingFilter ?? this.__Init_Singleton(ref this.__ProductHandlingUnitTypeMappingFilter, this.__Create_ProductHandlingUnitTypeMappingFilter());

        /// <summary>
        /// Builds the filter's object shape the same way: the ProductHandlingUnitTypeMappingFilter
        /// property calls it only when __ProductHandlingUnitTypeMappingFilter is null. The call is
        /// evaluated before __Init_Singleton is entered, and this method never writes the field
        /// itself.
        /// </summary>
        private global::PolyType.ITypeShape<global::Bralebex.Core.Filters.ProductHandlingUnitTypeMappingFilter> __Create_ProductHandlingUnitTypeMappingFilter()
        {
            var shape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Filters.ProductHandlingUnitTypeMappingFilter>
            {
                // Both factories are passed as method groups.
                // __CreateProperties_ProductHandlingUnitTypeMappingFilter reads the
                // ProductHandlingUnitTypeMappingFilter property for every DeclaringType, so
                // calling it here would re-enter this method while the field is still null.
                PropertiesFactory = __CreateProperties_ProductHandlingUnitTypeMappingFilter,
                ConstructorFactory = __CreateConstructor_ProductHandlingUnitTypeMappingFilter,
            };

            // Links the filter shape to this provider, the same instance that supplies
            // Nullable_Guid to both of its property shapes.
            shape.Provider = this;
            return shape;
        }

        /// <summary>
        /// Returns two Guid? property shapes, ProductId at Position 0 and HandlingUnitTypeId at
        /// Position 1. They carry the same names and types as the mapping entity's first two
        /// entries but are typed against the filter class, so each has its own getter, setter and
        /// reflection lookup on ProductHandlingUnitTypeMappingFilter.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_ProductHandlingUnitTypeMappingFilter() =>
        [
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.ProductHandlingUnitTypeMappingFilter, global::System.Guid?>
            {
                // The Guid? type allows a null ProductId, and no non-nullable flag is set; the
                // getter and setter take the filter by ref and read or assign obj.ProductId
                // directly.
                Position = 0,
                Name = "ProductId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.ProductHandlingUnitTypeMappingFilter>)ProductHandlingUnitTypeMappingFilter,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Bralebex.Core.Filters.ProductHandlingUnitTypeMappingFilter obj) => obj.ProductId,
                Setter = static (ref global::Bralebex.Core.Filters.ProductHandlingUnitTypeMappingFilter obj, global::System.Guid? value) => obj.ProductId = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.ProductHandlingUnitTypeMappingFilter).GetProperty("ProductId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.ProductHandlingUnitTypeMappingFilter, global::System.Guid?>
            {
                // HandlingUnitTypeId is the filter's last entry. Another filter property would
                // need a further element with Position 2 and a MemberInfoFactory naming that
                // property on ProductHandlingUnitTypeMappingFilter with its exact type.
                Position = 1,
                Name = "HandlingUnitTypeId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.ProductHandlingUnitTypeMappingFilter>)ProductHandlingUnitTypeMappingFilter,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Bralebex.Core.Filters.ProductHandlingUnitTypeMappingFilter obj) => obj.HandlingUnitTypeId,
                Setter = static (ref global::Bralebex.Core.Filters.ProductHandlingUnitTypeMappingFilter obj, global::System.Guid? value) => obj.HandlingUnitTypeId = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.ProductHandlingUnitTypeMappingFilter).GetProperty("HandlingUnitTypeId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
        ];
    }
}
