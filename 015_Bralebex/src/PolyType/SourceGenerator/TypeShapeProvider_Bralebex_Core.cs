/*
 * Declares one part of a sealed PolyType type shape provider that derives from
 * SourceGenTypeShapeProvider and holds the state its other parts work with. The aliases T0 to T212
 * each name one closed type, and each ITypeShape<T>? instance field is a slot for the shape of one
 * such type, null until something assigns it. Beside the slots sit ulong masks whose low bits mark
 * required positions of a type or of an IApiHub member. Property setters are reached in two ways:
 * static Action delegates for the generic PaginatedResult, SetFilter and CollectionSetFilter
 * types, and UnsafeAccessor externs that call named set_ methods on the other types. The shape
 * slots belong to each provider instance, while the delegate fields are static and so shared by
 * every instance.
 */
using System;
using System.Collections;
using System.Collections.Frozen;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text.Json.Nodes;
using System.Text.Json.Schema;
using Bralebex.Core.Diagnostics;
using Bralebex.Core.Common;
using Bralebex.Core.Dtos;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Licensing;
using Bralebex.Core.ValueObjects;
using Microsoft.Extensions.Logging;
using PolyType;
using PolyType.Abstractions;
using PolyType.SourceGenModel;

using T0 = Bralebex.Core.Entities.BOM;
using T1 = Bralebex.Core.Entities.BOMLine;
using T2 = Bralebex.Core.Entities.BackofficeWorkstation;
using T3 = Bralebex.Core.Enums.BatchConfirmationPolicy;
using T4 = Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch;
using T5 = global::System.Boolean;
using T6 = global::System.Byte;
using T7 = Bralebex.Core.Entities.Carrier;
using T8 = Bralebex.Core.Filters.CarrierFilter;
using T9 = Bralebex.Core.ValueObjects.CarrierType;
using T10 = Bralebex.Core.Enums.CarrierTypeCode;
using T11 = Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest;
using T12 = Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult;
using T13 = global::Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>;
using T14 = Bralebex.Core.Entities.Country;
using T15 = Bralebex.Core.Entities.Customer;
using T16 = Bralebex.Core.Entities.CustomerAddress;
using T17 = Bralebex.Core.Enums.CustomerAddressTypeCode;
using T18 = Bralebex.Core.Filters.CustomerFilter;
using T19 = global::System.DateOnly;
using T20 = global::System.DateTime;
using T21 = global::System.DateTimeOffset;
using T22 = global::System.Decimal;
using T23 = global::System.Collections.Generic.Dictionary<global::System.Guid, global::System.Decimal>;
using T24 = global::System.Collections.Generic.Dictionary<global::System.Guid, global::Bralebex.Core.Enums.FulfillmentStateCode>;
using T25 = global::System.Collections.Generic.Dictionary<global::System.Guid, global::Bralebex.Core.ValueObjects.FulfillmentSummary>;
using T26 = global::System.Collections.Generic.Dictionary<global::System.Guid, global::System.Guid>;
using T27 = global::System.Collections.Generic.Dictionary<global::System.String, global::System.String>;
using T28 = Bralebex.Core.Entities.Document;
using T29 = Bralebex.Core.Entities.DocumentEggGradingResult;
using T30 = Bralebex.Core.Filters.DocumentFilter;
using T31 = Bralebex.Core.Entities.DocumentLease;
using T32 = Bralebex.Core.Entities.DocumentLine;
using T33 = Bralebex.Core.Entities.DocumentLineAllocation;
using T34 = Bralebex.Core.Enums.DocumentLineType;
using T35 = Bralebex.Core.Entities.DocumentProductionBatch;
using T36 = Bralebex.Core.Entities.DocumentStatus;
using T37 = Bralebex.Core.Entities.DocumentStatusChange;
using T38 = Bralebex.Core.Entities.DocumentType;
using T39 = Bralebex.Core.Entities.DocumentTypeDocumentStatusMapping;
using T40 = Bralebex.Core.Filters.DocumentTypeFilter;
using T41 = global::System.Double;
using T42 = Bralebex.Core.Entities.Driver;
using T43 = Bralebex.Core.Entities.EggDefect;
using T44 = Bralebex.Core.Entities.EggGrade;
using T45 = Bralebex.Core.Entities.EggGrader;
using T46 = Bralebex.Core.Entities.EggGraderEquipment;
using T47 = Bralebex.Core.Entities.EggGraderEquipmentConsumable;
using T48 = Bralebex.Core.Filters.EggGraderFilter;
using T49 = Bralebex.Core.Entities.EggGraderLayingHouse;
using T50 = Bralebex.Core.Entities.EggGraderProduct;
using T51 = Bralebex.Core.Entities.EggGraderProductMapping;
using T52 = Bralebex.Core.Entities.EggGraderProductionSystemMapping;
using T53 = Bralebex.Core.Entities.EggGraderType;
using T54 = Bralebex.Core.Entities.EggProducerSite;
using T55 = Bralebex.Core.Filters.EggProducerSiteFilter;
using T56 = Bralebex.Core.ValueObjects.EggProducerType;
using T57 = Bralebex.Core.Enums.EggProducerTypeCode;
using T58 = Bralebex.Core.Entities.EggProductionSystem;
using T59 = Bralebex.Core.Entities.EggSize;
using T60 = Bralebex.Core.Entities.Employee;
using T61 = Bralebex.Core.Diagnostics.PerfTrace.Entry;
using T62 = Bralebex.Core.Dtos.ExceptionDto;
using T63 = Bralebex.Core.ValueObjects.FulfillmentState;
using T64 = Bralebex.Core.Enums.FulfillmentStateCode;
using T65 = Bralebex.Core.ValueObjects.FulfillmentSummary;
using T66 = Bralebex.Core.Licensing.BralebexLicenseType;
using T67 = global::System.Guid;
using T68 = Bralebex.Core.Entities.HandlingUnit;
using T69 = Bralebex.Core.Filters.HandlingUnitFilter;
using T70 = Bralebex.Core.Enums.HandlingUnitIdentifierScheme;
using T71 = Bralebex.Core.Entities.HandlingUnitProduct;
using T72 = Bralebex.Core.Entities.HandlingUnitType;
using T73 = Bralebex.Core.Interfaces.IApiHub;
using T74 = Bralebex.Core.Entities.Location;
using T75 = Bralebex.Core.Filters.LocationFilter;
using T76 = Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch;
using T77 = Bralebex.Core.Entities.LocationType;
using T78 = Microsoft.Extensions.Logging.LogLevel;
using T79 = Bralebex.Core.Entities.Lot;
using T80 = Bralebex.Core.Filters.LotFilter;
using T81 = Bralebex.Core.Entities.LotType;
using T82 = Bralebex.Core.Enums.NullMatchMode;
using T83 = global::System.Nullable<Bralebex.Core.Enums.BatchConfirmationPolicy>;
using T84 = global::System.Nullable<T5>;
using T85 = global::System.Nullable<T20>;
using T86 = global::System.Nullable<T21>;
using T87 = global::System.Nullable<T22>;
using T88 = global::System.Nullable<Bralebex.Core.Enums.EggProducerTypeCode>;
using T89 = global::System.Nullable<T67>;
using T90 = global::System.Nullable<Bralebex.Core.Enums.InfeedTypeCode>;
using T92 = global::System.Nullable<global::System.Int32>;
using T93 = global::System.Nullable<global::System.Int64>;
using T94 = global::System.Nullable<Bralebex.Core.Enums.StockMovementTypeCode>;
using T95 = global::System.Nullable<Bralebex.Core.Enums.UomType>;
using T96 = global::System.Object;
using T97 = Bralebex.Core.Entities.OfflineShipment;
using T98 = Bralebex.Core.Filters.OfflineShipmentFilter;
using T99 = Bralebex.Core.Entities.OfflineShipmentLine;
using T100 = Bralebex.Core.Entities.OfflineShipmentLineAllocation;
using T101 = Bralebex.Core.Entities.OfflineShipmentStatus;
using T102 = Bralebex.Core.Enums.OfflineShipmentStatusCode;
using T103 = Bralebex.Core.ValueObjects.OperationType;
using T104 = Bralebex.Core.Enums.OperationTypeCode;
using T105 = Bralebex.Core.ValueObjects.OutstandingOrderDemandEntry;
using T106 = Bralebex.Core.Entities.PackSpec;
using T107 = Bralebex.Core.Entities.PackSpecLevel;
using T108 = Bralebex.Core.Entities.PackSpecMaterial;
using T109 = Bralebex.Core.Enums.PackSpecMaterialType;
using T110 = Bralebex.Core.Entities.PackSpecOperationType;
using T111 = Bralebex.Core.Entities.PackSpecProduct;
using T112 = Bralebex.Core.Entities.PackSpecWarehouse;
using T113 = Bralebex.Core.Entities.PackagingMaterialAllocation;
using T114 = Bralebex.Core.ValueObjects.PackagingMaterialStockModel;
using T115 = Bralebex.Core.Entities.PackagingMaterialType;
using T116 = Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Carrier>;
using T117 = Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Customer>;
using T118 = Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Document>;
using T119 = Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Driver>;
using T120 = Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggGrader>;
using T121 = Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggProducerSite>;
using T122 = Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggSize>;
using T123 = Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Employee>;
using T124 = Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.HandlingUnitType>;
using T125 = Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Location>;
using T126 = Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Lot>;
using T127 = Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.PackSpec>;
using T128 = Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Product>;
using T129 = Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>;
using T130 = Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Role>;
using T131 = Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Series>;
using T132 = Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Supplier>;
using T133 = Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Terminal>;
using T134 = Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.TerminalTemplate>;
using T135 = Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.TradeLot>;
using T136 = Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.UOM>;
using T137 = Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.User>;
using T138 = Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Vehicle>;
using T139 = Bralebex.Core.Diagnostics.PerfTrace.PerfTraceResult;
using T140 = Bralebex.Core.ValueObjects.Permission;
using T141 = Bralebex.Core.ValueObjects.PermissionArea;
using T142 = Bralebex.Core.Enums.PermissionAreaCode;
using T143 = Bralebex.Core.Entities.Product;
using T144 = Bralebex.Core.Entities.ProductEggSizeMapping;
using T145 = Bralebex.Core.Filters.ProductEggSizeMappingFilter;
using T146 = Bralebex.Core.Filters.ProductFilter;
using T147 = Bralebex.Core.Entities.ProductHandlingUnitTypeMapping;
using T148 = Bralebex.Core.Filters.ProductHandlingUnitTypeMappingFilter;
using T149 = Bralebex.Core.Entities.ProductLocationStockSetting;
using T150 = Bralebex.Core.Entities.ProductPackaging;
using T151 = Bralebex.Core.Entities.ProductPackagingLine;
using T152 = Bralebex.Core.ValueObjects.ProductQuantity;
using T153 = Bralebex.Core.Entities.ProductSupplier;
using T154 = Bralebex.Core.Entities.ProductType;
using T155 = Bralebex.Core.Entities.ProductUom;
using T156 = Bralebex.Core.Entities.ProductionBatch;
using T157 = Bralebex.Core.Filters.ProductionBatchFilter;
using T158 = Bralebex.Core.Entities.ProductionRun;
using T159 = Bralebex.Core.Entities.ProductionRunBox;
using T160 = Bralebex.Core.Entities.ProductionRunProduct;
using T161 = Bralebex.Core.Entities.ProductionRunProductBatch;
using T162 = Bralebex.Core.Entities.ProductionRunStatus;
using T163 = Bralebex.Core.Entities.ProductionRunSupply;
using T164 = Bralebex.Core.Entities.ProductionRunSupplyBatch;
using T165 = Bralebex.Core.Entities.ProductionRunSupplyStatus;
using T166 = Bralebex.Core.Entities.ProductionState;
using T167 = Bralebex.Core.Enums.PropertyRequirement;
using T168 = Bralebex.Core.Entities.ReportFile;
using T169 = Bralebex.Core.Entities.Role;
using T170 = Bralebex.Core.Filters.RoleFilter;
using T171 = Bralebex.Core.Entities.RolePermission;
using T172 = Bralebex.Core.Interfaces.SaveManyResult;
using T173 = Bralebex.Core.Dtos.SemanticVersionDto;
using T174 = Bralebex.Core.Common.SerializableOrderCriterion;
using T175 = Bralebex.Core.Entities.Series;
using T176 = Bralebex.Core.Filters.SeriesFilter;
using T177 = Bralebex.Core.Common.SetFilter<global::System.Guid>;
using T178 = Bralebex.Core.ValueObjects.SortDirection;
using T179 = Bralebex.Core.ValueObjects.StockBalance;
using T180 = Bralebex.Core.ValueObjects.StockLevel;
using T181 = Bralebex.Core.ValueObjects.StockLevelReference;
using T182 = Bralebex.Core.ValueObjects.StockMovement;
using T183 = Bralebex.Core.Enums.StockMovementDirection;
using T184 = Bralebex.Core.Enums.StockMovementTypeCode;
using T185 = Bralebex.Core.Enums.StockStatusCode;
using T186 = Bralebex.Core.Entities.StockTrackingType;
using T187 = global::System.String;
using T188 = Bralebex.Core.Entities.Supplier;
using T189 = Bralebex.Core.Filters.SupplierFilter;
using T190 = Bralebex.Core.Entities.SupplierProductType;
using T191 = Bralebex.Core.Entities.Terminal;
using T192 = Bralebex.Core.Entities.TerminalDocumentTemplateRule;
using T193 = Bralebex.Core.Filters.TerminalFilter;
using T194 = Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch;
using T195 = Bralebex.Core.Entities.TerminalPrinter;
using T196 = Bralebex.Core.Entities.TerminalQuickLocation;
using T197 = Bralebex.Core.Entities.TerminalScreen;
using T198 = Bralebex.Core.Entities.TerminalState;
using T199 = Bralebex.Core.Entities.TerminalTemplate;
using T200 = Bralebex.Core.Entities.TerminalTemplateScreen;
using T201 = Bralebex.Core.Entities.TerminalType;
using T202 = global::System.TimeSpan;
using T203 = Bralebex.Core.Entities.TradeLot;
using T204 = global::System.UInt64;
using T205 = Bralebex.Core.Entities.UOM;
using T206 = Bralebex.Core.Entities.UOMCategory;
using T207 = global::PolyType.Abstractions.Unit;
using T208 = Bralebex.Core.Filters.UomFilter;
using T209 = Bralebex.Core.Enums.UomType;
using T210 = Bralebex.Core.Entities.User;
using T211 = Bralebex.Core.Entities.UserRole;
using T212 = Bralebex.Core.Entities.Vehicle;

