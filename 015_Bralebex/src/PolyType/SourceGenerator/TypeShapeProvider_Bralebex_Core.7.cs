/*
 * Builds the ordered list of property shapes for Bralebex.Core.Entities.Document, and builds it
 * again from scratch on every call: ninety entries with Positions 0 to 89, each in the same slot
 * as its Position. Each entry pairs a name and a type shape, both taken from this provider's
 * members, with static getter and setter lambdas and a reflection lookup that runs only when
 * asked. The first 84 entries are Document's own properties: ids, strings, dates, quantities,
 * entity references and lists. The last six are reached through BaseDbEntity. Value-type and
 * string entries set both non-nullable flags, while Nullable<T>, entity and list entries leave
 * them unset.
 */
#nullable enable

#pragma warning disable CS0162 // Unreachable code

using global::PolyType.Abstractions;
using global::PolyType.SourceGenModel;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;

namespace PolyType.SourceGenerator
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PolyType.SourceGenerator.PolyTypeGenerator", "1.4.1+d5aa19cbd1")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    internal sealed partial class TypeShapeProvider_Bralebex_Core : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Returns the property shapes of Document as an array in Position order. It takes no
        /// arguments and keeps no state of its own. The only shared values it reads are the
        /// provider's shape members, such as Document, String, Nullable_Guid and the List_ members,
        /// which it assigns to DeclaringType and PropertyType. The object initializers read those
        /// members when this method runs, not later.
        /// </summary>
        IPropertyShape[] __CreateProperties_Document()
        {
            // A new array and new shape objects are built on every call, so a caller that wants
            // one shared list must keep the result itself. The element type is IPropertyShape, so
            // entries whose value types differ, such as string, int and List<DocumentLine>, can
            // sit side by side. Adding or removing a property means editing this initializer and
            // renumbering the Position values after it by hand.
            return new IPropertyShape[]
            {
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.Nullable<global::System.Guid>>
                {
                    // Position 0 is the first slot, and each later Position is one more than the
                    // one before, matching its index in the array. DocumentTypeId is a
                    // Nullable<Guid>, so a Document without a type id reads back null. Like the
                    // other Nullable<T> entries, it leaves both non-nullable flags unset. Its
                    // companion DocumentType reference is a separate entry at Position 59.
                    Position = 0,
                    Name = @"DocumentTypeId",
                    DeclaringType = Document,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).DocumentTypeId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).DocumentTypeId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"DocumentTypeId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, string>
                {
                    // String entries such as DocumentTypeCode set IsGetterNonNullable and
                    // IsSetterNonNullable, the same pair the value-type entries carry, while the
                    // Guid? ids around them do not. The Getter and Setter are static lambdas that
                    // name the property directly, so renaming it on Document breaks the build
                    // here. The quoted name inside MemberInfoFactory is checked only when that
                    // factory runs.
                    Position = 1,
                    Name = @"DocumentTypeCode",
                    DeclaringType = Document,
                    PropertyType = String,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).DocumentTypeCode,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).DocumentTypeCode = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"DocumentTypeCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, string>
                {
                    // MemberInfoFactory resolves the PropertyInfo only when invoked. It asks for
                    // an instance property, public or not, named DocumentTypeDescription, whose
                    // type is exactly string and which takes no index parameters
                    // (Type.EmptyTypes). GetProperty returns null when nothing matches, so a
                    // mismatch between this literal and the real property shows up as a missing
                    // PropertyInfo at run time, not as a compile error.
                    Position = 2,
                    Name = @"DocumentTypeDescription",
                    DeclaringType = Document,
                    PropertyType = String,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).DocumentTypeDescription,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).DocumentTypeDescription = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"DocumentTypeDescription", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.Nullable<global::System.Guid>>
                {
                    // CreatedByEmployeeId, like UpdatedByEmployeeId at Position 5, has no matching
                    // entity-reference entry later in the array. Most Guid? ids here do pair with
                    // a reference from Position 59 on. IsGetterPublic and IsSetterPublic are true
                    // for this entry and for every other one, so no property in the list is
                    // described as having non-public accessors.
                    Position = 3,
                    Name = @"CreatedByEmployeeId",
                    DeclaringType = Document,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).CreatedByEmployeeId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).CreatedByEmployeeId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"CreatedByEmployeeId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, string>
                {
                    // The employee name is a property of Document itself, so the Getter reads it
                    // without going through any other object. The Setter takes obj by ref, casts
                    // it to Document and assigns. Because Document is cast and used as a reference
                    // here, the write lands on the same instance the caller passed in.
                    Position = 4,
                    Name = @"CreatedByEmployeeName",
                    DeclaringType = Document,
                    PropertyType = String,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).CreatedByEmployeeName,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).CreatedByEmployeeName = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"CreatedByEmployeeName", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.Nullable<global::System.Guid>>
                {
                    // The Setter accepts null for this Guid? property, which clears the id. No
                    // entry in this method checks that a non-null value refers to anything.
                    // Positions 3 to 6 form two id-and-name pairs, created-by and then updated-by,
                    // and keep that order in the array.
                    Position = 5,
                    Name = @"UpdatedByEmployeeId",
                    DeclaringType = Document,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).UpdatedByEmployeeId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).UpdatedByEmployeeId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"UpdatedByEmployeeId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, string>
                {
                    // Setting UpdatedByEmployeeName through this shape assigns only this one
                    // property. The shape ties it to no other entry, so keeping it in step with
                    // UpdatedByEmployeeId or with UpdatedByUserId at Position 86 is not done here.
                    // Like every string entry, it carries both non-nullable flags.
                    Position = 6,
                    Name = @"UpdatedByEmployeeName",
                    DeclaringType = Document,
                    PropertyType = String,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).UpdatedByEmployeeName,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).UpdatedByEmployeeName = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"UpdatedByEmployeeName", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.Nullable<global::System.Guid>>
                {
                    // SeriesId and the Series reference at Position 60 are two independent shapes
                    // over two properties: writing one through its Setter does nothing to the
                    // other from this code's side. Both leave the non-nullable flags unset. Here
                    // that is because Nullable<Guid> admits null; for Series it follows the
                    // pattern of every entity reference in the list.
                    Position = 7,
                    Name = @"SeriesId",
                    DeclaringType = Document,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).SeriesId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).SeriesId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"SeriesId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, string>
                {
                    // PropertyType is the provider's String member, the same shape object shared
                    // by all 26 string entries. A change to how that shape behaves therefore
                    // affects every one of them at once, not SeriesCode alone.
                    Position = 8,
                    Name = @"SeriesCode",
                    DeclaringType = Document,
                    PropertyType = String,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).SeriesCode,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).SeriesCode = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"SeriesCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, int>
                {
                    // Number is the only int entry and uses the Int32 shape. As a value type it
                    // can never hold null, which is why both non-nullable flags are set. A Number
                    // that was never assigned and has no initializer reads back 0, so through this
                    // Getter 0 and "not set" look the same.
                    Position = 9,
                    Name = @"Number",
                    DeclaringType = Document,
                    PropertyType = Int32,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).Number,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).Number = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"Number", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.Nullable<global::System.Guid>>
                {
                    // DocumentStatusId is a Guid? kept apart from two other entries: the
                    // DocumentStatus reference at Position 61 and the DocumentStatusChanges list
                    // at Position 81. All three are read and written on their own through their
                    // own lambdas, and none of them updates the others.
                    Position = 10,
                    Name = @"DocumentStatusId",
                    DeclaringType = Document,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).DocumentStatusId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).DocumentStatusId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"DocumentStatusId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, string>
                {
                    // Barcode is plain string data with no id beside it. MemberInfoFactory passes
                    // typeof(string) as the expected property type. If Barcode's declared type
                    // changed, reflection would find no property with both that name and that type
                    // and would return null, even though the name still matches.
                    Position = 11,
                    Name = @"Barcode",
                    DeclaringType = Document,
                    PropertyType = String,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).Barcode,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).Barcode = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"Barcode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.DateTime>
                {
                    // Date is a non-nullable DateTime, unlike the Nullable<DateTime> dates at
                    // Positions 13 and 49 to 54, so it always yields a value. A Date that was
                    // never assigned and has no initializer reads as DateTime.MinValue. Date
                    // shares the DateTime shape with the two audit timestamps at Positions 87 and
                    // 88.
                    Position = 12,
                    Name = @"Date",
                    DeclaringType = Document,
                    PropertyType = DateTime,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).Date,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).Date = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"Date", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.Nullable<global::System.DateTime>>
                {
                    // PlannedProductionDate uses the Nullable_DateTime shape, so it can read back
                    // null and its non-nullable flags stay unset. It is the first of seven
                    // Nullable<DateTime> entries; the other six sit together at Positions 49 to
                    // 54.
                    Position = 13,
                    Name = @"PlannedProductionDate",
                    DeclaringType = Document,
                    PropertyType = Nullable_DateTime,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).PlannedProductionDate,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).PlannedProductionDate = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"PlannedProductionDate", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.DateTime>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.Nullable<global::System.Guid>>
                {
                    // RelatedDocumentId holds the id of another Document. Its matching
                    // RelatedDocument reference at Position 62 uses the Document shape itself as
                    // its PropertyType. The id form carries no such self-reference, since it is a
                    // plain Nullable<Guid>.
                    Position = 14,
                    Name = @"RelatedDocumentId",
                    DeclaringType = Document,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).RelatedDocumentId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).RelatedDocumentId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"RelatedDocumentId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.Nullable<global::System.Guid>>
                {
                    // OriginLocationId starts a block of six origin entries, Positions 15 to 20:
                    // one Guid? id followed by five strings. Each string Getter reads a property
                    // declared on Document, not one on the OriginLocation reference at Position
                    // 66.
                    Position = 15,
                    Name = @"OriginLocationId",
                    DeclaringType = Document,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).OriginLocationId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).OriginLocationId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"OriginLocationId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, string>
                {
                    // OriginLocationName is read and written as a property of Document. The shape
                    // list offers no path from it to the Location at Position 66, so a consumer
                    // walking these shapes sees the name and the reference as unrelated values.
                    Position = 16,
                    Name = @"OriginLocationName",
                    DeclaringType = Document,
                    PropertyType = String,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).OriginLocationName,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).OriginLocationName = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"OriginLocationName", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, string>
                {
                    // Like the other origin strings, OriginLocationAddress sets both non-nullable
                    // flags, so the shape describes it the same way as a value-type property in
                    // this respect. The OriginLocation reference at Position 66 leaves both flags
                    // unset.
                    Position = 17,
                    Name = @"OriginLocationAddress",
                    DeclaringType = Document,
                    PropertyType = String,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).OriginLocationAddress,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).OriginLocationAddress = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"OriginLocationAddress", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, string>
                {
                    // The reflection lookup for OriginLocationCity includes NonPublic in its
                    // binding flags, so it would still find the property if its accessors became
                    // non-public. IsGetterPublic, IsSetterPublic and the direct property access in
                    // the lambdas all assume public accessors, so these parts must change together
                    // with the property's accessibility.
                    Position = 18,
                    Name = @"OriginLocationCity",
                    DeclaringType = Document,
                    PropertyType = String,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).OriginLocationCity,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).OriginLocationCity = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"OriginLocationCity", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, string>
                {
                    // OriginLocationPostalCode's Getter reads the property each time it is called,
                    // not a value captured when the shape was built. A later change on the
                    // Document is therefore visible at once through this shape.
                    Position = 19,
                    Name = @"OriginLocationPostalCode",
                    DeclaringType = Document,
                    PropertyType = String,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).OriginLocationPostalCode,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).OriginLocationPostalCode = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"OriginLocationPostalCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, string>
                {
                    // OriginLocationCountryName closes the origin block at Position 20. The
                    // destination block at Positions 28 to 33 repeats the same layout, one Guid?
                    // id and then five strings in the same order: name, address, city, postal
                    // code, country name.
                    Position = 20,
                    Name = @"OriginLocationCountryName",
                    DeclaringType = Document,
                    PropertyType = String,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).OriginLocationCountryName,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).OriginLocationCountryName = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"OriginLocationCountryName", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.Nullable<global::System.Guid>>
                {
                    // CustomerId pairs with the Customer reference at Position 64 and with
                    // CustomerName right after it. DeliveryCustomerAddressId at Position 23 is a
                    // further Guid? with its own CustomerAddress reference at Position 65. A
                    // Document can therefore carry a customer id and a delivery address id that
                    // each change on their own.
                    Position = 21,
                    Name = @"CustomerId",
                    DeclaringType = Document,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).CustomerId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).CustomerId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"CustomerId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, string>
                {
                    // CustomerName is marked non-nullable like every string entry, while the
                    // Customer reference at Position 64 is not. Nothing here compares the name
                    // with that reference or fills one from the other.
                    Position = 22,
                    Name = @"CustomerName",
                    DeclaringType = Document,
                    PropertyType = String,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).CustomerName,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).CustomerName = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"CustomerName", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.Nullable<global::System.Guid>>
                {
                    // DeliveryCustomerAddressId has no name or address strings beside it, unlike
                    // the origin and destination ids. Reading any delivery address detail through
                    // these shapes means going through the CustomerAddress reference at Position
                    // 65.
                    Position = 23,
                    Name = @"DeliveryCustomerAddressId",
                    DeclaringType = Document,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).DeliveryCustomerAddressId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).DeliveryCustomerAddressId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"DeliveryCustomerAddressId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.Nullable<global::System.Guid>>
                {
                    // SupplierId starts a group of four entries, Positions 24 to 27: the id,
                    // SupplierName, then two reference strings. Under the shape's flags, the id is
                    // the only one of the four that may be null.
                    Position = 24,
                    Name = @"SupplierId",
                    DeclaringType = Document,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).SupplierId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).SupplierId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"SupplierId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, string>
                {
                    // SupplierName's Setter assigns the value it receives directly, with no
                    // trimming or length check in this code. Any rule on supplier names therefore
                    // has to live in the Document property or in its callers.
                    Position = 25,
                    Name = @"SupplierName",
                    DeclaringType = Document,
                    PropertyType = String,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).SupplierName,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).SupplierName = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"SupplierName", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, string>
                {
                    // SupplierDocumentReference is a string separate from Number at Position 9 and
                    // Barcode at Position 11. The three are distinct properties, and setting one
                    // through its shape leaves the others as they were.
                    Position = 26,
                    Name = @"SupplierDocumentReference",
                    DeclaringType = Document,
                    PropertyType = String,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).SupplierDocumentReference,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).SupplierDocumentReference = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"SupplierDocumentReference", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, string>
                {
                    // CustomerDocumentReference mirrors the supplier reference just above it: the
                    // same string type, the same String shape and both flags set. Its
                    // MemberInfoFactory differs only in the property name it looks up.
                    Position = 27,
                    Name = @"CustomerDocumentReference",
                    DeclaringType = Document,
                    PropertyType = String,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).CustomerDocumentReference,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).CustomerDocumentReference = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"CustomerDocumentReference", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.Nullable<global::System.Guid>>
                {
                    // DestinationLocationId opens the destination block, Positions 28 to 33, laid
                    // out exactly like the origin block at Positions 15 to 20. Its reference
                    // counterpart is DestinationLocation at Position 67, which shares the Location
                    // shape with OriginLocation.
                    Position = 28,
                    Name = @"DestinationLocationId",
                    DeclaringType = Document,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).DestinationLocationId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).DestinationLocationId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"DestinationLocationId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, string>
                {
                    // DestinationLocationName and OriginLocationName are distinct Document
                    // properties with their own lambdas. A Document can therefore report the same
                    // name for both or different ones, and no entry here checks or links them.
                    Position = 29,
                    Name = @"DestinationLocationName",
                    DeclaringType = Document,
                    PropertyType = String,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).DestinationLocationName,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).DestinationLocationName = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"DestinationLocationName", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, string>
                {
                    // The destination address, city and postal code are three separate strings,
                    // not one formatted field. A consumer that wants a full address must read
                    // Positions 30 to 32, together with the country name at 33, and combine them
                    // itself.
                    Position = 30,
                    Name = @"DestinationLocationAddress",
                    DeclaringType = Document,
                    PropertyType = String,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).DestinationLocationAddress,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).DestinationLocationAddress = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"DestinationLocationAddress", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, string>
                {
                    // Each entry, this one included, is written inline with a Position value typed
                    // by hand, and nothing checks that value against the array index.
                    // DestinationLocationCity stays correct at 31 only while the entries before it
                    // are neither removed nor reordered.
                    Position = 31,
                    Name = @"DestinationLocationCity",
                    DeclaringType = Document,
                    PropertyType = String,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).DestinationLocationCity,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).DestinationLocationCity = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"DestinationLocationCity", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, string>
                {
                    // The destination postal code is a string, not a number. Values are stored and
                    // returned exactly as given, with no numeric conversion that could drop
                    // leading zeros or reject letters.
                    Position = 32,
                    Name = @"DestinationLocationPostalCode",
                    DeclaringType = Document,
                    PropertyType = String,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).DestinationLocationPostalCode,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).DestinationLocationPostalCode = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"DestinationLocationPostalCode", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, string>
                {
                    // DestinationLocationCountryName ends the destination block at Position 33.
                    // The ids that follow at Positions 34 to 38 are all Nullable<Guid> with no
                    // name strings beside them.
                    Position = 33,
                    Name = @"DestinationLocationCountryName",
                    DeclaringType = Document,
                    PropertyType = String,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).DestinationLocationCountryName,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).DestinationLocationCountryName = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"DestinationLocationCountryName", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.Nullable<global::System.Guid>>
                {
                    // ProductId pairs with the Product reference at Position 68. The five ids at
                    // Positions 34 to 38 are in the same order as their references at Positions 68
                    // to 72, so the two runs can be checked against each other when a pair is
                    // added.
                    Position = 34,
                    Name = @"ProductId",
                    DeclaringType = Document,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).ProductId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).ProductId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"ProductId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.Nullable<global::System.Guid>>
                {
                    // BOMId keeps its all-capital spelling in both the Name literal and the
                    // reflection lookup. Both strings must match the property name exactly,
                    // because GetProperty compares names case-sensitively when
                    // BindingFlags.IgnoreCase is not passed, as it is not here.
                    Position = 35,
                    Name = @"BOMId",
                    DeclaringType = Document,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).BOMId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).BOMId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"BOMId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.Nullable<global::System.Guid>>
                {
                    // ProductPackagingId and ProductPackaging at Position 70 use different
                    // PropertyType shapes, Nullable_Guid and ProductPackaging. A consumer
                    // therefore sees the first as a nullable scalar and the second as an object
                    // with its own list of properties.
                    Position = 36,
                    Name = @"ProductPackagingId",
                    DeclaringType = Document,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).ProductPackagingId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).ProductPackagingId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"ProductPackagingId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.Nullable<global::System.Guid>>
                {
                    // EggGraderId follows the same Guid? pattern as the other ids: no non-nullable
                    // flags, a possible null, and the EggGrader reference as a separate entry at
                    // Position 71. A list of DocumentEggGradingResult items is also exposed, as
                    // its own entry at Position 83.
                    Position = 37,
                    Name = @"EggGraderId",
                    DeclaringType = Document,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).EggGraderId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).EggGraderId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"EggGraderId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.Nullable<global::System.Guid>>
                {
                    // ProductionRunId is one of three ids whose names start with Production, along
                    // with ProductionBatchId at Position 48 and ProductionLotId at Position 55.
                    // Each has its own reference entry, at Positions 72, 77 and 76, and a list of
                    // DocumentProductionBatch items sits at Position 82.
                    Position = 38,
                    Name = @"ProductionRunId",
                    DeclaringType = Document,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).ProductionRunId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).ProductionRunId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"ProductionRunId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.Nullable<global::System.Guid>>
                {
                    // CarrierId begins a group at Positions 39 to 47 that mixes three Guid? ids
                    // (CarrierId, DriverId, VehicleId) with six strings. Only the ids have
                    // reference counterparts, at Positions 73 to 75.
                    Position = 39,
                    Name = @"CarrierId",
                    DeclaringType = Document,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).CarrierId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).CarrierId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"CarrierId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, string>
                {
                    // CarrierName is the first string of the carrier, driver and vehicle group,
                    // and like the others it sets both non-nullable flags. The Carrier reference
                    // at Position 73 does not set them, so the shape describes the name as never
                    // null while the object may be null.
                    Position = 40,
                    Name = @"CarrierName",
                    DeclaringType = Document,
                    PropertyType = String,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).CarrierName,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).CarrierName = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"CarrierName", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, string>
                {
                    // CarrierGln is used as it stands, in both the Name literal and the lookup. To
                    // the shape the value is a plain string: the Setter assigns whatever it
                    // receives, with no format or length check.
                    Position = 41,
                    Name = @"CarrierGln",
                    DeclaringType = Document,
                    PropertyType = String,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).CarrierGln,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).CarrierGln = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"CarrierGln", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, string>
                {
                    // LicensePlate and VehicleLicensePlate at Position 47 are two different
                    // Document properties with separate shapes. A Document can hold two different
                    // plate values, and nothing here copies one into the other or checks that they
                    // match.
                    Position = 42,
                    Name = @"LicensePlate",
                    DeclaringType = Document,
                    PropertyType = String,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).LicensePlate,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).LicensePlate = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"LicensePlate", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.Nullable<global::System.Guid>>
                {
                    // DriverId and DriverName at Positions 43 and 44 form an id-and-name pair like
                    // the employee pairs at Positions 3 to 6. The Driver reference at Position 74
                    // is a third, separate entry.
                    Position = 43,
                    Name = @"DriverId",
                    DeclaringType = Document,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).DriverId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).DriverId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"DriverId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, string>
                {
                    // DriverName's Setter casts obj to Document before assigning, the same form
                    // used by every entry for a property declared on Document. Only the six
                    // entries from Position 84 on cast to BaseDbEntity instead.
                    Position = 44,
                    Name = @"DriverName",
                    DeclaringType = Document,
                    PropertyType = String,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).DriverName,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).DriverName = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"DriverName", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.Nullable<global::System.Guid>>
                {
                    // VehicleId is followed by two vehicle strings rather than one, VehicleModel
                    // and VehicleLicensePlate. The Vehicle reference at Position 75 is a third,
                    // separate way these shapes expose vehicle data.
                    Position = 45,
                    Name = @"VehicleId",
                    DeclaringType = Document,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).VehicleId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).VehicleId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"VehicleId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, string>
                {
                    // VehicleModel is read straight from Document by a static lambda. Such lambdas
                    // cannot capture state, so one shape instance works for any Document passed to
                    // it and holds no data of its own about any document.
                    Position = 46,
                    Name = @"VehicleModel",
                    DeclaringType = Document,
                    PropertyType = String,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).VehicleModel,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).VehicleModel = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"VehicleModel", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, string>
                {
                    // VehicleLicensePlate is the last string among Document's own properties.
                    // Every later entry is an id, a date, a quantity, a reference, a list or an
                    // inherited member.
                    Position = 47,
                    Name = @"VehicleLicensePlate",
                    DeclaringType = Document,
                    PropertyType = String,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).VehicleLicensePlate,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).VehicleLicensePlate = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"VehicleLicensePlate", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.Nullable<global::System.Guid>>
                {
                    // ProductionBatchId holds a single Guid?, while the DocumentProductionBatches
                    // list at Position 82 can hold many items. The shapes keep the id and the list
                    // apart, and setting one does not change the other.
                    Position = 48,
                    Name = @"ProductionBatchId",
                    DeclaringType = Document,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).ProductionBatchId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).ProductionBatchId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"ProductionBatchId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.Nullable<global::System.DateTime>>
                {
                    // LayDate begins a run of six Nullable<DateTime> entries, Positions 49 to 54.
                    // All use the Nullable_DateTime shape and leave the non-nullable flags unset.
                    // Any of them can read back null, unlike Date at Position 12, which always has
                    // a value.
                    Position = 49,
                    Name = @"LayDate",
                    DeclaringType = Document,
                    PropertyType = Nullable_DateTime,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).LayDate,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).LayDate = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"LayDate", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.DateTime>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.Nullable<global::System.DateTime>>
                {
                    // ProductionDate and PlannedProductionDate at Position 13 are separate
                    // nullable properties. The shapes impose no order between them, so a
                    // ProductionDate earlier than the planned date passes through unchanged.
                    Position = 50,
                    Name = @"ProductionDate",
                    DeclaringType = Document,
                    PropertyType = Nullable_DateTime,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).ProductionDate,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).ProductionDate = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"ProductionDate", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.DateTime>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.Nullable<global::System.DateTime>>
                {
                    // DispatchDate's Getter returns the Nullable<DateTime> as it is, so callers
                    // must check HasValue, or compare with null, before reading Value. Reading
                    // Value when no date is set throws InvalidOperationException.
                    Position = 51,
                    Name = @"DispatchDate",
                    DeclaringType = Document,
                    PropertyType = Nullable_DateTime,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).DispatchDate,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).DispatchDate = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"DispatchDate", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.DateTime>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.Nullable<global::System.DateTime>>
                {
                    // Neither lambda converts EstimatedArrivalDate between local and universal
                    // time, so the value keeps whatever DateTimeKind it was stored with. DateTime
                    // comparisons ignore the kind and compare raw ticks, so mixing kinds gives
                    // misleading comparisons.
                    Position = 52,
                    Name = @"EstimatedArrivalDate",
                    DeclaringType = Document,
                    PropertyType = Nullable_DateTime,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).EstimatedArrivalDate,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).EstimatedArrivalDate = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"EstimatedArrivalDate", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.DateTime>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.Nullable<global::System.DateTime>>
                {
                    // ShipmentDate and DispatchDate at Position 51 are distinct properties with
                    // their own shapes. No entry copies one to the other or requires both to be
                    // set.
                    Position = 53,
                    Name = @"ShipmentDate",
                    DeclaringType = Document,
                    PropertyType = Nullable_DateTime,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).ShipmentDate,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).ShipmentDate = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"ShipmentDate", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.DateTime>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.Nullable<global::System.DateTime>>
                {
                    // PromisedDeliveryDate closes the run of nullable dates at Position 54. A null
                    // and a real date pass through the same Getter and Setter. The nullability
                    // shows only in the Nullable_DateTime PropertyType and the unset flags.
                    Position = 54,
                    Name = @"PromisedDeliveryDate",
                    DeclaringType = Document,
                    PropertyType = Nullable_DateTime,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).PromisedDeliveryDate,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).PromisedDeliveryDate = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"PromisedDeliveryDate", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.DateTime>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.Nullable<global::System.Guid>>
                {
                    // ProductionLotId's reference counterpart is named ProductionLot, at Position
                    // 76, but its shape is Lot. Because the property name and the type name
                    // differ, searching by type name alone will not find this pair.
                    Position = 55,
                    Name = @"ProductionLotId",
                    DeclaringType = Document,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).ProductionLotId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).ProductionLotId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"ProductionLotId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, decimal>
                {
                    // TotalQuantity starts three decimal entries, Positions 56 to 58, all on the
                    // Decimal shape with both non-nullable flags set. The shape does not compute
                    // TotalQuantity from DocumentLines or from any other entry; it reads and
                    // writes the Document property directly.
                    Position = 56,
                    Name = @"TotalQuantity",
                    DeclaringType = Document,
                    PropertyType = Decimal,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).TotalQuantity,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).TotalQuantity = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"TotalQuantity", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, decimal>
                {
                    // QuantityPlanned is a decimal, so it keeps the scale it was given: 10 and
                    // 10.00 read back with the digits they were stored with, though they compare
                    // equal. A value that was never assigned and has no initializer reads as 0.
                    Position = 57,
                    Name = @"QuantityPlanned",
                    DeclaringType = Document,
                    PropertyType = Decimal,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).QuantityPlanned,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).QuantityPlanned = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"QuantityPlanned", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, decimal>
                {
                    // QuantityProduced is a property separate from QuantityPlanned. The shapes
                    // neither compare the two nor stop one from exceeding the other: a plan of 100
                    // with 120 produced reads back exactly as written.
                    Position = 58,
                    Name = @"QuantityProduced",
                    DeclaringType = Document,
                    PropertyType = Decimal,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).QuantityProduced,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).QuantityProduced = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"QuantityProduced", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::Bralebex.Core.Entities.DocumentType>
                {
                    // DocumentType starts the entity references, Positions 59 to 77. None of them
                    // set the non-nullable flags. Each uses the shape of the type it refers to, so
                    // a consumer walking the graph moves from Document into those types' own
                    // property lists.
                    Position = 59,
                    Name = @"DocumentType",
                    DeclaringType = Document,
                    PropertyType = DocumentType,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).DocumentType,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).DocumentType = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"DocumentType", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.DocumentType), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::Bralebex.Core.Entities.Series>
                {
                    // Series is the object form of SeriesId at Position 7. Its Setter replaces the
                    // whole reference and assigns only Series, so it does not copy the new
                    // object's id into SeriesId.
                    Position = 60,
                    Name = @"Series",
                    DeclaringType = Document,
                    PropertyType = Series,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).Series,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).Series = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"Series", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.Series), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::Bralebex.Core.Entities.DocumentStatus>
                {
                    // DocumentStatus is a single reference, while DocumentStatusChanges at
                    // Position 81 is a list. Both are exposed, and the shapes define no order or
                    // link between the current status and the list's items.
                    Position = 61,
                    Name = @"DocumentStatus",
                    DeclaringType = Document,
                    PropertyType = DocumentStatus,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).DocumentStatus,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).DocumentStatus = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"DocumentStatus", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.DocumentStatus), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::Bralebex.Core.Entities.Document>
                {
                    // RelatedDocument's PropertyType is the Document shape itself, the same member
                    // used as DeclaringType, so the shape graph loops back to its start. A
                    // consumer walking property types from Document reaches Document again here
                    // and must handle that cycle. At run time a chain of related documents can be
                    // of any length.
                    Position = 62,
                    Name = @"RelatedDocument",
                    DeclaringType = Document,
                    PropertyType = Document,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).RelatedDocument,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).RelatedDocument = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"RelatedDocument", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.Document), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::Bralebex.Core.Entities.Supplier>
                {
                    // Supplier and Customer, at this Position and the next, are both references
                    // with the non-nullable flags unset. Through these shapes a Document can carry
                    // either one, both or neither, and nothing here requires a choice.
                    Position = 63,
                    Name = @"Supplier",
                    DeclaringType = Document,
                    PropertyType = Supplier,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).Supplier,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).Supplier = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"Supplier", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.Supplier), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::Bralebex.Core.Entities.Customer>
                {
                    // Customer is the object form of CustomerId at Position 21 and sits near
                    // CustomerName at 22. The three are separate properties, and the Customer
                    // shape, not the String shape, describes what this entry holds.
                    Position = 64,
                    Name = @"Customer",
                    DeclaringType = Document,
                    PropertyType = Customer,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).Customer,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).Customer = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"Customer", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.Customer), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::Bralebex.Core.Entities.CustomerAddress>
                {
                    // DeliveryCustomerAddress uses the CustomerAddress shape, not the Location
                    // shape used by the origin and destination references. Delivery addresses and
                    // locations are therefore described by different property lists.
                    Position = 65,
                    Name = @"DeliveryCustomerAddress",
                    DeclaringType = Document,
                    PropertyType = CustomerAddress,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).DeliveryCustomerAddress,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).DeliveryCustomerAddress = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"DeliveryCustomerAddress", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.CustomerAddress), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::Bralebex.Core.Entities.Location>
                {
                    // OriginLocation and DestinationLocation at Position 67 both use the same
                    // Location shape member. They differ only in Name, Position and the property
                    // each lambda reads.
                    Position = 66,
                    Name = @"OriginLocation",
                    DeclaringType = Document,
                    PropertyType = Location,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).OriginLocation,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).OriginLocation = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"OriginLocation", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.Location), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::Bralebex.Core.Entities.Location>
                {
                    // DestinationLocation's MemberInfoFactory asks for a property of type Location
                    // named DestinationLocation. Both location entries share a type, but each
                    // lookup is pinned to its own property by name.
                    Position = 67,
                    Name = @"DestinationLocation",
                    DeclaringType = Document,
                    PropertyType = Location,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).DestinationLocation,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).DestinationLocation = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"DestinationLocation", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.Location), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::Bralebex.Core.Entities.Product>
                {
                    // Product is the object counterpart of ProductId at Position 34. Nothing in
                    // this shape fills Product from ProductId, and setting the id through its
                    // shape leaves this reference as it was.
                    Position = 68,
                    Name = @"Product",
                    DeclaringType = Document,
                    PropertyType = Product,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).Product,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).Product = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"Product", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.Product), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::Bralebex.Core.Entities.BOM>
                {
                    // The BOM entry uses a shape member with the same all-capital name as the
                    // type. The lookup passes typeof(BOM) as the expected property type, so the
                    // PropertyInfo it finds must be of exactly that type.
                    Position = 69,
                    Name = @"BOM",
                    DeclaringType = Document,
                    PropertyType = BOM,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).BOM,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).BOM = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"BOM", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.BOM), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::Bralebex.Core.Entities.ProductPackaging>
                {
                    // ProductPackaging and its id at Position 36 complete the packaging pair. The
                    // PackagingMaterialAllocations list at Position 80 is a separate collection
                    // entry with its own shape.
                    Position = 70,
                    Name = @"ProductPackaging",
                    DeclaringType = Document,
                    PropertyType = ProductPackaging,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).ProductPackaging,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).ProductPackaging = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"ProductPackaging", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.ProductPackaging), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::Bralebex.Core.Entities.EggGrader>
                {
                    // EggGrader is a single reference. Like the other references at Positions 59
                    // to 77, its Setter accepts null, since neither non-nullable flag is set. The
                    // lambda itself writes only EggGrader, not EggGraderId.
                    Position = 71,
                    Name = @"EggGrader",
                    DeclaringType = Document,
                    PropertyType = EggGrader,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).EggGrader,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).EggGrader = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"EggGrader", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.EggGrader), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::Bralebex.Core.Entities.ProductionRun>
                {
                    // ProductionRun is the object side of ProductionRunId at Position 38. The
                    // Getter and Setter are typed by the generic argument ProductionRun, so if the
                    // Document property's type changed to one not convertible to and from it, this
                    // entry would fail to compile.
                    Position = 72,
                    Name = @"ProductionRun",
                    DeclaringType = Document,
                    PropertyType = ProductionRun,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).ProductionRun,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).ProductionRun = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"ProductionRun", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.ProductionRun), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::Bralebex.Core.Entities.Carrier>
                {
                    // Carrier is the object counterpart of CarrierId. CarrierName and CarrierGln
                    // at Positions 40 and 41 are read from Document itself, not from this
                    // reference, so nothing here keeps them in step with the Carrier object.
                    Position = 73,
                    Name = @"Carrier",
                    DeclaringType = Document,
                    PropertyType = Carrier,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).Carrier,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).Carrier = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"Carrier", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.Carrier), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::Bralebex.Core.Entities.Driver>
                {
                    // Driver is a reference, like Carrier before it and Vehicle after it. The
                    // three references sit together at Positions 73 to 75, in the same order as
                    // their ids at Positions 39, 43 and 45.
                    Position = 74,
                    Name = @"Driver",
                    DeclaringType = Document,
                    PropertyType = Driver,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).Driver,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).Driver = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"Driver", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.Driver), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::Bralebex.Core.Entities.Vehicle>
                {
                    // Vehicle's Setter assigns only the Vehicle property. This lambda leaves
                    // VehicleId, VehicleModel and VehicleLicensePlate at Positions 45 to 47 as
                    // they were.
                    Position = 75,
                    Name = @"Vehicle",
                    DeclaringType = Document,
                    PropertyType = Vehicle,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).Vehicle,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).Vehicle = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"Vehicle", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.Vehicle), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::Bralebex.Core.Entities.Lot>
                {
                    // This entry is named ProductionLot but typed through the Lot shape and the
                    // typeof(Lot) lookup. Renaming the property means updating the Name, the
                    // lambdas and the MemberInfoFactory string together, and only the lambdas
                    // would be caught at build time.
                    Position = 76,
                    Name = @"ProductionLot",
                    DeclaringType = Document,
                    PropertyType = Lot,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).ProductionLot,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).ProductionLot = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"ProductionLot", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.Lot), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::Bralebex.Core.Entities.ProductionBatch>
                {
                    // ProductionBatch is the last entity reference, at Position 77. The next six
                    // entries are lists, each typed as List<T> and described by its own List_
                    // shape member.
                    Position = 77,
                    Name = @"ProductionBatch",
                    DeclaringType = Document,
                    PropertyType = ProductionBatch,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).ProductionBatch,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).ProductionBatch = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"ProductionBatch", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.ProductionBatch), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentLine>>
                {
                    // DocumentLines is the first of six List<T> entries. The Getter returns
                    // whatever the Document property yields, and the Setter assigns a whole list
                    // in one step; the shape has no add or remove for single items. Neither
                    // non-nullable flag is set, so the shape does not rule out a null list.
                    Position = 78,
                    Name = @"DocumentLines",
                    DeclaringType = Document,
                    PropertyType = List_DocumentLine,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).DocumentLines,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).DocumentLines = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"DocumentLines", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentLine>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentLineAllocation>>
                {
                    // DocumentLineAllocations is a property of Document, not of each DocumentLine.
                    // The shape therefore exposes the allocations as one flat list beside the
                    // lines at Position 78.
                    Position = 79,
                    Name = @"DocumentLineAllocations",
                    DeclaringType = Document,
                    PropertyType = List_DocumentLineAllocation,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).DocumentLineAllocations,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).DocumentLineAllocations = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"DocumentLineAllocations", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentLineAllocation>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackagingMaterialAllocation>>
                {
                    // PackagingMaterialAllocations uses the List_PackagingMaterialAllocation
                    // shape. Its MemberInfoFactory asks for the exact type
                    // List<PackagingMaterialAllocation>, so if the property became another
                    // collection type, such as an array, this lookup would not match it.
                    Position = 80,
                    Name = @"PackagingMaterialAllocations",
                    DeclaringType = Document,
                    PropertyType = List_PackagingMaterialAllocation,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).PackagingMaterialAllocations,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).PackagingMaterialAllocations = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"PackagingMaterialAllocations", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackagingMaterialAllocation>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentStatusChange>>
                {
                    // DocumentStatusChanges is exposed as a List<T>, so its items keep whatever
                    // order the list holds. The shape neither sorts nor removes duplicates on read
                    // or write.
                    Position = 81,
                    Name = @"DocumentStatusChanges",
                    DeclaringType = Document,
                    PropertyType = List_DocumentStatusChange,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).DocumentStatusChanges,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).DocumentStatusChanges = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"DocumentStatusChanges", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentStatusChange>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentProductionBatch>>
                {
                    // DocumentProductionBatches is the list form, beside the single
                    // ProductionBatchId and ProductionBatch entries at Positions 48 and 77. Three
                    // separate entries thus describe batch data, and the shapes do not reconcile
                    // them.
                    Position = 82,
                    Name = @"DocumentProductionBatches",
                    DeclaringType = Document,
                    PropertyType = List_DocumentProductionBatch,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).DocumentProductionBatches,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).DocumentProductionBatches = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"DocumentProductionBatches", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentProductionBatch>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentEggGradingResult>>
                {
                    // DocumentEggGradingResults is the last of Document's own properties, at
                    // Position 83. Every entry after it reads its property through BaseDbEntity.
                    Position = 83,
                    Name = @"DocumentEggGradingResults",
                    DeclaringType = Document,
                    PropertyType = List_DocumentEggGradingResult,
                    Getter = static obj => ((global::Bralebex.Core.Entities.Document)obj).DocumentEggGradingResults,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Document)obj).DocumentEggGradingResults = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Document).GetProperty(@"DocumentEggGradingResults", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentEggGradingResult>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.Nullable<global::System.Guid>>
                {
                    // Id starts the six entries reached through BaseDbEntity, Positions 84 to 89.
                    // DeclaringType is still the Document shape, but the Getter and Setter cast to
                    // BaseDbEntity and MemberInfoFactory looks the property up on
                    // typeof(BaseDbEntity). Id is a Nullable<Guid>, so a Document can read back
                    // with no id.
                    Position = 84,
                    Name = @"Id",
                    DeclaringType = Document,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Bralebex.Core.Entities.BaseDbEntity)obj).Id,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.BaseDbEntity)obj).Id = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty(@"Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.Nullable<global::System.Guid>>
                {
                    // CreatedByUserId, read through BaseDbEntity, is a different property from
                    // CreatedByEmployeeId at Position 3. The two ids are reached through different
                    // types, and no entry links them.
                    Position = 85,
                    Name = @"CreatedByUserId",
                    DeclaringType = Document,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Bralebex.Core.Entities.BaseDbEntity)obj).CreatedByUserId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.BaseDbEntity)obj).CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty(@"CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.Nullable<global::System.Guid>>
                {
                    // UpdatedByUserId pairs with CreatedByUserId just above it. Both are nullable
                    // Guid ids with no name string and no reference entry, unlike the employee ids
                    // declared on Document itself.
                    Position = 86,
                    Name = @"UpdatedByUserId",
                    DeclaringType = Document,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Bralebex.Core.Entities.BaseDbEntity)obj).UpdatedByUserId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.BaseDbEntity)obj).UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty(@"UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.DateTime>
                {
                    // CreatedAt is a non-nullable DateTime, so it sets both flags and always
                    // returns a value. The Setter writes any DateTime it receives, so nothing here
                    // fixes CreatedAt once a Document exists.
                    Position = 87,
                    Name = @"CreatedAt",
                    DeclaringType = Document,
                    PropertyType = DateTime,
                    Getter = static obj => ((global::Bralebex.Core.Entities.BaseDbEntity)obj).CreatedAt,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.BaseDbEntity)obj).CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty(@"CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, global::System.DateTime>
                {
                    // UpdatedAt, like CreatedAt, can be written through its Setter at any time.
                    // Nothing in these shapes sets it when other properties change, and no rule
                    // here keeps it on or after CreatedAt.
                    Position = 88,
                    Name = @"UpdatedAt",
                    DeclaringType = Document,
                    PropertyType = DateTime,
                    Getter = static obj => ((global::Bralebex.Core.Entities.BaseDbEntity)obj).UpdatedAt,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.BaseDbEntity)obj).UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty(@"UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.Document, bool>
                {
                    // IsDeleted is the last entry, at Position 89, and the only bool, on the
                    // Boolean shape with both flags set. To the shape it is an ordinary read-write
                    // property, so a Document with IsDeleted set is still listed and readable
                    // through every entry above.
                    Position = 89,
                    Name = @"IsDeleted",
                    DeclaringType = Document,
                    PropertyType = Boolean,
                    Getter = static obj => ((global::Bralebex.Core.Entities.BaseDbEntity)obj).IsDeleted,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.BaseDbEntity)obj).IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty(@"IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }
    }
}
