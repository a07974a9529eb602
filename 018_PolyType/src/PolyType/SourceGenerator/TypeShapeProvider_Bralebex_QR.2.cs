/*
 * Each pair of methods reads and writes one property of the Customer, CustomerAddress or Document
 * entity, taking the entity by ref, so a caller can get or set a member through a plain method
 * call. Members that Customer and CustomerAddress take from BaseDbEntity are reached through a
 * cast to that base type. Their own members, and all Document members, are used directly. For
 * Document, each read/write pair is followed by a factoryFactory_ method that looks up that
 * property's PropertyInfo by name, exact property type and an empty index list, across public and
 * non-public instance members. The methods keep no state between calls and can be called in any
 * order; only the entity passed in is read or changed.
 */
namespace PolyType.SourceGenerator
{
    using global::System;
    using global::System.CodeDom.Compiler;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Linq;
    using global::System.Reflection;
    using global::PolyType.Abstractions;
    using global::PolyType.Roslyn;
    using global::PolyType.SourceGenModel;

    internal sealed partial class TypeShapeProvider_Bralebex_QR : SourceGenTypeShapeProvider
    {
        private sealed partial class b
        {
            #pragma warning disable SA1202 // Elements should be ordered by access
            /// <summary>
            /// Reads the creator id that Customer inherits, through a cast to BaseDbEntity. The
            /// cast binds the call to the base-type declaration, so a same-named member that
            /// Customer hid with new would not be read here. A null result means no id is stored,
            /// which is distinct from Guid.Empty.
            /// </summary>
            internal Nullable<global::System.Guid> getter_6107e(ref global::Bralebex.Core.Entities.Customer obj)
            {
                return ((global::Bralebex.Core.Entities.BaseDbEntity)obj).CreatedByUserId;
            }

            /// <summary>
            /// Counterpart of getter_6107e. Writing null clears the id, while Guid.Empty is stored
            /// as a real value. Because obj is passed by ref, a value-type target would be changed
            /// in place. For a reference type, only the object it points to changes, and the
            /// caller's variable still refers to the same instance.
            /// </summary>
            internal void setter_6165e(ref global::Bralebex.Core.Entities.Customer obj, Nullable<global::System.Guid> value)
            {
                ((global::Bralebex.Core.Entities.BaseDbEntity)obj).CreatedByUserId = value;
            }

            /// <summary>
            /// Uses the same cast as its setter, setter_131dd. Both members of a pair must name the
            /// same member through the same type, or a value written through one would not be what
            /// the other reads back.
            /// </summary>
            internal Nullable<global::System.Guid> getter_55e15(ref global::Bralebex.Core.Entities.Customer obj)
            {
                return ((global::Bralebex.Core.Entities.BaseDbEntity)obj).UpdatedByUserId;
            }

            internal void setter_131dd(ref global::Bralebex.Core.Entities.Customer obj, Nullable<global::System.Guid> value)
            {
                ((global::Bralebex.Core.Entities.BaseDbEntity)obj).UpdatedByUserId = value;
            }

            /// <summary>
            /// DateTime is a value type, so a CreatedAt that was never assigned comes back as
            /// default(DateTime), which equals DateTime.MinValue, rather than null. Callers cannot
            /// tell an unset stamp from that value.
            /// </summary>
            internal global::System.DateTime getter_6480(ref global::Bralebex.Core.Entities.Customer obj)
            {
                return ((global::Bralebex.Core.Entities.BaseDbEntity)obj).CreatedAt;
            }

            /// <summary>
            /// The value is stored as passed, including its DateTimeKind. Nothing here converts
            /// between local time and UTC, so two writers using different kinds would leave mixed
            /// stamps.
            /// </summary>
            internal void setter_5e883(ref global::Bralebex.Core.Entities.Customer obj, global::System.DateTime value)
            {
                ((global::Bralebex.Core.Entities.BaseDbEntity)obj).CreatedAt = value;
            }

            /// <summary>
            /// Same base-type read as getter_6480, but for the update stamp. Nothing in these
            /// accessors keeps UpdatedAt at or after CreatedAt; any such ordering is left to
            /// whoever calls setter_15759.
            /// </summary>
            internal global::System.DateTime getter_dbc18(ref global::Bralebex.Core.Entities.Customer obj)
            {
                return ((global::Bralebex.Core.Entities.BaseDbEntity)obj).UpdatedAt;
            }