#pragma warning disable CS0618
#nullable enable
namespace PolyType.SourceGenerator
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PolyType.SourceGenerator.PolyTypeGenerator", "1.4.1+d5aa19cbd1")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverageAttribute]
    internal sealed partial class TypeShapeProvider_Bralebex_Core : PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Instance, Public and NonPublic together select every instance member whatever its access
        /// level, and leave statics out. Reflection matches nothing unless the flags name both a
        /// visibility (Public or NonPublic) and a kind (Instance or Static), so neither half can be
        /// dropped without emptying the result.
        /// </summary>
        private const global::System.Reflection.BindingFlags __BindingFlags_Instance_All = global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic;
        /// <summary>
        /// Same as the instance set plus Static, so a lookup with these flags finds static and
        /// instance members of any visibility. A static member searched for with the instance-only
        /// flags above would not be found.
        /// </summary>
        private const global::System.Reflection.BindingFlags __BindingFlags_All = global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic;
        /// <summary>
        /// byte[] has its own slot, apart from the single byte in __Byte, because
        /// ITypeShape&lt;T&gt; is closed over one T, and byte[] and byte are different closed
        /// types.
        /// </summary>
        private ITypeShape<global::System.Byte[]>? __Array_Byte;
        /// <summary>
        /// Guid[] is one of four Guid sequence shapes held here, next to List&lt;Guid&gt;,
        /// IEnumerable&lt;Guid&gt; and IReadOnlyCollection&lt;Guid&gt;. The four
        /// CollectionSetFilter setter delegates AnyOf, AllOf, NoneOf and Exactly each take a
        /// Guid[]? value, which is this array type or null.
        /// </summary>
        private ITypeShape<global::System.Guid[]>? __Array_Guid;
        /// <summary>
        /// object[] carries no static element type beyond object; the matching single-value slot is
        /// __Object, declared further down.
        /// </summary>
        private ITypeShape<global::System.Object[]>? __Array_Object;
        /// <summary>
        /// string[] and List&lt;string&gt; (__List_String) both hold strings but are separate
        /// closed types, so each needs its own slot.
        /// </summary>
        private ITypeShape<global::System.String[]>? __Array_String;
        /// <summary>
        /// AuthLoginResult is spelled with its full global:: name instead of an alias. An alias
        /// only changes how a name is written, so the field's type is the same either way.
        /// </summary>
        private ITypeShape<global::Bralebex.Core.Interfaces.AuthLoginResult>? __AuthLoginResult;
        /// <summary>
        /// 3 is binary 11: bits 0 and 1 are set, two required positions. IApiHub's Auth_Login mask
        /// further down is also 3, but each mask belongs to its own owner, and equal values link
        /// nothing.
        /// </summary>
        private const ulong __RequiredMembersMask_AuthLoginResult = 3ul;
        /// <summary>
        /// BOM and BOMLine each get a slot, and List&lt;BOM&gt; and List&lt;BOMLine&gt; get further
        /// slots in the list block, because a list of a type is a distinct closed type from the
        /// type itself.
        /// </summary>
        private ITypeShape<T0>? __BOM;
        private ITypeShape<T1>? __BOMLine;
        /// <summary>
        /// BackofficeConfiguration has no alias, so it is written out in full; the IApiHub members
        /// BackofficeConfiguration_GetAsync (mask 0) and BackofficeConfiguration_UpdateAsync (mask
        /// 1) share its name.
        /// </summary>
        private ITypeShape<global::Bralebex.Core.Entities.BackofficeConfiguration>? __BackofficeConfiguration;
        /// <summary>
        /// BackofficeDocumentTypeSeriesDefault also has a List slot,
        /// __List_BackofficeDocumentTypeSeriesDefault, which spells the element type with global::
        /// where this field does not; both name the same Bralebex.Core.Entities type.
        /// </summary>
        private ITypeShape<Bralebex.Core.Entities.BackofficeDocumentTypeSeriesDefault>? __BackofficeDocumentTypeSeriesDefault;
        /// <summary>
        /// BackofficeWorkstation has a List slot as well; its IApiHub members FindByIdAsync,
        /// GetByMachineIdAsync and SaveAsync each carry a mask of 1, one required position.
        /// </summary>
        private ITypeShape<T2>? __BackofficeWorkstation;
        /// <summary>
        /// BatchConfirmationPolicy must be a value type, since alias T83 wraps it in
        /// Nullable&lt;&gt;. The nullable form is a different closed type and has its own slot,
        /// __Nullable_BatchConfirmationPolicy.
        /// </summary>
        private ITypeShape<T3>? __BatchConfirmationPolicy;
        /// <summary>
        /// BomPatch is nested inside JalmeRelPackagingPrintSettingsUpdateRequest, as alias T4
        /// shows. The request's Boms setter takes a List&lt;BomPatch&gt;?, which is the closed type
        /// held in __List_BomPatch.
        /// </summary>
        private ITypeShape<T4>? __BomPatch;
        /// <summary>
        /// 7 is binary 111, which marks three required positions. BomPatch has three private
        /// setters declared below, for BomId, JalmeRelPackagingTemplateCode and
        /// JalmeRelUseAltPackingCenterCode.
        /// </summary>
        private const ulong __RequiredMembersMask_BomPatch = 7ul;
        /// <summary>
        /// bool and bool? are separate closed types, so __Nullable_Boolean exists beside this slot.
        /// CollectionSetFilter's IsEmpty delegate takes bool?, so it can carry null as a third
        /// value besides true and false.
        /// </summary>
        private ITypeShape<T5>? __Boolean;
        /// <summary>
        /// A single byte; the byte array shape is __Array_Byte at the top of the field list.
        /// </summary>
        private ITypeShape<T6>? __Byte;
        /// <summary>
        /// Carrier is the element type of the first paginated result,
        /// PaginatedResult&lt;Carrier&gt;, whose Items setter takes List&lt;Carrier&gt;? from
        /// __List_Carrier.
        /// </summary>
        private ITypeShape<T7>? __Carrier;
        private ITypeShape<T8>? __CarrierFilter;
        /// <summary>
        /// CarrierType comes from ValueObjects and CarrierTypeCode from Enums; they are two types
        /// in two namespaces, so each needs its own slot even though the names overlap.
        /// </summary>
        private ITypeShape<T9>? __CarrierType;
        private ITypeShape<T10>? __CarrierTypeCode;
        /// <summary>
        /// The request's three collection properties, Boms, Locations and Terminals, are set
        /// through the UnsafeAccessor externs at the end of the class. Each extern takes a List of
        /// the matching nested patch type (BomPatch, LocationPatch, TerminalPatch) or null.
        /// </summary>
        private ITypeShape<T11>? __JalmeRelPackagingPrintSettingsUpdateRequest;
        /// <summary>
        /// 0 sets no bit, so no position of the request is required, although all three of its
        /// properties have setters below. Whether a property is required and whether it can be set
        /// are tracked separately.
        /// </summary>
        private const ulong __RequiredMembersMask_JalmeRelPackagingPrintSettingsUpdateRequest = 0ul;
        /// <summary>
        /// The result type is paired with the request above by name only. It has its own shape slot
        /// and mask, and the two share no field.
        /// </summary>
        private ITypeShape<T12>? __JalmeRelPackagingPrintSettingsUpdateResult;
        /// <summary>
        /// 7 is binary 111, three required positions at bits 0 to 2. Testing position k as (7
        /// &gt;&gt; k) &amp; 1 gives 1 for k = 0, 1 and 2, and 0 from k = 3 upward.
        /// </summary>
        private const ulong __RequiredMembersMask_JalmeRelPackagingPrintSettingsUpdateResult = 7ul;
        /// <summary>
        /// CollectionSetFilter is generic and is closed here over Guid. Its property setters are
        /// held in the five static delegate fields that follow, not in UnsafeAccessor externs like
        /// those on the non-generic types.
        /// </summary>
        private ITypeShape<T13>? __CollectionSetFilter_Guid;
        /// <summary>
        /// 0: no position of the filter is required, even though all five of its properties, AnyOf,
        /// AllOf, NoneOf, Exactly and IsEmpty, have setter delegates right below.
        /// </summary>
        private const ulong __RequiredMembersMask_CollectionSetFilter_Guid = 0ul;
        /// <summary>
        /// A static field, so once assigned the delegate serves every provider instance; until then
        /// it is null, which the trailing ? allows. Invoking it writes a Guid[] or null into AnyOf
        /// on the filter passed as the first argument.
        /// </summary>
        private static global::System.Action<T13, T67[]?>? __SetAccessor_CollectionSetFilter_Guid_AnyOf_Delegate;
        /// <summary>
        /// Same signature as AnyOf. A filter can carry up to four Guid arrays at once, AnyOf,
        /// AllOf, NoneOf and Exactly, each written by its own delegate.
        /// </summary>
        private static global::System.Action<T13, T67[]?>? __SetAccessor_CollectionSetFilter_Guid_AllOf_Delegate;
        /// <summary>
        /// NoneOf takes the same Guid[]? as its three neighbours, so all four array values share
        /// the one shape in __Array_Guid.
        /// </summary>
        private static global::System.Action<T13, T67[]?>? __SetAccessor_CollectionSetFilter_Guid_NoneOf_Delegate;
        /// <summary>
        /// Exactly is the fourth array setter; as with the other three, null is an accepted value
        /// because the parameter type is Guid[]?.
        /// </summary>
        private static global::System.Action<T13, T67[]?>? __SetAccessor_CollectionSetFilter_Guid_Exactly_Delegate;
        /// <summary>
        /// Unlike the four array setters, IsEmpty takes T84, which is Nullable&lt;bool&gt;, so the
        /// value can be true, false or null.
        /// </summary>
        private static global::System.Action<T13, T84>? __SetAccessor_CollectionSetFilter_Guid_IsEmpty_Delegate;
        /// <summary>
        /// Company has no alias; the IApiHub member Company_UpdateAsync carries a mask of 1, one
        /// required position.
        /// </summary>
        private ITypeShape<Bralebex.Core.Entities.Company>? __Company;
        private ITypeShape<T14>? __Country;
        /// <summary>
        /// 15 is binary 1111, four required positions at bits 0 to 3. Country_FindByIso2Async has a
        /// mask of 1 and Country_GetAllAsync 0, so those members mark fewer positions than the
        /// Country type itself.
        /// </summary>
        private const ulong __RequiredMembersMask_Country = 15ul;
        /// <summary>
        /// Customer is both an entity with its own slot and the value taken by
        /// OutstandingOrderDemandEntry's Customer setter at the end of the class.
        /// </summary>
        private ITypeShape<T15>? __Customer;
        /// <summary>
        /// CustomerAddress has a List slot, and its address kind CustomerAddressTypeCode from Enums
        /// has a separate slot next to it.
        /// </summary>
        private ITypeShape<T16>? __CustomerAddress;
        private ITypeShape<T17>? __CustomerAddressTypeCode;
        /// <summary>
        /// CustomerFilter is one of the Filters types; each filter gets its own slot, just as the
        /// entities it filters do.
        /// </summary>
        private ITypeShape<T18>? __CustomerFilter;
        /// <summary>
        /// DateOnly has a List slot too (__List_DateOnly), a separate closed type from the single
        /// value held here.
        /// </summary>
        private ITypeShape<T19>? __DateOnly;
        /// <summary>
        /// DateTime is the type of OutstandingOrderDemandEntry's PromisedDeliveryDate setter; its
        /// nullable form DateTime? is held in __Nullable_DateTime.
        /// </summary>
        private ITypeShape<T20>? __DateTime;
        /// <summary>
        /// DateTimeOffset is the type DocumentLease's ExpiresAt setter takes, so a lease expiry
        /// carries its offset along with the clock time; DateTimeOffset? has its own slot.
        /// </summary>
        private ITypeShape<T21>? __DateTimeOffset;
        /// <summary>
        /// decimal is taken by the four FulfillmentSummary quantity setters, by
        /// OutstandingOrderDemandEntry's TotalQuantity and by PackagingMaterialStockModel's
        /// RequiredQuantity, and it is the value type of Dictionary&lt;Guid, decimal&gt;.
        /// </summary>
        private ITypeShape<T22>? __Decimal;
        /// <summary>
        /// Dictionary is closed separately for each value type, so Dictionary&lt;Guid, decimal&gt;,
        /// &lt;Guid, FulfillmentStateCode&gt;, &lt;Guid, FulfillmentSummary&gt; and &lt;Guid,
        /// Guid&gt; are four distinct slots, all keyed by Guid.
        /// </summary>
        private ITypeShape<T23>? __Dictionary_Guid_Decimal;
        /// <summary>
        /// The values here are the enum FulfillmentStateCode, whose own shape sits in
        /// __FulfillmentStateCode.
        /// </summary>
        private ITypeShape<T24>? __Dictionary_Guid_FulfillmentStateCode;
        /// <summary>
        /// The values here are whole FulfillmentSummary objects, the type whose five properties are
        /// set by the externs at the end of the class.
        /// </summary>
        private ITypeShape<T25>? __Dictionary_Guid_FulfillmentSummary;
        /// <summary>
        /// Both key and value are Guid, so one Guid maps to another Guid.
        /// </summary>
        private ITypeShape<T26>? __Dictionary_Guid_Guid;
        /// <summary>
        /// The only dictionary here not keyed by Guid: string keys map to string values.
        /// </summary>
        private ITypeShape<T27>? __Dictionary_String_String;
        /// <summary>
        /// Document is the element of List&lt;Document&gt; and of PaginatedResult&lt;Document&gt;,
        /// each with its own slot further down.
        /// </summary>
        private ITypeShape<T28>? __Document;
        private ITypeShape<T29>? __DocumentEggGradingResult;
        /// <summary>
        /// DocumentFilter is kept apart from DocumentTypeFilter below; the two are separate types
        /// in Bralebex.Core.Filters.
        /// </summary>
        private ITypeShape<T30>? __DocumentFilter;
        private ITypeShape<T31>? __DocumentLease;
        /// <summary>
        /// 15 is binary 1111, four positions, and DocumentLease has four setters at the end of the
        /// class: DocumentId, SessionId, TerminalId and ExpiresAt. SessionId takes a non-nullable
        /// string and the other three take value types, so under #nullable enable none of the four
        /// is declared to accept null.
        /// </summary>
        private const ulong __RequiredMembersMask_DocumentLease = 15ul;
        /// <summary>
        /// DocumentLine and DocumentLineAllocation each have their own slot and their own List
        /// slot.
        /// </summary>
        private ITypeShape<T32>? __DocumentLine;
        private ITypeShape<T33>? __DocumentLineAllocation;
        /// <summary>
        /// DocumentLineType comes from Enums, unlike DocumentLine, which is an entity.
        /// </summary>
        private ITypeShape<T34>? __DocumentLineType;
        private ITypeShape<T35>? __DocumentProductionBatch;
        /// <summary>
        /// DocumentStatus and DocumentStatusChange are separate entities; the IApiHub member
        /// Document_SetDocumentStatusAsync carries a mask of 3, two positions.
        /// </summary>
        private ITypeShape<T36>? __DocumentStatus;
        private ITypeShape<T37>? __DocumentStatusChange;
        private ITypeShape<T38>? __DocumentType;
        /// <summary>
        /// This mapping entity has four IApiHub members: FindByIdAsync, GetByDocumentTypeIdAsync
        /// and GetUpdatedSinceAsync each with mask 1, and GetAllAsync with 0.
        /// </summary>
        private ITypeShape<T39>? __DocumentTypeDocumentStatusMapping;
        private ITypeShape<T40>? __DocumentTypeFilter;
        /// <summary>
        /// double has its own slot, apart from decimal in __Decimal; the two are unrelated closed
        /// types.
        /// </summary>
        private ITypeShape<T41>? __Double;
        /// <summary>
        /// Driver is the element type of PaginatedResult&lt;Driver&gt;; Driver_SaveManyAsync has a
        /// mask of 1, and SaveManyResult has its own slot and mask.
        /// </summary>
        private ITypeShape<T42>? __Driver;
        private ITypeShape<T43>? __EggDefect;
        private ITypeShape<T44>? __EggGrade;
        /// <summary>
        /// EggGrader is the element of PaginatedResult&lt;EggGrader&gt;. Its IApiHub member
        /// EggGrader_LoadConsumableAsync marks three positions (7), more than the other EggGrader
        /// members, which use 0, 1 or 3.
        /// </summary>
        private ITypeShape<T45>? __EggGrader;
        private ITypeShape<T46>? __EggGraderEquipment;
        /// <summary>
        /// EggGraderEquipmentConsumable sits under EggGraderEquipment by name; each has its own
        /// shape slot and List slot.
        /// </summary>
        private ITypeShape<T47>? __EggGraderEquipmentConsumable;
        private ITypeShape<T48>? __EggGraderFilter;
        private ITypeShape<T49>? __EggGraderLayingHouse;
        private ITypeShape<T50>? __EggGraderProduct;
        private ITypeShape<T51>? __EggGraderProductMapping;
        private ITypeShape<T52>? __EggGraderProductionSystemMapping;
        private ITypeShape<T53>? __EggGraderType;
        /// <summary>
        /// EggProducerSite is the element of PaginatedResult&lt;EggProducerSite&gt;, and its filter
        /// EggProducerSiteFilter follows.
        /// </summary>
        private ITypeShape<T54>? __EggProducerSite;
        private ITypeShape<T55>? __EggProducerSiteFilter;
        /// <summary>
        /// EggProducerType is a value object, and EggProducerTypeCode is an enum with a nullable
        /// form in __Nullable_EggProducerTypeCode.
        /// </summary>
        private ITypeShape<T56>? __EggProducerType;
        private ITypeShape<T57>? __EggProducerTypeCode;
        private ITypeShape<T58>? __EggProductionSystem;
        /// <summary>
        /// EggSize is the element of PaginatedResult&lt;EggSize&gt;; EggSize_SaveAsync has mask 1.
        /// </summary>
        private ITypeShape<T59>? __EggSize;
        /// <summary>
        /// Employee is the element of PaginatedResult&lt;Employee&gt;; Employee_SaveManyAsync has
        /// mask 1, like the other SaveManyAsync members.
        /// </summary>
        private ITypeShape<T60>? __Employee;
        /// <summary>
        /// Entry is nested inside PerfTrace in Bralebex.Core.Diagnostics (alias T61).
        /// List&lt;Entry&gt; has its own slot, and PerfTraceResult, also nested in PerfTrace, has
        /// another.
        /// </summary>
        private ITypeShape<T61>? __Entry;
        /// <summary>
        /// ExceptionDto's InnerException setter takes another ExceptionDto or null, so this one
        /// type covers both the outer value and each nested one: a chain with two inner exceptions
        /// is three ExceptionDto values of the same type.
        /// </summary>
        private ITypeShape<T62>? __ExceptionDto;
        /// <summary>
        /// 0, so no position is required, though ExceptionDto has seven setters at the end: Type,
        /// Message, StackTrace, Source, FullText and InnerException take nullable values, and
        /// HResult takes an int.
        /// </summary>
        private const ulong __RequiredMembersMask_ExceptionDto = 0ul;
        /// <summary>
        /// FulfillmentState is a value object; FulfillmentStateCode is the enum that
        /// FulfillmentSummary's FulfillmentStateCode setter takes and that fills
        /// Dictionary&lt;Guid, FulfillmentStateCode&gt;.
        /// </summary>
        private ITypeShape<T63>? __FulfillmentState;
        private ITypeShape<T64>? __FulfillmentStateCode;
        private ITypeShape<T65>? __FulfillmentSummary;
        /// <summary>
        /// 31 is binary 11111, five positions, and FulfillmentSummary has five setters:
        /// OrderedQuantity, FulfilledQuantity, RemainingQuantity and OverFulfilledQuantity as
        /// decimals, and FulfillmentStateCode as the enum in __FulfillmentStateCode.
        /// </summary>
        private const ulong __RequiredMembersMask_FulfillmentSummary = 31ul;
        /// <summary>
        /// BralebexLicenseType comes from Bralebex.Core.Licensing, like LicenseInformation,
        /// LicenseOperatingMode and LicenseValidationHealth further down.
        /// </summary>
        private ITypeShape<T66>? __BralebexLicenseType;
        /// <summary>
        /// Guid is the setter type of DocumentId, TerminalId, LocationId and BomId, the key of four
        /// of the five dictionaries, and the element of four sequence shapes; Guid? has its own
        /// slot.
        /// </summary>
        private ITypeShape<T67>? __Guid;
        /// <summary>
        /// HandlingUnit has its own slot and List slot; IApiHub members HandlingUnit_GetByIdsAsync
        /// and HandlingUnit_SyncManyAsync each mark one position.
        /// </summary>
        private ITypeShape<T68>? __HandlingUnit;
        private ITypeShape<T69>? __HandlingUnitFilter;
        /// <summary>
        /// HandlingUnitIdentifierScheme comes from Enums and has a slot like the other enums.
        /// </summary>
        private ITypeShape<T70>? __HandlingUnitIdentifierScheme;
        private ITypeShape<T71>? __HandlingUnitProduct;
        /// <summary>
        /// HandlingUnitType is the element of PaginatedResult&lt;HandlingUnitType&gt;.
        /// </summary>
        private ITypeShape<T72>? __HandlingUnitType;
        /// <summary>
        /// IApiHub has a single shape slot, while each of its listed members has its own mask
        /// constant below, named with a number, an area such as BOM or Carrier, and a member name.
        /// </summary>
        private ITypeShape<T73>? __IApiHub;
        /// <summary>
        /// 1 sets only bit 0, one required position. Every IApiHub mask is 0, 1, 3, 7, 15 or 31, so
        /// none goes past bit 4.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_4_Release_ApplyServerUpdateAsync = 1ul;
        /// <summary>
        /// Auth_Login marks two positions (3 = binary 11), while Auth_LoginWithPinCode on the next
        /// line marks one (1).
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_6_Auth_Login = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_7_Auth_LoginWithPinCode = 1ul;
        /// <summary>
        /// One position for Licensing_InstallLicenseFileAsync; the license data type
        /// LicenseInformation has a far wider mask of 1023.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_9_Licensing_InstallLicenseFileAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_10_BOM_FindByIdAsync = 1ul;
        /// <summary>
        /// 0 means no position is required. Every member whose name ends in _GetAllAsync has a mask
        /// of 0, BOM here and likewise Carrier, Customer, Document, Driver and the rest down to
        /// Role.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_11_BOM_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_12_BOM_GetByProductIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_13_BOM_AddAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_14_BOM_UpdateAsync = 1ul;
        /// <summary>
        /// Every member whose name ends in _DeleteAsync carries a mask of 1, as BOM_DeleteAsync
        /// does here.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_15_BOM_DeleteAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_16_Carrier_FindByIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_17_Carrier_FindByCodeAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_18_Carrier_FindByVatNumberAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_19_Carrier_GetAllAsync = 0ul;
        /// <summary>
        /// Every member whose name ends in _GetPaginatedAsync has mask 3, two positions at bits 0
        /// and 1, as Carrier_GetPaginatedAsync does here.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_20_Carrier_GetPaginatedAsync = 3ul;
        /// <summary>
        /// GetFirstAsync and GetLastAsync are 0 for Carrier, while GetNextAsync and
        /// GetPreviousAsync below are 1. The same 0/0/1/1 pattern holds for each such group except
        /// Document's.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_21_Carrier_GetFirstAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_22_Carrier_GetLastAsync = 0ul;
        /// <summary>
        /// GetNextAsync and GetPreviousAsync mark one position here (1), where the matching
        /// GetFirstAsync and GetLastAsync above mark none.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_23_Carrier_GetNextAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_24_Carrier_GetPreviousAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_25_Carrier_AddAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_26_Carrier_UpdateAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_27_Carrier_DeleteAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_29_Company_UpdateAsync = 1ul;
        /// <summary>
        /// BackofficeConfiguration_GetAsync has mask 0, while the UpdateAsync and
        /// GetDefaultSeriesAsync members that follow mark one position each.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_30_BackofficeConfiguration_GetAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_31_BackofficeConfiguration_UpdateAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_32_BackofficeConfiguration_GetDefaultSeriesAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_33_BackofficeWorkstation_FindByIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_34_BackofficeWorkstation_GetByMachineIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_36_BackofficeWorkstation_SaveAsync = 1ul;
        /// <summary>
        /// Country_FindByIso2Async marks one position, and Country_GetAllAsync on the next line
        /// marks none.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_37_Country_FindByIso2Async = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_38_Country_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_39_Customer_FindByIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_40_Customer_FindByCodeAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_41_Customer_FindByVatNumberAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_42_Customer_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_43_Customer_GetPaginatedAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_44_Customer_GetFirstAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_45_Customer_GetLastAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_46_Customer_GetNextAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_47_Customer_GetPreviousAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_48_Customer_AddAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_49_Customer_UpdateAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_50_Customer_DeleteAsync = 1ul;
        /// <summary>
        /// Customer_SaveManyAsync has mask 1; SaveManyResult, a separate type, has its own mask of
        /// 3.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_51_Customer_SaveManyAsync = 1ul;
        /// <summary>
        /// Diagnostics_LogPerfTraceAsync marks one position, while Diagnostics_LogAsync on the next
        /// line marks three (7 = binary 111).
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_52_Diagnostics_LogPerfTraceAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_53_Diagnostics_LogAsync = 7ul;
        private const ulong __RequiredMembersMask_IApiHub_55_DocumentLease_FindByDocumentIdAsync = 1ul;
        /// <summary>
        /// DocumentLease_AcquireAsync and DocumentLease_ForceAcquireAsync both mark three positions
        /// (7), RenewAsync two (3) and ReleaseAsync one (1), so the four lease members use three
        /// different widths.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_56_DocumentLease_AcquireAsync = 7ul;
        private const ulong __RequiredMembersMask_IApiHub_57_DocumentLease_RenewAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_58_DocumentLease_ReleaseAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_59_DocumentLease_ForceAcquireAsync = 7ul;
        /// <summary>
        /// Document_GetAllAsync and Document_GetCountAsync both have mask 0.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_60_Document_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_61_Document_GetCountAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_62_Document_GetDocumentWithRelatedList = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_63_Document_SyncManyAsync = 1ul;
        /// <summary>
        /// Document_GetLastDateAsync marks two positions (3), while Document_GetLastUpdatedAtAsync
        /// on the next line marks none.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_64_Document_GetLastDateAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_65_Document_GetLastUpdatedAtAsync = 0ul;
        /// <summary>
        /// Document_GetUpdatedSinceAsync marks two positions (3). The other GetUpdatedSinceAsync
        /// members, such as DocumentType_GetUpdatedSinceAsync, mark one.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_66_Document_GetUpdatedSinceAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_67_Document_FindByIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_68_Document_FindByProductionBatchIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_69_Document_FindByBarcodeAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_70_Document_FindByRelatedDocumentIdAsync = 1ul;
        /// <summary>
        /// GetPaginatedAsync is 3 here as for every other area, but unlike the other areas
        /// Document's GetFirstAsync and GetLastAsync are also 3.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_71_Document_GetPaginatedAsync = 3ul;
        /// <summary>
        /// Document_GetFirstAsync is 3 where Carrier_GetFirstAsync is 0: bits 0 and 1 set, two
        /// positions more.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_72_Document_GetFirstAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_73_Document_GetLastAsync = 3ul;
        /// <summary>
        /// Document_GetNextAsync and GetPreviousAsync are 7 (binary 111), again two bits wider than
        /// the 1 used by Carrier and the other areas.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_74_Document_GetNextAsync = 7ul;
        private const ulong __RequiredMembersMask_IApiHub_75_Document_GetPreviousAsync = 7ul;
        /// <summary>
        /// Document_SetDocumentStatusAsync marks two positions (3), and SaveDocumentAsync below
        /// marks one.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_76_Document_SetDocumentStatusAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_77_Document_SaveDocumentAsync = 1ul;
        /// <summary>
        /// Document_MoveHandlingUnitsAsync marks three positions (7 = binary 111).
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_78_Document_MoveHandlingUnitsAsync = 7ul;
        /// <summary>
        /// The three fulfilment members, GetFulfilledQuantitiesAsync, GetFulfilmentStatesAsync and
        /// GetFulfilmentSummariesAsync, each mark one position.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_79_Document_GetFulfilledQuantitiesAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_80_Document_GetFulfilmentStatesAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_81_Document_GetFulfilmentSummariesAsync = 1ul;
        /// <summary>
        /// Document_GetOutstandingOrderDemandAsync has mask 0; the entries of its list type,
        /// OutstandingOrderDemandEntry, have their own mask of 31.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_82_Document_GetOutstandingOrderDemandAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_83_DocumentLine_GetByDocumentIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_84_DocumentLine_AddAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_85_DocumentLine_UpdateAsync = 1ul;
        /// <summary>
        /// DocumentLineAllocation_GetByDocumentLineIdAsync marks one position.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_86_DocumentLineAllocation_GetByDocumentLineIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_87_DocumentType_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_88_DocumentType_GetUpdatedSinceAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_89_DocumentStatus_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_90_DocumentTypeDocumentStatusMapping_FindByIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_91_DocumentTypeDocumentStatusMapping_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_92_DocumentTypeDocumentStatusMapping_GetByDocumentTypeIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_93_DocumentTypeDocumentStatusMapping_GetUpdatedSinceAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_94_Driver_FindByIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_95_Driver_FindByCodeAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_96_Driver_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_97_Driver_GetUpdatedSinceAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_98_Driver_GetPaginatedAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_99_Driver_GetFirstAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_100_Driver_GetLastAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_101_Driver_GetNextAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_102_Driver_GetPreviousAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_103_Driver_AddAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_104_Driver_UpdateAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_105_Driver_DeleteAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_106_Driver_SaveManyAsync = 1ul;
        /// <summary>
        /// EggGraderType's three members are 0 for GetAllAsync and 1 for GetUpdatedSinceAsync and
        /// FindByIdAsync.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_107_EggGraderType_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_108_EggGraderType_GetUpdatedSinceAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_109_EggGraderType_FindByIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_110_EggGraderProductionSystemMapping_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_111_EggGraderProductionSystemMapping_GetUpdatedSinceAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_112_EggGraderProductionSystemMapping_FindByIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_113_EggGraderProductionSystemMapping_GetByEggGraderIdAsync = 1ul;
        /// <summary>
        /// The Add, Update and Delete members of EggGraderProductionSystemMapping each mark one
        /// position, like the Add, Update and Delete members of every other area.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_114_EggGraderProductionSystemMapping_AddAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_115_EggGraderProductionSystemMapping_UpdateAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_116_EggGraderProductionSystemMapping_DeleteAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_117_EggGrader_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_118_EggGrader_GetUpdatedSinceAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_119_EggGrader_GetPaginatedAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_120_EggGrader_FindByIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_121_EggGrader_FindByCodeAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_122_EggGrader_AddAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_123_EggGrader_UpdateAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_124_EggGrader_DeleteAsync = 1ul;
        /// <summary>
        /// EggGrader_LoadConsumableAsync marks three positions (7 = binary 111), the widest mask
        /// among the EggGrader members.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_125_EggGrader_LoadConsumableAsync = 7ul;
        private const ulong __RequiredMembersMask_IApiHub_126_EggGraderProduct_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_127_EggGraderProduct_GetByEggGraderIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_128_EggGraderProduct_SaveAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_129_EggDefect_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_130_EggGrade_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_131_EggProducerSite_FindByIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_132_EggProducerSite_FindByCodeAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_133_EggProducerSite_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_134_EggProducerSite_GetPaginatedAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_135_EggProducerSite_GetUpdatedSinceAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_136_EggProducerSite_GetFirstAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_137_EggProducerSite_GetLastAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_138_EggProducerSite_GetNextAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_139_EggProducerSite_GetPreviousAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_140_EggProducerSite_AddAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_141_EggProducerSite_UpdateAsync = 1ul;
        /// <summary>
        /// EggProducerSite has both SaveAsync and Add/Update members, each with mask 1.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_142_EggProducerSite_SaveAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_143_EggProducerSite_DeleteAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_144_EggProductionSystem_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_145_EggProductionSystem_GetUpdatedSinceAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_146_EggSize_FindByIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_147_EggSize_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_148_EggSize_GetPaginatedAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_149_EggSize_GetUpdatedSinceAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_150_EggSize_GetFirstAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_151_EggSize_GetLastAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_152_EggSize_GetNextAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_153_EggSize_GetPreviousAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_154_EggSize_SaveAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_155_Employee_FindByIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_156_Employee_FindByCodeAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_157_Employee_GetUpdatedSinceAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_158_Employee_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_159_Employee_GetPaginatedAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_160_Employee_GetFirstAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_161_Employee_GetLastAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_162_Employee_GetNextAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_163_Employee_GetPreviousAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_164_Employee_AddAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_165_Employee_UpdateAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_166_Employee_DeleteAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_167_Employee_SaveManyAsync = 1ul;
        /// <summary>
        /// HandlingUnit_GetOriginDocumentMapAsync marks one position; Guid-to-Guid values have
        /// their own slot, __Dictionary_Guid_Guid.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_168_HandlingUnit_GetOriginDocumentMapAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_169_HandlingUnit_FindByIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_170_HandlingUnit_FindByLabelCodeAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_171_HandlingUnit_GetAllAsync = 0ul;
        /// <summary>
        /// HandlingUnit_GetLastUpdatedAtAsync has mask 0, as Document_GetLastUpdatedAtAsync and
        /// Lot_GetLastUpdatedAtAsync do.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_172_HandlingUnit_GetLastUpdatedAtAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_173_HandlingUnit_GetUpdatedSinceAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_174_HandlingUnit_GetByIdsAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_175_HandlingUnit_SaveAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_176_HandlingUnit_SyncManyAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_177_HandlingUnitType_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_178_HandlingUnitType_FindByIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_179_HandlingUnitType_GetUpdatedSinceAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_180_HandlingUnitType_GetPaginatedAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_181_HandlingUnitType_GetFirstAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_182_HandlingUnitType_GetLastAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_183_HandlingUnitType_GetNextAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_184_HandlingUnitType_GetPreviousAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_185_HandlingUnitType_AddAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_186_HandlingUnitType_UpdateAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_187_HandlingUnitType_DeleteAsync = 1ul;
        /// <summary>
        /// The Inventory members mix 0 and 1: GetStockLevelsAsync, GetStockHistoryAsync and both
        /// GetCurrentStockFor members are 0, while GetHandlingUnitsInLocationsAsync and
        /// GetStockBalanceAsync are 1.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_188_Inventory_GetStockLevelsAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_189_Inventory_GetHandlingUnitsInLocationsAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_190_Inventory_GetStockHistoryAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_191_Inventory_GetStockBalanceAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_192_Inventory_GetCurrentStockForProductsAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_193_Inventory_GetCurrentStockForProductsAndPackagingsAsync = 0ul;
        /// <summary>
        /// Location_GetVirtualForEggGraderAsync marks one position.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_194_Location_GetVirtualForEggGraderAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_195_Location_FindByIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_196_Location_GetUpdatedSinceAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_197_Location_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_198_Location_GetPaginatedAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_199_Location_GetFirstAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_200_Location_GetLastAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_201_Location_GetNextAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_202_Location_GetPreviousAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_203_Location_AddAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_204_Location_UpdateAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_205_Location_DeleteAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_206_LocationType_FindByIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_207_LocationType_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_208_LocationType_GetUpdatedSinceAsync = 1ul;
        /// <summary>
        /// Lot has both GetByIdsAsync (mask 1) and SyncManyAsync (mask 1), like HandlingUnit.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_209_Lot_FindByIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_210_Lot_GetByIdsAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_211_Lot_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_212_Lot_GetLastUpdatedAtAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_213_Lot_GetUpdatedSinceAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_214_Lot_GetPaginatedAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_215_Lot_SaveAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_216_Lot_SyncManyAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_217_LotType_FindByIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_218_LotType_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_219_LotType_GetUpdatedSinceAsync = 1ul;
        /// <summary>
        /// The OfflineShipment members are 1 for FindByIdAsync, FindByBarcodeAsync and SaveAsync,
        /// and 0 for GetAllAsync and GetCountAsync.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_220_OfflineShipment_FindByIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_221_OfflineShipment_FindByBarcodeAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_222_OfflineShipment_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_223_OfflineShipment_GetCountAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_224_OfflineShipment_SaveAsync = 1ul;
        /// <summary>
        /// PackagingMaterial_GetPackagingMaterialStockAsync marks three positions (7); its element
        /// type PackagingMaterialStockModel has its own mask of 15.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_225_PackagingMaterial_GetPackagingMaterialStockAsync = 7ul;
        private const ulong __RequiredMembersMask_IApiHub_226_PackagingMaterialType_FindByIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_227_PackagingMaterialType_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_228_PackSpec_FindByIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_229_PackSpec_FindByCodeAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_230_PackSpec_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_231_PackSpec_GetUpdatedSinceAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_232_PackSpec_GetPaginatedAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_233_PackSpec_GetFirstAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_234_PackSpec_GetLastAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_235_PackSpec_GetNextAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_236_PackSpec_GetPreviousAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_237_PackSpec_AddAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_238_PackSpec_UpdateAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_239_PackSpec_DeleteAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_240_PackSpecLevel_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_241_PackSpecMaterial_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_242_PackSpecProduct_GetByProductIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_243_PackSpecProduct_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_244_PackSpecProduct_GetUpdatedSinceAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_245_Product_FindByIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_246_Product_FindByReferenceAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_247_Product_FindByBarcodeAsync = 1ul;
        /// <summary>
        /// FindBySupplierReferenceAsync and FindBySupplierGTINAsync each mark two positions (3),
        /// while FindByPackagingGTINAsync marks one (1).
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_248_Product_FindBySupplierReferenceAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_249_Product_FindBySupplierGTINAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_250_Product_FindByPackagingGTINAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_251_Product_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_252_Product_GetUpdatedSinceAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_253_Product_GetPaginatedAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_254_Product_GetFirstAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_255_Product_GetLastAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_256_Product_GetNextAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_257_Product_GetPreviousAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_258_Product_AddAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_259_Product_UpdateAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_260_Product_DeleteAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_261_Product_SaveManyAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_262_ProductHandlingUnitTypeMapping_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_263_ProductHandlingUnitTypeMapping_FindByIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_264_ProductHandlingUnitTypeMapping_GetUpdatedSinceAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_265_ProductHandlingUnitTypeMapping_GetPaginatedAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_266_ProductHandlingUnitTypeMapping_AddAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_267_ProductHandlingUnitTypeMapping_UpdateAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_268_ProductHandlingUnitTypeMapping_DeleteAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_269_ProductEggSizeMapping_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_270_ProductEggSizeMapping_GetUpdatedSinceAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_271_ProductEggSizeMapping_FindByIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_272_ProductEggSizeMapping_GetByProductIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_273_ProductEggSizeMapping_AddAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_274_ProductEggSizeMapping_UpdateAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_275_ProductEggSizeMapping_DeleteAsync = 1ul;
        /// <summary>
        /// ProductionBatch has three members: FindByIdAsync and SaveAsync at 1, GetAllAsync at 0.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_276_ProductionBatch_FindByIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_277_ProductionBatch_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_278_ProductionBatch_SaveAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_279_ProductPackaging_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_280_ProductPackaging_GetUpdatedSinceAsync = 1ul;
        /// <summary>
        /// The ProductionRun members use every width from 0 to 31, the widest spread of any area
        /// here.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_281_ProductionRun_FindByIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_282_ProductionRun_FindLastByEggGraderIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_283_ProductionRun_FindUnfinishedAsync = 1ul;
        /// <summary>
        /// FindFinishedByDateAndEggGraderAsync marks two positions (3 = binary 11), and
        /// GetFinishedRunDatesAsync below also marks two.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_284_ProductionRun_FindFinishedByDateAndEggGraderAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_285_ProductionRun_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_286_ProductionRun_GetUnfinishedAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_287_ProductionRun_GetFinishedRunDatesAsync = 3ul;
        /// <summary>
        /// ReopenLastAsync marks one position, and FinalizeProductionRunAsync on the next line
        /// marks two.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_288_ProductionRun_ReopenLastAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_289_ProductionRun_FinalizeProductionRunAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_290_ProductionRun_SaveAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_291_ProductionRun_DeleteAsync = 1ul;
        /// <summary>
        /// The five supply members AddSupplyAsync, RemoveSupplyAsync, ActivateSupplyAsync,
        /// MoveSupplyUpAsync and MoveSupplyDownAsync each mark two positions (3).
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_292_ProductionRun_AddSupplyAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_293_ProductionRun_RemoveSupplyAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_294_ProductionRun_ActivateSupplyAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_295_ProductionRun_MoveSupplyUpAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_296_ProductionRun_MoveSupplyDownAsync = 3ul;
        /// <summary>
        /// The six product members from AddProductAsync to FinishProductAsync each mark two
        /// positions (3), while StartAllProductsAsync after them marks one.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_297_ProductionRun_AddProductAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_298_ProductionRun_UpdateProductAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_299_ProductionRun_StartProductAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_300_ProductionRun_PauseProductAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_301_ProductionRun_RemoveProductAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_302_ProductionRun_FinishProductAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_303_ProductionRun_StartAllProductsAsync = 1ul;
        /// <summary>
        /// AddReplenishmentAsync marks three positions (7), ReturnReplenishmentAsync four (15 =
        /// binary 1111) and ReturnAllReplenishmentsAsync one.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_304_ProductionRun_AddReplenishmentAsync = 7ul;
        private const ulong __RequiredMembersMask_IApiHub_305_ProductionRun_ReturnReplenishmentAsync = 15ul;
        private const ulong __RequiredMembersMask_IApiHub_306_ProductionRun_ReturnAllReplenishmentsAsync = 1ul;
        /// <summary>
        /// ReportBoxLabeledAsync and ConfirmBoxAsync mark four positions (15), while their
        /// Simulated variants further down mark three (7).
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_307_ProductionRun_ReportBoxLabeledAsync = 15ul;
        /// <summary>
        /// ConfirmBoxAsync marks four positions and ConfirmBoxManualAsync on the next line marks
        /// three.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_308_ProductionRun_ConfirmBoxAsync = 15ul;
        private const ulong __RequiredMembersMask_IApiHub_309_ProductionRun_ConfirmBoxManualAsync = 7ul;
        /// <summary>
        /// PreprintBoxesAsync marks four positions (15), as does ConfirmPalletAsync.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_310_ProductionRun_PreprintBoxesAsync = 15ul;
        private const ulong __RequiredMembersMask_IApiHub_311_ProductionRun_ReportBoxLabeledSimulatedAsync = 7ul;
        private const ulong __RequiredMembersMask_IApiHub_312_ProductionRun_ConfirmBoxSimulatedAsync = 7ul;
        private const ulong __RequiredMembersMask_IApiHub_313_ProductionRun_ConfirmPalletAsync = 15ul;
        /// <summary>
        /// ChangeBatchTradeLotCodeAsync and SetBatchAwaitingConfirmationAsync each mark three
        /// positions (7).
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_314_ProductionRun_ChangeBatchTradeLotCodeAsync = 7ul;
        private const ulong __RequiredMembersMask_IApiHub_315_ProductionRun_SetBatchAwaitingConfirmationAsync = 7ul;
        /// <summary>
        /// ConfirmBatchFinishedProductsAsync and ConfirmBatchByproductsAsync each mark two
        /// positions.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_316_ProductionRun_ConfirmBatchFinishedProductsAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_317_ProductionRun_ConfirmBatchByproductsAsync = 3ul;
        /// <summary>
        /// 31 is binary 11111, five positions at bits 0 to 4, the widest mask in the ProductionRun
        /// area.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_318_ProductionRun_ConfirmSupplyBatchAsync = 31ul;
        private const ulong __RequiredMembersMask_IApiHub_319_ProductionRun_FinishBatchAsync = 3ul;
        /// <summary>
        /// IsEggGraderCommittedAsync marks one position.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_320_ProductionRun_IsEggGraderCommittedAsync = 1ul;
        /// <summary>
        /// The lookup lists ProductionRunStatus, ProductionRunSupplyStatus, ProductionState and
        /// ProductType each have only GetAllAsync, with mask 0.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_321_ProductionRunStatus_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_322_ProductionRunSupplyStatus_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_323_ProductionState_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_324_ProductType_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_325_Series_FindByIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_326_Series_FindByCodeAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_327_Series_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_328_Series_GetUpdatedSinceAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_329_Series_GetPaginatedAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_330_Series_GetFirstAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_331_Series_GetLastAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_332_Series_GetNextAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_333_Series_GetPreviousAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_334_Series_AddAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_335_Series_UpdateAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_336_Series_DeleteAsync = 1ul;
        /// <summary>
        /// StockTrackingType_FindByIdAsync marks one position and GetAllAsync none.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_337_StockTrackingType_FindByIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_338_StockTrackingType_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_339_Supplier_FindByIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_340_Supplier_FindByCodeAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_341_Supplier_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_342_Supplier_GetUpdatedSinceAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_343_Supplier_GetPaginatedAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_344_Supplier_GetFirstAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_345_Supplier_GetLastAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_346_Supplier_GetNextAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_347_Supplier_GetPreviousAsync = 1ul;
        /// <summary>
        /// Supplier has SaveAsync and SaveManyAsync rather than Add and Update members; each has
        /// mask 1.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_348_Supplier_SaveAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_349_Supplier_DeleteAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_350_Supplier_SaveManyAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_351_Terminal_FindByIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_352_Terminal_FindByCodeAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_353_Terminal_GetAllAsync = 0ul;
        /// <summary>
        /// Terminal_GetByTerminalTypeCodeAsync marks one position.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_354_Terminal_GetByTerminalTypeCodeAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_355_Terminal_GetUpdatedSinceAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_356_Terminal_GetPaginatedAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_357_Terminal_GetFirstAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_358_Terminal_GetLastAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_359_Terminal_GetNextAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_360_Terminal_GetPreviousAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_361_Terminal_AddAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_362_Terminal_UpdateAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_363_Terminal_DeleteAsync = 1ul;
        /// <summary>
        /// The four PrintServer members each mark five positions (31 = binary 11111), the widest
        /// IApiHub masks together with ConfirmSupplyBatchAsync.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_364_PrintServer_PrintPalletLabelsAsync = 31ul;
        private const ulong __RequiredMembersMask_IApiHub_365_PrintServer_PrintDocumentAsync = 31ul;
        private const ulong __RequiredMembersMask_IApiHub_366_PrintServer_PrintOfflinePalletLabelsAsync = 31ul;
        private const ulong __RequiredMembersMask_IApiHub_367_PrintServer_PrintOfflineShipmentAsync = 31ul;
        private const ulong __RequiredMembersMask_IApiHub_368_TerminalScreen_GetAllAsync = 0ul;
        /// <summary>
        /// TerminalState has Add and Update members with mask 1 but no DeleteAsync member here.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_369_TerminalState_FindByIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_370_TerminalState_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_371_TerminalState_GetUpdatedSinceAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_372_TerminalState_AddAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_373_TerminalState_UpdateAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_374_TerminalTemplate_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_375_TerminalTemplate_GetUpdatedSinceAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_376_TerminalTemplate_GetPaginatedAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_377_TerminalTemplate_FindByIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_378_TerminalTemplate_GetFirstAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_379_TerminalTemplate_GetLastAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_380_TerminalTemplate_GetNextAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_381_TerminalTemplate_GetPreviousAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_382_TerminalTemplate_AddAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_383_TerminalTemplate_UpdateAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_384_TerminalTemplate_DeleteAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_385_TerminalTemplateScreen_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_386_TerminalType_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_387_TerminalPrinter_GetAllAsync = 0ul;
        /// <summary>
        /// TerminalPrinter_SyncAllAsync marks two positions (3), where the SyncManyAsync members of
        /// other areas mark one.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_388_TerminalPrinter_SyncAllAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_389_TradeLot_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_390_TradeLot_GetPaginatedAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_391_TradeLot_FindByIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_392_TradeLot_FindByCodeAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_393_TradeLot_SaveAsync = 1ul;
        /// <summary>
        /// UOM's members follow the common pattern: 1 for the Find, Next, Previous, Add, Update and
        /// Delete members, 0 for GetAll, First and Last, 3 for GetPaginated.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_394_UOM_FindByIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_395_UOM_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_396_UOM_GetUpdatedSinceAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_397_UOM_GetPaginatedAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_398_UOM_GetFirstAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_399_UOM_GetLastAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_400_UOM_GetNextAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_401_UOM_GetPreviousAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_402_UOM_AddAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_403_UOM_UpdateAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_404_UOM_DeleteAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_405_UOMCategory_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_406_UOMCategory_GetUpdatedSinceAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_407_User_GetAllAsync = 0ul;
        /// <summary>
        /// User has three lookups beyond FindByIdAsync, namely FindByUsernameAsync,
        /// FindByPinCodeAsync and PinCodeExistsAsync, each with mask 1.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_408_User_FindByIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_409_User_FindByUsernameAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_410_User_FindByPinCodeAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_411_User_PinCodeExistsAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_412_User_GetUpdatedSinceAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_413_User_GetPaginatedAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_414_User_GetFirstAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_415_User_GetLastAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_416_User_GetNextAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_417_User_GetPreviousAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_418_User_AddAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_419_User_UpdateAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_420_User_DeleteAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_421_Vehicle_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_422_Vehicle_GetUpdatedSinceAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_423_Vehicle_GetPaginatedAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_424_Vehicle_FindByIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_425_Vehicle_FindByLicensePlateAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_426_Vehicle_GetFirstAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_427_Vehicle_GetLastAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_428_Vehicle_GetNextAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_429_Vehicle_GetPreviousAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_430_Vehicle_AddAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_431_Vehicle_UpdateAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_432_Vehicle_DeleteAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_433_Vehicle_SaveManyAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_434_ReportFile_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_435_ReportFile_GetByTypeIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_436_ReportFile_GetUpdatedSinceAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_437_ReportFile_FindByIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_438_ReportFile_AddAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_439_ReportFile_UpdateAsync = 1ul;
        /// <summary>
        /// ReportFile_RenameAsync and ReportFile_DuplicateAsync each mark two positions (3).
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_440_ReportFile_RenameAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_441_ReportFile_DuplicateAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_442_ReportFile_DeleteAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_443_Role_GetAllAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_444_Role_FindByIdAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_445_Role_GetUpdatedSinceAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_446_Role_GetPaginatedAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_447_Role_GetFirstAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_448_Role_GetLastAsync = 0ul;
        private const ulong __RequiredMembersMask_IApiHub_449_Role_GetNextAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_450_Role_GetPreviousAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_451_Role_AddAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_452_Role_UpdateAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_453_Role_DeleteAsync = 1ul;
        /// <summary>
        /// The three counter members widen step by step: AllocateNextLotNumberAsync 1 (one
        /// position), GetNextSsccNumberAsync 3 (two) and GetNextLpnNumberAsync 7 (three).
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_454_SequenceCounter_AllocateNextLotNumberAsync = 1ul;
        private const ulong __RequiredMembersMask_IApiHub_455_SequenceCounter_GetNextSsccNumberAsync = 3ul;
        private const ulong __RequiredMembersMask_IApiHub_456_SequenceCounter_GetNextLpnNumberAsync = 7ul;
        /// <summary>
        /// JalmeRel_UpdatePackagingPrintSettingsAsync marks one position; the request type it
        /// shares a name with has a mask of 0.
        /// </summary>
        private const ulong __RequiredMembersMask_IApiHub_457_JalmeRel_UpdatePackagingPrintSettingsAsync = 1ul;
        /// <summary>
        /// IEnumerable&lt;Guid&gt; is a separate closed type from Guid[], List&lt;Guid&gt; and
        /// IReadOnlyCollection&lt;Guid&gt;, so each has its own slot.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.IEnumerable<T67>>? __IEnumerable_Guid;
        /// <summary>
        /// SetFilter's IncludedValues and ExcludedValues delegates take
        /// IReadOnlyCollection&lt;Guid&gt;?, the type held here, rather than the Guid[]? the
        /// CollectionSetFilter setters take.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.IReadOnlyCollection<T67>>? __IReadOnlyCollection_Guid;
        /// <summary>
        /// InfeedTypeCode is a value type, since alias T90 wraps it in Nullable&lt;&gt;;
        /// InfeedTypeCode? has its own slot.
        /// </summary>
        private ITypeShape<global::Bralebex.Core.Enums.InfeedTypeCode>? __InfeedTypeCode;
        /// <summary>
        /// int is the value type of the four PaginatedResult count setters (TotalItems, PageSize,
        /// TotalPages and CurrentPage) and of ExceptionDto's HResult setter.
        /// </summary>
        private ITypeShape<global::System.Int32>? __Int32;
        /// <summary>
        /// long has a nullable counterpart in __Nullable_Int64, as int does in __Nullable_Int32.
        /// </summary>
        private ITypeShape<global::System.Int64>? __Int64;
        private ITypeShape<global::Bralebex.Core.Filters.InventoryFilter>? __InventoryFilter;
        /// <summary>
        /// LicenseInformation is written by its simple name and found through the using directives
        /// at the top rather than an alias.
        /// </summary>
        private ITypeShape<LicenseInformation>? __LicenseInformation;
        /// <summary>
        /// 1023 is 2^10 − 1, binary 1111111111: ten positions at bits 0 to 9. A ulong has 64 bits,
        /// so masks up to 64 positions fit.
        /// </summary>
        private const ulong __RequiredMembersMask_LicenseInformation = 1023ul;
        /// <summary>
        /// LicenseOperatingMode and LicenseValidationHealth come from Bralebex.Core.Licensing and
        /// are written with their full global:: names.
        /// </summary>
        private ITypeShape<global::Bralebex.Core.Licensing.LicenseOperatingMode>? __LicenseOperatingMode;
        private ITypeShape<global::Bralebex.Core.Licensing.LicenseValidationHealth>? __LicenseValidationHealth;
        /// <summary>
        /// Each List&lt;X&gt; slot is separate from the slot for X itself, so List&lt;BOM&gt; here
        /// and __BOM above are two fields for two closed types.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.List<T0>>? __List_BOM;
        private ITypeShape<global::System.Collections.Generic.List<T1>>? __List_BOMLine;
        private ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.BackofficeDocumentTypeSeriesDefault>>? __List_BackofficeDocumentTypeSeriesDefault;
        private ITypeShape<global::System.Collections.Generic.List<T2>>? __List_BackofficeWorkstation;
        /// <summary>
        /// List&lt;BomPatch&gt; is the value type of the request's Boms setter at the end of the
        /// class.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.List<T4>>? __List_BomPatch;
        /// <summary>
        /// List&lt;Carrier&gt; is the value type of PaginatedResult&lt;Carrier&gt;'s Items
        /// delegate.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.List<T7>>? __List_Carrier;
        private ITypeShape<global::System.Collections.Generic.List<T14>>? __List_Country;
        private ITypeShape<global::System.Collections.Generic.List<T15>>? __List_Customer;
        private ITypeShape<global::System.Collections.Generic.List<T16>>? __List_CustomerAddress;
        /// <summary>
        /// DateOnly values in a list; the single DateOnly shape is __DateOnly.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.List<T19>>? __List_DateOnly;
        /// <summary>
        /// List&lt;Document&gt; is also the value type of PaginatedResult&lt;Document&gt;'s Items
        /// delegate.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.List<T28>>? __List_Document;
        private ITypeShape<global::System.Collections.Generic.List<T29>>? __List_DocumentEggGradingResult;
        private ITypeShape<global::System.Collections.Generic.List<T31>>? __List_DocumentLease;
        private ITypeShape<global::System.Collections.Generic.List<T32>>? __List_DocumentLine;
        private ITypeShape<global::System.Collections.Generic.List<T33>>? __List_DocumentLineAllocation;
        private ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentProductionBatch>>? __List_DocumentProductionBatch;
        private ITypeShape<global::System.Collections.Generic.List<T36>>? __List_DocumentStatus;
        private ITypeShape<global::System.Collections.Generic.List<T37>>? __List_DocumentStatusChange;
        private ITypeShape<global::System.Collections.Generic.List<T38>>? __List_DocumentType;
        private ITypeShape<global::System.Collections.Generic.List<T39>>? __List_DocumentTypeDocumentStatusMapping;
        private ITypeShape<global::System.Collections.Generic.List<T42>>? __List_Driver;
        private ITypeShape<global::System.Collections.Generic.List<T43>>? __List_EggDefect;
        private ITypeShape<global::System.Collections.Generic.List<T44>>? __List_EggGrade;
        private ITypeShape<global::System.Collections.Generic.List<T45>>? __List_EggGrader;
        private ITypeShape<global::System.Collections.Generic.List<T46>>? __List_EggGraderEquipment;
        private ITypeShape<global::System.Collections.Generic.List<T47>>? __List_EggGraderEquipmentConsumable;
        private ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggGraderLayingHouse>>? __List_EggGraderLayingHouse;
        private ITypeShape<global::System.Collections.Generic.List<T50>>? __List_EggGraderProduct;
        private ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggGraderProductMapping>>? __List_EggGraderProductMapping;
        private ITypeShape<global::System.Collections.Generic.List<T52>>? __List_EggGraderProductionSystemMapping;
        private ITypeShape<global::System.Collections.Generic.List<T53>>? __List_EggGraderType;
        private ITypeShape<global::System.Collections.Generic.List<T54>>? __List_EggProducerSite;
        private ITypeShape<global::System.Collections.Generic.List<T58>>? __List_EggProductionSystem;
        private ITypeShape<global::System.Collections.Generic.List<T59>>? __List_EggSize;
        private ITypeShape<global::System.Collections.Generic.List<T60>>? __List_Employee;
        /// <summary>
        /// List&lt;Entry&gt; holds the nested PerfTrace.Entry type, alias T61.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.List<T61>>? __List_Entry;
        /// <summary>
        /// List&lt;Guid&gt; is the fourth Guid sequence shape, beside Guid[],
        /// IEnumerable&lt;Guid&gt; and IReadOnlyCollection&lt;Guid&gt;.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.List<T67>>? __List_Guid;
        private ITypeShape<global::System.Collections.Generic.List<T68>>? __List_HandlingUnit;
        private ITypeShape<global::System.Collections.Generic.List<T71>>? __List_HandlingUnitProduct;
        private ITypeShape<global::System.Collections.Generic.List<T72>>? __List_HandlingUnitType;
        private ITypeShape<global::System.Collections.Generic.List<T74>>? __List_Location;
        /// <summary>
        /// List&lt;LocationPatch&gt; is the value type of the request's Locations setter.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.List<T76>>? __List_LocationPatch;
        private ITypeShape<global::System.Collections.Generic.List<T77>>? __List_LocationType;
        private ITypeShape<global::System.Collections.Generic.List<T79>>? __List_Lot;
        private ITypeShape<global::System.Collections.Generic.List<T81>>? __List_LotType;
        private ITypeShape<global::System.Collections.Generic.List<T97>>? __List_OfflineShipment;
        private ITypeShape<global::System.Collections.Generic.List<T99>>? __List_OfflineShipmentLine;
        private ITypeShape<global::System.Collections.Generic.List<T100>>? __List_OfflineShipmentLineAllocation;
        /// <summary>
        /// A list of enum values, OfflineShipmentStatusCode, not of the OfflineShipmentStatus
        /// entity held in __OfflineShipmentStatus.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.List<T102>>? __List_OfflineShipmentStatusCode;
        /// <summary>
        /// List&lt;OutstandingOrderDemandEntry&gt;; each entry has five setters at the end of the
        /// class and a mask of 31.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.List<T105>>? __List_OutstandingOrderDemandEntry;
        private ITypeShape<global::System.Collections.Generic.List<T106>>? __List_PackSpec;
        private ITypeShape<global::System.Collections.Generic.List<T107>>? __List_PackSpecLevel;
        private ITypeShape<global::System.Collections.Generic.List<T108>>? __List_PackSpecMaterial;
        private ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpecOperationType>>? __List_PackSpecOperationType;
        private ITypeShape<global::System.Collections.Generic.List<T111>>? __List_PackSpecProduct;
        private ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpecWarehouse>>? __List_PackSpecWarehouse;
        private ITypeShape<global::System.Collections.Generic.List<T113>>? __List_PackagingMaterialAllocation;
        /// <summary>
        /// List&lt;PackagingMaterialStockModel&gt;; each model has a mask of 15.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.List<T114>>? __List_PackagingMaterialStockModel;
        private ITypeShape<global::System.Collections.Generic.List<T115>>? __List_PackagingMaterialType;
        private ITypeShape<global::System.Collections.Generic.List<T140>>? __List_Permission;
        private ITypeShape<global::System.Collections.Generic.List<T143>>? __List_Product;
        private ITypeShape<global::System.Collections.Generic.List<T144>>? __List_ProductEggSizeMapping;
        private ITypeShape<global::System.Collections.Generic.List<T147>>? __List_ProductHandlingUnitTypeMapping;
        private ITypeShape<global::System.Collections.Generic.List<T149>>? __List_ProductLocationStockSetting;
        private ITypeShape<global::System.Collections.Generic.List<T150>>? __List_ProductPackaging;
        private ITypeShape<global::System.Collections.Generic.List<T151>>? __List_ProductPackagingLine;
        private ITypeShape<global::System.Collections.Generic.List<T152>>? __List_ProductQuantity;
        private ITypeShape<global::System.Collections.Generic.List<T153>>? __List_ProductSupplier;
        private ITypeShape<global::System.Collections.Generic.List<T154>>? __List_ProductType;
        private ITypeShape<global::System.Collections.Generic.List<T155>>? __List_ProductUom;
        private ITypeShape<global::System.Collections.Generic.List<T156>>? __List_ProductionBatch;
        private ITypeShape<global::System.Collections.Generic.List<T158>>? __List_ProductionRun;
        private ITypeShape<global::System.Collections.Generic.List<T159>>? __List_ProductionRunBox;
        private ITypeShape<global::System.Collections.Generic.List<T160>>? __List_ProductionRunProduct;
        private ITypeShape<global::System.Collections.Generic.List<T161>>? __List_ProductionRunProductBatch;
        private ITypeShape<global::System.Collections.Generic.List<T162>>? __List_ProductionRunStatus;
        private ITypeShape<global::System.Collections.Generic.List<T163>>? __List_ProductionRunSupply;
        private ITypeShape<global::System.Collections.Generic.List<T164>>? __List_ProductionRunSupplyBatch;
        private ITypeShape<global::System.Collections.Generic.List<T165>>? __List_ProductionRunSupplyStatus;
        private ITypeShape<global::System.Collections.Generic.List<T166>>? __List_ProductionState;
        private ITypeShape<global::System.Collections.Generic.List<T168>>? __List_ReportFile;
        private ITypeShape<global::System.Collections.Generic.List<T169>>? __List_Role;
        private ITypeShape<global::System.Collections.Generic.List<T171>>? __List_RolePermission;
        /// <summary>
        /// List&lt;SerializableOrderCriterion&gt;; each criterion has its own mask of 3, two
        /// required positions.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.List<T174>>? __List_SerializableOrderCriterion;
        private ITypeShape<global::System.Collections.Generic.List<T175>>? __List_Series;
        private ITypeShape<global::System.Collections.Generic.List<T180>>? __List_StockLevel;
        private ITypeShape<global::System.Collections.Generic.List<T182>>? __List_StockMovement;
        private ITypeShape<global::System.Collections.Generic.List<T186>>? __List_StockTrackingType;
        /// <summary>
        /// List&lt;string&gt; has the same element type as __Array_String but is a different closed
        /// type.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.List<T187>>? __List_String;
        private ITypeShape<global::System.Collections.Generic.List<T188>>? __List_Supplier;
        private ITypeShape<global::System.Collections.Generic.List<T190>>? __List_SupplierProductType;
        private ITypeShape<global::System.Collections.Generic.List<T191>>? __List_Terminal;
        private ITypeShape<global::System.Collections.Generic.List<T192>>? __List_TerminalDocumentTemplateRule;
        /// <summary>
        /// List&lt;TerminalPatch&gt; is the value type of the request's Terminals setter.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.List<T194>>? __List_TerminalPatch;
        private ITypeShape<global::System.Collections.Generic.List<T195>>? __List_TerminalPrinter;
        private ITypeShape<global::System.Collections.Generic.List<T196>>? __List_TerminalQuickLocation;
        private ITypeShape<global::System.Collections.Generic.List<T197>>? __List_TerminalScreen;
        private ITypeShape<global::System.Collections.Generic.List<T198>>? __List_TerminalState;
        private ITypeShape<global::System.Collections.Generic.List<T199>>? __List_TerminalTemplate;
        private ITypeShape<global::System.Collections.Generic.List<T200>>? __List_TerminalTemplateScreen;
        private ITypeShape<global::System.Collections.Generic.List<T201>>? __List_TerminalType;
        private ITypeShape<global::System.Collections.Generic.List<T203>>? __List_TradeLot;
        private ITypeShape<global::System.Collections.Generic.List<T205>>? __List_UOM;
        private ITypeShape<global::System.Collections.Generic.List<T206>>? __List_UOMCategory;
        private ITypeShape<global::System.Collections.Generic.List<T210>>? __List_User;
        private ITypeShape<global::System.Collections.Generic.List<T211>>? __List_UserRole;
        private ITypeShape<global::System.Collections.Generic.List<T212>>? __List_Vehicle;
        /// <summary>
        /// Location is the element of PaginatedResult&lt;Location&gt;, and LocationType and
        /// LocationFilter have slots next to it.
        /// </summary>
        private ITypeShape<T74>? __Location;
        private ITypeShape<T75>? __LocationFilter;
        /// <summary>
        /// LocationPatch is nested in the update request, as alias T76 shows.
        /// </summary>
        private ITypeShape<T76>? __LocationPatch;
        /// <summary>
        /// 3 is binary 11, two positions, and LocationPatch has two setters at the end: LocationId
        /// as a Guid and PackingCentreAltCode as a string that may be null.
        /// </summary>
        private const ulong __RequiredMembersMask_LocationPatch = 3ul;
        private ITypeShape<T77>? __LocationType;
        /// <summary>
        /// LogLevel comes from Microsoft.Extensions.Logging rather than from Bralebex.Core, yet
        /// still gets a slot like the other types.
        /// </summary>
        private ITypeShape<T78>? __LogLevel;
        private ITypeShape<T79>? __Lot;
        private ITypeShape<T80>? __LotFilter;
        private ITypeShape<T81>? __LotType;
        /// <summary>
        /// NullMatchMode is the value taken by SetFilter's Nulls delegate.
        /// </summary>
        private ITypeShape<T82>? __NullMatchMode;
        /// <summary>
        /// Each Nullable&lt;T&gt; is its own closed type, so the nullable forms from here to
        /// __Nullable_UomType have slots apart from their underlying types.
        /// </summary>
        private ITypeShape<T83>? __Nullable_BatchConfirmationPolicy;
        /// <summary>
        /// bool? is the value type of CollectionSetFilter's IsEmpty delegate.
        /// </summary>
        private ITypeShape<T84>? __Nullable_Boolean;
        private ITypeShape<T85>? __Nullable_DateTime;
        private ITypeShape<T86>? __Nullable_DateTimeOffset;
        private ITypeShape<T87>? __Nullable_Decimal;
        private ITypeShape<T88>? __Nullable_EggProducerTypeCode;
        /// <summary>
        /// Guid? is kept apart from Guid in __Guid and from the Guid sequence shapes.
        /// </summary>
        private ITypeShape<T89>? __Nullable_Guid;
        private ITypeShape<T90>? __Nullable_InfeedTypeCode;
        /// <summary>
        /// int? and long? sit next to each other, matching __Int32 and __Int64 above.
        /// </summary>
        private ITypeShape<T92>? __Nullable_Int32;
        private ITypeShape<T93>? __Nullable_Int64;
        private ITypeShape<T94>? __Nullable_StockMovementTypeCode;
        private ITypeShape<T95>? __Nullable_UomType;
        /// <summary>
        /// object has one slot; object[] has its own, __Array_Object.
        /// </summary>
        private ITypeShape<T96>? __Object;
        /// <summary>
        /// OfflineShipment has a List slot, and OfflineShipmentLine and
        /// OfflineShipmentLineAllocation below each have their own slot and List slot.
        /// </summary>
        private ITypeShape<T97>? __OfflineShipment;
        private ITypeShape<T98>? __OfflineShipmentFilter;
        private ITypeShape<T99>? __OfflineShipmentLine;
        private ITypeShape<T100>? __OfflineShipmentLineAllocation;
        /// <summary>
        /// OfflineShipmentStatus is set through the seven externs at the end of the class.
        /// </summary>
        private ITypeShape<T101>? __OfflineShipmentStatus;
        /// <summary>
        /// 127 is 2^7 − 1, seven positions at bits 0 to 6, and OfflineShipmentStatus has seven
        /// setters: Code, Description, IsInitial, IsFinal, AllowEdit, CanBeCanceled and Color.
        /// Description takes a non-nullable string and Color a string that may be null.
        /// </summary>
        private const ulong __RequiredMembersMask_OfflineShipmentStatus = 127ul;
        /// <summary>
        /// OfflineShipmentStatusCode is the enum taken by OfflineShipmentStatus's Code setter.
        /// </summary>
        private ITypeShape<T102>? __OfflineShipmentStatusCode;
        /// <summary>
        /// OperationType is a value object and OperationTypeCode an enum; they are separate types.
        /// </summary>
        private ITypeShape<T103>? __OperationType;
        private ITypeShape<T104>? __OperationTypeCode;
        private ITypeShape<T105>? __OutstandingOrderDemandEntry;
        /// <summary>
        /// 31 is binary 11111, five positions, and OutstandingOrderDemandEntry has five setters:
        /// PromisedDeliveryDate (DateTime), Customer, Product, Uom and TotalQuantity (decimal).
        /// </summary>
        private const ulong __RequiredMembersMask_OutstandingOrderDemandEntry = 31ul;
        /// <summary>
        /// PackSpec is the element of PaginatedResult&lt;PackSpec&gt;; its levels, materials,
        /// operation types, products and warehouses each have their own slot.
        /// </summary>
        private ITypeShape<T106>? __PackSpec;
        private ITypeShape<T107>? __PackSpecLevel;
        private ITypeShape<T108>? __PackSpecMaterial;
        /// <summary>
        /// PackSpecMaterialType is an enum from Bralebex.Core.Enums, unlike the PackSpec entities
        /// around it.
        /// </summary>
        private ITypeShape<T109>? __PackSpecMaterialType;
        private ITypeShape<T110>? __PackSpecOperationType;
        private ITypeShape<T111>? __PackSpecProduct;
        private ITypeShape<T112>? __PackSpecWarehouse;
        private ITypeShape<T113>? __PackagingMaterialAllocation;
        private ITypeShape<T114>? __PackagingMaterialStockModel;
        /// <summary>
        /// 15 is binary 1111, four required positions at bits 0 to 3. Three of the model's
        /// properties, Product, UOM and RequiredQuantity, are set through externs at the end of the
        /// class.
        /// </summary>
        private const ulong __RequiredMembersMask_PackagingMaterialStockModel = 15ul;
        private ITypeShape<T115>? __PackagingMaterialType;
        /// <summary>
        /// PaginatedResult is generic, so each of its closed forms, T116 to T138, has five static
        /// setter delegates instead of UnsafeAccessor externs.
        /// </summary>
        private ITypeShape<T116>? __PaginatedResult_Carrier;
        /// <summary>
        /// Every PaginatedResult mask in the class is 1, one required position, even though each
        /// closed form has five setter delegates.
        /// </summary>
        private const ulong __RequiredMembersMask_PaginatedResult_Carrier = 1ul;
        /// <summary>
        /// The four count properties TotalItems, PageSize, TotalPages and CurrentPage all take int,
        /// so they share the shape in __Int32.
        /// </summary>
        private static global::System.Action<T116, global::System.Int32>? __SetAccessor_PaginatedResult_Carrier_TotalItems_Delegate;
        private static global::System.Action<T116, global::System.Int32>? __SetAccessor_PaginatedResult_Carrier_PageSize_Delegate;
        private static global::System.Action<T116, global::System.Int32>? __SetAccessor_PaginatedResult_Carrier_TotalPages_Delegate;
        private static global::System.Action<T116, global::System.Int32>? __SetAccessor_PaginatedResult_Carrier_CurrentPage_Delegate;
        /// <summary>
        /// Items takes List&lt;Carrier&gt;? and may be null.
        /// </summary>
        private static global::System.Action<T116, global::System.Collections.Generic.List<T7>?>? __SetAccessor_PaginatedResult_Carrier_Items_Delegate;
        /// <summary>
        /// PaginatedResult&lt;Customer&gt; repeats the Carrier layout: mask 1 and five static
        /// setters, with Items taking List&lt;Customer&gt;?.
        /// </summary>
        private ITypeShape<T117>? __PaginatedResult_Customer;
        private const ulong __RequiredMembersMask_PaginatedResult_Customer = 1ul;
        private static global::System.Action<T117, global::System.Int32>? __SetAccessor_PaginatedResult_Customer_TotalItems_Delegate;
        private static global::System.Action<T117, global::System.Int32>? __SetAccessor_PaginatedResult_Customer_PageSize_Delegate;
        private static global::System.Action<T117, global::System.Int32>? __SetAccessor_PaginatedResult_Customer_TotalPages_Delegate;
        private static global::System.Action<T117, global::System.Int32>? __SetAccessor_PaginatedResult_Customer_CurrentPage_Delegate;
        private static global::System.Action<T117, global::System.Collections.Generic.List<T15>?>? __SetAccessor_PaginatedResult_Customer_Items_Delegate;
        /// <summary>
        /// PaginatedResult&lt;Document&gt;; its Items delegate takes List&lt;Document&gt;? from
        /// __List_Document.
        /// </summary>
        private ITypeShape<T118>? __PaginatedResult_Document;
        private const ulong __RequiredMembersMask_PaginatedResult_Document = 1ul;
        private static global::System.Action<T118, global::System.Int32>? __SetAccessor_PaginatedResult_Document_TotalItems_Delegate;
        private static global::System.Action<T118, global::System.Int32>? __SetAccessor_PaginatedResult_Document_PageSize_Delegate;
        private static global::System.Action<T118, global::System.Int32>? __SetAccessor_PaginatedResult_Document_TotalPages_Delegate;
        private static global::System.Action<T118, global::System.Int32>? __SetAccessor_PaginatedResult_Document_CurrentPage_Delegate;
        private static global::System.Action<T118, global::System.Collections.Generic.List<T28>?>? __SetAccessor_PaginatedResult_Document_Items_Delegate;
        /// <summary>
        /// PaginatedResult&lt;Driver&gt;; the four count setters take int and Items takes
        /// List&lt;Driver&gt;?.
        /// </summary>
        private ITypeShape<T119>? __PaginatedResult_Driver;
        private const ulong __RequiredMembersMask_PaginatedResult_Driver = 1ul;
        private static global::System.Action<T119, global::System.Int32>? __SetAccessor_PaginatedResult_Driver_TotalItems_Delegate;
        private static global::System.Action<T119, global::System.Int32>? __SetAccessor_PaginatedResult_Driver_PageSize_Delegate;
        private static global::System.Action<T119, global::System.Int32>? __SetAccessor_PaginatedResult_Driver_TotalPages_Delegate;
        private static global::System.Action<T119, global::System.Int32>? __SetAccessor_PaginatedResult_Driver_CurrentPage_Delegate;
        private static global::System.Action<T119, global::System.Collections.Generic.List<T42>?>? __SetAccessor_PaginatedResult_Driver_Items_Delegate;
        /// <summary>
        /// PaginatedResult&lt;EggGrader&gt;; one required position and five static setters, the
        /// same as every other closed form.
        /// </summary>
        private ITypeShape<T120>? __PaginatedResult_EggGrader;
        private const ulong __RequiredMembersMask_PaginatedResult_EggGrader = 1ul;
        private static global::System.Action<T120, global::System.Int32>? __SetAccessor_PaginatedResult_EggGrader_TotalItems_Delegate;
        private static global::System.Action<T120, global::System.Int32>? __SetAccessor_PaginatedResult_EggGrader_PageSize_Delegate;
        private static global::System.Action<T120, global::System.Int32>? __SetAccessor_PaginatedResult_EggGrader_TotalPages_Delegate;
        private static global::System.Action<T120, global::System.Int32>? __SetAccessor_PaginatedResult_EggGrader_CurrentPage_Delegate;
        private static global::System.Action<T120, global::System.Collections.Generic.List<T45>?>? __SetAccessor_PaginatedResult_EggGrader_Items_Delegate;
        /// <summary>
        /// PaginatedResult&lt;EggProducerSite&gt;; Items takes List&lt;EggProducerSite&gt;?.
        /// </summary>
        private ITypeShape<T121>? __PaginatedResult_EggProducerSite;
        private const ulong __RequiredMembersMask_PaginatedResult_EggProducerSite = 1ul;
        private static global::System.Action<T121, global::System.Int32>? __SetAccessor_PaginatedResult_EggProducerSite_TotalItems_Delegate;
        private static global::System.Action<T121, global::System.Int32>? __SetAccessor_PaginatedResult_EggProducerSite_PageSize_Delegate;
        private static global::System.Action<T121, global::System.Int32>? __SetAccessor_PaginatedResult_EggProducerSite_TotalPages_Delegate;
        private static global::System.Action<T121, global::System.Int32>? __SetAccessor_PaginatedResult_EggProducerSite_CurrentPage_Delegate;
        private static global::System.Action<T121, global::System.Collections.Generic.List<T54>?>? __SetAccessor_PaginatedResult_EggProducerSite_Items_Delegate;
        /// <summary>
        /// PaginatedResult&lt;EggSize&gt;; Items takes List&lt;EggSize&gt;?, whose slot is
        /// __List_EggSize.
        /// </summary>
        private ITypeShape<T122>? __PaginatedResult_EggSize;
        private const ulong __RequiredMembersMask_PaginatedResult_EggSize = 1ul;
        private static global::System.Action<T122, global::System.Int32>? __SetAccessor_PaginatedResult_EggSize_TotalItems_Delegate;
        private static global::System.Action<T122, global::System.Int32>? __SetAccessor_PaginatedResult_EggSize_PageSize_Delegate;
        private static global::System.Action<T122, global::System.Int32>? __SetAccessor_PaginatedResult_EggSize_TotalPages_Delegate;
        private static global::System.Action<T122, global::System.Int32>? __SetAccessor_PaginatedResult_EggSize_CurrentPage_Delegate;
        private static global::System.Action<T122, global::System.Collections.Generic.List<T59>?>? __SetAccessor_PaginatedResult_EggSize_Items_Delegate;
        /// <summary>
        /// PaginatedResult&lt;Employee&gt;; the static delegates are shared by every provider
        /// instance.
        /// </summary>
        private ITypeShape<T123>? __PaginatedResult_Employee;
        private const ulong __RequiredMembersMask_PaginatedResult_Employee = 1ul;
        private static global::System.Action<T123, global::System.Int32>? __SetAccessor_PaginatedResult_Employee_TotalItems_Delegate;
        private static global::System.Action<T123, global::System.Int32>? __SetAccessor_PaginatedResult_Employee_PageSize_Delegate;
        private static global::System.Action<T123, global::System.Int32>? __SetAccessor_PaginatedResult_Employee_TotalPages_Delegate;
        private static global::System.Action<T123, global::System.Int32>? __SetAccessor_PaginatedResult_Employee_CurrentPage_Delegate;
        private static global::System.Action<T123, global::System.Collections.Generic.List<T60>?>? __SetAccessor_PaginatedResult_Employee_Items_Delegate;
        /// <summary>
        /// PaginatedResult&lt;HandlingUnitType&gt;; Items takes List&lt;HandlingUnitType&gt;?.
        /// </summary>
        private ITypeShape<T124>? __PaginatedResult_HandlingUnitType;
        private const ulong __RequiredMembersMask_PaginatedResult_HandlingUnitType = 1ul;
        private static global::System.Action<T124, global::System.Int32>? __SetAccessor_PaginatedResult_HandlingUnitType_TotalItems_Delegate;
        private static global::System.Action<T124, global::System.Int32>? __SetAccessor_PaginatedResult_HandlingUnitType_PageSize_Delegate;
        private static global::System.Action<T124, global::System.Int32>? __SetAccessor_PaginatedResult_HandlingUnitType_TotalPages_Delegate;
        private static global::System.Action<T124, global::System.Int32>? __SetAccessor_PaginatedResult_HandlingUnitType_CurrentPage_Delegate;
        private static global::System.Action<T124, global::System.Collections.Generic.List<T72>?>? __SetAccessor_PaginatedResult_HandlingUnitType_Items_Delegate;
        /// <summary>
        /// PaginatedResult&lt;Location&gt;; Items takes List&lt;Location&gt;?.
        /// </summary>
        private ITypeShape<T125>? __PaginatedResult_Location;
        private const ulong __RequiredMembersMask_PaginatedResult_Location = 1ul;
        private static global::System.Action<T125, global::System.Int32>? __SetAccessor_PaginatedResult_Location_TotalItems_Delegate;
        private static global::System.Action<T125, global::System.Int32>? __SetAccessor_PaginatedResult_Location_PageSize_Delegate;
        private static global::System.Action<T125, global::System.Int32>? __SetAccessor_PaginatedResult_Location_TotalPages_Delegate;
        private static global::System.Action<T125, global::System.Int32>? __SetAccessor_PaginatedResult_Location_CurrentPage_Delegate;
        private static global::System.Action<T125, global::System.Collections.Generic.List<T74>?>? __SetAccessor_PaginatedResult_Location_Items_Delegate;
        /// <summary>
        /// PaginatedResult&lt;Lot&gt;; Items takes List&lt;Lot&gt;?.
        /// </summary>
        private ITypeShape<T126>? __PaginatedResult_Lot;
        private const ulong __RequiredMembersMask_PaginatedResult_Lot = 1ul;
        private static global::System.Action<T126, global::System.Int32>? __SetAccessor_PaginatedResult_Lot_TotalItems_Delegate;
        private static global::System.Action<T126, global::System.Int32>? __SetAccessor_PaginatedResult_Lot_PageSize_Delegate;
        private static global::System.Action<T126, global::System.Int32>? __SetAccessor_PaginatedResult_Lot_TotalPages_Delegate;
        private static global::System.Action<T126, global::System.Int32>? __SetAccessor_PaginatedResult_Lot_CurrentPage_Delegate;
        private static global::System.Action<T126, global::System.Collections.Generic.List<T79>?>? __SetAccessor_PaginatedResult_Lot_Items_Delegate;
        /// <summary>
        /// PaginatedResult&lt;PackSpec&gt;; Items takes List&lt;PackSpec&gt;?.
        /// </summary>
        private ITypeShape<T127>? __PaginatedResult_PackSpec;
        private const ulong __RequiredMembersMask_PaginatedResult_PackSpec = 1ul;
        private static global::System.Action<T127, global::System.Int32>? __SetAccessor_PaginatedResult_PackSpec_TotalItems_Delegate;
        private static global::System.Action<T127, global::System.Int32>? __SetAccessor_PaginatedResult_PackSpec_PageSize_Delegate;
        private static global::System.Action<T127, global::System.Int32>? __SetAccessor_PaginatedResult_PackSpec_TotalPages_Delegate;
        private static global::System.Action<T127, global::System.Int32>? __SetAccessor_PaginatedResult_PackSpec_CurrentPage_Delegate;
        private static global::System.Action<T127, global::System.Collections.Generic.List<T106>?>? __SetAccessor_PaginatedResult_PackSpec_Items_Delegate;
        /// <summary>
        /// PaginatedResult&lt;Product&gt;; Items takes List&lt;Product&gt;?.
        /// </summary>
        private ITypeShape<T128>? __PaginatedResult_Product;
        private const ulong __RequiredMembersMask_PaginatedResult_Product = 1ul;
        private static global::System.Action<T128, global::System.Int32>? __SetAccessor_PaginatedResult_Product_TotalItems_Delegate;
        private static global::System.Action<T128, global::System.Int32>? __SetAccessor_PaginatedResult_Product_PageSize_Delegate;
        private static global::System.Action<T128, global::System.Int32>? __SetAccessor_PaginatedResult_Product_TotalPages_Delegate;
        private static global::System.Action<T128, global::System.Int32>? __SetAccessor_PaginatedResult_Product_CurrentPage_Delegate;
        private static global::System.Action<T128, global::System.Collections.Generic.List<T143>?>? __SetAccessor_PaginatedResult_Product_Items_Delegate;
        /// <summary>
        /// PaginatedResult&lt;ProductHandlingUnitTypeMapping&gt;; Items takes a list of the mapping
        /// entity.
        /// </summary>
        private ITypeShape<T129>? __PaginatedResult_ProductHandlingUnitTypeMapping;
        private const ulong __RequiredMembersMask_PaginatedResult_ProductHandlingUnitTypeMapping = 1ul;
        private static global::System.Action<T129, global::System.Int32>? __SetAccessor_PaginatedResult_ProductHandlingUnitTypeMapping_TotalItems_Delegate;
        private static global::System.Action<T129, global::System.Int32>? __SetAccessor_PaginatedResult_ProductHandlingUnitTypeMapping_PageSize_Delegate;
        private static global::System.Action<T129, global::System.Int32>? __SetAccessor_PaginatedResult_ProductHandlingUnitTypeMapping_TotalPages_Delegate;
        private static global::System.Action<T129, global::System.Int32>? __SetAccessor_PaginatedResult_ProductHandlingUnitTypeMapping_CurrentPage_Delegate;
        private static global::System.Action<T129, global::System.Collections.Generic.List<T147>?>? __SetAccessor_PaginatedResult_ProductHandlingUnitTypeMapping_Items_Delegate;
        /// <summary>
        /// PaginatedResult&lt;Role&gt;; Items takes List&lt;Role&gt;?.
        /// </summary>
        private ITypeShape<T130>? __PaginatedResult_Role;
        private const ulong __RequiredMembersMask_PaginatedResult_Role = 1ul;
        private static global::System.Action<T130, global::System.Int32>? __SetAccessor_PaginatedResult_Role_TotalItems_Delegate;
        private static global::System.Action<T130, global::System.Int32>? __SetAccessor_PaginatedResult_Role_PageSize_Delegate;
        private static global::System.Action<T130, global::System.Int32>? __SetAccessor_PaginatedResult_Role_TotalPages_Delegate;
        private static global::System.Action<T130, global::System.Int32>? __SetAccessor_PaginatedResult_Role_CurrentPage_Delegate;
        private static global::System.Action<T130, global::System.Collections.Generic.List<T169>?>? __SetAccessor_PaginatedResult_Role_Items_Delegate;
        /// <summary>
        /// PaginatedResult&lt;Series&gt;; Items takes List&lt;Series&gt;?.
        /// </summary>
        private ITypeShape<T131>? __PaginatedResult_Series;
        private const ulong __RequiredMembersMask_PaginatedResult_Series = 1ul;
        private static global::System.Action<T131, global::System.Int32>? __SetAccessor_PaginatedResult_Series_TotalItems_Delegate;
        private static global::System.Action<T131, global::System.Int32>? __SetAccessor_PaginatedResult_Series_PageSize_Delegate;
        private static global::System.Action<T131, global::System.Int32>? __SetAccessor_PaginatedResult_Series_TotalPages_Delegate;
        private static global::System.Action<T131, global::System.Int32>? __SetAccessor_PaginatedResult_Series_CurrentPage_Delegate;
        private static global::System.Action<T131, global::System.Collections.Generic.List<T175>?>? __SetAccessor_PaginatedResult_Series_Items_Delegate;
        /// <summary>
        /// PaginatedResult&lt;Supplier&gt;; Items takes List&lt;Supplier&gt;?.
        /// </summary>
        private ITypeShape<T132>? __PaginatedResult_Supplier;
        private const ulong __RequiredMembersMask_PaginatedResult_Supplier = 1ul;
        private static global::System.Action<T132, global::System.Int32>? __SetAccessor_PaginatedResult_Supplier_TotalItems_Delegate;
        private static global::System.Action<T132, global::System.Int32>? __SetAccessor_PaginatedResult_Supplier_PageSize_Delegate;
        private static global::System.Action<T132, global::System.Int32>? __SetAccessor_PaginatedResult_Supplier_TotalPages_Delegate;
        private static global::System.Action<T132, global::System.Int32>? __SetAccessor_PaginatedResult_Supplier_CurrentPage_Delegate;
        private static global::System.Action<T132, global::System.Collections.Generic.List<T188>?>? __SetAccessor_PaginatedResult_Supplier_Items_Delegate;
        /// <summary>
        /// PaginatedResult&lt;Terminal&gt;; Items takes List&lt;Terminal&gt;?.
        /// </summary>
        private ITypeShape<T133>? __PaginatedResult_Terminal;
        private const ulong __RequiredMembersMask_PaginatedResult_Terminal = 1ul;
        private static global::System.Action<T133, global::System.Int32>? __SetAccessor_PaginatedResult_Terminal_TotalItems_Delegate;
        private static global::System.Action<T133, global::System.Int32>? __SetAccessor_PaginatedResult_Terminal_PageSize_Delegate;
        private static global::System.Action<T133, global::System.Int32>? __SetAccessor_PaginatedResult_Terminal_TotalPages_Delegate;
        private static global::System.Action<T133, global::System.Int32>? __SetAccessor_PaginatedResult_Terminal_CurrentPage_Delegate;
        private static global::System.Action<T133, global::System.Collections.Generic.List<T191>?>? __SetAccessor_PaginatedResult_Terminal_Items_Delegate;
        /// <summary>
        /// PaginatedResult&lt;TerminalTemplate&gt;; Items takes List&lt;TerminalTemplate&gt;?.
        /// </summary>
        private ITypeShape<T134>? __PaginatedResult_TerminalTemplate;
        private const ulong __RequiredMembersMask_PaginatedResult_TerminalTemplate = 1ul;
        private static global::System.Action<T134, global::System.Int32>? __SetAccessor_PaginatedResult_TerminalTemplate_TotalItems_Delegate;
        private static global::System.Action<T134, global::System.Int32>? __SetAccessor_PaginatedResult_TerminalTemplate_PageSize_Delegate;
        private static global::System.Action<T134, global::System.Int32>? __SetAccessor_PaginatedResult_TerminalTemplate_TotalPages_Delegate;
        private static global::System.Action<T134, global::System.Int32>? __SetAccessor_PaginatedResult_TerminalTemplate_CurrentPage_Delegate;
        private static global::System.Action<T134, global::System.Collections.Generic.List<T199>?>? __SetAccessor_PaginatedResult_TerminalTemplate_Items_Delegate;
        /// <summary>
        /// PaginatedResult&lt;TradeLot&gt;; Items takes List&lt;TradeLot&gt;?.
        /// </summary>
        private ITypeShape<T135>? __PaginatedResult_TradeLot;
        private const ulong __RequiredMembersMask_PaginatedResult_TradeLot = 1ul;
        private static global::System.Action<T135, global::System.Int32>? __SetAccessor_PaginatedResult_TradeLot_TotalItems_Delegate;
        private static global::System.Action<T135, global::System.Int32>? __SetAccessor_PaginatedResult_TradeLot_PageSize_Delegate;
        private static global::System.Action<T135, global::System.Int32>? __SetAccessor_PaginatedResult_TradeLot_TotalPages_Delegate;
        private static global::System.Action<T135, global::System.Int32>? __SetAccessor_PaginatedResult_TradeLot_CurrentPage_Delegate;
        private static global::System.Action<T135, global::System.Collections.Generic.List<T203>?>? __SetAccessor_PaginatedResult_TradeLot_Items_Delegate;
        /// <summary>
        /// PaginatedResult&lt;UOM&gt;; Items takes List&lt;UOM&gt;?.
        /// </summary>
        private ITypeShape<T136>? __PaginatedResult_UOM;
        private const ulong __RequiredMembersMask_PaginatedResult_UOM = 1ul;
        private static global::System.Action<T136, global::System.Int32>? __SetAccessor_PaginatedResult_UOM_TotalItems_Delegate;
        private static global::System.Action<T136, global::System.Int32>? __SetAccessor_PaginatedResult_UOM_PageSize_Delegate;
        private static global::System.Action<T136, global::System.Int32>? __SetAccessor_PaginatedResult_UOM_TotalPages_Delegate;
        private static global::System.Action<T136, global::System.Int32>? __SetAccessor_PaginatedResult_UOM_CurrentPage_Delegate;
        private static global::System.Action<T136, global::System.Collections.Generic.List<T205>?>? __SetAccessor_PaginatedResult_UOM_Items_Delegate;
        /// <summary>
        /// PaginatedResult&lt;User&gt;; Items takes List&lt;User&gt;?.
        /// </summary>
        private ITypeShape<T137>? __PaginatedResult_User;
        private const ulong __RequiredMembersMask_PaginatedResult_User = 1ul;
        private static global::System.Action<T137, global::System.Int32>? __SetAccessor_PaginatedResult_User_TotalItems_Delegate;
        private static global::System.Action<T137, global::System.Int32>? __SetAccessor_PaginatedResult_User_PageSize_Delegate;
        private static global::System.Action<T137, global::System.Int32>? __SetAccessor_PaginatedResult_User_TotalPages_Delegate;
        private static global::System.Action<T137, global::System.Int32>? __SetAccessor_PaginatedResult_User_CurrentPage_Delegate;
        private static global::System.Action<T137, global::System.Collections.Generic.List<T210>?>? __SetAccessor_PaginatedResult_User_Items_Delegate;
        /// <summary>
        /// PaginatedResult&lt;Vehicle&gt;, the last of the 23 closed forms; Items takes
        /// List&lt;Vehicle&gt;?.
        /// </summary>
        private ITypeShape<T138>? __PaginatedResult_Vehicle;
        private const ulong __RequiredMembersMask_PaginatedResult_Vehicle = 1ul;
        private static global::System.Action<T138, global::System.Int32>? __SetAccessor_PaginatedResult_Vehicle_TotalItems_Delegate;
        private static global::System.Action<T138, global::System.Int32>? __SetAccessor_PaginatedResult_Vehicle_PageSize_Delegate;
        private static global::System.Action<T138, global::System.Int32>? __SetAccessor_PaginatedResult_Vehicle_TotalPages_Delegate;
        private static global::System.Action<T138, global::System.Int32>? __SetAccessor_PaginatedResult_Vehicle_CurrentPage_Delegate;
        private static global::System.Action<T138, global::System.Collections.Generic.List<T212>?>? __SetAccessor_PaginatedResult_Vehicle_Items_Delegate;
        /// <summary>
        /// PerfTraceResult is nested in PerfTrace, like Entry.
        /// </summary>
        private ITypeShape<T139>? __PerfTraceResult;
        /// <summary>
        /// Permission and PermissionArea are value objects, and PermissionAreaCode is an enum.
        /// </summary>
        private ITypeShape<T140>? __Permission;
        private ITypeShape<T141>? __PermissionArea;
        private ITypeShape<T142>? __PermissionAreaCode;
        /// <summary>
        /// Product is the value of the Product setters on OutstandingOrderDemandEntry and
        /// PackagingMaterialStockModel.
        /// </summary>
        private ITypeShape<T143>? __Product;
        private ITypeShape<T144>? __ProductEggSizeMapping;
        private ITypeShape<T145>? __ProductEggSizeMappingFilter;
        private ITypeShape<T146>? __ProductFilter;
        private ITypeShape<T147>? __ProductHandlingUnitTypeMapping;
        private ITypeShape<T148>? __ProductHandlingUnitTypeMappingFilter;
        private ITypeShape<T149>? __ProductLocationStockSetting;
        private ITypeShape<T150>? __ProductPackaging;
        private ITypeShape<T151>? __ProductPackagingLine;
        private ITypeShape<T152>? __ProductQuantity;
        /// <summary>
        /// 7 is binary 111, three required positions for ProductQuantity.
        /// </summary>
        private const ulong __RequiredMembersMask_ProductQuantity = 7ul;
        private ITypeShape<T153>? __ProductSupplier;
        private ITypeShape<T154>? __ProductType;
        private ITypeShape<T155>? __ProductUom;
        /// <summary>
        /// ProductionBatch has its own filter, ProductionBatchFilter, in the next slot.
        /// </summary>
        private ITypeShape<T156>? __ProductionBatch;
        private ITypeShape<T157>? __ProductionBatchFilter;
        /// <summary>
        /// ProductionRun and its boxes, products, product batches, supplies and supply batches each
        /// have separate slots.
        /// </summary>
        private ITypeShape<T158>? __ProductionRun;
        private ITypeShape<T159>? __ProductionRunBox;
        private ITypeShape<T160>? __ProductionRunProduct;
        private ITypeShape<T161>? __ProductionRunProductBatch;
        private ITypeShape<T162>? __ProductionRunStatus;
        private ITypeShape<T163>? __ProductionRunSupply;
        private ITypeShape<T164>? __ProductionRunSupplyBatch;
        private ITypeShape<T165>? __ProductionRunSupplyStatus;
        /// <summary>
        /// 7, three positions for ProductionRunSupplyStatus.
        /// </summary>
        private const ulong __RequiredMembersMask_ProductionRunSupplyStatus = 7ul;
        private ITypeShape<T166>? __ProductionState;
        /// <summary>
        /// 7, three positions for ProductionState as well.
        /// </summary>
        private const ulong __RequiredMembersMask_ProductionState = 7ul;
        /// <summary>
        /// PropertyRequirement comes from Bralebex.Core.Enums and has a slot like any other enum.
        /// </summary>
        private ITypeShape<T167>? __PropertyRequirement;
        private ITypeShape<T168>? __ReportFile;
        private ITypeShape<T169>? __Role;
        private ITypeShape<T170>? __RoleFilter;
        private ITypeShape<T171>? __RolePermission;
        private ITypeShape<T172>? __SaveManyResult;
        /// <summary>
        /// 3 is binary 11, two positions for SaveManyResult.
        /// </summary>
        private const ulong __RequiredMembersMask_SaveManyResult = 3ul;
        /// <summary>
        /// SemanticVersionDto comes from Bralebex.Core.Dtos, like ExceptionDto.
        /// </summary>
        private ITypeShape<T173>? __SemanticVersionDto;
        private ITypeShape<T174>? __SerializableOrderCriterion;
        /// <summary>
        /// 3, two positions for each SerializableOrderCriterion.
        /// </summary>
        private const ulong __RequiredMembersMask_SerializableOrderCriterion = 3ul;
        private ITypeShape<T175>? __Series;
        private ITypeShape<T176>? __SeriesFilter;
        /// <summary>
        /// SetFilter is generic and closed here over Guid, so its setters are static delegates.
        /// </summary>
        private ITypeShape<T177>? __SetFilter_Guid;
        /// <summary>
        /// 0: nothing is required, though all three properties have setter delegates.
        /// </summary>
        private const ulong __RequiredMembersMask_SetFilter_Guid = 0ul;
        /// <summary>
        /// IncludedValues and ExcludedValues take IReadOnlyCollection&lt;Guid&gt;?, which may be
        /// null.
        /// </summary>
        private static global::System.Action<T177, global::System.Collections.Generic.IReadOnlyCollection<T67>?>? __SetAccessor_SetFilter_Guid_IncludedValues_Delegate;
        private static global::System.Action<T177, global::System.Collections.Generic.IReadOnlyCollection<T67>?>? __SetAccessor_SetFilter_Guid_ExcludedValues_Delegate;
        /// <summary>
        /// Nulls takes a NullMatchMode.
        /// </summary>
        private static global::System.Action<T177, T82>? __SetAccessor_SetFilter_Guid_Nulls_Delegate;
        /// <summary>
        /// SortDirection is a value object from ValueObjects, not an enum.
        /// </summary>
        private ITypeShape<T178>? __SortDirection;
        private ITypeShape<T179>? __StockBalance;
        private ITypeShape<T180>? __StockLevel;
        /// <summary>
        /// 511 is 2^9 − 1, nine positions for StockLevel.
        /// </summary>
        private const ulong __RequiredMembersMask_StockLevel = 511ul;
        private ITypeShape<T181>? __StockLevelReference;
        /// <summary>
        /// 127 is 2^7 − 1, seven positions for StockLevelReference.
        /// </summary>
        private const ulong __RequiredMembersMask_StockLevelReference = 127ul;
        private ITypeShape<T182>? __StockMovement;
        /// <summary>
        /// 8191 is 2^13 − 1, thirteen positions at bits 0 to 12, the widest mask in the class.
        /// </summary>
        private const ulong __RequiredMembersMask_StockMovement = 8191ul;
        /// <summary>
        /// StockMovementDirection, StockMovementTypeCode and StockStatusCode are enums.
        /// </summary>
        private ITypeShape<T183>? __StockMovementDirection;
        private ITypeShape<T184>? __StockMovementTypeCode;
        private ITypeShape<T185>? __StockStatusCode;
        private ITypeShape<T186>? __StockTrackingType;
        /// <summary>
        /// string has separate slots for string[] and List&lt;string&gt;.
        /// </summary>
        private ITypeShape<T187>? __String;
        private ITypeShape<T188>? __Supplier;
        private ITypeShape<T189>? __SupplierFilter;
        private ITypeShape<T190>? __SupplierProductType;
        /// <summary>
        /// Terminal is the element of PaginatedResult&lt;Terminal&gt;.
        /// </summary>
        private ITypeShape<T191>? __Terminal;
        private ITypeShape<T192>? __TerminalDocumentTemplateRule;
        private ITypeShape<T193>? __TerminalFilter;
        /// <summary>
        /// TerminalPatch is nested in the update request, as alias T194 shows.
        /// </summary>
        private ITypeShape<T194>? __TerminalPatch;
        /// <summary>
        /// 7 marks three required positions. TerminalPatch has three setters below: TerminalId,
        /// IsJalmeRelPackagingPrintActive and FreedotFolder.
        /// </summary>
        private const ulong __RequiredMembersMask_TerminalPatch = 7ul;
        private ITypeShape<T195>? __TerminalPrinter;
        private ITypeShape<T196>? __TerminalQuickLocation;
        private ITypeShape<T197>? __TerminalScreen;
        private ITypeShape<T198>? __TerminalState;
        private ITypeShape<T199>? __TerminalTemplate;
        private ITypeShape<T200>? __TerminalTemplateScreen;
        private ITypeShape<T201>? __TerminalType;
        /// <summary>
        /// TimeSpan has a slot like the other value types.
        /// </summary>
        private ITypeShape<T202>? __TimeSpan;
        private ITypeShape<T203>? __TradeLot;
        /// <summary>
        /// UInt64 is the ulong data type, unrelated to the ulong mask constants.
        /// </summary>
        private ITypeShape<T204>? __UInt64;
        private ITypeShape<T205>? __UOM;
        private ITypeShape<T206>? __UOMCategory;
        /// <summary>
        /// Unit comes from PolyType.Abstractions.
        /// </summary>
        private ITypeShape<T207>? __Unit;
        private ITypeShape<T208>? __UomFilter;
        /// <summary>
        /// UomType has a nullable counterpart in __Nullable_UomType.
        /// </summary>
        private ITypeShape<T209>? __UomType;
        private ITypeShape<T210>? __User;
        private ITypeShape<T211>? __UserRole;
        /// <summary>
        /// Vehicle has slots for List&lt;Vehicle&gt; and PaginatedResult&lt;Vehicle&gt; above.
        /// </summary>
        private ITypeShape<T212>? __Vehicle;

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_BomId")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_BomId")]
        private static extern void __SetAccessor_BomPatch_BomId(T4 obj, global::System.Guid value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_JalmeRelPackagingTemplateCode")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_JalmeRelPackagingTemplateCode")]
        private static extern void __SetAccessor_BomPatch_JalmeRelPackagingTemplateCode(T4 obj, global::System.String? value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_JalmeRelUseAltPackingCenterCode")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_JalmeRelUseAltPackingCenterCode")]
        private static extern void __SetAccessor_BomPatch_JalmeRelUseAltPackingCenterCode(T4 obj, global::System.Boolean value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_Boms")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_Boms")]
        private static extern void __SetAccessor_JalmeRelPackagingPrintSettingsUpdateRequest_Boms(T11 obj, global::System.Collections.Generic.List<T4>? value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_Locations")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_Locations")]
        private static extern void __SetAccessor_JalmeRelPackagingPrintSettingsUpdateRequest_Locations(T11 obj, global::System.Collections.Generic.List<T76>? value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_Terminals")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_Terminals")]
        private static extern void __SetAccessor_JalmeRelPackagingPrintSettingsUpdateRequest_Terminals(T11 obj, global::System.Collections.Generic.List<T194>? value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_DocumentId")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_DocumentId")]
        private static extern void __SetAccessor_DocumentLease_DocumentId(T31 obj, global::System.Guid value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_SessionId")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_SessionId")]
        private static extern void __SetAccessor_DocumentLease_SessionId(T31 obj, global::System.String value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_TerminalId")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_TerminalId")]
        private static extern void __SetAccessor_DocumentLease_TerminalId(T31 obj, global::System.Guid value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_ExpiresAt")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_ExpiresAt")]
        private static extern void __SetAccessor_DocumentLease_ExpiresAt(T31 obj, global::System.DateTimeOffset value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_Type")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_Type")]
        private static extern void __SetAccessor_ExceptionDto_Type(T62 obj, global::System.String? value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_Message")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_Message")]
        private static extern void __SetAccessor_ExceptionDto_Message(T62 obj, global::System.String? value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_StackTrace")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_StackTrace")]
        private static extern void __SetAccessor_ExceptionDto_StackTrace(T62 obj, global::System.String? value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_Source")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_Source")]
        private static extern void __SetAccessor_ExceptionDto_Source(T62 obj, global::System.String? value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_HResult")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_HResult")]
        private static extern void __SetAccessor_ExceptionDto_HResult(T62 obj, global::System.Int32 value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_FullText")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_FullText")]
        private static extern void __SetAccessor_ExceptionDto_FullText(T62 obj, global::System.String? value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_InnerException")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_InnerException")]
        private static extern void __SetAccessor_ExceptionDto_InnerException(T62 obj, T62? value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_OrderedQuantity")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_OrderedQuantity")]
        private static extern void __SetAccessor_FulfillmentSummary_OrderedQuantity(T65 obj, global::System.Decimal value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_FulfilledQuantity")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_FulfilledQuantity")]
        private static extern void __SetAccessor_FulfillmentSummary_FulfilledQuantity(T65 obj, global::System.Decimal value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_RemainingQuantity")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_RemainingQuantity")]
        private static extern void __SetAccessor_FulfillmentSummary_RemainingQuantity(T65 obj, global::System.Decimal value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_OverFulfilledQuantity")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_OverFulfilledQuantity")]
        private static extern void __SetAccessor_FulfillmentSummary_OverFulfilledQuantity(T65 obj, global::System.Decimal value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_FulfillmentStateCode")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_FulfillmentStateCode")]
        private static extern void __SetAccessor_FulfillmentSummary_FulfillmentStateCode(T65 obj, T64 value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_LocationId")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_LocationId")]
        private static extern void __SetAccessor_LocationPatch_LocationId(T76 obj, global::System.Guid value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_PackingCentreAltCode")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_PackingCentreAltCode")]
        private static extern void __SetAccessor_LocationPatch_PackingCentreAltCode(T76 obj, global::System.String? value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_Code")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_Code")]
        private static extern void __SetAccessor_OfflineShipmentStatus_Code(T101 obj, T102 value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_Description")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_Description")]
        private static extern void __SetAccessor_OfflineShipmentStatus_Description(T101 obj, global::System.String value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_IsInitial")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_IsInitial")]
        private static extern void __SetAccessor_OfflineShipmentStatus_IsInitial(T101 obj, global::System.Boolean value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_IsFinal")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_IsFinal")]
        private static extern void __SetAccessor_OfflineShipmentStatus_IsFinal(T101 obj, global::System.Boolean value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_AllowEdit")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_AllowEdit")]
        private static extern void __SetAccessor_OfflineShipmentStatus_AllowEdit(T101 obj, global::System.Boolean value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_CanBeCanceled")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_CanBeCanceled")]
        private static extern void __SetAccessor_OfflineShipmentStatus_CanBeCanceled(T101 obj, global::System.Boolean value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_Color")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_Color")]
        private static extern void __SetAccessor_OfflineShipmentStatus_Color(T101 obj, global::System.String? value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_PromisedDeliveryDate")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_PromisedDeliveryDate")]
        private static extern void __SetAccessor_OutstandingOrderDemandEntry_PromisedDeliveryDate(T105 obj, global::System.DateTime value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_Customer")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_Customer")]
        private static extern void __SetAccessor_OutstandingOrderDemandEntry_Customer(T105 obj, T15 value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_Product")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_Product")]
        private static extern void __SetAccessor_OutstandingOrderDemandEntry_Product(T105 obj, T143 value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_Uom")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_Uom")]
        private static extern void __SetAccessor_OutstandingOrderDemandEntry_Uom(T105 obj, T205 value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_TotalQuantity")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_TotalQuantity")]
        private static extern void __SetAccessor_OutstandingOrderDemandEntry_TotalQuantity(T105 obj, global::System.Decimal value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_Product")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_Product")]
        private static extern void __SetAccessor_PackagingMaterialStockModel_Product(T114 obj, T143 value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_UOM")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_UOM")]
        private static extern void __SetAccessor_PackagingMaterialStockModel_UOM(T114 obj, T205 value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_RequiredQuantity")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_RequiredQuantity")]
        private static extern void __SetAccessor_PackagingMaterialStockModel_RequiredQuantity(T114 obj, global::System.Decimal value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_TerminalId")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_TerminalId")]
        private static extern void __SetAccessor_TerminalPatch_TerminalId(T194 obj, global::System.Guid value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_IsJalmeRelPackagingPrintActive")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_IsJalmeRelPackagingPrintActive")]
        private static extern void __SetAccessor_TerminalPatch_IsJalmeRelPackagingPrintActive(T194 obj, global::System.Boolean value);

        /// <summary><code>[UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_FreedotFolder")]</code></summary>
        [UnsafeAccessor(UnsafeAccessorKind.Method, Name = "set_FreedotFolder")]
        private static extern void __SetAccessor_TerminalPatch_FreedotFolder(T194 obj, global::System.String? value);
    }
}
#pragma warning restore CS0618
