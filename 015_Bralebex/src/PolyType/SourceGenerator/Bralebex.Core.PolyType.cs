/*
 * Describes the OfflineShipment entity to the PolyType library by building one property descriptor
 * for each of its 24 members, at positions 0 to 23. Each descriptor links a member name to two of
 * the provider's shapes: the one for OfflineShipment as the declaring type and the one for the
 * property's own type. It also carries static getter and setter delegates that read and write the
 * value directly, plus a factory that looks up the matching PropertyInfo through reflection only
 * when it is invoked. The method sits in a partial class derived from SourceGenTypeShapeProvider
 * and reads shape members such as OfflineShipment, Int32, String and Nullable_Guid from the same
 * provider instance.
 */
using System.CodeDom.Compiler;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using Bralebex.Core.ApplicationUsers;
using Bralebex.Core.Contracts;
using Bralebex.Core.DefaultContainerSchema;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Grid;
using Bralebex.Core.Grid.Core;
using Bralebex.Core.Grid.Filtering;
using Bralebex.Core.Grid.Sorting;
using Bralebex.Core.Helpers;
using Bralebex.Core.Infrastructure.Import;
using Bralebex.Core.Infrastructure.Import.ColumnHeaderBindings;
using Bralebex.Core.Infrastructure.Import.EntityConverters;
using Bralebex.Core.Infrastructure.Logging;
using Bralebex.Core.Infrastructure.Messaging;
using Bralebex.Core.Infrastructure.Runtime.Abstractions;
using Bralebex.Core.Infrastructure.Services;
using Bralebex.Core.Infrastructure.Services.Auth;
using Bralebex.Core.Infrastructure.Services.Authorization;
using Bralebex.Core.Infrastructure.Services.Customer;
using Bralebex.Core.Infrastructure.Services.DocumentSeries;
using Bralebex.Core.Infrastructure.Services.Import;
using Bralebex.Core.Infrastructure.Services.NumberSequence;
using Bralebex.Core.Infrastructure.Services.Persistence;
using Bralebex.Core.Infrastructure.Services.Supplier;
using Bralebex.Core.Infrastructure.Services.Update;
using Bralebex.Core.Models;
using Bralebex.Core.Models.Data.Inbound;
using Bralebex.Core.Models.Data.Inventory;
using Bralebex.Core.Models.Data.Outbound;
using Bralebex.Core.Models.EntriesReport;
using Bralebex.Core.Models.Picklist;
using Bralebex.Core.Models.TransferOrder;
using Microsoft.Extensions.Logging;
using PolyType;
using PolyType.Abstractions;
using PolyType.Examples.Marshalers.JsonMarshalers;
using PolyType.Utilities;

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Returns the descriptors in position order. The 24 entries fall into two groups.
        /// Positions 0 to 17 are looked up through typeof(OfflineShipment). Positions 18 to 23 (Id,
        /// CreatedByUserId, UpdatedByUserId, CreatedAt, UpdatedAt, IsDeleted) are looked up on
        /// BaseDbEntity, where those properties are found. When adding, removing or reordering a
        /// member, keep the Position values running 0, 1, 2 and so on in step with the array order,
        /// so that no two entries share a number and none is skipped.
        /// </summary>
        private IPropertyShape[] __CreateProperties_OfflineShipment()
        {
            // A new array and new descriptor objects are built on every call, and nothing is
            // cached here. Every element is a SourceGenPropertyShape closed over OfflineShipment
            // and the exact CLR type of its property, so its Getter and Setter are strongly typed.
            // A mismatch between the generic argument, the PropertyType shape and the typeof used
            // in the reflection lookup would describe the member inconsistently.
            return new IPropertyShape[]
            {
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipment, int>
                {
                    // Number is an int, so both flags mark it non-nullable. The MemberInfoFactory
                    // lambda is stored, not run. When invoked, GetProperty searches public and
                    // non-public instance members by name. It requires the return type to be int
                    // and the index-parameter list to be empty (Type.EmptyTypes), which rules out
                    // indexers. If no property matches, the lookup yields null. The Setter takes
                    // the object by ref, a signature that also fits value types. For this class,
                    // assigning through it changes the same instance the caller holds.
                    Position = 0,
                    Name = "Number",
                    DeclaringType = OfflineShipment,
                    PropertyType = Int32,
                    Getter = static obj => obj.Number,
                    Setter = static (ref obj, value) => obj.Number = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.OfflineShipment).GetProperty("Number", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipment, string>
                {
                    // Barcode is a string with both the getter and setter flagged non-nullable.
                    // Consumers of the shape can therefore treat null here as outside the declared
                    // contract. This differs from the navigation properties further down, where no
                    // such flags are set. The reflection lookup pins the return type to string, so
                    // a property renamed or retyped without updating this entry would no longer be
                    // found.
                    Position = 1,
                    Name = "Barcode",
                    DeclaringType = OfflineShipment,
                    PropertyType = String,
                    Getter = static obj => obj.Barcode,
                    Setter = static (ref obj, value) => obj.Barcode = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.OfflineShipment).GetProperty("Barcode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipment, global::Bralebex.Core.Enums.OfflineShipmentStatusCode>
                {
                    // Uses the OfflineShipmentStatusCode enum shape as the property type. Being an
                    // enum, and so a value type, it is flagged non-nullable on both sides. Keep
                    // this writable code value separate from OfflineShipmentStatus at position 17.
                    // That entry has no setter and carries its own attribute factory, so only this
                    // member can be assigned through the shape.
                    Position = 2,
                    Name = "OfflineShipmentStatusCode",
                    DeclaringType = OfflineShipment,
                    PropertyType = OfflineShipmentStatusCode,
                    Getter = static obj => obj.OfflineShipmentStatusCode,
                    Setter = static (ref obj, value) => obj.OfflineShipmentStatusCode = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.OfflineShipment).GetProperty("OfflineShipmentStatusCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Enums.OfflineShipmentStatusCode), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipment, global::System.DateTime>
                {
                    // Date is a plain DateTime, a value type, so it is flagged non-nullable and
                    // always holds a value. Compare ShipmentDate at position 11, which uses the
                    // Nullable_DateTime shape and can be empty. The reflection lookup must use
                    // typeof(global::System.DateTime) and not the nullable form, or it would fail
                    // to match.
                    Position = 3,
                    Name = "Date",
                    DeclaringType = OfflineShipment,
                    PropertyType = DateTime,
                    Getter = static obj => obj.Date,
                    Setter = static (ref obj, value) => obj.Date = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.OfflineShipment).GetProperty("Date", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipment, global::System.Nullable<global::System.Guid>>
                {
                    // OriginLocationId is a Nullable<Guid>, so the non-nullable flags are left
                    // unset and the shape allows null. The Nullable_Guid shape is shared by this
                    // entry and the other nullable identifiers on OfflineShipment, namely
                    // CustomerId, DeliveryCustomerAddressId, DestinationLocationId, CarrierId, Id,
                    // CreatedByUserId and UpdatedByUserId. The reflection lookup matches the
                    // return type exactly as Nullable<Guid>.
                    Position = 4,
                    Name = "OriginLocationId",
                    DeclaringType = OfflineShipment,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.OriginLocationId,
                    Setter = static (ref obj, value) => obj.OriginLocationId = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.OfflineShipment).GetProperty("OriginLocationId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipment, global::System.Nullable<global::System.Guid>>
                {
                    // CustomerId holds the identifier, while Customer at position 12 holds the
                    // related object. The shape links the two in no way. Each is read and written
                    // independently through its own delegates, so a consumer setting one does not
                    // update the other.
                    Position = 5,
                    Name = "CustomerId",
                    DeclaringType = OfflineShipment,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.CustomerId,
                    Setter = static (ref obj, value) => obj.CustomerId = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.OfflineShipment).GetProperty("CustomerId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipment, global::System.Nullable<global::System.Guid>>
                {
                    // DeliveryCustomerAddressId follows the same nullable-Guid pattern. The
                    // related object is exposed separately as DeliveryCustomerAddress at position
                    // 13, with the CustomerAddress shape.
                    Position = 6,
                    Name = "DeliveryCustomerAddressId",
                    DeclaringType = OfflineShipment,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.DeliveryCustomerAddressId,
                    Setter = static (ref obj, value) => obj.DeliveryCustomerAddressId = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.OfflineShipment).GetProperty("DeliveryCustomerAddressId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipment, string>
                {
                    // CustomerDocumentReference is a string flagged non-nullable for both get and
                    // set, the same as Barcode and LicensePlate. It is typed with the provider's
                    // shared String shape.
                    Position = 7,
                    Name = "CustomerDocumentReference",
                    DeclaringType = OfflineShipment,
                    PropertyType = String,
                    Getter = static obj => obj.CustomerDocumentReference,
                    Setter = static (ref obj, value) => obj.CustomerDocumentReference = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.OfflineShipment).GetProperty("CustomerDocumentReference", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipment, global::System.Nullable<global::System.Guid>>
                {
                    // DestinationLocationId is a nullable Guid. Unlike OriginLocationId, it has no
                    // matching navigation entry of type Location in this list. Only OriginLocation
                    // appears, at position 14.
                    Position = 8,
                    Name = "DestinationLocationId",
                    DeclaringType = OfflineShipment,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.DestinationLocationId,
                    Setter = static (ref obj, value) => obj.DestinationLocationId = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.OfflineShipment).GetProperty("DestinationLocationId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipment, global::System.Nullable<global::System.Guid>>
                {
                    // CarrierId is a nullable Guid. Its related object is exposed as Carrier at
                    // position 15.
                    Position = 9,
                    Name = "CarrierId",
                    DeclaringType = OfflineShipment,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.CarrierId,
                    Setter = static (ref obj, value) => obj.CarrierId = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.OfflineShipment).GetProperty("CarrierId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipment, string>
                {
                    // LicensePlate is a string with non-nullable getter and setter flags. Its
                    // reflection lookup requires a string return type, like the other string
                    // members.
                    Position = 10,
                    Name = "LicensePlate",
                    DeclaringType = OfflineShipment,
                    PropertyType = String,
                    Getter = static obj => obj.LicensePlate,
                    Setter = static (ref obj, value) => obj.LicensePlate = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.OfflineShipment).GetProperty("LicensePlate", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipment, global::System.Nullable<global::System.DateTime>>
                {
                    // ShipmentDate uses the Nullable_DateTime shape, so it may be empty, in
                    // contrast with Date and the CreatedAt and UpdatedAt stamps. Its lookup must
                    // pass typeof(Nullable<DateTime>) to match.
                    Position = 11,
                    Name = "ShipmentDate",
                    DeclaringType = OfflineShipment,
                    PropertyType = Nullable_DateTime,
                    Getter = static obj => obj.ShipmentDate,
                    Setter = static (ref obj, value) => obj.ShipmentDate = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.OfflineShipment).GetProperty("ShipmentDate", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.DateTime>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipment, global::Bralebex.Core.Entities.Customer>
                {
                    // Customer is a reference to another entity, described by the provider's
                    // Customer shape. The non-nullable flags are not set, so the shape does not
                    // promise a value. A consumer walking the shape graph reaches Customer's own
                    // properties through that shape, not through this method.
                    Position = 12,
                    Name = "Customer",
                    DeclaringType = OfflineShipment,
                    PropertyType = Customer,
                    Getter = static obj => obj.Customer,
                    Setter = static (ref obj, value) => obj.Customer = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.OfflineShipment).GetProperty("Customer", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.Customer), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipment, global::Bralebex.Core.Entities.CustomerAddress>
                {
                    // DeliveryCustomerAddress is a reference typed with the CustomerAddress shape.
                    // No non-nullable flags are set, and the getter and setter are both public.
                    Position = 13,
                    Name = "DeliveryCustomerAddress",
                    DeclaringType = OfflineShipment,
                    PropertyType = CustomerAddress,
                    Getter = static obj => obj.DeliveryCustomerAddress,
                    Setter = static (ref obj, value) => obj.DeliveryCustomerAddress = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.OfflineShipment).GetProperty("DeliveryCustomerAddress", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.CustomerAddress), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipment, global::Bralebex.Core.Entities.Location>
                {
                    // OriginLocation is a reference typed with the Location shape. Its nullability
                    // flags are unset, like the other navigation members.
                    Position = 14,
                    Name = "OriginLocation",
                    DeclaringType = OfflineShipment,
                    PropertyType = Location,
                    Getter = static obj => obj.OriginLocation,
                    Setter = static (ref obj, value) => obj.OriginLocation = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.OfflineShipment).GetProperty("OriginLocation", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.Location), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipment, global::Bralebex.Core.Entities.Carrier>
                {
                    // Carrier is a reference typed with the Carrier shape. Its nullability flags
                    // are unset.
                    Position = 15,
                    Name = "Carrier",
                    DeclaringType = OfflineShipment,
                    PropertyType = Carrier,
                    Getter = static obj => obj.Carrier,
                    Setter = static (ref obj, value) => obj.Carrier = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.OfflineShipment).GetProperty("Carrier", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.Carrier), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipment, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.OfflineShipmentLine>>
                {
                    // OfflineShipmentLines is a List<OfflineShipmentLine> described by the
                    // List_OfflineShipmentLine shape. The setter replaces the whole list reference
                    // rather than adding to it, and the flags leave null allowed. The reflection
                    // lookup must name the closed generic List type exactly.
                    Position = 16,
                    Name = "OfflineShipmentLines",
                    DeclaringType = OfflineShipment,
                    PropertyType = List_OfflineShipmentLine,
                    Getter = static obj => obj.OfflineShipmentLines,
                    Setter = static (ref obj, value) => obj.OfflineShipmentLines = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.OfflineShipment).GetProperty("OfflineShipmentLines", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.OfflineShipmentLine>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipment, global::Bralebex.Core.Entities.OfflineShipmentStatus>
                {
                    // OfflineShipmentStatus is the only entry here without a Setter and without
                    // IsSetterPublic, so the shape treats it as read-only. Consumers can read it
                    // but cannot assign it through this descriptor. It is also the only entry with
                    // an AttributeFactory, which supplies the member's custom attributes through
                    // __AttributeFactory_OfflineShipment_OfflineShipmentStatus instead of
                    // reflection. Its getter is flagged non-nullable even though it returns an
                    // entity type.
                    Position = 17,
                    Name = "OfflineShipmentStatus",
                    DeclaringType = OfflineShipment,
                    PropertyType = OfflineShipmentStatus,
                    AttributeFactory = __AttributeFactory_OfflineShipment_OfflineShipmentStatus,
                    Getter = static obj => obj.OfflineShipmentStatus,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.OfflineShipment).GetProperty("OfflineShipmentStatus", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.OfflineShipmentStatus), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipment, global::System.Nullable<global::System.Guid>>
                {
                    // From here on, the reflection lookups start from typeof(BaseDbEntity) instead
                    // of OfflineShipment, while DeclaringType stays the OfflineShipment shape. The
                    // members belong to OfflineShipment's shape, but their PropertyInfo is located
                    // on BaseDbEntity. Id is a nullable Guid, so a shipment can carry no
                    // identifier.
                    Position = 18,
                    Name = "Id",
                    DeclaringType = OfflineShipment,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.Id,
                    Setter = static (ref obj, value) => obj.Id = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipment, global::System.Nullable<global::System.Guid>>
                {
                    // CreatedByUserId is a nullable Guid looked up on BaseDbEntity. It is read and
                    // written like any other member, and nothing here fills it in automatically.
                    Position = 19,
                    Name = "CreatedByUserId",
                    DeclaringType = OfflineShipment,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.CreatedByUserId,
                    Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipment, global::System.Nullable<global::System.Guid>>
                {
                    // UpdatedByUserId is a nullable Guid looked up on BaseDbEntity, with public
                    // get and set.
                    Position = 20,
                    Name = "UpdatedByUserId",
                    DeclaringType = OfflineShipment,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.UpdatedByUserId,
                    Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipment, global::System.DateTime>
                {
                    // CreatedAt is a non-nullable DateTime found on BaseDbEntity. Since it cannot
                    // be null, an unset value is DateTime's default and not an absent one.
                    Position = 21,
                    Name = "CreatedAt",
                    DeclaringType = OfflineShipment,
                    PropertyType = DateTime,
                    Getter = static obj => obj.CreatedAt,
                    Setter = static (ref obj, value) => obj.CreatedAt = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipment, global::System.DateTime>
                {
                    // UpdatedAt is a non-nullable DateTime on BaseDbEntity, paired with CreatedAt
                    // at position 21.
                    Position = 22,
                    Name = "UpdatedAt",
                    DeclaringType = OfflineShipment,
                    PropertyType = DateTime,
                    Getter = static obj => obj.UpdatedAt,
                    Setter = static (ref obj, value) => obj.UpdatedAt = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipment, bool>
                {
                    // IsDeleted is a bool from BaseDbEntity, typed with the Boolean shape. It is
                    // the last entry, so Position 23 is the highest index and the array holds 24
                    // descriptors in total.
                    Position = 23,
                    Name = "IsDeleted",
                    DeclaringType = OfflineShipment,
                    PropertyType = Boolean,
                    Getter = static obj => obj.IsDeleted,
                    Setter = static (ref obj, value) => obj.IsDeleted = value,
                    MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }
    }
}
