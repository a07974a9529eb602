/*
 * Describes the Lot entity to PolyType as a fixed, ordered array of 45 property shapes. Each shape
 * carries the property's name, its position, the shape of its value, typed read and write
 * delegates, and a reflection lookup that runs only when asked for. The declaring-type shape and
 * the value shapes come from other members of this partial provider (Lot, String, Nullable_Guid,
 * PropertyRequirement and the rest), so those members must resolve before any shape here is used.
 * Consumers walk the array in position order, read through Getter, write through Setter where one
 * exists, and check the nullability flags to decide whether null is acceptable.
 */
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds a new array on every call and caches nothing, so repeated calls return distinct
        /// but equivalent shape objects. Each slot is filled by a single object initializer. The
        /// only thing the slots share is their back-reference to the same Lot object shape through
        /// DeclaringType. The layout is: 29 read-write properties at indices 0 to 28, 10
        /// getter-only bool properties at 29 to 38, and 6 more read-write properties at 39 to 44.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_Lot()
        {
            // The length must equal the highest Position plus one: 45 slots, with indices 0
            // through 44 each assigned exactly once below. Adding a property means raising this
            // number and appending a block with the next index. Lowering the number without
            // removing a block throws IndexOutOfRangeException at the extra assignment, and a slot
            // that is never assigned comes back as a null entry.
            global::PolyType.Abstractions.IPropertyShape[] properties = new global::PolyType.Abstractions.IPropertyShape[45];
            // Each entry is typed by two arguments, the declaring type and the property's declared
            // type; here that is string, so the Getter returns a string and the Setter takes one.
            // Code has both nullability flags set, which tells consumers the getter should not
            // yield null and the setter should not receive it. The value! in the Setter only
            // quiets the compiler and does no runtime check, so honouring that promise is up to
            // whoever reads the flags.
            properties[0] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, string>
            {
                // Position mirrors the array index, so a consumer can use either one to find a
                // property. If Position were 1 while the block sat in slot 0, lookups by index and
                // by position would give different answers.
                Position = 0,
                Name = "Code",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = String,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).Code,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Lot)obj).Code = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("Code", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // LotTypeId is a Guid?, which at runtime is Nullable<Guid>, a type distinct from Guid.
            // That is why PropertyType is the Nullable_Guid shape and the reflection lookup passes
            // typeof(Guid?) rather than typeof(Guid). Neither nullability flag is set, so null is
            // a legal value to read or write here.
            properties[1] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, global::System.Guid?>
            {
                // For a Nullable<Guid>, the value! in this block's Setter changes nothing at
                // runtime. A null value is stored as null; the operator only silences the
                // compiler's nullable analysis.
                Position = 1,
                Name = "LotTypeId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).LotTypeId,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Lot)obj).LotTypeId = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("LotTypeId", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // SeriesId uses the same nullable-Guid layout as LotTypeId. The Getter returns the
            // stored Guid? unchanged, so a null id reads back as null and never as Guid.Empty.
            properties[2] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, global::System.Guid?>
            {
                // MemberInfoFactory, present in every block, asks reflection for a public property
                // with this exact name and property type, with no index parameters (that is what
                // the empty Type array means). GetProperty returns null when nothing matches. So
                // if the property on Lot is renamed but the string here is not, the factory yields
                // null, and the ! does not prevent that.
                Position = 2,
                Name = "SeriesId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).SeriesId,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Lot)obj).SeriesId = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("SeriesId", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // ParentId is described only as a Guid? value. Its shape records no link to any other
            // shape, so a consumer sees a plain optional identifier here.
            properties[3] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, global::System.Guid?>
            {
                // DeclaringType casts the provider's Lot member to an object shape of Lot in every
                // block. The cast runs while the array is being built. If that member ever
                // returned a different kind of shape, the first assignment would throw
                // InvalidCastException and the method would return no array.
                Position = 3,
                Name = "ParentId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).ParentId,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Lot)obj).ParentId = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("ParentId", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // ProductionBatchId here and the ProductionBatch property at index 23 are two separate
            // shapes. The shapes do not tie them together: each Setter calls only its own
            // property's setter, so writing one through its shape does not go through the other's
            // delegate.
            properties[4] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, global::System.Guid?>
            {
                // The Getter and Setter lambdas are static, so they cannot capture anything. Each
                // one depends only on the instance it is given (and the value, for setters), which
                // lets one delegate instance serve every Lot.
                Position = 4,
                Name = "ProductionBatchId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).ProductionBatchId,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Lot)obj).ProductionBatchId = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("ProductionBatchId", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // ProductId is the nullable identifier that sits beside the Product property at index
            // 24. Both read-write flags are public, and neither nullability flag is set, so a
            // consumer may clear it by writing null.
            properties[5] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, global::System.Guid?>
            {
                Position = 5,
                Name = "ProductId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).ProductId,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Lot)obj).ProductId = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("ProductId", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // SupplierId pairs by name with the Supplier property at index 25. As with the other
            // Guid? ids, the shape marks it as nullable in both directions.
            properties[6] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, global::System.Guid?>
            {
                Position = 6,
                Name = "SupplierId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).SupplierId,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Lot)obj).SupplierId = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("SupplierId", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // EggProductionSystemId is one of five properties with a matching requirement, Has and
            // Is...Required triple. The others are EggProducerCode at 10, LayDate at 11,
            // ProductionDate at 12 and BestBeforeDate at 13. For this one, the companions are
            // EggProductionSystemRequirement at 16, HasEggProductionSystem at 29 and
            // IsEggProductionSystemRequired at 34, plus the EggProductionSystem object at 21.
            properties[7] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, global::System.Guid?>
            {
                Position = 7,
                Name = "EggProductionSystemId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).EggProductionSystemId,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Lot)obj).EggProductionSystemId = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("EggProductionSystemId", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // TradeLotId is a nullable identifier that sits beside the TradeLot property at index
            // 27. It is readable and writable through the shape, with null permitted.
            properties[8] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, global::System.Guid?>
            {
                Position = 8,
                Name = "TradeLotId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).TradeLotId,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Lot)obj).TradeLotId = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("TradeLotId", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // PackingCenterLocationId matches PackingCenterLocation at index 28 by name. The shape
            // of that companion is Location rather than anything named after the property, so a
            // search by type must look for Location.
            properties[9] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, global::System.Guid?>
            {
                Position = 9,
                Name = "PackingCenterLocationId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).PackingCenterLocationId,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Lot)obj).PackingCenterLocationId = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("PackingCenterLocationId", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // EggProducerCode is a string like Code at index 0, but it sets no nullability flags.
            // Since string and string? are the same runtime type, this difference comes only from
            // how each property is annotated on Lot. Consumers treat this one as optional and Code
            // as required to be non-null.
            properties[10] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, string>
            {
                Position = 10,
                Name = "EggProducerCode",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = String,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).EggProducerCode,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Lot)obj).EggProducerCode = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("EggProducerCode", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // LayDate is a DateTime?, so it uses the Nullable_DateTime shape and a
            // typeof(DateTime?) lookup. A Lot without a lay date reads back as null through the
            // Getter.
            properties[11] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, global::System.DateTime?>
            {
                Position = 11,
                Name = "LayDate",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = Nullable_DateTime,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).LayDate,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Lot)obj).LayDate = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("LayDate", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(global::System.DateTime?), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // ProductionDate uses the same nullable-date layout as LayDate, and its companions are
            // ProductionDateRequirement at 19, HasProductionDate at 32 and
            // IsProductionDateRequired at 37.
            properties[12] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, global::System.DateTime?>
            {
                Position = 12,
                Name = "ProductionDate",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = Nullable_DateTime,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).ProductionDate,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Lot)obj).ProductionDate = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("ProductionDate", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(global::System.DateTime?), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // BestBeforeDate is the last of the three nullable dates; its companions sit at 20, 33
            // and 38. Passing null to its Setter stores null, because value! does nothing for
            // Nullable<DateTime>.
            properties[13] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, global::System.DateTime?>
            {
                Position = 13,
                Name = "BestBeforeDate",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = Nullable_DateTime,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).BestBeforeDate,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Lot)obj).BestBeforeDate = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("BestBeforeDate", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(global::System.DateTime?), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // SupplierLotCode has both non-nullable flags set, as Code does, while EggProducerCode
            // does not. Of the three string properties, consumers should expect null only from
            // EggProducerCode.
            properties[14] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, string>
            {
                Position = 14,
                Name = "SupplierLotCode",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = String,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).SupplierLotCode,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Lot)obj).SupplierLotCode = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("SupplierLotCode", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // SequenceNumber is a long?, and long is the C# alias for System.Int64. So
            // typeof(long?) is Nullable<Int64>, which is why the value shape is named
            // Nullable_Int64 even though the declaration says long.
            properties[15] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, long?>
            {
                Position = 15,
                Name = "SequenceNumber",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = Nullable_Int64,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).SequenceNumber,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Lot)obj).SequenceNumber = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("SequenceNumber", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(long?), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // The requirement properties are PropertyRequirement enums, which are value types.
            // Their Setter assigns value without the ! operator, and both nullability flags are
            // set because an enum field cannot hold null.
            properties[16] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, global::Bralebex.Core.Enums.PropertyRequirement>
            {
                // Positions 16 to 20 hold the five requirement enums, in the same order as their
                // Has properties at 29 to 33 and their Is...Required properties at 34 to 38. For
                // index i in 16..20, the Has property is at i + 13 and the Is...Required property
                // is at i + 18; for example, 17 maps to 30 and 35.
                Position = 16,
                Name = "EggProductionSystemRequirement",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = PropertyRequirement,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).EggProductionSystemRequirement,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Lot)obj).EggProductionSystemRequirement = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("EggProductionSystemRequirement", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(global::Bralebex.Core.Enums.PropertyRequirement), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // EggProducerCodeRequirement is the requirement value tied to EggProducerCode at index
            // 10. It is read and written like the other requirement enums.
            properties[17] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, global::Bralebex.Core.Enums.PropertyRequirement>
            {
                Position = 17,
                Name = "EggProducerCodeRequirement",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = PropertyRequirement,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).EggProducerCodeRequirement,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Lot)obj).EggProducerCodeRequirement = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("EggProducerCodeRequirement", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(global::Bralebex.Core.Enums.PropertyRequirement), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // LayDateRequirement follows the same read-write enum pattern. Its Has and
            // Is...Required counterparts are at 31 and 36, which fits the i + 13 and i + 18
            // offsets (18 + 13 = 31, 18 + 18 = 36).
            properties[18] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, global::Bralebex.Core.Enums.PropertyRequirement>
            {
                Position = 18,
                Name = "LayDateRequirement",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = PropertyRequirement,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).LayDateRequirement,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Lot)obj).LayDateRequirement = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("LayDateRequirement", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(global::Bralebex.Core.Enums.PropertyRequirement), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // ProductionDateRequirement, at position 19, is public and non-nullable in both
            // directions. A consumer writing it must supply a defined or numeric
            // PropertyRequirement value, never null.
            properties[19] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, global::Bralebex.Core.Enums.PropertyRequirement>
            {
                Position = 19,
                Name = "ProductionDateRequirement",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = PropertyRequirement,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).ProductionDateRequirement,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Lot)obj).ProductionDateRequirement = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("ProductionDateRequirement", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(global::Bralebex.Core.Enums.PropertyRequirement), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // BestBeforeDateRequirement ends the run of requirement enums. Its counterparts are
            // HasBestBeforeDate at 33 and IsBestBeforeDateRequired at 38.
            properties[20] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, global::Bralebex.Core.Enums.PropertyRequirement>
            {
                Position = 20,
                Name = "BestBeforeDateRequirement",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = PropertyRequirement,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).BestBeforeDateRequirement,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Lot)obj).BestBeforeDateRequirement = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("BestBeforeDateRequirement", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(global::Bralebex.Core.Enums.PropertyRequirement), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // EggProductionSystem is declared EggProductionSystem?, a nullable reference. That
            // annotation is not part of the runtime type, so the reflection lookup uses
            // typeof(EggProductionSystem) with no ?, unlike the Guid? and DateTime? lookups where
            // ? changes the type. The same object shape is used whether or not the reference is
            // null.
            properties[21] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, global::Bralebex.Core.Entities.EggProductionSystem?>
            {
                Position = 21,
                Name = "EggProductionSystem",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = EggProductionSystem,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).EggProductionSystem,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Lot)obj).EggProductionSystem = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("EggProductionSystem", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(global::Bralebex.Core.Entities.EggProductionSystem), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // LotType holds the related LotType object, with the same nullable-reference pattern.
            // Its identifier is LotTypeId at index 1, and writing either slot through its shape
            // calls only that property's setter.
            properties[22] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, global::Bralebex.Core.Entities.LotType?>
            {
                Position = 22,
                Name = "LotType",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = LotType,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).LotType,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Lot)obj).LotType = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("LotType", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(global::Bralebex.Core.Entities.LotType), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // ProductionBatch is the object counterpart of ProductionBatchId at index 4. Its shape
            // is ProductionBatch, and the missing nullability flags let the navigation be null.
            properties[23] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, global::Bralebex.Core.Entities.ProductionBatch?>
            {
                Position = 23,
                Name = "ProductionBatch",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = ProductionBatch,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).ProductionBatch,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Lot)obj).ProductionBatch = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("ProductionBatch", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(global::Bralebex.Core.Entities.ProductionBatch), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // Product is a nullable reference to the related product. The shape describes it as a
            // full object, so a consumer that walks into it recurses through the Product shape.
            properties[24] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, global::Bralebex.Core.Entities.Product?>
            {
                Position = 24,
                Name = "Product",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = Product,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).Product,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Lot)obj).Product = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("Product", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(global::Bralebex.Core.Entities.Product), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // Supplier points to the Supplier shape. Because no flags are set, a consumer copying
            // a Lot must accept a null Supplier even when SupplierId has a value, since the two
            // slots are independent here.
            properties[25] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, global::Bralebex.Core.Entities.Supplier?>
            {
                Position = 25,
                Name = "Supplier",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = Supplier,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).Supplier,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Lot)obj).Supplier = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("Supplier", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(global::Bralebex.Core.Entities.Supplier), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // Series is the object counterpart of SeriesId at index 2, described with the Series
            // shape and writable with null.
            properties[26] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, global::Bralebex.Core.Entities.Series?>
            {
                Position = 26,
                Name = "Series",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = Series,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).Series,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Lot)obj).Series = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("Series", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(global::Bralebex.Core.Entities.Series), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // TradeLot is a nullable reference to the TradeLot entity, matching TradeLotId at
            // index 8. The typeof lookup again omits the ?.
            properties[27] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, global::Bralebex.Core.Entities.TradeLot?>
            {
                Position = 27,
                Name = "TradeLot",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = TradeLot,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).TradeLot,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Lot)obj).TradeLot = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("TradeLot", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(global::Bralebex.Core.Entities.TradeLot), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // PackingCenterLocation is the one navigation whose property name differs from its
            // type name. The Getter returns a Location, and the lookup searches for a property of
            // type Location named PackingCenterLocation.
            properties[28] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, global::Bralebex.Core.Entities.Location?>
            {
                Position = 28,
                Name = "PackingCenterLocation",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = Location,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).PackingCenterLocation,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Lot)obj).PackingCenterLocation = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("PackingCenterLocation", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(global::Bralebex.Core.Entities.Location), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // From index 29 on, ten bool properties expose only a Getter. They have no Setter, no
            // IsSetterPublic and no setter nullability flag, so a consumer that rebuilds a Lot has
            // nothing to write them with and can only read them. Each one also gets an
            // AttributeFactory that supplies its attributes, unlike the read-write slots.
            properties[29] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, bool>
            {
                // HasEggProductionSystem uses the shared Boolean shape, and IsGetterNonNullable is
                // set because a bool result cannot be null.
                Position = 29,
                Name = "HasEggProductionSystem",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = Boolean,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).HasEggProductionSystem,
                AttributeFactory = __AttributeFactory_Lot_HasEggProductionSystem,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("HasEggProductionSystem", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            };
            // HasEggProducerCode is read-only like its neighbours, and its attributes come from
            // its own factory member, __AttributeFactory_Lot_HasEggProducerCode.
            properties[30] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, bool>
            {
                Position = 30,
                Name = "HasEggProducerCode",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = Boolean,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).HasEggProducerCode,
                AttributeFactory = __AttributeFactory_Lot_HasEggProducerCode,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("HasEggProducerCode", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            };
            // HasLayDate is getter-only. Its value comes from whatever the Lot property computes,
            // and this shape neither stores nor recomputes it.
            properties[31] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, bool>
            {
                Position = 31,
                Name = "HasLayDate",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = Boolean,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).HasLayDate,
                AttributeFactory = __AttributeFactory_Lot_HasLayDate,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("HasLayDate", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            };
            // HasProductionDate occupies position 32 in the Has group. Reading it through the
            // shape calls the entity's getter each time.
            properties[32] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, bool>
            {
                Position = 32,
                Name = "HasProductionDate",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = Boolean,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).HasProductionDate,
                AttributeFactory = __AttributeFactory_Lot_HasProductionDate,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("HasProductionDate", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            };
            // HasBestBeforeDate closes the Has group, and the Is...Required group starts at the
            // next slot.
            properties[33] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, bool>
            {
                Position = 33,
                Name = "HasBestBeforeDate",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = Boolean,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).HasBestBeforeDate,
                AttributeFactory = __AttributeFactory_Lot_HasBestBeforeDate,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("HasBestBeforeDate", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            };
            // IsEggProductionSystemRequired opens the Is...Required group at position 34. It is
            // getter-only with its own attribute factory, like the Has group.
            properties[34] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, bool>
            {
                Position = 34,
                Name = "IsEggProductionSystemRequired",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = Boolean,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).IsEggProductionSystemRequired,
                AttributeFactory = __AttributeFactory_Lot_IsEggProductionSystemRequired,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("IsEggProductionSystemRequired", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            };
            // IsEggProducerCodeRequired pairs with EggProducerCodeRequirement at 17, an offset of
            // 18.
            properties[35] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, bool>
            {
                Position = 35,
                Name = "IsEggProducerCodeRequired",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = Boolean,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).IsEggProducerCodeRequired,
                AttributeFactory = __AttributeFactory_Lot_IsEggProducerCodeRequired,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("IsEggProducerCodeRequired", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            };
            // IsLayDateRequired is read-only. Any attempt to write it through this shape finds no
            // Setter delegate.
            properties[36] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, bool>
            {
                Position = 36,
                Name = "IsLayDateRequired",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = Boolean,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).IsLayDateRequired,
                AttributeFactory = __AttributeFactory_Lot_IsLayDateRequired,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("IsLayDateRequired", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            };
            // IsProductionDateRequired sits at position 37 and follows the same getter-only,
            // attributed pattern.
            properties[37] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, bool>
            {
                Position = 37,
                Name = "IsProductionDateRequired",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = Boolean,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).IsProductionDateRequired,
                AttributeFactory = __AttributeFactory_Lot_IsProductionDateRequired,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("IsProductionDateRequired", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            };
            // IsBestBeforeDateRequired is the last getter-only entry. The six slots after it
            // return to the read-write pattern.
            properties[38] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, bool>
            {
                Position = 38,
                Name = "IsBestBeforeDateRequired",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = Boolean,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).IsBestBeforeDateRequired,
                AttributeFactory = __AttributeFactory_Lot_IsBestBeforeDateRequired,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("IsBestBeforeDateRequired", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            };
            // Id is a Guid? with no nullability flags, so a Lot whose Id is null is fully
            // describable and writable through this shape.
            properties[39] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, global::System.Guid?>
            {
                Position = 39,
                Name = "Id",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).Id,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Lot)obj).Id = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("Id", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // CreatedByUserId and UpdatedByUserId after it are nullable Guid ids with public
            // getters and setters, so either may be null.
            properties[40] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, global::System.Guid?>
            {
                Position = 40,
                Name = "CreatedByUserId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).CreatedByUserId,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Lot)obj).CreatedByUserId = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("CreatedByUserId", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // UpdatedByUserId is laid out identically to CreatedByUserId. Only the name, the
            // position and the property the delegates touch differ.
            properties[41] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, global::System.Guid?>
            {
                Position = 41,
                Name = "UpdatedByUserId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).UpdatedByUserId,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Lot)obj).UpdatedByUserId = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("UpdatedByUserId", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
            };
            // CreatedAt is a plain DateTime, a value type, so it uses the DateTime shape rather
            // than Nullable_DateTime, its Setter has no !, and both flags are set. If the entity
            // never assigns it, the Getter returns default(DateTime).
            properties[42] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, global::System.DateTime>
            {
                Position = 42,
                Name = "CreatedAt",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = DateTime,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).CreatedAt,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Lot)obj).CreatedAt = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("CreatedAt", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // UpdatedAt mirrors CreatedAt: non-nullable, read-write and looked up as
            // typeof(DateTime), so a consumer must always supply a real DateTime value.
            properties[43] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, global::System.DateTime>
            {
                Position = 43,
                Name = "UpdatedAt",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = DateTime,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).UpdatedAt,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Lot)obj).UpdatedAt = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("UpdatedAt", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // IsDeleted uses the same Boolean shape as the getter-only flags at 29 to 38, but it
            // has a Setter and both setter flags. It is the only bool here that can be written
            // through its shape.
            properties[44] = new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Lot, bool>
            {
                Position = 44,
                Name = "IsDeleted",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Lot>)Lot,
                PropertyType = Boolean,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Lot)obj).IsDeleted,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Lot)obj).IsDeleted = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Lot).GetProperty("IsDeleted", global::PolyType.SourceGenModel.SourceGenTypeShapeProvider.DeclaredPublicInstanceMember, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)!,
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            };
            // Hands the caller the new array itself. Since nothing else keeps a reference to it
            // from this method, the caller owns it, and changing a slot afterwards affects only
            // that caller's copy.
            return properties;
        }
    }
}
