/*
 * Builds PolyType shape descriptions for two entity types, so code that consumes shapes can read,
 * write and construct them without reflection on the main path. The UOMCategory getter keeps one
 * shape in a backing field and builds it on first use. The UOM property and constructor factories
 * describe seventeen properties and a parameterless constructor, using static lambdas that touch
 * the object directly. Each UOM property shape names the provider's UOM shape as its declaring
 * type and another provider shape as its property type, so the shapes form a graph with cycles
 * through BaseUom and Category. Reflection metadata is fetched only when a MemberInfoFactory or
 * MethodBaseFactory delegate is invoked.
 */
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Gets a generated shape for type <see cref="global::Bralebex.Core.Entities.UOMCategory" />.
        /// </summary>
        public
        global::PolyType.ITypeShape<global::Bralebex.Core.Entities.UOMCategory> UOMCategory
        {
            // Returns the cached shape when __UOMCategory is non-null. Otherwise
            // __Create_UOMCategory runs first, as an argument, and its new shape is passed with
            // the field by reference to __Init_Singleton, whose return value becomes the result.
            // Because the argument is evaluated before that call, each caller that sees a null
            // field builds its own candidate shape before __Init_Singleton is reached.
            get => __UOMCategory ?? __Init_Singleton(ref __UOMCategory, __Create_UOMCategory());
        }
        /// <summary>
        /// Creates a fresh object shape on every call. Going through the UOMCategory getter instead
        /// returns the one cached in __UOMCategory.
        /// </summary>
        private global::PolyType.ITypeShape<global::Bralebex.Core.Entities.UOMCategory> __Create_UOMCategory()
        {
            // The object shape is given factories rather than finished lists, so no property or
            // constructor shapes are built here. They are produced only when the shape invokes
            // those delegates.
            var shape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Entities.UOMCategory>
            {
                // These method groups become delegates without being called. Building the
                // UOMCategory shape therefore does not resolve the shapes of its property types at
                // the same moment.
                PropertiesFactory = __CreateProperties_UOMCategory,
                ConstructorFactory = __CreateConstructor_UOMCategory,
            };
            // Provider is assigned after the object initializer and before the return, so the
            // shape leaves this method already linked to the provider that built it.
            shape.Provider = this;
            return shape;
        }
        /// <summary>
        /// Builds a new array of seventeen property shapes for UOM on each call. Each entry pairs
        /// static getter and setter lambdas, which read and write the property directly, with a
        /// MemberInfoFactory that finds the same property through reflection only when invoked.
        /// Properties from Id onward are looked up on BaseDbEntity; the earlier ones are looked up
        /// on UOM itself.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_UOM()
            => [
                // Bralebex.Core.Entities.UOM.UomType
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.UOM, global::Bralebex.Core.Enums.UomType>
                {
                    // Positions run from 0 to 16 in array order with no gaps, and UomType takes 0.
                    // The getter and setter are static lambdas that capture nothing and take the
                    // object by ref. Both nullability flags are set because an enum value cannot
                    // be null.
                    Position = 0,
                    Name = "UomType",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.UOM>)UOM,
                    PropertyType = UomType,
                    Getter = static (ref global::Bralebex.Core.Entities.UOM obj) => obj.UomType,
                    Setter = static (ref global::Bralebex.Core.Entities.UOM obj, global::Bralebex.Core.Enums.UomType value) => obj.UomType = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.UOM).GetProperty("UomType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Bralebex.Core.Enums.UomType), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                // Bralebex.Core.Entities.UOM.Name
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.UOM, global::System.String>
                {
                    // Name is typed as String and marked non-nullable for both get and set. The
                    // shape therefore reports that a null string is not expected here. The
                    // Nullable<Guid> entries further down carry no such flags.
                    Position = 1,
                    Name = "Name",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.UOM>)UOM,
                    PropertyType = String,
                    Getter = static (ref global::Bralebex.Core.Entities.UOM obj) => obj.Name,
                    Setter = static (ref global::Bralebex.Core.Entities.UOM obj, global::System.String value) => obj.Name = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.UOM).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                // Bralebex.Core.Entities.UOM.Abbreviation
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.UOM, global::System.String>
                {
                    // The MemberInfoFactory passes typeof(String) as the return type and
                    // Type.EmptyTypes as the index types. GetProperty then matches only a
                    // non-indexed Abbreviation property of type String, public or not. If the
                    // property had a different declared type, the factory would return null.
                    Position = 2,
                    Name = "Abbreviation",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.UOM>)UOM,
                    PropertyType = String,
                    Getter = static (ref global::Bralebex.Core.Entities.UOM obj) => obj.Abbreviation,
                    Setter = static (ref global::Bralebex.Core.Entities.UOM obj, global::System.String value) => obj.Abbreviation = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.UOM).GetProperty("Abbreviation", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                // Bralebex.Core.Entities.UOM.CategoryId
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.UOM, global::System.Nullable<global::System.Guid>>
                {
                    // CategoryId omits IsGetterNonNullable and IsSetterNonNullable because its
                    // type is Nullable<Guid>, so null is a legal value. PropertyType is the
                    // provider's Nullable_Guid shape, which BaseUomId, Id, CreatedByUserId and
                    // UpdatedByUserId also use.
                    Position = 3,
                    Name = "CategoryId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.UOM>)UOM,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.UOM obj) => obj.CategoryId,
                    Setter = static (ref global::Bralebex.Core.Entities.UOM obj, global::System.Nullable<global::System.Guid> value) => obj.CategoryId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.UOM).GetProperty("CategoryId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                // Bralebex.Core.Entities.UOM.BaseUomId
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.UOM, global::System.Nullable<global::System.Guid>>
                {
                    // The shape describes BaseUomId and BaseUom (Position 9) as two independent
                    // entries. Each has its own getter and setter, and neither entry refers to the
                    // other.
                    Position = 4,
                    Name = "BaseUomId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.UOM>)UOM,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.UOM obj) => obj.BaseUomId,
                    Setter = static (ref global::Bralebex.Core.Entities.UOM obj, global::System.Nullable<global::System.Guid> value) => obj.BaseUomId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.UOM).GetProperty("BaseUomId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                // Bralebex.Core.Entities.UOM.Factor
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.UOM, global::System.Decimal>
                {
                    // Factor is a Decimal value type, so like the enum and Boolean entries it
                    // carries both non-nullable flags. The getter returns the decimal by value.
                    Position = 5,
                    Name = "Factor",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.UOM>)UOM,
                    PropertyType = Decimal,
                    Getter = static (ref global::Bralebex.Core.Entities.UOM obj) => obj.Factor,
                    Setter = static (ref global::Bralebex.Core.Entities.UOM obj, global::System.Decimal value) => obj.Factor = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.UOM).GetProperty("Factor", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                // Bralebex.Core.Entities.UOM.IsReferenceUnit
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.UOM, global::System.Boolean>
                {
                    // The Boolean entries at Positions 6, 7, 8 and 16 share the provider's Boolean
                    // shape as their PropertyType. They differ only in name, position and
                    // accessors.
                    Position = 6,
                    Name = "IsReferenceUnit",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.UOM>)UOM,
                    PropertyType = Boolean,
                    Getter = static (ref global::Bralebex.Core.Entities.UOM obj) => obj.IsReferenceUnit,
                    Setter = static (ref global::Bralebex.Core.Entities.UOM obj, global::System.Boolean value) => obj.IsReferenceUnit = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.UOM).GetProperty("IsReferenceUnit", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                // Bralebex.Core.Entities.UOM.IsActive
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.UOM, global::System.Boolean>
                {
                    // The setter lambda assigns value through the IsActive property, not a field.
                    // Any logic in that property's setter still runs when a consumer writes
                    // through this shape.
                    Position = 7,
                    Name = "IsActive",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.UOM>)UOM,
                    PropertyType = Boolean,
                    Getter = static (ref global::Bralebex.Core.Entities.UOM obj) => obj.IsActive,
                    Setter = static (ref global::Bralebex.Core.Entities.UOM obj, global::System.Boolean value) => obj.IsActive = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.UOM).GetProperty("IsActive", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                // Bralebex.Core.Entities.UOM.IsSystemBaseUnit
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.UOM, global::System.Boolean>
                {
                    // As in every entry here, IsGetterPublic and IsSetterPublic are true.
                    // Consumers can treat the accessors as public even though the
                    // MemberInfoFactory binding flags also admit non-public members.
                    Position = 8,
                    Name = "IsSystemBaseUnit",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.UOM>)UOM,
                    PropertyType = Boolean,
                    Getter = static (ref global::Bralebex.Core.Entities.UOM obj) => obj.IsSystemBaseUnit,
                    Setter = static (ref global::Bralebex.Core.Entities.UOM obj, global::System.Boolean value) => obj.IsSystemBaseUnit = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.UOM).GetProperty("IsSystemBaseUnit", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                // Bralebex.Core.Entities.UOM.BaseUom
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.UOM, global::Bralebex.Core.Entities.UOM>
                {
                    // PropertyType is UOM, the same shape used as DeclaringType, so the graph
                    // loops from UOM through BaseUom back to UOM. Code that walks property types
                    // recursively has to track visited shapes or it will not terminate. No
                    // nullability flags are set, so a null BaseUom is allowed.
                    Position = 9,
                    Name = "BaseUom",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.UOM>)UOM,
                    PropertyType = UOM,
                    Getter = static (ref global::Bralebex.Core.Entities.UOM obj) => obj.BaseUom,
                    Setter = static (ref global::Bralebex.Core.Entities.UOM obj, global::Bralebex.Core.Entities.UOM value) => obj.BaseUom = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.UOM).GetProperty("BaseUom", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Bralebex.Core.Entities.UOM), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                // Bralebex.Core.Entities.UOM.Category
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.UOM, global::Bralebex.Core.Entities.UOMCategory>
                {
                    // PropertyType reads the UOMCategory getter in this file, which builds and
                    // caches that shape on first access. Building this array is therefore one path
                    // by which the UOMCategory shape gets created.
                    Position = 10,
                    Name = "Category",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.UOM>)UOM,
                    PropertyType = UOMCategory,
                    Getter = static (ref global::Bralebex.Core.Entities.UOM obj) => obj.Category,
                    Setter = static (ref global::Bralebex.Core.Entities.UOM obj, global::Bralebex.Core.Entities.UOMCategory value) => obj.Category = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.UOM).GetProperty("Category", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Bralebex.Core.Entities.UOMCategory), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                // Bralebex.Core.Entities.UOM.Id
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.UOM, global::System.Nullable<global::System.Guid>>
                {
                    // From Id onward, the MemberInfoFactory looks the property up on BaseDbEntity
                    // instead of UOM. The getter, setter and DeclaringType still use UOM, so only
                    // the reflected PropertyInfo comes from BaseDbEntity.
                    Position = 11,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.UOM>)UOM,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.UOM obj) => obj.Id,
                    Setter = static (ref global::Bralebex.Core.Entities.UOM obj, global::System.Nullable<global::System.Guid> value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                // Bralebex.Core.Entities.UOM.CreatedByUserId
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.UOM, global::System.Nullable<global::System.Guid>>
                {
                    // CreatedByUserId is a nullable Guid, so it carries no non-nullable flags. A
                    // null value passes through the getter and setter as is.
                    Position = 12,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.UOM>)UOM,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.UOM obj) => obj.CreatedByUserId,
                    Setter = static (ref global::Bralebex.Core.Entities.UOM obj, global::System.Nullable<global::System.Guid> value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                // Bralebex.Core.Entities.UOM.UpdatedByUserId
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.UOM, global::System.Nullable<global::System.Guid>>
                {
                    // Like Id, this lookup targets BaseDbEntity with a Nullable<Guid> return type.
                    // If that property's type on BaseDbEntity changes, GetProperty finds no match
                    // and the factory returns null.
                    Position = 13,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.UOM>)UOM,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.UOM obj) => obj.UpdatedByUserId,
                    Setter = static (ref global::Bralebex.Core.Entities.UOM obj, global::System.Nullable<global::System.Guid> value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                // Bralebex.Core.Entities.UOM.CreatedAt
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.UOM, global::System.DateTime>
                {
                    // DateTime is a value type, so CreatedAt and UpdatedAt carry both non-nullable
                    // flags. Reading them through the getter always yields a DateTime value, never
                    // null.
                    Position = 14,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.UOM>)UOM,
                    PropertyType = DateTime,
                    Getter = static (ref global::Bralebex.Core.Entities.UOM obj) => obj.CreatedAt,
                    Setter = static (ref global::Bralebex.Core.Entities.UOM obj, global::System.DateTime value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                // Bralebex.Core.Entities.UOM.UpdatedAt
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.UOM, global::System.DateTime>
                {
                    // UpdatedAt mirrors CreatedAt: it uses the same DateTime shape, a BaseDbEntity
                    // reflection lookup and the same flags, and only the name and Position differ.
                    Position = 15,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.UOM>)UOM,
                    PropertyType = DateTime,
                    Getter = static (ref global::Bralebex.Core.Entities.UOM obj) => obj.UpdatedAt,
                    Setter = static (ref global::Bralebex.Core.Entities.UOM obj, global::System.DateTime value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                // Bralebex.Core.Entities.UOM.IsDeleted
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.UOM, global::System.Boolean>
                {
                    // IsDeleted is the last entry, at Position 16. The closing bracket below ends
                    // a collection expression, so each run of the method returns a new
                    // IPropertyShape[] with these seventeen elements.
                    Position = 16,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.UOM>)UOM,
                    PropertyType = Boolean,
                    Getter = static (ref global::Bralebex.Core.Entities.UOM obj) => obj.IsDeleted,
                    Setter = static (ref global::Bralebex.Core.Entities.UOM obj, global::System.Boolean value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            ];
        /// <summary>
        /// Describes UOM's parameterless constructor. EmptyArgumentState marks that no constructor
        /// arguments are collected, so an instance comes from DefaultConstructor, and property
        /// values can then be written through the setters above. MethodBaseFactory finds the public
        /// or non-public instance constructor with no parameters, through reflection, only when
        /// invoked.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_UOM()
            => new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Entities.UOM, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // DeclaringType uses the same cast as the property shapes. If the provider's UOM
                // shape were not an IObjectTypeShape<UOM>, the cast would throw
                // InvalidCastException when this constructor shape is built.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.UOM>)UOM,
                DefaultConstructor = static () => new global::Bralebex.Core.Entities.UOM(),
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.Entities.UOM).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
    }
}