            internal void setter_15759(ref global::Bralebex.Core.Entities.Customer obj, global::System.DateTime value)
            {
                ((global::Bralebex.Core.Entities.BaseDbEntity)obj).UpdatedAt = value;
            }

            /// <summary>
            /// An unset flag reads as false, the default for bool. Reading it filters nothing: a
            /// deleted Customer is still returned whole, with the flag set to true.
            /// </summary>
            internal bool getter_5b0c0(ref global::Bralebex.Core.Entities.Customer obj)
            {
                return ((global::Bralebex.Core.Entities.BaseDbEntity)obj).IsDeleted;
            }

            /// <summary>
            /// Only the flag is assigned. This method does not touch UpdatedAt or UpdatedByUserId,
            /// so any bookkeeping that should go with a soft delete has to be done by the caller.
            /// </summary>
            internal void setter_43333(ref global::Bralebex.Core.Entities.Customer obj, bool value)
            {
                ((global::Bralebex.Core.Entities.BaseDbEntity)obj).IsDeleted = value;
            }

            /// <summary>
            /// From here to setter_56c32, CustomerAddress members are used without a cast because
            /// they are declared on, or reachable directly from, CustomerAddress itself. The
            /// inherited members that follow go back to the BaseDbEntity cast.
            /// </summary>
            internal Nullable<global::System.Guid> getter_6af15(ref global::Bralebex.Core.Entities.CustomerAddress obj)
            {
                return obj.CustomerId;
            }

            internal void setter_6af91(ref global::Bralebex.Core.Entities.CustomerAddress obj, Nullable<global::System.Guid> value)
            {
                obj.CustomerId = value;
            }

            /// <summary>
            /// C# does not range-check enums. Whatever underlying number is stored is returned,
            /// including one that matches no named CustomerAddressTypeCode member.
            /// </summary>
            internal global::Bralebex.Core.Enums.CustomerAddressTypeCode getter_49f75(ref global::Bralebex.Core.Entities.CustomerAddress obj)
            {
                return obj.CustomerAddressTypeCode;
            }

            /// <summary>
            /// No Enum.IsDefined check is made. For example, casting an out-of-range integer to
            /// CustomerAddressTypeCode and passing it here stores that number unchanged.
            /// </summary>
            internal void setter_49f79(ref global::Bralebex.Core.Entities.CustomerAddress obj, global::Bralebex.Core.Enums.CustomerAddressTypeCode value)
            {
                obj.CustomerAddressTypeCode = value;
            }

            /// <summary>
            /// String members may return null as well as empty text. No trimming or normalisation
            /// happens on either the read or the write side.
            /// </summary>
            internal string getter_70ad0(ref global::Bralebex.Core.Entities.CustomerAddress obj)
            {
                return obj.Name;
            }

            internal void setter_70135(ref global::Bralebex.Core.Entities.CustomerAddress obj, string value)
            {
                obj.Name = value;
            }

            internal string getter_3301(ref global::Bralebex.Core.Entities.CustomerAddress obj)
            {
                return obj.Address;
            }

            /// <summary>
            /// Address and Address2 are separate pairs. Writing one never shifts text into the
            /// other, so splitting a long line across both is the caller's task.
            /// </summary>
            internal void setter_3309(ref global::Bralebex.Core.Entities.CustomerAddress obj, string value)
            {
                obj.Address = value;
            }

            internal string getter_b5b5(ref global::Bralebex.Core.Entities.CustomerAddress obj)
            {
                return obj.Address2;
            }

            internal void setter_b5ba(ref global::Bralebex.Core.Entities.CustomerAddress obj, string value)
            {
                obj.Address2 = value;
            }

            internal string getter_47bc0(ref global::Bralebex.Core.Entities.CustomerAddress obj)
            {
                return obj.City;
            }

            internal void setter_47bc9(ref global::Bralebex.Core.Entities.CustomerAddress obj, string value)
            {
                obj.City = value;
            }

            /// <summary>
            /// PostalCode is a string, so leading zeros survive a round trip. For example, "01234"
            /// read back through this getter is still five characters, whereas a numeric type would
            /// turn it into 1234.
            /// </summary>
            internal string getter_6a040(ref global::Bralebex.Core.Entities.CustomerAddress obj)
            {
                return obj.PostalCode;
            }

