/*
 * Describes four Bralebex.Core types to PolyType as shapes: an enum, two entity classes with
 * parameterless constructors, and one entity's property list, all in a single partial provider
 * class. Each public shape property checks its backing field and builds the shape only while that
 * field is null, passing the new shape with a ref to the field into __Init_Singleton. The shapes
 * hold factories rather than built parts. Property and constructor shapes read their declaring
 * shape back through the same getters, so they can only be built after the outer shape exists.
 */
#pragma warning disable 162 // Unreachable code
#pragma warning disable 219 // Variable assigned but never used
#pragma warning disable 618 // Deprecated symbol
#pragma warning disable 1591 // Missing XML comment
#nullable enable

namespace PolyType.SourceGenerator
{
    /// <summary>
    /// Provides a source generated model for <see cref="global::Bralebex.Core.Enums.PackSpecMaterialType" />.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Gets the source generated type shape for type <see cref="global::Bralebex.Core.Enums.PackSpecMaterialType" />.
        /// </summary>
        public global::PolyType.ITypeShape<global::Bralebex.Core.Enums.PackSpecMaterialType> PackSpecMaterialType => __PackSpecMaterialType ?? this.__Init_Singleton(ref __PackSpecMaterialType, __Create_PackSpecMaterialType());

        /// <summary>
        /// Builds the enum shape once, on the first read of PackSpecMaterialType, while the backing
        /// field is still null. No member values are computed here; they come from the fixed
        /// name-to-number table below.
        /// </summary>
        private global::PolyType.ITypeShape<global::Bralebex.Core.Enums.PackSpecMaterialType> __Create_PackSpecMaterialType()
        {
            // The second type argument fixes the underlying type as Int32. Every value in the
            // member table must therefore fit in an int and match the number declared on the enum.
            var type = new global::PolyType.SourceGenModel.SourceGenEnumTypeShape<global::Bralebex.Core.Enums.PackSpecMaterialType, global::System.Int32>
            {
                // This is a lambda, not a direct read of Int32, so the provider's Int32 shape is
                // only fetched when a consumer asks for the underlying type.
                UnderlyingTypeFactory = () => Int32,
                Members = __CreateMemberDictionary_PackSpecMaterialType(),
                Provider = this,
            };

            // Returned to the public getter, which passes it to __Init_Singleton together with the
            // backing field.
            return type;
        }

        /// <summary>
        /// Static, because the table depends on no provider state, and each call returns a new
        /// dictionary typed as read-only. For example, a consumer that looks up "Main" gets 0 and
        /// one that looks up "Auxiliary" gets 1. If enum members are renamed or renumbered, these
        /// keys and values must change with them, or name and number lookups will disagree with the
        /// enum.
        /// </summary>
        private static global::System.Collections.Generic.IReadOnlyDictionary<string, int> __CreateMemberDictionary_PackSpecMaterialType()
        {
            // Keys are member names and are matched exactly by the default string comparer, so
            // "main" is not found. Two members with the same name cannot occur here.
            return new global::System.Collections.Generic.Dictionary<string, int>
            {
                // The listed order is not numeric order, so code that needs values in ascending
                // order must sort them itself.
                ["Auxiliary"] = 1,
                ["Main"] = 0,
            };
        }
    }
}
namespace PolyType.SourceGenerator
{
    /// <summary>
    /// Provides a source generated model for <see cref="global::Bralebex.Core.Entities.PackSpecOperationType" />.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Gets the source generated type shape for type <see cref="global::Bralebex.Core.Entities.PackSpecOperationType" />.
        /// </summary>
        public global::PolyType.ITypeShape<global::Bralebex.Core.Entities.PackSpecOperationType> PackSpecOperationType => __PackSpecOperationType ?? this.__Init_Singleton(ref __PackSpecOperationType, __Create_PackSpecOperationType());

        /// <summary>
        /// Called only from the PackSpecOperationType getter while its field is null. It produces
        /// an object shape whose properties and constructor are filled in lazily.
        /// </summary>
        private global::PolyType.ITypeShape<global::Bralebex.Core.Entities.PackSpecOperationType> __Create_PackSpecOperationType()
        {
            // Both factories are passed as method groups and are not called here. Every property
            // shape and the constructor shape cast PackSpecOperationType back to an object shape.
            // Calling them inside this method would re-enter the getter while its field is still
            // null and start another build.
            var type = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Entities.PackSpecOperationType>
            {
                // Builds the ten property shapes only when a consumer asks for the properties.
                PropertiesFactory = __CreateProperties_PackSpecOperationType,
                ConstructorFactory = __CreateConstructor_PackSpecOperationType,
                Provider = this,
            };

            // At this point neither factory has run, so the returned shape carries no property or
            // constructor objects yet.
            return type;
        }

