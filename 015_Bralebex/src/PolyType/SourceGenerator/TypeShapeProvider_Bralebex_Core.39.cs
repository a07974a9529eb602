/*
 * Supplies the member accessors a PolyType shape provider uses to read and write properties of
 * Document, DocumentEggGradingResult, DocumentFilter, DocumentLease and DocumentLine through
 * direct property calls rather than reflective invocation. Properties are handled by a getter that
 * takes the instance by ref and returns the value, and a setter that assigns it. For Document and
 * DocumentLine, a third method resolves the matching PropertyInfo by name, binding flags and
 * property type, so callers can reach the real member's metadata. DocumentLease has getters only
 * and is built by a parameterized constructor from a four-item tuple held in a SmallArgumentState.
 * That tuple is filled by per-argument setters that store a value and mark its slot. The nested
 * class has no fields, so no call depends on an earlier one.
 */
#nullable enable
namespace PolyType.SourceGenerator
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PolyType.SourceGenerator.PolyTypeGenerator", "1.4.1+d5aa19cbd1")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        [global::System.Serializable]
        private sealed partial class @__c
        {
            /// <summary>
            /// Assigns BOM on the Document passed by ref. The ref signature is shared by every
            /// setter in this class, and if the target were a value type it would make the
            /// assignment reach the caller's instance instead of a copy. The value is stored as
            /// given, with no check in this method.
            /// </summary>
            internal void @________Bralebex_Core_Entities_Document__BOM__set(ref global::Bralebex.Core.Entities.Document @obj, global::Bralebex.Core.Entities.BOM @value) => @obj.BOM = @value;
            /// <summary>
            /// Resolves the BOM PropertyInfo on Document. The flags admit both public and
            /// non-public instance properties, the null binder selects the default binder,
            /// typeof(BOM) gives the expected property type, and Type.EmptyTypes restricts the
            /// search to properties without index parameters. When nothing matches, GetProperty
            /// returns null rather than throwing.
            /// </summary>
            internal global::System.Reflection.MemberInfo @__PropertyProvider____Bralebex_Core_Entities_Document__BOM() => typeof(global::Bralebex.Core.Entities.Document).GetProperty("BOM", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.BOM), global::System.Type.EmptyTypes, null);
            /// <summary>
            /// Reads ProductPackaging with an ordinary property call, so any logic in the
            /// property's getter runs exactly as it would for hand-written code.
            /// </summary>
            internal global::Bralebex.Core.Entities.ProductPackaging @__________Bralebex_Core_Entities_Document__ProductPackaging__get(ref global::Bralebex.Core.Entities.Document @obj) => @obj.ProductPackaging;
            /// <summary>
            /// Writes ProductPackaging through the property's setter. The getter above and this
            /// setter form the read/write pair for one property, and the method below names the
            /// member they act on.
            /// </summary>
            internal void @________Bralebex_Core_Entities_Document__ProductPackaging__set(ref global::Bralebex.Core.Entities.Document @obj, global::Bralebex.Core.Entities.ProductPackaging @value) => @obj.ProductPackaging = @value;
            /// <summary>
            /// Uses the same lookup as BOM, keyed on the string "ProductPackaging" and its type.
            /// The string must stay in step with the property name: after a rename, this call
            /// returns null instead of failing at build time.
            /// </summary>
            internal global::System.Reflection.MemberInfo @__PropertyProvider____Bralebex_Core_Entities_Document__ProductPackaging() => typeof(global::Bralebex.Core.Entities.Document).GetProperty("ProductPackaging", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.ProductPackaging), global::System.Type.EmptyTypes, null);
            /// <summary>
            /// Reads EggGrader on the Document passed by ref. The ref parameter is only
            /// dereferenced, never reassigned, so the caller's variable still points at the same
            /// instance afterwards.
            /// </summary>
            internal global::Bralebex.Core.Entities.EggGrader @__________Bralebex_Core_Entities_Document__EggGrader__get(ref global::Bralebex.Core.Entities.Document @obj) => @obj.EggGrader;
            internal void @________Bralebex_Core_Entities_Document__EggGrader__set(ref global::Bralebex.Core.Entities.Document @obj, global::Bralebex.Core.Entities.EggGrader @value) => @obj.EggGrader = @value;
            /// <summary>
            /// Resolves EggGrader with typeof(EggGrader) as the expected property type, alongside
            /// the name.
            /// </summary>
            internal global::System.Reflection.MemberInfo @__PropertyProvider____Bralebex_Core_Entities_Document__EggGrader() => typeof(global::Bralebex.Core.Entities.Document).GetProperty("EggGrader", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.EggGrader), global::System.Type.EmptyTypes, null);
            /// <summary>
            /// The getter and setter for ProductionRun go straight to the property, so the shape
            /// sees exactly what the entity exposes, with no conversion in between.
            /// </summary>
            internal global::Bralebex.Core.Entities.ProductionRun @__________Bralebex_Core_Entities_Document__ProductionRun__get(ref global::Bralebex.Core.Entities.Document @obj) => @obj.ProductionRun;
            internal void @________Bralebex_Core_Entities_Document__ProductionRun__set(ref global::Bralebex.Core.Entities.Document @obj, global::Bralebex.Core.Entities.ProductionRun @value) => @obj.ProductionRun = @value;
            /// <summary>
            /// Resolves ProductionRun on Document itself, so the returned member's ReflectedType is
            /// Document.
            /// </summary>
            internal global::System.Reflection.MemberInfo @__PropertyProvider____Bralebex_Core_Entities_Document__ProductionRun() => typeof(global::Bralebex.Core.Entities.Document).GetProperty("ProductionRun", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.ProductionRun), global::System.Type.EmptyTypes, null);
            /// <summary>
            /// Carrier, Driver and Vehicle below follow the same three-step pattern as
            /// ProductionRun: read, write, then resolve the PropertyInfo.
            /// </summary>
            internal global::Bralebex.Core.Entities.Carrier @__________Bralebex_Core_Entities_Document__Carrier__get(ref global::Bralebex.Core.Entities.Document @obj) => @obj.Carrier;
            internal void @________Bralebex_Core_Entities_Document__Carrier__set(ref global::Bralebex.Core.Entities.Document @obj, global::Bralebex.Core.Entities.Carrier @value) => @obj.Carrier = @value;
            internal global::System.Reflection.MemberInfo @__PropertyProvider____Bralebex_Core_Entities_Document__Carrier() => typeof(global::Bralebex.Core.Entities.Document).GetProperty("Carrier", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.Carrier), global::System.Type.EmptyTypes, null);
            internal global::Bralebex.Core.Entities.Driver @__________Bralebex_Core_Entities_Document__Driver__get(ref global::Bralebex.Core.Entities.Document @obj) => @obj.Driver;
            internal void @________Bralebex_Core_Entities_Document__Driver__set(ref global::Bralebex.Core.Entities.Document @obj, global::Bralebex.Core.Entities.Driver @value) => @obj.Driver = @value;
            /// <summary>
            /// NonPublic in the flags would let the Driver lookup succeed even for a non-public
            /// property. The getter and setter above, however, compile only while the property is
            /// accessible from this nested class.
            /// </summary>
            internal global::System.Reflection.MemberInfo @__PropertyProvider____Bralebex_Core_Entities_Document__Driver() => typeof(global::Bralebex.Core.Entities.Document).GetProperty("Driver", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.Driver), global::System.Type.EmptyTypes, null);
            internal global::Bralebex.Core.Entities.Vehicle @__________Bralebex_Core_Entities_Document__Vehicle__get(ref global::Bralebex.Core.Entities.Document @obj) => @obj.Vehicle;
            internal void @________Bralebex_Core_Entities_Document__Vehicle__set(ref global::Bralebex.Core.Entities.Document @obj, global::Bralebex.Core.Entities.Vehicle @value) => @obj.Vehicle = @value;
            internal global::System.Reflection.MemberInfo @__PropertyProvider____Bralebex_Core_Entities_Document__Vehicle() => typeof(global::Bralebex.Core.Entities.Document).GetProperty("Vehicle", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.Vehicle), global::System.Type.EmptyTypes, null);
            /// <summary>
            /// The ProductionLot property has type Lot. The accessor names follow the property
            /// name, while the signatures use the type Lot.
            /// </summary>
            internal global::Bralebex.Core.Entities.Lot @__________Bralebex_Core_Entities_Document__ProductionLot__get(ref global::Bralebex.Core.Entities.Document @obj) => @obj.ProductionLot;
            internal void @________Bralebex_Core_Entities_Document__ProductionLot__set(ref global::Bralebex.Core.Entities.Document @obj, global::Bralebex.Core.Entities.Lot @value) => @obj.ProductionLot = @value;
            /// <summary>
            /// Looks up the name "ProductionLot" together with typeof(Lot). The name and the type
            /// come from different identifiers, and both must match the declaration for the call to
            /// find the property.
            /// </summary>
            internal global::System.Reflection.MemberInfo @__PropertyProvider____Bralebex_Core_Entities_Document__ProductionLot() => typeof(global::Bralebex.Core.Entities.Document).GetProperty("ProductionLot", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.Lot), global::System.Type.EmptyTypes, null);
            /// <summary>
            /// ProductionBatch is a single reference, separate from the DocumentProductionBatches
            /// list further down. Writing one through these methods leaves the other unchanged.
            /// </summary>
            internal global::Bralebex.Core.Entities.ProductionBatch @__________Bralebex_Core_Entities_Document__ProductionBatch__get(ref global::Bralebex.Core.Entities.Document @obj) => @obj.ProductionBatch;
            internal void @________Bralebex_Core_Entities_Document__ProductionBatch__set(ref global::Bralebex.Core.Entities.Document @obj, global::Bralebex.Core.Entities.ProductionBatch @value) => @obj.ProductionBatch = @value;
            internal global::System.Reflection.MemberInfo @__PropertyProvider____Bralebex_Core_Entities_Document__ProductionBatch() => typeof(global::Bralebex.Core.Entities.Document).GetProperty("ProductionBatch", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.ProductionBatch), global::System.Type.EmptyTypes, null);
            /// <summary>
            /// Returns whatever list object the DocumentLines property yields. This method builds
            /// no new list and filters nothing.
            /// </summary>
            internal global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentLine> @__________Bralebex_Core_Entities_Document__DocumentLines__get(ref global::Bralebex.Core.Entities.Document @obj) => @obj.DocumentLines;
            /// <summary>
            /// Replaces the DocumentLines property value with the given list. Items held by the
            /// previous list are not merged into the new one or carried over by this method.
            /// </summary>
            internal void @________Bralebex_Core_Entities_Document__DocumentLines__set(ref global::Bralebex.Core.Entities.Document @obj, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentLine> @value) => @obj.DocumentLines = @value;
            /// <summary>
            /// Passes the closed type List&lt;DocumentLine&gt; as the expected property type, with
            /// Type.EmptyTypes ruling out indexers.
            /// </summary>
            internal global::System.Reflection.MemberInfo @__PropertyProvider____Bralebex_Core_Entities_Document__DocumentLines() => typeof(global::Bralebex.Core.Entities.Document).GetProperty("DocumentLines", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentLine>), global::System.Type.EmptyTypes, null);
            /// <summary>
            /// DocumentLineAllocations, PackagingMaterialAllocations, DocumentStatusChanges,
            /// DocumentProductionBatches and DocumentEggGradingResults below repeat the list
            /// pattern. The getter yields the property's list, and the setter assigns a whole new
            /// list reference.
            /// </summary>
            internal global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentLineAllocation> @__________Bralebex_Core_Entities_Document__DocumentLineAllocations__get(ref global::Bralebex.Core.Entities.Document @obj) => @obj.DocumentLineAllocations;
            internal void @________Bralebex_Core_Entities_Document__DocumentLineAllocations__set(ref global::Bralebex.Core.Entities.Document @obj, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentLineAllocation> @value) => @obj.DocumentLineAllocations = @value;
            internal global::System.Reflection.MemberInfo @__PropertyProvider____Bralebex_Core_Entities_Document__DocumentLineAllocations() => typeof(global::Bralebex.Core.Entities.Document).GetProperty("DocumentLineAllocations", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentLineAllocation>), global::System.Type.EmptyTypes, null);
            /// <summary>
            /// PackagingMaterialAllocations and DocumentLineAllocations are independent lists.
            /// Setting one through these methods does not touch the other.
            /// </summary>
            internal global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackagingMaterialAllocation> @__________Bralebex_Core_Entities_Document__PackagingMaterialAllocations__get(ref global::Bralebex.Core.Entities.Document @obj) => @obj.PackagingMaterialAllocations;
            internal void @________Bralebex_Core_Entities_Document__PackagingMaterialAllocations__set(ref global::Bralebex.Core.Entities.Document @obj, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackagingMaterialAllocation> @value) => @obj.PackagingMaterialAllocations = @value;
            internal global::System.Reflection.MemberInfo @__PropertyProvider____Bralebex_Core_Entities_Document__PackagingMaterialAllocations() => typeof(global::Bralebex.Core.Entities.Document).GetProperty("PackagingMaterialAllocations", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackagingMaterialAllocation>), global::System.Type.EmptyTypes, null);
            /// <summary>
            /// DocumentStatusChanges is exposed like any other list here. These methods impose no
            /// ordering or append-only rule on the entries it holds.
            /// </summary>
            internal global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentStatusChange> @__________Bralebex_Core_Entities_Document__DocumentStatusChanges__get(ref global::Bralebex.Core.Entities.Document @obj) => @obj.DocumentStatusChanges;
            internal void @________Bralebex_Core_Entities_Document__DocumentStatusChanges__set(ref global::Bralebex.Core.Entities.Document @obj, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentStatusChange> @value) => @obj.DocumentStatusChanges = @value;
            internal global::System.Reflection.MemberInfo @__PropertyProvider____Bralebex_Core_Entities_Document__DocumentStatusChanges() => typeof(global::Bralebex.Core.Entities.Document).GetProperty("DocumentStatusChanges", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentStatusChange>), global::System.Type.EmptyTypes, null);
            /// <summary>
            /// DocumentProductionBatches holds a list of entries, while ProductionBatch above holds
            /// a single reference. The two are read and written separately.
            /// </summary>
            internal global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentProductionBatch> @__________Bralebex_Core_Entities_Document__DocumentProductionBatches__get(ref global::Bralebex.Core.Entities.Document @obj) => @obj.DocumentProductionBatches;
            internal void @________Bralebex_Core_Entities_Document__DocumentProductionBatches__set(ref global::Bralebex.Core.Entities.Document @obj, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentProductionBatch> @value) => @obj.DocumentProductionBatches = @value;
            internal global::System.Reflection.MemberInfo @__PropertyProvider____Bralebex_Core_Entities_Document__DocumentProductionBatches() => typeof(global::Bralebex.Core.Entities.Document).GetProperty("DocumentProductionBatches", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentProductionBatch>), global::System.Type.EmptyTypes, null);
            /// <summary>
            /// Each DocumentEggGradingResult also carries a Document back-reference, handled
            /// further down. A walk through these accessors therefore meets a cycle: Document, its
            /// results, then the same Document again.
            /// </summary>
            internal global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentEggGradingResult> @__________Bralebex_Core_Entities_Document__DocumentEggGradingResults__get(ref global::Bralebex.Core.Entities.Document @obj) => @obj.DocumentEggGradingResults;
            internal void @________Bralebex_Core_Entities_Document__DocumentEggGradingResults__set(ref global::Bralebex.Core.Entities.Document @obj, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentEggGradingResult> @value) => @obj.DocumentEggGradingResults = @value;
            internal global::System.Reflection.MemberInfo @__PropertyProvider____Bralebex_Core_Entities_Document__DocumentEggGradingResults() => typeof(global::Bralebex.Core.Entities.Document).GetProperty("DocumentEggGradingResults", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentEggGradingResult>), global::System.Type.EmptyTypes, null);
            /// <summary>
            /// Id is read through Document even though the resolver below looks it up on
            /// BaseDbEntity. This direct call picks up whatever member Document exposes under the
            /// name Id.
            /// </summary>
            internal global::System.Guid? @__________Bralebex_Core_Entities_Document__Id__get(ref global::Bralebex.Core.Entities.Document @obj) => @obj.Id;
            internal void @________Bralebex_Core_Entities_Document__Id__set(ref global::Bralebex.Core.Entities.Document @obj, global::System.Guid? @value) => @obj.Id = @value;
            /// <summary>
            /// Runs the lookup on BaseDbEntity rather than Document, so the returned member's
            /// ReflectedType and DeclaringType are both BaseDbEntity. The same holds for the four
            /// audit-field resolvers and the IsDeleted resolver below.
            /// </summary>
            internal global::System.Reflection.MemberInfo @__PropertyProvider____Bralebex_Core_Entities_BaseDbEntity__Id() => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null);
            /// <summary>
            /// CreatedByUserId and UpdatedByUserId are nullable Guids. A null value passes through
            /// both getter and setter unchanged.
            /// </summary>
            internal global::System.Guid? @__________Bralebex_Core_Entities_Document__CreatedByUserId__get(ref global::Bralebex.Core.Entities.Document @obj) => @obj.CreatedByUserId;
            internal void @________Bralebex_Core_Entities_Document__CreatedByUserId__set(ref global::Bralebex.Core.Entities.Document @obj, global::System.Guid? @value) => @obj.CreatedByUserId = @value;
            internal global::System.Reflection.MemberInfo @__PropertyProvider____Bralebex_Core_Entities_BaseDbEntity__CreatedByUserId() => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null);
            internal global::System.Guid? @__________Bralebex_Core_Entities_Document__UpdatedByUserId__get(ref global::Bralebex.Core.Entities.Document @obj) => @obj.UpdatedByUserId;
            internal void @________Bralebex_Core_Entities_Document__UpdatedByUserId__set(ref global::Bralebex.Core.Entities.Document @obj, global::System.Guid? @value) => @obj.UpdatedByUserId = @value;
            internal global::System.Reflection.MemberInfo @__PropertyProvider____Bralebex_Core_Entities_BaseDbEntity__UpdatedByUserId() => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null);
            /// <summary>
            /// CreatedAt and UpdatedAt are plain DateTime values. The setter does no conversion, so
            /// the value is stored with whatever DateTimeKind it carries.
            /// </summary>
            internal global::System.DateTime @__________Bralebex_Core_Entities_Document__CreatedAt__get(ref global::Bralebex.Core.Entities.Document @obj) => @obj.CreatedAt;
            internal void @________Bralebex_Core_Entities_Document__CreatedAt__set(ref global::Bralebex.Core.Entities.Document @obj, global::System.DateTime @value) => @obj.CreatedAt = @value;
            internal global::System.Reflection.MemberInfo @__PropertyProvider____Bralebex_Core_Entities_BaseDbEntity__CreatedAt() => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null);
            internal global::System.DateTime @__________Bralebex_Core_Entities_Document__UpdatedAt__get(ref global::Bralebex.Core.Entities.Document @obj) => @obj.UpdatedAt;
            internal void @________Bralebex_Core_Entities_Document__UpdatedAt__set(ref global::Bralebex.Core.Entities.Document @obj, global::System.DateTime @value) => @obj.UpdatedAt = @value;
            internal global::System.Reflection.MemberInfo @__PropertyProvider____Bralebex_Core_Entities_BaseDbEntity__UpdatedAt() => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null);
            /// <summary>
            /// IsDeleted is a plain bool, read and written directly. Nothing in these methods skips
            /// or hides entities for which it is true.
            /// </summary>
            internal bool @__________Bralebex_Core_Entities_Document__IsDeleted__get(ref global::Bralebex.Core.Entities.Document @obj) => @obj.IsDeleted;
            internal void @________Bralebex_Core_Entities_Document__IsDeleted__set(ref global::Bralebex.Core.Entities.Document @obj, bool @value) => @obj.IsDeleted = @value;
            internal global::System.Reflection.MemberInfo @__PropertyProvider____Bralebex_Core_Entities_BaseDbEntity__IsDeleted() => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null);
            /// <summary>
            /// DocumentEggGradingResult members consist of getter/setter pairs alone; none of them
            /// has a PropertyInfo resolver, unlike the Document members above.
            /// </summary>
            internal global::System.Guid? @__________Bralebex_Core_Entities_DocumentEggGradingResult__DocumentId__get(ref global::Bralebex.Core.Entities.DocumentEggGradingResult @obj) => @obj.DocumentId;
            /// <summary>
            /// DocumentId holds the key as a value, while the Document navigation further down
            /// holds the object. Setting one of them through these methods leaves the other
            /// unchanged.
            /// </summary>
            internal void @________Bralebex_Core_Entities_DocumentEggGradingResult__DocumentId__set(ref global::Bralebex.Core.Entities.DocumentEggGradingResult @obj, global::System.Guid? @value) => @obj.DocumentId = @value;
            /// <summary>
            /// EggProducerSiteId, EggSizeId and EggDefectId each pair with a navigation property
            /// below in the same way. All three are nullable Guids, and null is stored as null.
            /// </summary>
            internal global::System.Guid? @__________Bralebex_Core_Entities_DocumentEggGradingResult__EggProducerSiteId__get(ref global::Bralebex.Core.Entities.DocumentEggGradingResult @obj) => @obj.EggProducerSiteId;
            internal void @________Bralebex_Core_Entities_DocumentEggGradingResult__EggProducerSiteId__set(ref global::Bralebex.Core.Entities.DocumentEggGradingResult @obj, global::System.Guid? @value) => @obj.EggProducerSiteId = @value;
            internal global::System.Guid? @__________Bralebex_Core_Entities_DocumentEggGradingResult__EggSizeId__get(ref global::Bralebex.Core.Entities.DocumentEggGradingResult @obj) => @obj.EggSizeId;
            internal void @________Bralebex_Core_Entities_DocumentEggGradingResult__EggSizeId__set(ref global::Bralebex.Core.Entities.DocumentEggGradingResult @obj, global::System.Guid? @value) => @obj.EggSizeId = @value;
            internal global::System.Guid? @__________Bralebex_Core_Entities_DocumentEggGradingResult__EggDefectId__get(ref global::Bralebex.Core.Entities.DocumentEggGradingResult @obj) => @obj.EggDefectId;
            internal void @________Bralebex_Core_Entities_DocumentEggGradingResult__EggDefectId__set(ref global::Bralebex.Core.Entities.DocumentEggGradingResult @obj, global::System.Guid? @value) => @obj.EggDefectId = @value;
            /// <summary>
            /// Quantity and MassKg are decimals. These setters assign the value with no rounding,
            /// scaling or sign check in the method, so 12.5 passed in is handed to the property as
            /// 12.5.
            /// </summary>
            internal decimal @__________Bralebex_Core_Entities_DocumentEggGradingResult__Quantity__get(ref global::Bralebex.Core.Entities.DocumentEggGradingResult @obj) => @obj.Quantity;
            internal void @________Bralebex_Core_Entities_DocumentEggGradingResult__Quantity__set(ref global::Bralebex.Core.Entities.DocumentEggGradingResult @obj, decimal @value) => @obj.Quantity = @value;
            internal decimal @__________Bralebex_Core_Entities_DocumentEggGradingResult__MassKg__get(ref global::Bralebex.Core.Entities.DocumentEggGradingResult @obj) => @obj.MassKg;
            internal void @________Bralebex_Core_Entities_DocumentEggGradingResult__MassKg__set(ref global::Bralebex.Core.Entities.DocumentEggGradingResult @obj, decimal @value) => @obj.MassKg = @value;
            /// <summary>
            /// Assigning Document here does not add this result to that Document's
            /// DocumentEggGradingResults list. The two sides of the relation are written
            /// independently, and keeping them consistent is up to the caller.
            /// </summary>
            internal global::Bralebex.Core.Entities.Document @__________Bralebex_Core_Entities_DocumentEggGradingResult__Document__get(ref global::Bralebex.Core.Entities.DocumentEggGradingResult @obj) => @obj.Document;
            internal void @________Bralebex_Core_Entities_DocumentEggGradingResult__Document__set(ref global::Bralebex.Core.Entities.DocumentEggGradingResult @obj, global::Bralebex.Core.Entities.Document @value) => @obj.Document = @value;
            /// <summary>
            /// EggProducerSite, EggSize and EggDefect are navigation objects. They are set apart
            /// from their Id properties above, which these methods do not update.
            /// </summary>
            internal global::Bralebex.Core.Entities.EggProducerSite @__________Bralebex_Core_Entities_DocumentEggGradingResult__EggProducerSite__get(ref global::Bralebex.Core.Entities.DocumentEggGradingResult @obj) => @obj.EggProducerSite;
            internal void @________Bralebex_Core_Entities_DocumentEggGradingResult__EggProducerSite__set(ref global::Bralebex.Core.Entities.DocumentEggGradingResult @obj, global::Bralebex.Core.Entities.EggProducerSite @value) => @obj.EggProducerSite = @value;
            internal global::Bralebex.Core.Entities.EggSize @__________Bralebex_Core_Entities_DocumentEggGradingResult__EggSize__get(ref global::Bralebex.Core.Entities.DocumentEggGradingResult @obj) => @obj.EggSize;
            internal void @________Bralebex_Core_Entities_DocumentEggGradingResult__EggSize__set(ref global::Bralebex.Core.Entities.DocumentEggGradingResult @obj, global::Bralebex.Core.Entities.EggSize @value) => @obj.EggSize = @value;
            internal global::Bralebex.Core.Entities.EggDefect @__________Bralebex_Core_Entities_DocumentEggGradingResult__EggDefect__get(ref global::Bralebex.Core.Entities.DocumentEggGradingResult @obj) => @obj.EggDefect;
            internal void @________Bralebex_Core_Entities_DocumentEggGradingResult__EggDefect__set(ref global::Bralebex.Core.Entities.DocumentEggGradingResult @obj, global::Bralebex.Core.Entities.EggDefect @value) => @obj.EggDefect = @value;
            /// <summary>
            /// The base audit fields repeat here for DocumentEggGradingResult and are read and
            /// written through the derived type. Null Ids, DateTime values and the IsDeleted flag
            /// pass through as given.
            /// </summary>
            internal global::System.Guid? @__________Bralebex_Core_Entities_DocumentEggGradingResult__Id__get(ref global::Bralebex.Core.Entities.DocumentEggGradingResult @obj) => @obj.Id;
            internal void @________Bralebex_Core_Entities_DocumentEggGradingResult__Id__set(ref global::Bralebex.Core.Entities.DocumentEggGradingResult @obj, global::System.Guid? @value) => @obj.Id = @value;
            internal global::System.Guid? @__________Bralebex_Core_Entities_DocumentEggGradingResult__CreatedByUserId__get(ref global::Bralebex.Core.Entities.DocumentEggGradingResult @obj) => @obj.CreatedByUserId;
            internal void @________Bralebex_Core_Entities_DocumentEggGradingResult__CreatedByUserId__set(ref global::Bralebex.Core.Entities.DocumentEggGradingResult @obj, global::System.Guid? @value) => @obj.CreatedByUserId = @value;
            internal global::System.Guid? @__________Bralebex_Core_Entities_DocumentEggGradingResult__UpdatedByUserId__get(ref global::Bralebex.Core.Entities.DocumentEggGradingResult @obj) => @obj.UpdatedByUserId;
            internal void @________Bralebex_Core_Entities_DocumentEggGradingResult__UpdatedByUserId__set(ref global::Bralebex.Core.Entities.DocumentEggGradingResult @obj, global::System.Guid? @value) => @obj.UpdatedByUserId = @value;
            internal global::System.DateTime @__________Bralebex_Core_Entities_DocumentEggGradingResult__CreatedAt__get(ref global::Bralebex.Core.Entities.DocumentEggGradingResult @obj) => @obj.CreatedAt;
            internal void @________Bralebex_Core_Entities_DocumentEggGradingResult__CreatedAt__set(ref global::Bralebex.Core.Entities.DocumentEggGradingResult @obj, global::System.DateTime @value) => @obj.CreatedAt = @value;
            internal global::System.DateTime @__________Bralebex_Core_Entities_DocumentEggGradingResult__UpdatedAt__get(ref global::Bralebex.Core.Entities.DocumentEggGradingResult @obj) => @obj.UpdatedAt;
            internal void @________Bralebex_Core_Entities_DocumentEggGradingResult__UpdatedAt__set(ref global::Bralebex.Core.Entities.DocumentEggGradingResult @obj, global::System.DateTime @value) => @obj.UpdatedAt = @value;
            internal bool @__________Bralebex_Core_Entities_DocumentEggGradingResult__IsDeleted__get(ref global::Bralebex.Core.Entities.DocumentEggGradingResult @obj) => @obj.IsDeleted;
            internal void @________Bralebex_Core_Entities_DocumentEggGradingResult__IsDeleted__set(ref global::Bralebex.Core.Entities.DocumentEggGradingResult @obj, bool @value) => @obj.IsDeleted = @value;
            /// <summary>
            /// DocumentFilter accessors read and write its criteria: lists of Guids, single
            /// nullable Guids and nullable dates. A null list and an empty list are distinct
            /// values, and these methods pass either one through without change.
            /// </summary>
            internal global::System.Collections.Generic.List<global::System.Guid> @__________Bralebex_Core_Filters_DocumentFilter__Ids__get(ref global::Bralebex.Core.Filters.DocumentFilter @obj) => @obj.Ids;
            internal void @________Bralebex_Core_Filters_DocumentFilter__Ids__set(ref global::Bralebex.Core.Filters.DocumentFilter @obj, global::System.Collections.Generic.List<global::System.Guid> @value) => @obj.Ids = @value;
            /// <summary>
            /// The single nullable Guid criteria (DocumentTypeId, SeriesId, the origin and
            /// destination location ids, SupplierId, CustomerId, EggGraderId, ProductionRunId) are
            /// copied as is, and null is stored as null.
            /// </summary>
            internal global::System.Guid? @__________Bralebex_Core_Filters_DocumentFilter__DocumentTypeId__get(ref global::Bralebex.Core.Filters.DocumentFilter @obj) => @obj.DocumentTypeId;
            internal void @________Bralebex_Core_Filters_DocumentFilter__DocumentTypeId__set(ref global::Bralebex.Core.Filters.DocumentFilter @obj, global::System.Guid? @value) => @obj.DocumentTypeId = @value;
            /// <summary>
            /// DocumentStatusIds is a list of Guids. The setter assigns the given list reference
            /// and does not remove duplicates.
            /// </summary>
            internal global::System.Collections.Generic.List<global::System.Guid> @__________Bralebex_Core_Filters_DocumentFilter__DocumentStatusIds__get(ref global::Bralebex.Core.Filters.DocumentFilter @obj) => @obj.DocumentStatusIds;
            internal void @________Bralebex_Core_Filters_DocumentFilter__DocumentStatusIds__set(ref global::Bralebex.Core.Filters.DocumentFilter @obj, global::System.Collections.Generic.List<global::System.Guid> @value) => @obj.DocumentStatusIds = @value;
            /// <summary>
            /// ExcludedDocumentStatusIds is a separate list beside DocumentStatusIds. Writing one
            /// leaves the other untouched, and these methods do not check the two for overlapping
            /// ids.
            /// </summary>
            internal global::System.Collections.Generic.List<global::System.Guid> @__________Bralebex_Core_Filters_DocumentFilter__ExcludedDocumentStatusIds__get(ref global::Bralebex.Core.Filters.DocumentFilter @obj) => @obj.ExcludedDocumentStatusIds;
            internal void @________Bralebex_Core_Filters_DocumentFilter__ExcludedDocumentStatusIds__set(ref global::Bralebex.Core.Filters.DocumentFilter @obj, global::System.Collections.Generic.List<global::System.Guid> @value) => @obj.ExcludedDocumentStatusIds = @value;
            internal global::System.Guid? @__________Bralebex_Core_Filters_DocumentFilter__SeriesId__get(ref global::Bralebex.Core.Filters.DocumentFilter @obj) => @obj.SeriesId;
            internal void @________Bralebex_Core_Filters_DocumentFilter__SeriesId__set(ref global::Bralebex.Core.Filters.DocumentFilter @obj, global::System.Guid? @value) => @obj.SeriesId = @value;
            internal global::System.Guid? @__________Bralebex_Core_Filters_DocumentFilter__OriginLocationId__get(ref global::Bralebex.Core.Filters.DocumentFilter @obj) => @obj.OriginLocationId;
            internal void @________Bralebex_Core_Filters_DocumentFilter__OriginLocationId__set(ref global::Bralebex.Core.Filters.DocumentFilter @obj, global::System.Guid? @value) => @obj.OriginLocationId = @value;
            internal global::System.Guid? @__________Bralebex_Core_Filters_DocumentFilter__DestinationLocationId__get(ref global::Bralebex.Core.Filters.DocumentFilter @obj) => @obj.DestinationLocationId;
            internal void @________Bralebex_Core_Filters_DocumentFilter__DestinationLocationId__set(ref global::Bralebex.Core.Filters.DocumentFilter @obj, global::System.Guid? @value) => @obj.DestinationLocationId = @value;
            internal global::System.Guid? @__________Bralebex_Core_Filters_DocumentFilter__SupplierId__get(ref global::Bralebex.Core.Filters.DocumentFilter @obj) => @obj.SupplierId;
            internal void @________Bralebex_Core_Filters_DocumentFilter__SupplierId__set(ref global::Bralebex.Core.Filters.DocumentFilter @obj, global::System.Guid? @value) => @obj.SupplierId = @value;
            internal global::System.Guid? @__________Bralebex_Core_Filters_DocumentFilter__CustomerId__get(ref global::Bralebex.Core.Filters.DocumentFilter @obj) => @obj.CustomerId;
            internal void @________Bralebex_Core_Filters_DocumentFilter__CustomerId__set(ref global::Bralebex.Core.Filters.DocumentFilter @obj, global::System.Guid? @value) => @obj.CustomerId = @value;
            internal global::System.Guid? @__________Bralebex_Core_Filters_DocumentFilter__EggGraderId__get(ref global::Bralebex.Core.Filters.DocumentFilter @obj) => @obj.EggGraderId;
            internal void @________Bralebex_Core_Filters_DocumentFilter__EggGraderId__set(ref global::Bralebex.Core.Filters.DocumentFilter @obj, global::System.Guid? @value) => @obj.EggGraderId = @value;
            internal global::System.Guid? @__________Bralebex_Core_Filters_DocumentFilter__ProductionRunId__get(ref global::Bralebex.Core.Filters.DocumentFilter @obj) => @obj.ProductionRunId;
            internal void @________Bralebex_Core_Filters_DocumentFilter__ProductionRunId__set(ref global::Bralebex.Core.Filters.DocumentFilter @obj, global::System.Guid? @value) => @obj.ProductionRunId = @value;
            /// <summary>
            /// Date and MaxDate are separate nullable DateTime criteria. These methods neither
            /// compare them nor check that one precedes the other.
            /// </summary>
            internal global::System.DateTime? @__________Bralebex_Core_Filters_DocumentFilter__Date__get(ref global::Bralebex.Core.Filters.DocumentFilter @obj) => @obj.Date;
            internal void @________Bralebex_Core_Filters_DocumentFilter__Date__set(ref global::Bralebex.Core.Filters.DocumentFilter @obj, global::System.DateTime? @value) => @obj.Date = @value;
            internal global::System.DateTime? @__________Bralebex_Core_Filters_DocumentFilter__MaxDate__get(ref global::Bralebex.Core.Filters.DocumentFilter @obj) => @obj.MaxDate;
            internal void @________Bralebex_Core_Filters_DocumentFilter__MaxDate__set(ref global::Bralebex.Core.Filters.DocumentFilter @obj, global::System.DateTime? @value) => @obj.MaxDate = @value;
            /// <summary>
            /// ShipmentDate is another independent nullable DateTime, stored exactly as given.
            /// </summary>
            internal global::System.DateTime? @__________Bralebex_Core_Filters_DocumentFilter__ShipmentDate__get(ref global::Bralebex.Core.Filters.DocumentFilter @obj) => @obj.ShipmentDate;
            internal void @________Bralebex_Core_Filters_DocumentFilter__ShipmentDate__set(ref global::Bralebex.Core.Filters.DocumentFilter @obj, global::System.DateTime? @value) => @obj.ShipmentDate = @value;
            /// <summary>
            /// MinPromisedDeliveryDate and PromisedDeliveryDate are likewise independent nullable
            /// values, with no range check in these methods.
            /// </summary>
            internal global::System.DateTime? @__________Bralebex_Core_Filters_DocumentFilter__MinPromisedDeliveryDate__get(ref global::Bralebex.Core.Filters.DocumentFilter @obj) => @obj.MinPromisedDeliveryDate;
            internal void @________Bralebex_Core_Filters_DocumentFilter__MinPromisedDeliveryDate__set(ref global::Bralebex.Core.Filters.DocumentFilter @obj, global::System.DateTime? @value) => @obj.MinPromisedDeliveryDate = @value;
            internal global::System.DateTime? @__________Bralebex_Core_Filters_DocumentFilter__PromisedDeliveryDate__get(ref global::Bralebex.Core.Filters.DocumentFilter @obj) => @obj.PromisedDeliveryDate;
            internal void @________Bralebex_Core_Filters_DocumentFilter__PromisedDeliveryDate__set(ref global::Bralebex.Core.Filters.DocumentFilter @obj, global::System.DateTime? @value) => @obj.PromisedDeliveryDate = @value;
            /// <summary>
            /// OriginDocumentIds is the last DocumentFilter criterion. Like Ids, its setter assigns
            /// a whole new list reference.
            /// </summary>
            internal global::System.Collections.Generic.List<global::System.Guid> @__________Bralebex_Core_Filters_DocumentFilter__OriginDocumentIds__get(ref global::Bralebex.Core.Filters.DocumentFilter @obj) => @obj.OriginDocumentIds;
            internal void @________Bralebex_Core_Filters_DocumentFilter__OriginDocumentIds__set(ref global::Bralebex.Core.Filters.DocumentFilter @obj, global::System.Collections.Generic.List<global::System.Guid> @value) => @obj.OriginDocumentIds = @value;
            /// <summary>
            /// DocumentLease has getters only. Its four values are written through the
            /// parameterized constructor below, so a shape built from these methods can read an
            /// existing lease but creates one only through that constructor.
            /// </summary>
            internal global::System.Guid @__DocumentLease_DocumentId_Get(ref global::Bralebex.Core.Entities.DocumentLease @obj) => @obj.DocumentId;
            /// <summary>
            /// SessionId is the one reference-typed member of the four; DocumentId, TerminalId and
            /// ExpiresAt are value types.
            /// </summary>
            internal global::System.String @__DocumentLease_SessionId_Get(ref global::Bralebex.Core.Entities.DocumentLease @obj) => @obj.SessionId;
            internal global::System.Guid @__DocumentLease_TerminalId_Get(ref global::Bralebex.Core.Entities.DocumentLease @obj) => @obj.TerminalId;
            /// <summary>
            /// ExpiresAt is a DateTimeOffset, so its offset is carried along with the instant.
            /// </summary>
            internal global::System.DateTimeOffset @__DocumentLease_ExpiresAt_Get(ref global::Bralebex.Core.Entities.DocumentLease @obj) => @obj.ExpiresAt;
            /// <summary>
            /// Builds a DocumentLease from the four-item tuple in the argument state: it calls the
            /// parameterless constructor, then sets each property in an object initializer. All
            /// four items are read whether or not they were marked as set, so an item no setter
            /// touched passes along whatever value the tuple already holds.
            /// </summary>
            internal global::Bralebex.Core.Entities.DocumentLease @__DocumentLease_ParameterizedConstructor(ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::System.String, global::System.Guid, global::System.DateTimeOffset>> state) => new global::Bralebex.Core.Entities.DocumentLease()
            {
                    // Items map to properties by position: Item1 is DocumentId, Item2 SessionId,
                    // Item3 TerminalId and Item4 ExpiresAt. The same order is used by the
                    // MarkArgumentSet indexes below.
                    DocumentId = state.Arguments.Item1,
                    SessionId = state.Arguments.Item2,
                    TerminalId = state.Arguments.Item3,
                    ExpiresAt = state.Arguments.Item4
            };
            /// <summary>
            /// Reads the staged DocumentId from the argument tuple, not from a lease. It returns
            /// the value waiting for construction.
            /// </summary>
            internal global::System.Guid @__ParameterShape_DocumentId_Get(ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::System.String, global::System.Guid, global::System.DateTimeOffset>> state) => state.Arguments.Item1;
            /// <summary>
            /// Parameter setters take the state by ref, so both the stored value and the set mark
            /// reach the caller's own state variable rather than a temporary.
            /// </summary>
            internal void @__ParameterShape_DocumentId_Set(ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::System.String, global::System.Guid, global::System.DateTimeOffset>> state, global::System.Guid value)
            {
                state.Arguments.Item1 = value;
                // Marks slot 0 after storing the value. Slots 0 to 3 follow tuple items Item1 to
                // Item4, so DocumentId is slot 0 and ExpiresAt is slot 3. Changing an item without
                // its index would record the wrong argument as supplied.
                state.MarkArgumentSet(0);
            }

            /// <summary>
            /// Returns the SessionId staged in Item2. Before any set, this is whatever the tuple
            /// already holds.
            /// </summary>
            internal global::System.String @__ParameterShape_SessionId_Get(ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::System.String, global::System.Guid, global::System.DateTimeOffset>> state) => state.Arguments.Item2;
            internal void @__ParameterShape_SessionId_Set(ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::System.String, global::System.Guid, global::System.DateTimeOffset>> state, global::System.String value)
            {
                state.Arguments.Item2 = value;
                // SessionId is slot 1, matching Item2. Setting it twice overwrites the stored
                // value and marks the same slot again.
                state.MarkArgumentSet(1);
            }

            internal global::System.Guid @__ParameterShape_TerminalId_Get(ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::System.String, global::System.Guid, global::System.DateTimeOffset>> state) => state.Arguments.Item3;
            internal void @__ParameterShape_TerminalId_Set(ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::System.String, global::System.Guid, global::System.DateTimeOffset>> state, global::System.Guid value)
            {
                state.Arguments.Item3 = value;
                // TerminalId is slot 2, matching Item3.
                state.MarkArgumentSet(2);
            }

            internal global::System.DateTimeOffset @__ParameterShape_ExpiresAt_Get(ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::System.String, global::System.Guid, global::System.DateTimeOffset>> state) => state.Arguments.Item4;
            internal void @__ParameterShape_ExpiresAt_Set(ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, global::System.String, global::System.Guid, global::System.DateTimeOffset>> state, global::System.DateTimeOffset value)
            {
                state.Arguments.Item4 = value;
                // ExpiresAt is slot 3, matching Item4, the last of the four arguments.
                state.MarkArgumentSet(3);
            }

            /// <summary>
            /// DocumentLine accessors follow the Document pattern: a getter, a setter and a
            /// PropertyInfo resolver for each property.
            /// </summary>
            internal global::System.Guid? @__________Bralebex_Core_Entities_DocumentLine__DocumentId__get(ref global::Bralebex.Core.Entities.DocumentLine @obj) => @obj.DocumentId;
            internal void @________Bralebex_Core_Entities_DocumentLine__DocumentId__set(ref global::Bralebex.Core.Entities.DocumentLine @obj, global::System.Guid? @value) => @obj.DocumentId = @value;
            /// <summary>
            /// Resolves DocumentId on DocumentLine itself, with the nullable Guid as the expected
            /// type, so the member found belongs to DocumentLine rather than to a base type.
            /// </summary>
            internal global::System.Reflection.MemberInfo @__PropertyProvider____Bralebex_Core_Entities_DocumentLine__DocumentId() => typeof(global::Bralebex.Core.Entities.DocumentLine).GetProperty("DocumentId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null);
            /// <summary>
            /// ProductionRunSupplyId is a nullable Guid, and null passes through getter and setter
            /// unchanged.
            /// </summary>
            internal global::System.Guid? @__________Bralebex_Core_Entities_DocumentLine__ProductionRunSupplyId__get(ref global::Bralebex.Core.Entities.DocumentLine @obj) => @obj.ProductionRunSupplyId;
            internal void @________Bralebex_Core_Entities_DocumentLine__ProductionRunSupplyId__set(ref global::Bralebex.Core.Entities.DocumentLine @obj, global::System.Guid? @value) => @obj.ProductionRunSupplyId = @value;
            /// <summary>
            /// Uses the same lookup for ProductionRunSupplyId. The name string must stay in step
            /// with the property, since GetProperty returns null for a name it cannot find.
            /// </summary>
            internal global::System.Reflection.MemberInfo @__PropertyProvider____Bralebex_Core_Entities_DocumentLine__ProductionRunSupplyId() => typeof(global::Bralebex.Core.Entities.DocumentLine).GetProperty("ProductionRunSupplyId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null);
        }

    }
}
