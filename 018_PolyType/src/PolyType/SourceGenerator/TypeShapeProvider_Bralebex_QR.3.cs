using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;

namespace PolyType.SourceGenerator
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PolyType.SourceGenerator.PolyTypeGenerator", "1.4.1+d5aa19cbd1")]
    [ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_Bralebex_QR : PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        [Serializable]
        private sealed partial class b
        {
            internal MemberInfo Document_DocumentLinesMember()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("DocumentLines", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(List<global::Bralebex.Core.Entities.DocumentLine>), Type.EmptyTypes, null);
            }

            internal List<global::Bralebex.Core.Entities.DocumentLineAllocation> Document_GetDocumentLineAllocations(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.DocumentLineAllocations;
            }

            internal void Document_SetDocumentLineAllocations(ref global::Bralebex.Core.Entities.Document obj, List<global::Bralebex.Core.Entities.DocumentLineAllocation> value)
            {
                obj.DocumentLineAllocations = value;
            }

            internal MemberInfo Document_DocumentLineAllocationsMember()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("DocumentLineAllocations", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(List<global::Bralebex.Core.Entities.DocumentLineAllocation>), Type.EmptyTypes, null);
            }

            internal List<global::Bralebex.Core.Entities.PackagingMaterialAllocation> Document_GetPackagingMaterialAllocations(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.PackagingMaterialAllocations;
            }

            internal void Document_SetPackagingMaterialAllocations(ref global::Bralebex.Core.Entities.Document obj, List<global::Bralebex.Core.Entities.PackagingMaterialAllocation> value)
            {
                obj.PackagingMaterialAllocations = value;
            }

            internal MemberInfo Document_PackagingMaterialAllocationsMember()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("PackagingMaterialAllocations", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(List<global::Bralebex.Core.Entities.PackagingMaterialAllocation>), Type.EmptyTypes, null);
            }

            internal List<global::Bralebex.Core.Entities.DocumentStatusChange> Document_GetDocumentStatusChanges(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.DocumentStatusChanges;
            }

            internal void Document_SetDocumentStatusChanges(ref global::Bralebex.Core.Entities.Document obj, List<global::Bralebex.Core.Entities.DocumentStatusChange> value)
            {
                obj.DocumentStatusChanges = value;
            }

            internal MemberInfo Document_DocumentStatusChangesMember()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("DocumentStatusChanges", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(List<global::Bralebex.Core.Entities.DocumentStatusChange>), Type.EmptyTypes, null);
            }

            internal List<global::Bralebex.Core.Entities.DocumentProductionBatch> Document_GetDocumentProductionBatches(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.DocumentProductionBatches;
            }

            internal void Document_SetDocumentProductionBatches(ref global::Bralebex.Core.Entities.Document obj, List<global::Bralebex.Core.Entities.DocumentProductionBatch> value)
            {
                obj.DocumentProductionBatches = value;
            }

            internal MemberInfo Document_DocumentProductionBatchesMember()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("DocumentProductionBatches", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(List<global::Bralebex.Core.Entities.DocumentProductionBatch>), Type.EmptyTypes, null);
            }

            internal List<global::Bralebex.Core.Entities.DocumentEggGradingResult> Document_GetDocumentEggGradingResults(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.DocumentEggGradingResults;
            }

            internal void Document_SetDocumentEggGradingResults(ref global::Bralebex.Core.Entities.Document obj, List<global::Bralebex.Core.Entities.DocumentEggGradingResult> value)
            {
                obj.DocumentEggGradingResults = value;
            }

            internal MemberInfo Document_DocumentEggGradingResultsMember()
            {
                return typeof(global::Bralebex.Core.Entities.Document).GetProperty("DocumentEggGradingResults", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(List<global::Bralebex.Core.Entities.DocumentEggGradingResult>), Type.EmptyTypes, null);
            }

            internal Guid? Document_GetId(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.Id;
            }

            internal void Document_SetId(ref global::Bralebex.Core.Entities.Document obj, Guid? value)
            {
                obj.Id = value;
            }

            internal MemberInfo BaseDbEntity_IdMember()
            {
                return typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("Id", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(Guid?), Type.EmptyTypes, null);
            }

            internal Guid? Document_GetCreatedByUserId(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.CreatedByUserId;
            }

            internal void Document_SetCreatedByUserId(ref global::Bralebex.Core.Entities.Document obj, Guid? value)
            {
                obj.CreatedByUserId = value;
            }

            internal MemberInfo BaseDbEntity_CreatedByUserIdMember()
            {
                return typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedByUserId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(Guid?), Type.EmptyTypes, null);
            }

            internal Guid? Document_GetUpdatedByUserId(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.UpdatedByUserId;
            }

            internal void Document_SetUpdatedByUserId(ref global::Bralebex.Core.Entities.Document obj, Guid? value)
            {
                obj.UpdatedByUserId = value;
            }

            internal MemberInfo BaseDbEntity_UpdatedByUserIdMember()
            {
                return typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(Guid?), Type.EmptyTypes, null);
            }

            internal DateTime Document_GetCreatedAt(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.CreatedAt;
            }

            internal void Document_SetCreatedAt(ref global::Bralebex.Core.Entities.Document obj, DateTime value)
            {
                obj.CreatedAt = value;
            }

            internal MemberInfo BaseDbEntity_CreatedAtMember()
            {
                return typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedAt", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(DateTime), Type.EmptyTypes, null);
            }

            internal DateTime Document_GetUpdatedAt(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.UpdatedAt;
            }

            internal void Document_SetUpdatedAt(ref global::Bralebex.Core.Entities.Document obj, DateTime value)
            {
                obj.UpdatedAt = value;
            }

            internal MemberInfo BaseDbEntity_UpdatedAtMember()
            {
                return typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedAt", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(DateTime), Type.EmptyTypes, null);
            }

            internal bool Document_GetIsDeleted(ref global::Bralebex.Core.Entities.Document obj)
            {
                return obj.IsDeleted;
            }

            internal void Document_SetIsDeleted(ref global::Bralebex.Core.Entities.Document obj, bool value)
            {
                obj.IsDeleted = value;
            }

            internal MemberInfo BaseDbEntity_IsDeletedMember()
            {
                return typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("IsDeleted", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(bool), Type.EmptyTypes, null);
            }

            internal Guid? DocumentEggGradingResult_GetDocumentId(ref global::Bralebex.Core.Entities.DocumentEggGradingResult obj)
            {
                return obj.DocumentId;
            }

            internal void DocumentEggGradingResult_SetDocumentId(ref global::Bralebex.Core.Entities.DocumentEggGradingResult obj, Guid? value)
            {
                obj.DocumentId = value;
            }

            internal Guid? DocumentEggGradingResult_GetEggProducerSiteId(ref global::Bralebex.Core.Entities.DocumentEggGradingResult obj)
            {
                return obj.EggProducerSiteId;
            }

            internal void DocumentEggGradingResult_SetEggProducerSiteId(ref global::Bralebex.Core.Entities.DocumentEggGradingResult obj, Guid? value)
            {
                obj.EggProducerSiteId = value;
            }

            internal Guid? DocumentEggGradingResult_GetEggSizeId(ref global::Bralebex.Core.Entities.DocumentEggGradingResult obj)
            {
                return obj.EggSizeId;
            }

            internal void DocumentEggGradingResult_SetEggSizeId(ref global::Bralebex.Core.Entities.DocumentEggGradingResult obj, Guid? value)
            {
                obj.EggSizeId = value;
            }

            internal Guid? DocumentEggGradingResult_GetEggDefectId(ref global::Bralebex.Core.Entities.DocumentEggGradingResult obj)
            {
                return obj.EggDefectId;
            }

            internal void DocumentEggGradingResult_SetEggDefectId(ref global::Bralebex.Core.Entities.DocumentEggGradingResult obj, Guid? value)
            {
                obj.EggDefectId = value;
            }

            internal decimal DocumentEggGradingResult_GetQuantity(ref global::Bralebex.Core.Entities.DocumentEggGradingResult obj)
            {
                return obj.Quantity;
            }

            internal void DocumentEggGradingResult_SetQuantity(ref global::Bralebex.Core.Entities.DocumentEggGradingResult obj, decimal value)
            {
                obj.Quantity = value;
            }

            internal decimal DocumentEggGradingResult_GetMassKg(ref global::Bralebex.Core.Entities.DocumentEggGradingResult obj)
            {
                return obj.MassKg;
            }

            internal void DocumentEggGradingResult_SetMassKg(ref global::Bralebex.Core.Entities.DocumentEggGradingResult obj, decimal value)
            {
                obj.MassKg = value;
            }

            internal global::Bralebex.Core.Entities.Document DocumentEggGradingResult_GetDocument(ref global::Bralebex.Core.Entities.DocumentEggGradingResult obj)
            {
                return obj.Document;
            }

            internal void DocumentEggGradingResult_SetDocument(ref global::Bralebex.Core.Entities.DocumentEggGradingResult obj, global::Bralebex.Core.Entities.Document value)
            {
                obj.Document = value;
            }

            internal global::Bralebex.Core.Entities.EggProducerSite DocumentEggGradingResult_GetEggProducerSite(ref global::Bralebex.Core.Entities.DocumentEggGradingResult obj)
            {
                return obj.EggProducerSite;
            }

            internal void DocumentEggGradingResult_SetEggProducerSite(ref global::Bralebex.Core.Entities.DocumentEggGradingResult obj, global::Bralebex.Core.Entities.EggProducerSite value)
            {
                obj.EggProducerSite = value;
            }

            internal global::Bralebex.Core.Entities.EggSize DocumentEggGradingResult_GetEggSize(ref global::Bralebex.Core.Entities.DocumentEggGradingResult obj)
            {
                return obj.EggSize;
            }

            internal void DocumentEggGradingResult_SetEggSize(ref global::Bralebex.Core.Entities.DocumentEggGradingResult obj, global::Bralebex.Core.Entities.EggSize value)
            {
                obj.EggSize = value;
            }

            internal global::Bralebex.Core.Entities.EggDefect DocumentEggGradingResult_GetEggDefect(ref global::Bralebex.Core.Entities.DocumentEggGradingResult obj)
            {
                return obj.EggDefect;
            }

            internal void DocumentEggGradingResult_SetEggDefect(ref global::Bralebex.Core.Entities.DocumentEggGradingResult obj, global::Bralebex.Core.Entities.EggDefect value)
            {
                obj.EggDefect = value;
            }

            internal Guid? DocumentEggGradingResult_GetId(ref global::Bralebex.Core.Entities.DocumentEggGradingResult obj)
            {
                return obj.Id;
            }

            internal void DocumentEggGradingResult_SetId(ref global::Bralebex.Core.Entities.DocumentEggGradingResult obj, Guid? value)
            {
                obj.Id = value;
            }

            internal Guid? DocumentEggGradingResult_GetCreatedByUserId(ref global::Bralebex.Core.Entities.DocumentEggGradingResult obj)
            {
                return obj.CreatedByUserId;
            }

            internal void DocumentEggGradingResult_SetCreatedByUserId(ref global::Bralebex.Core.Entities.DocumentEggGradingResult obj, Guid? value)
            {
                obj.CreatedByUserId = value;
            }

            internal Guid? DocumentEggGradingResult_GetUpdatedByUserId(ref global::Bralebex.Core.Entities.DocumentEggGradingResult obj)
            {
                return obj.UpdatedByUserId;
            }

            internal void DocumentEggGradingResult_SetUpdatedByUserId(ref global::Bralebex.Core.Entities.DocumentEggGradingResult obj, Guid? value)
            {
                obj.UpdatedByUserId = value;
            }

            internal DateTime DocumentEggGradingResult_GetCreatedAt(ref global::Bralebex.Core.Entities.DocumentEggGradingResult obj)
            {
                return obj.CreatedAt;
            }

            internal void DocumentEggGradingResult_SetCreatedAt(ref global::Bralebex.Core.Entities.DocumentEggGradingResult obj, DateTime value)
            {
                obj.CreatedAt = value;
            }

            internal DateTime DocumentEggGradingResult_GetUpdatedAt(ref global::Bralebex.Core.Entities.DocumentEggGradingResult obj)
            {
                return obj.UpdatedAt;
            }

            internal void DocumentEggGradingResult_SetUpdatedAt(ref global::Bralebex.Core.Entities.DocumentEggGradingResult obj, DateTime value)
            {
                obj.UpdatedAt = value;
            }

            internal bool DocumentEggGradingResult_GetIsDeleted(ref global::Bralebex.Core.Entities.DocumentEggGradingResult obj)
            {
                return obj.IsDeleted;
            }

            internal void DocumentEggGradingResult_SetIsDeleted(ref global::Bralebex.Core.Entities.DocumentEggGradingResult obj, bool value)
            {
                obj.IsDeleted = value;
            }

            internal Guid? DocumentLine_GetDocumentId(ref global::Bralebex.Core.Entities.DocumentLine obj)
            {
                return obj.DocumentId;
            }

            internal void DocumentLine_SetDocumentId(ref global::Bralebex.Core.Entities.DocumentLine obj, Guid? value)
            {
                obj.DocumentId = value;
            }

            internal MemberInfo DocumentLine_DocumentIdMember()
            {
                return typeof(global::Bralebex.Core.Entities.DocumentLine).GetProperty("DocumentId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(Guid?), Type.EmptyTypes, null);
            }

            internal Guid? DocumentLine_GetProductionRunSupplyId(ref global::Bralebex.Core.Entities.DocumentLine obj)
            {
                return obj.ProductionRunSupplyId;
            }

            internal void DocumentLine_SetProductionRunSupplyId(ref global::Bralebex.Core.Entities.DocumentLine obj, Guid? value)
            {
                obj.ProductionRunSupplyId = value;
            }

            internal MemberInfo DocumentLine_ProductionRunSupplyIdMember()
            {
                return typeof(global::Bralebex.Core.Entities.DocumentLine).GetProperty("ProductionRunSupplyId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(Guid?), Type.EmptyTypes, null);
            }

            internal global::Bralebex.Core.Enums.DocumentLineType DocumentLine_GetDocumentLineType(ref global::Bralebex.Core.Entities.DocumentLine obj)
            {
                return obj.DocumentLineType;
            }

            internal void DocumentLine_SetDocumentLineType(ref global::Bralebex.Core.Entities.DocumentLine obj, global::Bralebex.Core.Enums.DocumentLineType value)
            {
                obj.DocumentLineType = value;
            }

            internal MemberInfo DocumentLine_DocumentLineTypeMember()
            {
                return typeof(global::Bralebex.Core.Entities.DocumentLine).GetProperty("DocumentLineType", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Enums.DocumentLineType), Type.EmptyTypes, null);
            }

            internal int DocumentLine_GetLineNumber(ref global::Bralebex.Core.Entities.DocumentLine obj)
            {
                return obj.LineNumber;
            }

            internal void DocumentLine_SetLineNumber(ref global::Bralebex.Core.Entities.DocumentLine obj, int value)
            {
                obj.LineNumber = value;
            }

            internal MemberInfo DocumentLine_LineNumberMember()
            {
                return typeof(global::Bralebex.Core.Entities.DocumentLine).GetProperty("LineNumber", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(int), Type.EmptyTypes, null);
            }

            internal Guid? DocumentLine_GetOriginDocumentId(ref global::Bralebex.Core.Entities.DocumentLine obj)
            {
                return obj.OriginDocumentId;
            }

            internal void DocumentLine_SetOriginDocumentId(ref global::Bralebex.Core.Entities.DocumentLine obj, Guid? value)
            {
                obj.OriginDocumentId = value;
            }

            internal MemberInfo DocumentLine_OriginDocumentIdMember()
            {
                return typeof(global::Bralebex.Core.Entities.DocumentLine).GetProperty("OriginDocumentId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(Guid?), Type.EmptyTypes, null);
            }

            internal int DocumentLine_GetOriginDocumentLineNumber(ref global::Bralebex.Core.Entities.DocumentLine obj)
            {
                return obj.OriginDocumentLineNumber;
            }

            internal void DocumentLine_SetOriginDocumentLineNumber(ref global::Bralebex.Core.Entities.DocumentLine obj, int value)
            {
                obj.OriginDocumentLineNumber = value;
            }

            internal MemberInfo DocumentLine_OriginDocumentLineNumberMember()
            {
                return typeof(global::Bralebex.Core.Entities.DocumentLine).GetProperty("OriginDocumentLineNumber", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(int), Type.EmptyTypes, null);
            }

            internal Guid? DocumentLine_GetOriginDocumentLineId(ref global::Bralebex.Core.Entities.DocumentLine obj)
            {
                return obj.OriginDocumentLineId;
            }

            internal void DocumentLine_SetOriginDocumentLineId(ref global::Bralebex.Core.Entities.DocumentLine obj, Guid? value)
            {
                obj.OriginDocumentLineId = value;
            }

            internal MemberInfo DocumentLine_OriginDocumentLineIdMember()
            {
                return typeof(global::Bralebex.Core.Entities.DocumentLine).GetProperty("OriginDocumentLineId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(Guid?), Type.EmptyTypes, null);
            }

            internal Guid? DocumentLine_GetProductId(ref global::Bralebex.Core.Entities.DocumentLine obj)
            {
                return obj.ProductId;
            }

            internal void DocumentLine_SetProductId(ref global::Bralebex.Core.Entities.DocumentLine obj, Guid? value)
            {
                obj.ProductId = value;
            }

            internal MemberInfo DocumentLine_ProductIdMember()
            {
                return typeof(global::Bralebex.Core.Entities.DocumentLine).GetProperty("ProductId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(Guid?), Type.EmptyTypes, null);
            }

            internal string DocumentLine_GetDescription(ref global::Bralebex.Core.Entities.DocumentLine obj)
            {
                return obj.Description;
            }

            internal void DocumentLine_SetDescription(ref global::Bralebex.Core.Entities.DocumentLine obj, string value)
            {
                obj.Description = value;
            }

            internal MemberInfo DocumentLine_DescriptionMember()
            {
                return typeof(global::Bralebex.Core.Entities.DocumentLine).GetProperty("Description", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(string), Type.EmptyTypes, null);
            }

            internal string DocumentLine_GetProductReference(ref global::Bralebex.Core.Entities.DocumentLine obj)
            {
                return obj.ProductReference;
            }

            internal void DocumentLine_SetProductReference(ref global::Bralebex.Core.Entities.DocumentLine obj, string value)
            {
                obj.ProductReference = value;
            }

            internal MemberInfo DocumentLine_ProductReferenceMember()
            {
                return typeof(global::Bralebex.Core.Entities.DocumentLine).GetProperty("ProductReference", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(string), Type.EmptyTypes, null);
            }

            internal decimal DocumentLine_GetOrderedQuantity(ref global::Bralebex.Core.Entities.DocumentLine obj)
            {
                return obj.OrderedQuantity;
            }

            internal void DocumentLine_SetOrderedQuantity(ref global::Bralebex.Core.Entities.DocumentLine obj, decimal value)
            {
                obj.OrderedQuantity = value;
            }

            internal MemberInfo DocumentLine_OrderedQuantityMember()
            {
                return typeof(global::Bralebex.Core.Entities.DocumentLine).GetProperty("OrderedQuantity", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(decimal), Type.EmptyTypes, null);
            }

            internal decimal DocumentLine_GetQuantity(ref global::Bralebex.Core.Entities.DocumentLine obj)
            {
                return obj.Quantity;
            }

            internal void DocumentLine_SetQuantity(ref global::Bralebex.Core.Entities.DocumentLine obj, decimal value)
            {
                obj.Quantity = value;
            }

            internal MemberInfo DocumentLine_QuantityMember()
            {
                return typeof(global::Bralebex.Core.Entities.DocumentLine).GetProperty("Quantity", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(decimal), Type.EmptyTypes, null);
            }

            internal decimal DocumentLine_GetRegisteredQuantity(ref global::Bralebex.Core.Entities.DocumentLine obj)
            {
                return obj.RegisteredQuantity;
            }

            internal void DocumentLine_SetRegisteredQuantity(ref global::Bralebex.Core.Entities.DocumentLine obj, decimal value)
            {
                obj.RegisteredQuantity = value;
            }

            internal MemberInfo DocumentLine_RegisteredQuantityMember()
            {
                return typeof(global::Bralebex.Core.Entities.DocumentLine).GetProperty("RegisteredQuantity", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(decimal), Type.EmptyTypes, null);
            }

            internal decimal DocumentLine_GetGraderQuantity(ref global::Bralebex.Core.Entities.DocumentLine obj)
            {
                return obj.GraderQuantity;
            }

            internal void DocumentLine_SetGraderQuantity(ref global::Bralebex.Core.Entities.DocumentLine obj, decimal value)
            {
                obj.GraderQuantity = value;
            }

            internal MemberInfo DocumentLine_GraderQuantityMember()
            {
                return typeof(global::Bralebex.Core.Entities.DocumentLine).GetProperty("GraderQuantity", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(decimal), Type.EmptyTypes, null);
            }

            internal decimal DocumentLine_GetAcceptedQuantity(ref global::Bralebex.Core.Entities.DocumentLine obj)
            {
                return obj.AcceptedQuantity;
            }

            internal void DocumentLine_SetAcceptedQuantity(ref global::Bralebex.Core.Entities.DocumentLine obj, decimal value)
            {
                obj.AcceptedQuantity = value;
            }

            internal MemberInfo DocumentLine_AcceptedQuantityMember()
            {
                return typeof(global::Bralebex.Core.Entities.DocumentLine).GetProperty("AcceptedQuantity", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(decimal), Type.EmptyTypes, null);
            }

            internal Guid? DocumentLine_GetUOMId(ref global::Bralebex.Core.Entities.DocumentLine obj)
            {
                return obj.UOMId;
            }

            internal void DocumentLine_SetUOMId(ref global::Bralebex.Core.Entities.DocumentLine obj, Guid? value)
            {
                obj.UOMId = value;
            }

            internal MemberInfo DocumentLine_UOMIdMember()
            {
                return typeof(global::Bralebex.Core.Entities.DocumentLine).GetProperty("UOMId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(Guid?), Type.EmptyTypes, null);
            }

            internal string DocumentLine_GetUOMName(ref global::Bralebex.Core.Entities.DocumentLine obj)
            {
                return obj.UOMName;
            }

            internal void DocumentLine_SetUOMName(ref global::Bralebex.Core.Entities.DocumentLine obj, string value)
            {
                obj.UOMName = value;
            }

            internal MemberInfo DocumentLine_UOMNameMember()
            {
                return typeof(global::Bralebex.Core.Entities.DocumentLine).GetProperty("UOMName", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(string), Type.EmptyTypes, null);
            }

            internal string DocumentLine_GetUOMAbbreviation(ref global::Bralebex.Core.Entities.DocumentLine obj)
            {
                return obj.UOMAbbreviation;
            }

            internal void DocumentLine_SetUOMAbbreviation(ref global::Bralebex.Core.Entities.DocumentLine obj, string value)
            {
                obj.UOMAbbreviation = value;
            }

            internal MemberInfo DocumentLine_UOMAbbreviationMember()
            {
                return typeof(global::Bralebex.Core.Entities.DocumentLine).GetProperty("UOMAbbreviation", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(string), Type.EmptyTypes, null);
            }

            internal Guid? DocumentLine_GetMainUOMId(ref global::Bralebex.Core.Entities.DocumentLine obj)
            {
                return obj.MainUOMId;
            }

            internal void DocumentLine_SetMainUOMId(ref global::Bralebex.Core.Entities.DocumentLine obj, Guid? value)
            {
                obj.MainUOMId = value;
            }

            internal MemberInfo DocumentLine_MainUOMIdMember()
            {
                return typeof(global::Bralebex.Core.Entities.DocumentLine).GetProperty("MainUOMId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(Guid?), Type.EmptyTypes, null);
            }

            internal decimal DocumentLine_GetMainUOMQuantity(ref global::Bralebex.Core.Entities.DocumentLine obj)
            {
                return obj.MainUOMQuantity;
            }

            internal void DocumentLine_SetMainUOMQuantity(ref global::Bralebex.Core.Entities.DocumentLine obj, decimal value)
            {
                obj.MainUOMQuantity = value;
            }

            internal MemberInfo DocumentLine_MainUOMQuantityMember()
            {
                return typeof(global::Bralebex.Core.Entities.DocumentLine).GetProperty("MainUOMQuantity", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(decimal), Type.EmptyTypes, null);
            }

            internal long DocumentLine_GetUOMToMainNumerator(ref global::Bralebex.Core.Entities.DocumentLine obj)
            {
                return obj.UOMToMainNumerator;
            }

            internal void DocumentLine_SetUOMToMainNumerator(ref global::Bralebex.Core.Entities.DocumentLine obj, long value)
            {
                obj.UOMToMainNumerator = value;
            }

            internal MemberInfo DocumentLine_UOMToMainNumeratorMember()
            {
                return typeof(global::Bralebex.Core.Entities.DocumentLine).GetProperty("UOMToMainNumerator", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(long), Type.EmptyTypes, null);
            }

            internal long DocumentLine_GetUOMToMainDenominator(ref global::Bralebex.Core.Entities.DocumentLine obj)
            {
                return obj.UOMToMainDenominator;
            }

            internal void DocumentLine_SetUOMToMainDenominator(ref global::Bralebex.Core.Entities.DocumentLine obj, long value)
            {
                obj.UOMToMainDenominator = value;
            }

            internal MemberInfo DocumentLine_UOMToMainDenominatorMember()
            {
                return typeof(global::Bralebex.Core.Entities.DocumentLine).GetProperty("UOMToMainDenominator", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(long), Type.EmptyTypes, null);
            }
        }
    }
}