        /// <summary>
        /// Each entry pairs a property name and its PolyType type shape with strongly typed
        /// accessors that cast the boxed or ref object to PackSpecOperationType. Positions 0 to 3
        /// are properties found on PackSpecOperationType itself. Positions 4 to 9 are looked up on
        /// BaseDbEntity through reflection, which shows that those properties are inherited.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_PackSpecOperationType()
        {
            // Array order follows Position, 0 through 9, so consumers that index by position get
            // the same order as the Position values.
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecOperationType, global::System.Nullable<global::System.Guid>>
                {
                    // A nullable Guid, so neither non-null flag is set: consumers may read or
                    // write null here. The type shape comes from the provider's shared
                    // Nullable_Guid shape, which is also used for Id and both user ids.
                    Position = 0,
                    Name = "PackSpecId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecOperationType>)PackSpecOperationType,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.PackSpecOperationType)obj).PackSpecId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.PackSpecOperationType)obj).PackSpecId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.PackSpecOperationType).GetProperty("PackSpecId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecOperationType, global::Bralebex.Core.Enums.OperationTypeCode>
                {
                    // An enum value type, so a null can never be stored. The getter and setter are
                    // flagged non-null, and the shape is the provider's OperationTypeCode enum
                    // shape.
                    Position = 1,
                    Name = "OperationTypeCode",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecOperationType>)PackSpecOperationType,
                    PropertyType = OperationTypeCode,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.PackSpecOperationType)obj).OperationTypeCode,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.PackSpecOperationType)obj).OperationTypeCode = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.PackSpecOperationType).GetProperty("OperationTypeCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Enums.OperationTypeCode), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecOperationType, global::Bralebex.Core.Entities.PackSpec>
                {
                    // A reference-typed navigation to PackSpec with no non-null flags, so
                    // consumers must allow a null PackSpec when reading or writing.
                    Position = 2,
                    Name = "PackSpec",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecOperationType>)PackSpecOperationType,
                    PropertyType = PackSpec,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.PackSpecOperationType)obj).PackSpec,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.PackSpecOperationType)obj).PackSpec = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.PackSpecOperationType).GetProperty("PackSpec", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.PackSpec), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecOperationType, global::Bralebex.Core.ValueObjects.OperationType>
                {
                    // Only a getter is given, with no setter and no IsSetterPublic. Consumers can
                    // read OperationType but cannot assign it through this shape. The getter is
                    // flagged non-null, and the attribute factory attaches NotMapped to this
                    // property only.
                    Position = 3,
                    Name = "OperationType",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecOperationType>)PackSpecOperationType,
                    PropertyType = OperationType,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.PackSpecOperationType)obj).OperationType,
                    AttributeFactory = __AttributeFactory_PackSpecOperationType_OperationType,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.PackSpecOperationType).GetProperty("OperationType", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.ValueObjects.OperationType), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecOperationType, global::System.Nullable<global::System.Guid>>
                {
                    // Id is found by reflecting on BaseDbEntity, not on PackSpecOperationType.
                    // GetProperty matches the name, the exact return type Nullable<Guid> and no
                    // index parameters, so it yields null if the base class changes the property's
                    // type.
                    Position = 4,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecOperationType>)PackSpecOperationType,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.PackSpecOperationType)obj).Id,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.PackSpecOperationType)obj).Id = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecOperationType, global::System.Nullable<global::System.Guid>>
                {
                    // CreatedByUserId is a nullable Guid inherited from BaseDbEntity. It can be
                    // read and written, and null is allowed.
                    Position = 5,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecOperationType>)PackSpecOperationType,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.PackSpecOperationType)obj).CreatedByUserId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.PackSpecOperationType)obj).CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecOperationType, global::System.Nullable<global::System.Guid>>
                {
                    // UpdatedByUserId mirrors CreatedByUserId: a nullable Guid looked up on
                    // BaseDbEntity, with no non-null flags.
                    Position = 6,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecOperationType>)PackSpecOperationType,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.PackSpecOperationType)obj).UpdatedByUserId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.PackSpecOperationType)obj).UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecOperationType, global::System.DateTime>
                {
                    // DateTime is a value type, so both accessors are flagged non-null. An unset
                    // value reads as default(DateTime), not as null.
                    Position = 7,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecOperationType>)PackSpecOperationType,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.PackSpecOperationType)obj).CreatedAt,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.PackSpecOperationType)obj).CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecOperationType, global::System.DateTime>
                {
                    // UpdatedAt follows the same rules as CreatedAt, with a shared DateTime shape
                    // and both accessors flagged non-null.
                    Position = 8,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecOperationType>)PackSpecOperationType,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.PackSpecOperationType)obj).UpdatedAt,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.PackSpecOperationType)obj).UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecOperationType, global::System.Boolean>
                {
                    // IsDeleted is a non-null Boolean from BaseDbEntity. An instance from the
                    // default constructor reads false here unless BaseDbEntity sets another
                    // initial value.
                    Position = 9,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecOperationType>)PackSpecOperationType,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.PackSpecOperationType)obj).IsDeleted,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.PackSpecOperationType)obj).IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                }
            };
        }

        /// <summary>
        /// Static, and each call builds a new array with one new NotMappedAttribute. Consumers
        /// therefore do not share attribute instances between calls.
        /// </summary>
        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_PackSpecOperationType_OperationType()
        {
            // The array holds one entry, because OperationType is the only property in this list
            // that has an attribute factory.
            return new global::PolyType.SourceGenModel.SourceGenAttributeInfo[]
            {
                new()
                {
                    // IsInherited is false, which marks the attribute as declared on the property
                    // itself rather than picked up from a base member.
                    Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(),
                    IsInherited = false,
                }
            };
        }

        /// <summary>
        /// The EmptyArgumentState type argument means the constructor takes no arguments. Instances
        /// are made through DefaultConstructor, and properties can then be set through the setters
        /// above.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_PackSpecOperationType()
        {
            // MethodBaseFactory reflects on the parameterless constructor using EmptyTypes. If
            // PackSpecOperationType loses that constructor, the lookup returns null, and the
            // lambda no longer compiles.
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Entities.PackSpecOperationType, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // Reads the provider's shape for PackSpecOperationType. This is why the
                // constructor factory must run only after the object shape has been stored.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecOperationType>)this.PackSpecOperationType,
                DefaultConstructor = () => new global::Bralebex.Core.Entities.PackSpecOperationType(),
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.Entities.PackSpecOperationType).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }
    }
}
namespace PolyType.SourceGenerator
{
    /// <summary>
    /// Provides a source generated model for <see cref="global::Bralebex.Core.Entities.PackSpecProduct" />.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Gets the source generated type shape for type <see cref="global::Bralebex.Core.Entities.PackSpecProduct" />.
        /// </summary>
        public global::PolyType.ITypeShape<global::Bralebex.Core.Entities.PackSpecProduct> PackSpecProduct => __PackSpecProduct ?? this.__Init_Singleton(ref __PackSpecProduct, __Create_PackSpecProduct());