            internal void setter_6adf(ref global::Bralebex.Core.Entities.CustomerAddress obj, string value)
            {
                obj.PostalCode = value;
            }

            /// <summary>
            /// The address holds both CountryId and a Country object, each with its own pair.
            /// Writing the id here does not load or replace the Country object, and the reverse is
            /// also true.
            /// </summary>
            internal Nullable<global::System.Guid> getter_68bf5(ref global::Bralebex.Core.Entities.CustomerAddress obj)
            {
                return obj.CountryId;
            }

            internal void setter_68c3a(ref global::Bralebex.Core.Entities.CustomerAddress obj, Nullable<global::System.Guid> value)
            {
                obj.CountryId = value;
            }

            internal string getter_694b(ref global::Bralebex.Core.Entities.CustomerAddress obj)
            {
                return obj.Gln;
            }

            internal void setter_601d(ref global::Bralebex.Core.Entities.CustomerAddress obj, string value)
            {
                obj.Gln = value;
            }

            /// <summary>
            /// Returns the Customer reference itself, not a copy. Changes made through it affect
            /// the same Customer instance that every other holder of the reference sees.
            /// </summary>
            internal global::Bralebex.Core.Entities.Customer getter_648f(ref global::Bralebex.Core.Entities.CustomerAddress obj)
            {
                return obj.Customer;
            }

            /// <summary>
            /// Replaces only the reference. CustomerId is written separately by setter_6af91, so
            /// keeping the id and the object in agreement is up to the caller.
            /// </summary>
            internal void setter_676a4(ref global::Bralebex.Core.Entities.CustomerAddress obj, global::Bralebex.Core.Entities.Customer value)
            {
                obj.Customer = value;
            }

            internal global::Bralebex.Core.Entities.Country getter_560f3(ref global::Bralebex.Core.Entities.CustomerAddress obj)
            {
                return obj.Country;
            }

            internal void setter_56c32(ref global::Bralebex.Core.Entities.CustomerAddress obj, global::Bralebex.Core.Entities.Country value)
            {
                obj.Country = value;
            }

            /// <summary>
            /// Id is a nullable Guid on BaseDbEntity. It reads as null until something assigns it,
            /// so callers must handle the null case before using the value as a key.
            /// </summary>
            internal Nullable<global::System.Guid> getter_49b0d(ref global::Bralebex.Core.Entities.CustomerAddress obj)
            {
                return ((global::Bralebex.Core.Entities.BaseDbEntity)obj).Id;
            }

            internal void setter_49b4c(ref global::Bralebex.Core.Entities.CustomerAddress obj, Nullable<global::System.Guid> value)
            {
                ((global::Bralebex.Core.Entities.BaseDbEntity)obj).Id = value;
            }

            internal Nullable<global::System.Guid> getter_656d3(ref global::Bralebex.Core.Entities.CustomerAddress obj)
            {
                return ((global::Bralebex.Core.Entities.BaseDbEntity)obj).CreatedByUserId;
            }

            /// <summary>
            /// As with Customer, the creator id is reached through the base-type cast. Writing null
            /// clears it; the method does not fall back to any other value.
            /// </summary>
            internal void setter_656ef(ref global::Bralebex.Core.Entities.CustomerAddress obj, Nullable<global::System.Guid> value)
            {
                ((global::Bralebex.Core.Entities.BaseDbEntity)obj).CreatedByUserId = value;
            }

            internal Nullable<global::System.Guid> getter_a4c3(ref global::Bralebex.Core.Entities.CustomerAddress obj)
            {
                return ((global::Bralebex.Core.Entities.BaseDbEntity)obj).UpdatedByUserId;
            }

            internal void setter_ac43(ref global::Bralebex.Core.Entities.CustomerAddress obj, Nullable<global::System.Guid> value)
            {
                ((global::Bralebex.Core.Entities.BaseDbEntity)obj).UpdatedByUserId = value;
            }

