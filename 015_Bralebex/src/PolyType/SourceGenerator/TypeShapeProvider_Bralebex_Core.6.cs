/*
 * Builds PolyType shape objects for the CustomerAddressTypeCode enum, the CustomerAddress entity
 * and the CustomerFilter type, so PolyType consumers can read, write and construct these types
 * through static delegates instead of reflection. Each public shape property returns its backing
 * field when that field is set, and otherwise builds the shape with a private __Create method and
 * passes it to __Init_Singleton. The CustomerAddress property list and constructor shape come from
 * separate methods, and each call returns fresh objects. Shapes refer to one another through this
 * provider's properties, such as DeclaringType = CustomerAddress or PropertyType = Nullable_Guid.
 * Nullable reference annotations are switched off for everything below.
 */
#nullable disable
namespace PolyType.SourceGenerator
{
    using PolyType;
    using PolyType.Abstractions;
    using System;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using System.Reflection;
    using System.Text.Json.Serialization;
    using System.Diagnostics.CodeAnalysis;

    internal sealed partial class TypeShapeProvider_Bralebex_Core : PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Returns the enum shape from the backing field when it is already set. Otherwise it
        /// builds a new shape with __Create_CustomerAddressTypeCode, passes it with a reference to
        /// the field to __Init_Singleton, and returns whatever that call returns. The create call
        /// runs before __Init_Singleton does, so two threads that both see a null field on first
        /// access can each build a shape.
        /// </summary>
        public ITypeShape<global::Bralebex.Core.Enums.CustomerAddressTypeCode> CustomerAddressTypeCode { get => __CustomerAddressTypeCode ?? this.__Init_Singleton(ref __CustomerAddressTypeCode, this.__Create_CustomerAddressTypeCode()); }
        /// <summary>
        /// The CustomerAddressTypeCode property above is the caller that routes this result through
        /// the cached field. Each direct call builds a new enum shape and a new member dictionary.
        /// </summary>
        private ITypeShape<global::Bralebex.Core.Enums.CustomerAddressTypeCode> __Create_CustomerAddressTypeCode()
        {
            // The second type argument, int, is the numeric type for member values, and it matches
            // the int values in the member dictionary assigned below.
            var result = new PolyType.SourceGenModel.SourceGenEnumTypeShape<global::Bralebex.Core.Enums.CustomerAddressTypeCode, int>
            {
                // Provider links the shape back to this instance. UnderlyingTypeFactory is a
                // lambda, so the Int32 shape is only fetched when that factory is invoked.
                // Members, by contrast, is filled at once by calling the dictionary method.
                Provider = this,
                UnderlyingTypeFactory = () => Int32,
                Members = __CreateMemberDictionary_CustomerAddressTypeCode(),
            };

            return result;
        }
        /// <summary>
        /// Maps each enum member name to its numeric value, so Fiscal is 0 and Shipping is 1. The
        /// method is static and allocates a new dictionary on every call. The capacity of 2 matches
        /// the two entries, so adding a third member without raising it makes the dictionary grow
        /// once.
        /// </summary>
        private static global::System.Collections.Generic.IReadOnlyDictionary<string, int> __CreateMemberDictionary_CustomerAddressTypeCode()
        {
            // Uses the default string comparer, which is ordinal and case-sensitive, so looking up
            // "fiscal" finds no entry while "Fiscal" finds 0.
            return new global::System.Collections.Generic.Dictionary<string, int>(2)
            {
                { "Fiscal", 0 },
                { "Shipping", 1 },
            };
        }
        /// <summary>
        /// Lists seventeen CustomerAddress properties in a fixed order. Each entry has static
        /// getter and setter lambdas, the property's own shape and a reflection factory for its
        /// PropertyInfo. Position runs from 0 to 16 and equals each entry's index in the array.
        /// Every call creates a new array and new property shapes.
        /// </summary>
        private IPropertyShape[] __CreateProperties_CustomerAddress()
        {
            // In each entry, the generic arguments name the declaring type and the property's
            // value type, and they pair with the PropertyType shape beside them. For example,
            // Nullable<Guid> goes with Nullable_Guid and string goes with String.
            return [
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.CustomerAddress, global::System.Nullable<global::System.Guid>>
                {
                    // CustomerId is a nullable Guid, so this entry sets neither
                    // IsGetterNonNullable nor IsSetterNonNullable. The MemberInfoFactory asks
                    // GetProperty for this exact name and type, public or not, with
                    // Type.EmptyTypes ruling out indexers. It returns null if either the name or
                    // the type no longer matches.
                    DeclaringType = CustomerAddress,
                    PropertyType = Nullable_Guid,
                    Position = 0,
                    Getter = static (ref global::Bralebex.Core.Entities.CustomerAddress obj) => obj.CustomerId,
                    Setter = static (ref global::Bralebex.Core.Entities.CustomerAddress obj, global::System.Nullable<global::System.Guid> value) => obj.CustomerId = value,
                    Name = "CustomerId",
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.CustomerAddress).GetProperty("CustomerId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.CustomerAddress, global::Bralebex.Core.Enums.CustomerAddressTypeCode>
                {
                    // The enum-typed property takes its shape from the CustomerAddressTypeCode
                    // property above, so it reuses the cached enum shape. Because it is a value
                    // type, it is marked non-nullable for both getter and setter.
                    DeclaringType = CustomerAddress,
                    PropertyType = CustomerAddressTypeCode,
                    Position = 1,
                    Getter = static (ref global::Bralebex.Core.Entities.CustomerAddress obj) => obj.CustomerAddressTypeCode,
                    Setter = static (ref global::Bralebex.Core.Entities.CustomerAddress obj, global::Bralebex.Core.Enums.CustomerAddressTypeCode value) => obj.CustomerAddressTypeCode = value,
                    Name = "CustomerAddressTypeCode",
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.CustomerAddress).GetProperty("CustomerAddressTypeCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Enums.CustomerAddressTypeCode), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.CustomerAddress, string>
                {
                    // Name, Address, Address2, City, PostalCode and Gln all use the shared String
                    // shape and set both non-nullable flags. The setter lambdas still pass the
                    // value straight through, because nothing in these delegates checks for null.
                    DeclaringType = CustomerAddress,
                    PropertyType = String,
                    Position = 2,
                    Getter = static (ref global::Bralebex.Core.Entities.CustomerAddress obj) => obj.Name,
                    Setter = static (ref global::Bralebex.Core.Entities.CustomerAddress obj, string value) => obj.Name = value,
                    Name = "Name",
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.CustomerAddress).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.CustomerAddress, string>
                {
                    // The getter takes obj by ref, but for a class that only passes the reference
                    // along. The setter assigns directly, so any check on the value is up to the
                    // property's own setter in CustomerAddress.
                    DeclaringType = CustomerAddress,
                    PropertyType = String,
                    Position = 3,
                    Getter = static (ref global::Bralebex.Core.Entities.CustomerAddress obj) => obj.Address,
                    Setter = static (ref global::Bralebex.Core.Entities.CustomerAddress obj, string value) => obj.Address = value,
                    Name = "Address",
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.CustomerAddress).GetProperty("Address", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.CustomerAddress, string>
                {
                    // Address2 is declared the same way as Address, including both non-nullable
                    // flags. Only the name, position and accessor lambdas differ.
                    DeclaringType = CustomerAddress,
                    PropertyType = String,
                    Position = 4,
                    Getter = static (ref global::Bralebex.Core.Entities.CustomerAddress obj) => obj.Address2,
                    Setter = static (ref global::Bralebex.Core.Entities.CustomerAddress obj, string value) => obj.Address2 = value,
                    Name = "Address2",
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.CustomerAddress).GetProperty("Address2", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.CustomerAddress, string>
                {
                    // The Name value and the string handed to GetProperty are the same literal and
                    // must be updated together on a rename. The lambdas would then fail to
                    // compile, but a stale reflection string would only make the factory return
                    // null at run time.
                    DeclaringType = CustomerAddress,
                    PropertyType = String,
                    Position = 5,
                    Getter = static (ref global::Bralebex.Core.Entities.CustomerAddress obj) => obj.City,
                    Setter = static (ref global::Bralebex.Core.Entities.CustomerAddress obj, string value) => obj.City = value,
                    Name = "City",
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.CustomerAddress).GetProperty("City", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.CustomerAddress, string>
                {
                    // PostalCode is carried as a string, so values with leading zeros or letters
                    // keep their exact text through the getter and setter.
                    DeclaringType = CustomerAddress,
                    PropertyType = String,
                    Position = 6,
                    Getter = static (ref global::Bralebex.Core.Entities.CustomerAddress obj) => obj.PostalCode,
                    Setter = static (ref global::Bralebex.Core.Entities.CustomerAddress obj, string value) => obj.PostalCode = value,
                    Name = "PostalCode",
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.CustomerAddress).GetProperty("PostalCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.CustomerAddress, global::System.Nullable<global::System.Guid>>
                {
                    // CountryId and the Country reference at position 10 are listed as separate
                    // entries, each with its own accessors and shape. CountryId is a nullable
                    // Guid, so this entry sets no non-nullable flags.
                    DeclaringType = CustomerAddress,
                    PropertyType = Nullable_Guid,
                    Position = 7,
                    Getter = static (ref global::Bralebex.Core.Entities.CustomerAddress obj) => obj.CountryId,
                    Setter = static (ref global::Bralebex.Core.Entities.CustomerAddress obj, global::System.Nullable<global::System.Guid> value) => obj.CountryId = value,
                    Name = "CountryId",
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.CustomerAddress).GetProperty("CountryId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.CustomerAddress, string>
                {
                    // Gln is a plain string property with both non-nullable flags set, handled
                    // like the other string entries.
                    DeclaringType = CustomerAddress,
                    PropertyType = String,
                    Position = 8,
                    Getter = static (ref global::Bralebex.Core.Entities.CustomerAddress obj) => obj.Gln,
                    Setter = static (ref global::Bralebex.Core.Entities.CustomerAddress obj, string value) => obj.Gln = value,
                    Name = "Gln",
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.CustomerAddress).GetProperty("Gln", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.CustomerAddress, global::Bralebex.Core.Entities.Customer>
                {
                    // The Customer reference gets its shape from this provider's Customer
                    // property, so the CustomerAddress and Customer shapes refer to each other
                    // through the provider. This entry sets no non-nullable flags.
                    DeclaringType = CustomerAddress,
                    PropertyType = Customer,
                    Position = 9,
                    Getter = static (ref global::Bralebex.Core.Entities.CustomerAddress obj) => obj.Customer,
                    Setter = static (ref global::Bralebex.Core.Entities.CustomerAddress obj, global::Bralebex.Core.Entities.Customer value) => obj.Customer = value,
                    Name = "Customer",
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.CustomerAddress).GetProperty("Customer", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.Customer), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.CustomerAddress, global::Bralebex.Core.Entities.Country>
                {
                    // Like Customer, the Country reference takes its shape from the provider and
                    // sets no non-nullable flag.
                    DeclaringType = CustomerAddress,
                    PropertyType = Country,
                    Position = 10,
                    Getter = static (ref global::Bralebex.Core.Entities.CustomerAddress obj) => obj.Country,
                    Setter = static (ref global::Bralebex.Core.Entities.CustomerAddress obj, global::Bralebex.Core.Entities.Country value) => obj.Country = value,
                    Name = "Country",
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.CustomerAddress).GetProperty("Country", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.Country), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.CustomerAddress, global::System.Nullable<global::System.Guid>>
                {
                    // From Id onward, six entries reflect on BaseDbEntity instead of
                    // CustomerAddress, so their MemberInfoFactory returns the PropertyInfo found
                    // on that type. Their getters and setters still operate on a CustomerAddress
                    // value.
                    DeclaringType = CustomerAddress,
                    PropertyType = Nullable_Guid,
                    Position = 11,
                    Getter = static (ref global::Bralebex.Core.Entities.CustomerAddress obj) => obj.Id,
                    Setter = static (ref global::Bralebex.Core.Entities.CustomerAddress obj, global::System.Nullable<global::System.Guid> value) => obj.Id = value,
                    Name = "Id",
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.CustomerAddress, global::System.Nullable<global::System.Guid>>
                {
                    // Like Id, CreatedByUserId is looked up on BaseDbEntity. As a nullable Guid it
                    // carries no non-nullable flags.
                    DeclaringType = CustomerAddress,
                    PropertyType = Nullable_Guid,
                    Position = 12,
                    Getter = static (ref global::Bralebex.Core.Entities.CustomerAddress obj) => obj.CreatedByUserId,
                    Setter = static (ref global::Bralebex.Core.Entities.CustomerAddress obj, global::System.Nullable<global::System.Guid> value) => obj.CreatedByUserId = value,
                    Name = "CreatedByUserId",
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.CustomerAddress, global::System.Nullable<global::System.Guid>>
                {
                    // The lookup names BaseDbEntity, so if UpdatedByUserId can no longer be found
                    // on that type with this name and Guid? type, the factory returns null.
                    DeclaringType = CustomerAddress,
                    PropertyType = Nullable_Guid,
                    Position = 13,
                    Getter = static (ref global::Bralebex.Core.Entities.CustomerAddress obj) => obj.UpdatedByUserId,
                    Setter = static (ref global::Bralebex.Core.Entities.CustomerAddress obj, global::System.Nullable<global::System.Guid> value) => obj.UpdatedByUserId = value,
                    Name = "UpdatedByUserId",
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.CustomerAddress, global::System.DateTime>
                {
                    // DateTime is a value type, so unlike the Guid? audit fields it is marked
                    // non-nullable. On a newly constructed address it reads as DateTime.MinValue
                    // unless CustomerAddress or BaseDbEntity gives it another initial value.
                    DeclaringType = CustomerAddress,
                    PropertyType = DateTime,
                    Position = 14,
                    Getter = static (ref global::Bralebex.Core.Entities.CustomerAddress obj) => obj.CreatedAt,
                    Setter = static (ref global::Bralebex.Core.Entities.CustomerAddress obj, global::System.DateTime value) => obj.CreatedAt = value,
                    Name = "CreatedAt",
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.CustomerAddress, global::System.DateTime>
                {
                    // UpdatedAt mirrors CreatedAt, with the same DateTime shape, the same
                    // BaseDbEntity lookup and both non-nullable flags.
                    DeclaringType = CustomerAddress,
                    PropertyType = DateTime,
                    Position = 15,
                    Getter = static (ref global::Bralebex.Core.Entities.CustomerAddress obj) => obj.UpdatedAt,
                    Setter = static (ref global::Bralebex.Core.Entities.CustomerAddress obj, global::System.DateTime value) => obj.UpdatedAt = value,
                    Name = "UpdatedAt",
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.CustomerAddress, bool>
                {
                    // The last entry, at position 16, reads and writes the IsDeleted flag through
                    // the shared Boolean shape. The getter returns the stored value as is, and
                    // nothing here skips addresses where it is true.
                    DeclaringType = CustomerAddress,
                    PropertyType = Boolean,
                    Position = 16,
                    Getter = static (ref global::Bralebex.Core.Entities.CustomerAddress obj) => obj.IsDeleted,
                    Setter = static (ref global::Bralebex.Core.Entities.CustomerAddress obj, bool value) => obj.IsDeleted = value,
                    Name = "IsDeleted",
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            ];
        }
        /// <summary>
        /// Describes how to create a CustomerAddress through its parameterless constructor, with no
        /// argument state to collect. Each call returns a new constructor shape.
        /// </summary>
        private IConstructorShape __CreateConstructor_CustomerAddress()
        {
            // EmptyArgumentState as the second type argument means the constructor takes no
            // parameters. Values for the members can then be written through the setters from
            // __CreateProperties_CustomerAddress.
            return new PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Entities.CustomerAddress, PolyType.SourceGenModel.EmptyArgumentState>
            {
                // DefaultConstructor calls the constructor directly with new, so creating an
                // instance needs no reflection. MethodBaseFactory is used only to fetch the
                // parameterless instance ConstructorInfo, public or not.
                DeclaringType = CustomerAddress,
                DefaultConstructor = static () => new global::Bralebex.Core.Entities.CustomerAddress(),
                IsPublic = true,
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.Entities.CustomerAddress).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
            };
        }
        /// <summary>
        /// Uses the same caching pattern as CustomerAddressTypeCode: it returns the backing field
        /// when set, and otherwise passes a newly built object shape through __Init_Singleton.
        /// </summary>
        public ITypeShape<global::Bralebex.Core.Filters.CustomerFilter> CustomerFilter { get => __CustomerFilter ?? this.__Init_Singleton(ref __CustomerFilter, this.__Create_CustomerFilter()); }
        /// <summary>
        /// Builds the object shape for CustomerFilter as an expression-bodied method. Unlike the
        /// enum shape, it builds none of its members here.
        /// </summary>
        private ITypeShape<global::Bralebex.Core.Filters.CustomerFilter> __Create_CustomerFilter() => new PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Filters.CustomerFilter>
        {
            // PropertiesFactory and ConstructorFactory receive method groups, which become
            // delegates. As a result, __CreateProperties_CustomerFilter and
            // __CreateConstructor_CustomerFilter are not invoked while this shape is being
            // created.
            Provider = this,
            PropertiesFactory = __CreateProperties_CustomerFilter,
            ConstructorFactory = __CreateConstructor_CustomerFilter
        };
    }
}