        /// <summary>
        /// Follows the same deferred pattern as PackSpecOperationType. It runs once while the
        /// PackSpecProduct backing field is null, and its parts are built later through the two
        /// factories.
        /// </summary>
        private global::PolyType.ITypeShape<global::Bralebex.Core.Entities.PackSpecProduct> __Create_PackSpecProduct()
        {
            // No property or constructor data is evaluated here, only references to the methods
            // that will build them.
            var type = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Entities.PackSpecProduct>
            {
                // Method groups keep the property and constructor shapes from re-entering the
                // PackSpecProduct getter during this build.
                PropertiesFactory = __CreateProperties_PackSpecProduct,
                ConstructorFactory = __CreateConstructor_PackSpecProduct,
                Provider = this,
            };

            // The bare shape goes back to the getter for __Init_Singleton, with its parts still
            // pending.
            return type;
        }
    }
}
namespace PolyType.SourceGenerator
{
    /// <summary>
    /// Provides a source generated model for <see cref="global::Bralebex.Core.Entities.PackSpecMaterial" />.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Describes PackSpecMaterial's public parameterless constructor, so consumers can create
        /// an empty instance and then fill it through property setters.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_PackSpecMaterial()
        {
            // EmptyArgumentState means no constructor arguments are collected before the call.
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Entities.PackSpecMaterial, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // Casting to an object shape assumes the provider's PackSpecMaterial shape is an
                // object shape, so the cast throws if that shape is of another kind.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecMaterial>)this.PackSpecMaterial,
                DefaultConstructor = () => new global::Bralebex.Core.Entities.PackSpecMaterial(),
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.Entities.PackSpecMaterial).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }
    }
}