            /// <summary>
            /// Like getter_6480 for Customer, an unassigned CreatedAt reads as DateTime.MinValue,
            /// not null.
            /// </summary>
            internal global::System.DateTime getter_636c(ref global::Bralebex.Core.Entities.CustomerAddress obj)
            {
                return ((global::Bralebex.Core.Entities.BaseDbEntity)obj).CreatedAt;
            }

            internal void setter_63c1(ref global::Bralebex.Core.Entities.CustomerAddress obj, global::System.DateTime value)
            {
                ((global::Bralebex.Core.Entities.BaseDbEntity)obj).CreatedAt = value;
            }

            internal global::System.DateTime getter_c067(ref global::Bralebex.Core.Entities.CustomerAddress obj)
            {
                return ((global::Bralebex.Core.Entities.BaseDbEntity)obj).UpdatedAt;
            }

            internal void setter_c0d4(ref global::Bralebex.Core.Entities.CustomerAddress obj, global::System.DateTime value)
            {
                ((global::Bralebex.Core.Entities.BaseDbEntity)obj).UpdatedAt = value;
            }

            /// <summary>
            /// The soft-delete flag of an address is independent of its Customer's flag. Setting
            /// one through these methods never changes the other.
            /// </summary>
            internal bool getter_4091(ref global::Bralebex.Core.Entities.CustomerAddress obj)
            {
                return ((global::Bralebex.Core.Entities.BaseDbEntity)obj).IsDeleted;
            }

            internal void setter_4098(ref global::Bralebex.Core.Entities.CustomerAddress obj, bool value)
            {
                ((global::Bralebex.Core.Entities.BaseDbEntity)obj).IsDeleted = value;
            }

            /// <summary>
            /// Document members are used directly, with no base-type cast. Each property here gets
            /// three members in a fixed order: a reader, a writer, and a factoryFactory_ method
            /// returning its reflection metadata.
            /// </summary>
            internal Nullable<global::System.Guid> getter_8f925(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.DocumentTypeId;
            }

            internal void setter_8f983(ref global::Bralebex.Core.Entities.Document obj, Nullable<global::System.Guid> value)
            {
                obj.DocumentTypeId = value;
            }

            /// <summary>
            /// The GetProperty overload takes a name, binding flags, a null binder (meaning the
            /// default), the exact property type, and Type.EmptyTypes for index parameters. Only a
            /// non-indexed instance property named DocumentTypeId of type Guid? can match. If none
            /// matches, the call returns null; if more than one matches, it throws
            /// AmbiguousMatchException.
            /// </summary>
            internal System.Reflection.MemberInfo factoryFactory_DocumentTypeId()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("DocumentTypeId", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(Nullable<global::System.Guid>), System.Type.EmptyTypes, null);
            }

            internal string getter_8cd26(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.DocumentTypeCode;
            }

            internal void setter_8cd84(ref global::Bralebex.Core.Entities.Document obj, string value)
            {
                obj.DocumentTypeCode = value;
            }

            /// <summary>
            /// The property type is part of the match. If DocumentTypeCode were declared with any
            /// type other than string, this lookup would return null, even though a property of
            /// that name still exists.
            /// </summary>
            internal System.Reflection.MemberInfo factoryFactory_DocumentTypeCode()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("DocumentTypeCode", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(string), System.Type.EmptyTypes, null);
            }

            internal string getter_89327(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.DocumentTypeDescription;
            }

            internal void setter_89385(ref global::Bralebex.Core.Entities.Document obj, string value)
            {
                obj.DocumentTypeDescription = value;
            }

            /// <summary>
            /// A fresh reflection lookup runs on every call; nothing is cached here. A caller that
            /// needs the result repeatedly should keep the returned MemberInfo rather than calling
            /// this in a loop.
            /// </summary>
            internal System.Reflection.MemberInfo factoryFactory_DocumentTypeDescription()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("DocumentTypeDescription", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(string), System.Type.EmptyTypes, null);
            }

            internal Nullable<global::System.Guid> getter_8dd36(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.CreatedByEmployeeId;
            }

            internal void setter_8dd94(ref global::Bralebex.Core.Entities.Document obj, Nullable<global::System.Guid> value)
            {
                obj.CreatedByEmployeeId = value;
            }

            /// <summary>
            /// The name string must match the property name exactly. IgnoreCase is not among the
            /// flags, so "createdByEmployeeId" would not find CreatedByEmployeeId. Renaming the
            /// property without updating this string makes the method return null.
            /// </summary>
            internal System.Reflection.MemberInfo factoryFactory_CreatedByEmployeeId()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("CreatedByEmployeeId", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(Nullable<global::System.Guid>), System.Type.EmptyTypes, null);
            }

            /// <summary>
            /// The employee name is a separate string beside CreatedByEmployeeId. Writing the id
            /// through setter_8dd94 leaves this text unchanged, so the two can disagree unless the
            /// caller updates both.
            /// </summary>
            internal string getter_8b408(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.CreatedByEmployeeName;
            }

            internal void setter_8b466(ref global::Bralebex.Core.Entities.Document obj, string value)
            {
                obj.CreatedByEmployeeName = value;
            }

            internal System.Reflection.MemberInfo factoryFactory_CreatedByEmployeeName()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("CreatedByEmployeeName", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(string), System.Type.EmptyTypes, null);
            }

            internal Nullable<global::System.Guid> getter_87316(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.UpdatedByEmployeeId;
            }

            internal void setter_87374(ref global::Bralebex.Core.Entities.Document obj, Nullable<global::System.Guid> value)
            {
                obj.UpdatedByEmployeeId = value;
            }

            /// <summary>
            /// Static is not among the binding flags, so only instance properties are searched. A
            /// static UpdatedByEmployeeId would be missed and the result would be null.
            /// </summary>
            internal System.Reflection.MemberInfo factoryFactory_UpdatedByEmployeeId()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("UpdatedByEmployeeId", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(Nullable<global::System.Guid>), System.Type.EmptyTypes, null);
            }

            internal string getter_b366(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.UpdatedByEmployeeName;
            }

            internal void setter_345de(ref global::Bralebex.Core.Entities.Document obj, string value)
            {
                obj.UpdatedByEmployeeName = value;
            }

            internal System.Reflection.MemberInfo factoryFactory_UpdatedByEmployeeName()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("UpdatedByEmployeeName", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(string), System.Type.EmptyTypes, null);
            }

            /// <summary>
            /// SeriesId and SeriesCode are stored side by side as separate values. Nothing in these
            /// accessors derives one from the other.
            /// </summary>
            internal Nullable<global::System.Guid> getter_80227(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.SeriesId;
            }

            internal void setter_80285(ref global::Bralebex.Core.Entities.Document obj, Nullable<global::System.Guid> value)
            {
                obj.SeriesId = value;
            }

            internal System.Reflection.MemberInfo factoryFactory_SeriesId()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("SeriesId", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(Nullable<global::System.Guid>), System.Type.EmptyTypes, null);
            }

            internal string getter_8204(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.SeriesCode;
            }

            internal void setter_8a36(ref global::Bralebex.Core.Entities.Document obj, string value)
            {
                obj.SeriesCode = value;
            }

            internal System.Reflection.MemberInfo factoryFactory_SeriesCode()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("SeriesCode", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(string), System.Type.EmptyTypes, null);
            }

            /// <summary>
            /// Number is a plain int. It reads as 0 when unset, and the setter accepts any int,
            /// including negative values, with no range or uniqueness check.
            /// </summary>
            internal int getter_88b39(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.Number;
            }

            internal void setter_88b97(ref global::Bralebex.Core.Entities.Document obj, int value)
            {
                obj.Number = value;
            }

            /// <summary>
            /// typeof(int) must match exactly. A property named Number of type long or int? would
            /// not satisfy this lookup, and the method would return null.
            /// </summary>
            internal System.Reflection.MemberInfo factoryFactory_Number()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("Number", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(int), System.Type.EmptyTypes, null);
            }

            internal Nullable<global::System.Guid> getter_8ba84(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.DocumentStatusId;
            }

            internal void setter_8bae2(ref global::Bralebex.Core.Entities.Document obj, Nullable<global::System.Guid> value)
            {
                obj.DocumentStatusId = value;
            }

            internal System.Reflection.MemberInfo factoryFactory_DocumentStatusId()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("DocumentStatusId", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(Nullable<global::System.Guid>), System.Type.EmptyTypes, null);
            }

            /// <summary>
            /// Barcode text is returned as stored. No format or check digit is validated in either
            /// direction.
            /// </summary>
            internal string getter_88b46(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.Barcode;
            }

            internal void setter_88ba4(ref global::Bralebex.Core.Entities.Document obj, string value)
            {
                obj.Barcode = value;
            }

            internal System.Reflection.MemberInfo factoryFactory_Barcode()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("Barcode", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(string), System.Type.EmptyTypes, null);
            }

            /// <summary>
            /// Date is non-nullable, unlike PlannedProductionDate below. An unset Date therefore
            /// reads as DateTime.MinValue, while an unset planned date reads as null.
            /// </summary>
            internal global::System.DateTime getter_87728(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.Date;
            }

            internal void setter_87786(ref global::Bralebex.Core.Entities.Document obj, global::System.DateTime value)
            {
                obj.Date = value;
            }

            internal System.Reflection.MemberInfo factoryFactory_Date()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("Date", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), System.Type.EmptyTypes, null);
            }

            /// <summary>
            /// Null means no planned date is stored. Callers must test HasValue before reading
            /// Value, or they get an InvalidOperationException.
            /// </summary>
            internal Nullable<global::System.DateTime> getter_89925(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.PlannedProductionDate;
            }

            internal void setter_89983(ref global::Bralebex.Core.Entities.Document obj, Nullable<global::System.DateTime> value)
            {
                obj.PlannedProductionDate = value;
            }

            /// <summary>
            /// Nullable&lt;DateTime&gt; and DateTime are different types to reflection. Passing
            /// typeof(DateTime) here would not find PlannedProductionDate, which is why the
            /// nullable type is given.
            /// </summary>
            internal System.Reflection.MemberInfo factoryFactory_PlannedProductionDate()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("PlannedProductionDate", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(Nullable<global::System.DateTime>), System.Type.EmptyTypes, null);
            }

            /// <summary>
            /// RelatedDocumentId links to another Document by id only. No Document object is read
            /// or loaded through this accessor.
            /// </summary>
            internal Nullable<global::System.Guid> getter_8993d(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.RelatedDocumentId;
            }

            internal void setter_8999b(ref global::Bralebex.Core.Entities.Document obj, Nullable<global::System.Guid> value)
            {
                obj.RelatedDocumentId = value;
            }

            internal System.Reflection.MemberInfo factoryFactory_RelatedDocumentId()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("RelatedDocumentId", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(Nullable<global::System.Guid>), System.Type.EmptyTypes, null);
            }

            /// <summary>
            /// From OriginLocationId to OriginLocationCountryName, the id and five text members are
            /// independent pairs. Setting the id does not refresh the name, address, city, postal
            /// code or country text.
            /// </summary>
            internal Nullable<global::System.Guid> getter_894b9(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.OriginLocationId;
            }

            internal void setter_89517(ref global::Bralebex.Core.Entities.Document obj, Nullable<global::System.Guid> value)
            {
                obj.OriginLocationId = value;
            }

            internal System.Reflection.MemberInfo factoryFactory_OriginLocationId()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("OriginLocationId", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(Nullable<global::System.Guid>), System.Type.EmptyTypes, null);
            }

            internal string getter_8b503(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.OriginLocationName;
            }

            internal void setter_8b561(ref global::Bralebex.Core.Entities.Document obj, string value)
            {
                obj.OriginLocationName = value;
            }

            internal System.Reflection.MemberInfo factoryFactory_OriginLocationName()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("OriginLocationName", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(string), System.Type.EmptyTypes, null);
            }

            internal string getter_8b5a0(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.OriginLocationAddress;
            }

            /// <summary>
            /// Stores the origin address text unchanged. A later change to whatever
            /// OriginLocationId refers to does not reach this copy through any code here.
            /// </summary>
            internal void setter_8e795(ref global::Bralebex.Core.Entities.Document obj, string value)
            {
                obj.OriginLocationAddress = value;
            }

            internal System.Reflection.MemberInfo factoryFactory_OriginLocationAddress()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("OriginLocationAddress", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(string), System.Type.EmptyTypes, null);
            }

            internal string getter_8e836(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.OriginLocationCity;
            }

            internal void setter_8e894(ref global::Bralebex.Core.Entities.Document obj, string value)
            {
                obj.OriginLocationCity = value;
            }

            internal System.Reflection.MemberInfo factoryFactory_OriginLocationCity()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("OriginLocationCity", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(string), System.Type.EmptyTypes, null);
            }

            /// <summary>
            /// The origin postal code is text, like CustomerAddress.PostalCode. A value such as
            /// "01234" therefore keeps its leading zero when written and read back.
            /// </summary>
            internal string getter_8e8cc(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.OriginLocationPostalCode;
            }

            internal void setter_8e92a(ref global::Bralebex.Core.Entities.Document obj, string value)
            {
                obj.OriginLocationPostalCode = value;
            }

            internal System.Reflection.MemberInfo factoryFactory_OriginLocationPostalCode()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("OriginLocationPostalCode", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(string), System.Type.EmptyTypes, null);
            }

            internal string getter_8e95c(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.OriginLocationCountryName;
            }

            internal void setter_8e9ba(ref global::Bralebex.Core.Entities.Document obj, string value)
            {
                obj.OriginLocationCountryName = value;
            }

            internal System.Reflection.MemberInfo factoryFactory_OriginLocationCountryName()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("OriginLocationCountryName", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(string), System.Type.EmptyTypes, null);
            }

            /// <summary>
            /// CustomerId is nullable, so a Document with no customer reads null here. CustomerName
            /// can still hold text at the same time, because nothing links the two.
            /// </summary>
            internal Nullable<global::System.Guid> getter_8b76a(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.CustomerId;
            }

            internal void setter_8b7c8(ref global::Bralebex.Core.Entities.Document obj, Nullable<global::System.Guid> value)
            {
                obj.CustomerId = value;
            }

            internal System.Reflection.MemberInfo factoryFactory_CustomerId()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("CustomerId", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(Nullable<global::System.Guid>), System.Type.EmptyTypes, null);
            }

            internal string getter_894f9(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.CustomerName;
            }

            internal void setter_89557(ref global::Bralebex.Core.Entities.Document obj, string value)
            {
                obj.CustomerName = value;
            }

            internal System.Reflection.MemberInfo factoryFactory_CustomerName()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("CustomerName", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(string), System.Type.EmptyTypes, null);
            }

            /// <summary>
            /// DeliveryCustomerAddressId holds only an id. The accessors do not check that it
            /// belongs to the same customer as CustomerId.
            /// </summary>
            internal Nullable<global::System.Guid> getter_9444a(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.DeliveryCustomerAddressId;
            }

            internal void setter_95da2(ref global::Bralebex.Core.Entities.Document obj, Nullable<global::System.Guid> value)
            {
                obj.DeliveryCustomerAddressId = value;
            }

            internal System.Reflection.MemberInfo factoryFactory_DeliveryCustomerAddressId()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("DeliveryCustomerAddressId", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(Nullable<global::System.Guid>), System.Type.EmptyTypes, null);
            }

            /// <summary>
            /// SupplierId and CustomerId are separate members. Nothing here stops both from being
            /// set, or both from being null, on the same Document.
            /// </summary>
            internal Nullable<global::System.Guid> getter_8eb56(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.SupplierId;
            }

            internal void setter_8ebb4(ref global::Bralebex.Core.Entities.Document obj, Nullable<global::System.Guid> value)
            {
                obj.SupplierId = value;
            }

            internal System.Reflection.MemberInfo factoryFactory_SupplierId()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("SupplierId", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(Nullable<global::System.Guid>), System.Type.EmptyTypes, null);
            }

            internal string getter_8b5dc(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.SupplierName;
            }

            internal void setter_8b63a(ref global::Bralebex.Core.Entities.Document obj, string value)
            {
                obj.SupplierName = value;
            }

            internal System.Reflection.MemberInfo factoryFactory_SupplierName()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("SupplierName", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(string), System.Type.EmptyTypes, null);
            }

            /// <summary>
            /// SupplierDocumentReference and CustomerDocumentReference, below, are distinct strings
            /// with their own pairs. Writing one never changes the other.
            /// </summary>
            internal string getter_8b5fd(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.SupplierDocumentReference;
            }

            internal void setter_8b65b(ref global::Bralebex.Core.Entities.Document obj, string value)
            {
                obj.SupplierDocumentReference = value;
            }

            internal System.Reflection.MemberInfo factoryFactory_SupplierDocumentReference()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("SupplierDocumentReference", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(string), System.Type.EmptyTypes, null);
            }

            internal string getter_8b69e(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.CustomerDocumentReference;
            }

            internal void setter_8b6fc(ref global::Bralebex.Core.Entities.Document obj, string value)
            {
                obj.CustomerDocumentReference = value;
            }

            internal System.Reflection.MemberInfo factoryFactory_CustomerDocumentReference()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("CustomerDocumentReference", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(string), System.Type.EmptyTypes, null);
            }

            /// <summary>
            /// The destination group mirrors the origin group, with one id and five text members.
            /// It has the same rule: writing the id leaves the copied text as it was.
            /// </summary>
            internal Nullable<global::System.Guid> getter_8d09c(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.DestinationLocationId;
            }

            internal void setter_8d36a(ref global::Bralebex.Core.Entities.Document obj, Nullable<global::System.Guid> value)
            {
                obj.DestinationLocationId = value;
            }

            internal System.Reflection.MemberInfo factoryFactory_DestinationLocationId()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("DestinationLocationId", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(Nullable<global::System.Guid>), System.Type.EmptyTypes, null);
            }

            internal string getter_947ac(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.DestinationLocationName;
            }

            internal void setter_94efa(ref global::Bralebex.Core.Entities.Document obj, string value)
            {
                obj.DestinationLocationName = value;
            }

            internal System.Reflection.MemberInfo factoryFactory_DestinationLocationName()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("DestinationLocationName", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(string), System.Type.EmptyTypes, null);
            }

            internal string getter_947e7(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.DestinationLocationAddress;
            }

            internal void setter_94ce7(ref global::Bralebex.Core.Entities.Document obj, string value)
            {
                obj.DestinationLocationAddress = value;
            }

            internal System.Reflection.MemberInfo factoryFactory_DestinationLocationAddress()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("DestinationLocationAddress", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(string), System.Type.EmptyTypes, null);
            }

            internal string getter_94d22(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.DestinationLocationCity;
            }

            internal void setter_94d80(ref global::Bralebex.Core.Entities.Document obj, string value)
            {
                obj.DestinationLocationCity = value;
            }

            /// <summary>
            /// Like every Document lookup, this one passes null as the binder and Type.EmptyTypes
            /// for index types, so only the plain DestinationLocationCity string property can be
            /// returned.
            /// </summary>
            internal System.Reflection.MemberInfo factoryFactory_DestinationLocationCity()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("DestinationLocationCity", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(string), System.Type.EmptyTypes, null);
            }

            internal string getter_94db2(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.DestinationLocationPostalCode;
            }

            internal void setter_94e10(ref global::Bralebex.Core.Entities.Document obj, string value)
            {
                obj.DestinationLocationPostalCode = value;
            }

            internal System.Reflection.MemberInfo factoryFactory_DestinationLocationPostalCode()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("DestinationLocationPostalCode", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(string), System.Type.EmptyTypes, null);
            }

            internal string getter_94e42(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.DestinationLocationCountryName;
            }

            /// <summary>
            /// Stores the destination country name as given. It is not derived from any id.
            /// </summary>
            internal void setter_97297(ref global::Bralebex.Core.Entities.Document obj, string value)
            {
                obj.DestinationLocationCountryName = value;
            }

            internal System.Reflection.MemberInfo factoryFactory_DestinationLocationCountryName()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("DestinationLocationCountryName", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(string), System.Type.EmptyTypes, null);
            }

            /// <summary>
            /// ProductId is the last Document property handled here. It reads null when no product
            /// is set.
            /// </summary>
            internal Nullable<global::System.Guid> getter_973aa(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.ProductId;
            }

            internal void setter_98e8a(ref global::Bralebex.Core.Entities.Document obj, Nullable<global::System.Guid> value)
            {
                obj.ProductId = value;
            }

            /// <summary>
            /// Looks up ProductId with typeof(Nullable&lt;Guid&gt;) as the property type. If the
            /// property were declared as a non-nullable Guid, the lookup would return null.
            /// </summary>
            internal System.Reflection.MemberInfo factoryFactory_ProductId()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("ProductId", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(Nullable<global::System.Guid>), System.Type.EmptyTypes, null);
            }

            #pragma warning restore SA1202 // Elements should be ordered by access
        }
    }
}
