#pragma warning disable
using PolyType;
using PolyType.Abstractions;
using PolyType.SourceGenModel;
using PolyType.Utilities;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Reflection;
using System.Runtime.InteropServices;
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : SourceGenTypeShapeProvider
    {
        internal static global::System.Action<global::Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>, global::System.Guid[]> __Set_NoneOf_Bralebex_Core_Common_CollectionSetFilter_System_Guid________get_value()
        {
            global::System.Reflection.MethodInfo setMethod = typeof(global::Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>).GetMethod("set_NoneOf", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic);
            return (global::System.Action<global::Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>, global::System.Guid[]>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>, global::System.Guid[]>), setMethod);
        }

        internal static global::System.Action<global::Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>, global::System.Guid[]> __Set_Exactly_Bralebex_Core_Common_CollectionSetFilter_System_Guid________get_value()
        {
            global::System.Reflection.MethodInfo setMethod = typeof(global::Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>).GetMethod("set_Exactly", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic);
            return (global::System.Action<global::Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>, global::System.Guid[]>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>, global::System.Guid[]>), setMethod);
        }

        internal static global::System.Action<global::Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>, global::System.Nullable<global::System.Boolean>> __Set_IsEmpty_Bralebex_Core_Common_CollectionSetFilter_System_Guid___get_value()
        {
            global::System.Reflection.MethodInfo setMethod = typeof(global::Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>).GetMethod("set_IsEmpty", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic);
            return (global::System.Action<global::Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>, global::System.Nullable<global::System.Boolean>>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>, global::System.Nullable<global::System.Boolean>>), setMethod);
        }

        private ITypeShape<int> GetTypeShape_i0() => Int32;

        private ITypeShape<global::System.Guid> GetTypeShape_i2() => Guid;

        private ITypeShape<decimal> GetTypeShape_i4() => Decimal;

        private ITypeShape<global::System.Guid> GetTypeShape_i6() => Guid;

        private ITypeShape<global::Bralebex.Core.Enums.FulfillmentStateCode> GetTypeShape_i8() => FulfillmentStateCode;

        private ITypeShape<global::System.Guid> GetTypeShape_i10() => Guid;

        private ITypeShape<global::Bralebex.Core.ValueObjects.FulfillmentSummary> GetTypeShape_i12() => FulfillmentSummary;

        private ITypeShape<global::System.Guid> GetTypeShape_i17() => Guid;

        private ITypeShape<global::System.Guid> GetTypeShape_i18() => Guid;

        private ITypeShape<string> GetTypeShape_i22() => String;

        private ITypeShape<string> GetTypeShape_i23() => String;

        private ITypeShape<int> GetTypeShape_i28() => Int32;

        private ITypeShape<int> GetTypeShape_i33() => Int32;

        private ITypeShape<int> GetTypeShape_i34() => Int32;

        private ITypeShape<int> GetTypeShape_i35() => Int32;

        private ITypeShape<int> GetTypeShape_i36() => Int32;

        private ITypeShape<global::System.Guid> GetTypeShape_i37() => Guid;

        private ITypeShape<global::System.Guid> GetTypeShape_i43() => Guid;

        private ITypeShape<int> GetTypeShape_i46() => Int32;

        private ITypeShape<int> GetTypeShape_i47() => Int32;

        private ITypeShape<int> GetTypeShape_i48() => Int32;

        private ITypeShape<global::Bralebex.Core.Entities.BOM> GetTypeShape_i52() => BOM;

        private ITypeShape<global::Bralebex.Core.Entities.BOMLine> GetTypeShape_i55() => BOMLine;

        private ITypeShape<global::Bralebex.Core.Entities.BackofficeDocumentTypeSeriesDefault> GetTypeShape_i60() => BackofficeDocumentTypeSeriesDefault;

        private ITypeShape<global::Bralebex.Core.Entities.BackofficeWorkstation> GetTypeShape_i63() => BackofficeWorkstation;

        private ITypeShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch> GetTypeShape_i64() => BomPatch;

        private ITypeShape<global::Bralebex.Core.Entities.Carrier> GetTypeShape_i66() => Carrier;

        private ITypeShape<global::Bralebex.Core.Entities.Country> GetTypeShape_i71() => Country;

        private ITypeShape<global::Bralebex.Core.Entities.Customer> GetTypeShape_i74() => Customer;

        private ITypeShape<global::Bralebex.Core.Entities.CustomerAddress> GetTypeShape_i78() => CustomerAddress;

        private ITypeShape<global::System.DateOnly> GetTypeShape_i80() => DateOnly;

        private ITypeShape<global::Bralebex.Core.Entities.Document> GetTypeShape_i82() => Document;

        private ITypeShape<global::Bralebex.Core.Entities.DocumentEggGradingResult> GetTypeShape_i118() => DocumentEggGradingResult;

        private ITypeShape<global::Bralebex.Core.Entities.DocumentLease> GetTypeShape_i121() => DocumentLease;

        private ITypeShape<global::Bralebex.Core.Entities.DocumentLine> GetTypeShape_i124() => DocumentLine;

        private ITypeShape<global::Bralebex.Core.Entities.DocumentLineAllocation> GetTypeShape_i128() => DocumentLineAllocation;

        private ITypeShape<global::Bralebex.Core.Entities.DocumentProductionBatch> GetTypeShape_i130() => DocumentProductionBatch;

        private ITypeShape<global::Bralebex.Core.Entities.DocumentStatus> GetTypeShape_i133() => DocumentStatus;

        private ITypeShape<global::Bralebex.Core.Entities.DocumentStatusChange> GetTypeShape_i134() => DocumentStatusChange;

        private ITypeShape<global::Bralebex.Core.Entities.DocumentType> GetTypeShape_i138() => DocumentType;

        private ITypeShape<global::Bralebex.Core.Entities.DocumentTypeDocumentStatusMapping> GetTypeShape_i141() => DocumentTypeDocumentStatusMapping;

        private ITypeShape<global::Bralebex.Core.Entities.Driver> GetTypeShape_i145() => Driver;

        private ITypeShape<global::Bralebex.Core.Entities.EggDefect> GetTypeShape_i147() => EggDefect;

        private ITypeShape<global::Bralebex.Core.Entities.EggGrade> GetTypeShape_i149() => EggGrade;

        private ITypeShape<global::Bralebex.Core.Entities.EggGrader> GetTypeShape_i152() => EggGrader;

        private ITypeShape<global::Bralebex.Core.Entities.EggGraderEquipment> GetTypeShape_i153() => EggGraderEquipment;

        private ITypeShape<global::Bralebex.Core.Entities.EggGraderEquipmentConsumable> GetTypeShape_i154() => EggGraderEquipmentConsumable;

        private ITypeShape<global::Bralebex.Core.Entities.EggGraderLayingHouse> GetTypeShape_i156() => EggGraderLayingHouse;

        private ITypeShape<global::Bralebex.Core.Entities.EggGraderProduct> GetTypeShape_i157() => EggGraderProduct;

        private ITypeShape<global::Bralebex.Core.Entities.EggGraderProductMapping> GetTypeShape_i161() => EggGraderProductMapping;

        private ITypeShape<global::Bralebex.Core.Entities.EggGraderProductionSystemMapping> GetTypeShape_i162() => EggGraderProductionSystemMapping;

        private ITypeShape<global::Bralebex.Core.Entities.EggGraderType> GetTypeShape_i163() => EggGraderType;

        private ITypeShape<global::Bralebex.Core.Entities.EggProducerSite> GetTypeShape_i164() => EggProducerSite;

        private ITypeShape<global::Bralebex.Core.Entities.EggProductionSystem> GetTypeShape_i168() => EggProductionSystem;

        private ITypeShape<global::Bralebex.Core.Entities.EggSize> GetTypeShape_i170() => EggSize;

        private ITypeShape<global::Bralebex.Core.Entities.Employee> GetTypeShape_i171() => Employee;

        private ITypeShape<global::Bralebex.Core.Diagnostics.PerfTrace.Entry> GetTypeShape_i174() => Entry;

        private ITypeShape<global::System.Guid> GetTypeShape_i182() => Guid;

        private ITypeShape<global::Bralebex.Core.Entities.HandlingUnit> GetTypeShape_i184() => HandlingUnit;

        private ITypeShape<global::Bralebex.Core.Entities.HandlingUnitProduct> GetTypeShape_i187() => HandlingUnitProduct;

        private ITypeShape<global::Bralebex.Core.Entities.HandlingUnitType> GetTypeShape_i190() => HandlingUnitType;

        private ITypeShape<global::Bralebex.Core.Entities.Location> GetTypeShape_i200() => Location;

        private ITypeShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch> GetTypeShape_i202() => LocationPatch;

        private ITypeShape<global::Bralebex.Core.Entities.LocationType> GetTypeShape_i204() => LocationType;

        private ITypeShape<global::Bralebex.Core.Entities.Lot> GetTypeShape_i205() => Lot;

        private ITypeShape<global::Bralebex.Core.Entities.LotType> GetTypeShape_i210() => LotType;

        private ITypeShape<global::Bralebex.Core.Entities.OfflineShipment> GetTypeShape_i211() => OfflineShipment;

        private ITypeShape<global::Bralebex.Core.Entities.OfflineShipmentLine> GetTypeShape_i214() => OfflineShipmentLine;

        private ITypeShape<global::Bralebex.Core.Entities.OfflineShipmentLineAllocation> GetTypeShape_i217() => OfflineShipmentLineAllocation;

        private ITypeShape<global::Bralebex.Core.Enums.OfflineShipmentStatusCode> GetTypeShape_i219() => OfflineShipmentStatusCode;

        private ITypeShape<global::Bralebex.Core.ValueObjects.OutstandingOrderDemandEntry> GetTypeShape_i220() => OutstandingOrderDemandEntry;

        private ITypeShape<global::Bralebex.Core.Entities.PackSpec> GetTypeShape_i224() => PackSpec;

        private ITypeShape<global::Bralebex.Core.Entities.PackSpecLevel> GetTypeShape_i225() => PackSpecLevel;

        private ITypeShape<global::Bralebex.Core.Entities.PackSpecMaterial> GetTypeShape_i232() => PackSpecMaterial;

        private ITypeShape<global::Bralebex.Core.Entities.PackSpecOperationType> GetTypeShape_i234() => PackSpecOperationType;

        private ITypeShape<global::Bralebex.Core.Entities.PackSpecProduct> GetTypeShape_i236() => PackSpecProduct;

        private ITypeShape<global::Bralebex.Core.Entities.PackSpecWarehouse> GetTypeShape_i239() => PackSpecWarehouse;

        private ITypeShape<global::Bralebex.Core.Entities.PackagingMaterialAllocation> GetTypeShape_i241() => PackagingMaterialAllocation;

        private ITypeShape<global::Bralebex.Core.ValueObjects.PackagingMaterialStockModel> GetTypeShape_i243() => PackagingMaterialStockModel;

        private ITypeShape<global::Bralebex.Core.Entities.PackagingMaterialType> GetTypeShape_i244() => PackagingMaterialType;

        private ITypeShape<global::Bralebex.Core.ValueObjects.Permission> GetTypeShape_i245() => Permission;

        private ITypeShape<global::Bralebex.Core.Entities.Product> GetTypeShape_i249() => Product;

        private ITypeShape<global::Bralebex.Core.Entities.ProductEggSizeMapping> GetTypeShape_i252() => ProductEggSizeMapping;

        private ITypeShape<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping> GetTypeShape_i253() => ProductHandlingUnitTypeMapping;

        private ITypeShape<global::Bralebex.Core.Entities.ProductLocationStockSetting> GetTypeShape_i255() => ProductLocationStockSetting;

        private ITypeShape<global::Bralebex.Core.Entities.ProductPackaging> GetTypeShape_i259() => ProductPackaging;

        private ITypeShape<global::Bralebex.Core.Entities.ProductPackagingLine> GetTypeShape_i260() => ProductPackagingLine;

        private ITypeShape<global::Bralebex.Core.ValueObjects.ProductQuantity> GetTypeShape_i263() => ProductQuantity;

        private ITypeShape<global::Bralebex.Core.Entities.ProductSupplier> GetTypeShape_i264() => ProductSupplier;

        private ITypeShape<global::Bralebex.Core.Entities.ProductType> GetTypeShape_i266() => ProductType;

        private ITypeShape<global::Bralebex.Core.Entities.ProductUom> GetTypeShape_i267() => ProductUom;

        private ITypeShape<global::Bralebex.Core.Entities.ProductionBatch> GetTypeShape_i268() => ProductionBatch;

        private ITypeShape<global::Bralebex.Core.Entities.ProductionRun> GetTypeShape_i272() => ProductionRun;

        private ITypeShape<global::Bralebex.Core.Entities.ProductionRunBox> GetTypeShape_i275() => ProductionRunBox;

        private ITypeShape<global::Bralebex.Core.Entities.ProductionRunProduct> GetTypeShape_i279() => ProductionRunProduct;

        private ITypeShape<global::Bralebex.Core.Entities.ProductionRunProductBatch> GetTypeShape_i281() => ProductionRunProductBatch;

        private ITypeShape<global::Bralebex.Core.Entities.ProductionRunStatus> GetTypeShape_i284() => ProductionRunStatus;

        private ITypeShape<global::Bralebex.Core.Entities.ProductionRunSupply> GetTypeShape_i285() => ProductionRunSupply;

        private ITypeShape<global::Bralebex.Core.Entities.ProductionRunSupplyBatch> GetTypeShape_i287() => ProductionRunSupplyBatch;

        private ITypeShape<global::Bralebex.Core.Entities.ProductionRunSupplyStatus> GetTypeShape_i290() => ProductionRunSupplyStatus;

        private ITypeShape<global::Bralebex.Core.Entities.ProductionState> GetTypeShape_i291() => ProductionState;

        private ITypeShape<global::Bralebex.Core.Entities.ReportFile> GetTypeShape_i292() => ReportFile;

        private ITypeShape<global::Bralebex.Core.Entities.Role> GetTypeShape_i297() => Role;

        private ITypeShape<global::Bralebex.Core.Entities.RolePermission> GetTypeShape_i300() => RolePermission;

        private ITypeShape<global::Bralebex.Core.Common.SerializableOrderCriterion> GetTypeShape_i302() => SerializableOrderCriterion;

        private ITypeShape<global::Bralebex.Core.Entities.Series> GetTypeShape_i303() => Series;

        private ITypeShape<global::Bralebex.Core.ValueObjects.StockLevel> GetTypeShape_i307() => StockLevel;

        private ITypeShape<global::Bralebex.Core.ValueObjects.StockMovement> GetTypeShape_i312() => StockMovement;

        private ITypeShape<global::Bralebex.Core.Entities.StockTrackingType> GetTypeShape_i315() => StockTrackingType;

        private ITypeShape<string> GetTypeShape_i319() => String;

        private ITypeShape<global::Bralebex.Core.Entities.Supplier> GetTypeShape_i320() => Supplier;

        private ITypeShape<global::Bralebex.Core.Entities.SupplierProductType> GetTypeShape_i323() => SupplierProductType;

        private ITypeShape<global::Bralebex.Core.Entities.Terminal> GetTypeShape_i324() => Terminal;

        private ITypeShape<global::Bralebex.Core.Entities.TerminalDocumentTemplateRule> GetTypeShape_i329() => TerminalDocumentTemplateRule;

        private ITypeShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch> GetTypeShape_i332() => TerminalPatch;

        private ITypeShape<global::Bralebex.Core.Entities.TerminalPrinter> GetTypeShape_i333() => TerminalPrinter;

        private ITypeShape<global::Bralebex.Core.Entities.TerminalQuickLocation> GetTypeShape_i335() => TerminalQuickLocation;

        private ITypeShape<global::Bralebex.Core.Entities.TerminalScreen> GetTypeShape_i336() => TerminalScreen;

        private ITypeShape<global::Bralebex.Core.Entities.TerminalState> GetTypeShape_i337() => TerminalState;

        private ITypeShape<global::Bralebex.Core.Entities.TerminalTemplate> GetTypeShape_i342() => TerminalTemplate;

        private ITypeShape<global::Bralebex.Core.Entities.TerminalTemplateScreen> GetTypeShape_i345() => TerminalTemplateScreen;

        private ITypeShape<global::Bralebex.Core.Entities.TerminalType> GetTypeShape_i346() => TerminalType;

        private ITypeShape<global::Bralebex.Core.Entities.TradeLot> GetTypeShape_i349() => TradeLot;

        private ITypeShape<global::Bralebex.Core.Entities.UOM> GetTypeShape_i352() => UOM;

        private ITypeShape<global::Bralebex.Core.Entities.UOMCategory> GetTypeShape_i353() => UOMCategory;

        private ITypeShape<global::Bralebex.Core.Entities.User> GetTypeShape_i357() => User;

        private ITypeShape<global::Bralebex.Core.Entities.UserRole> GetTypeShape_i359() => UserRole;

        private ITypeShape<global::Bralebex.Core.Entities.Vehicle> GetTypeShape_i360() => Vehicle;

        private ITypeShape<int> GetTypeShape_i361() => Int32;

        private ITypeShape<int> GetTypeShape_i364() => Int32;

        private ITypeShape<global::Bralebex.Core.Enums.BatchConfirmationPolicy> GetTypeShape_i365() => BatchConfirmationPolicy;

        private ITypeShape<bool> GetTypeShape_i367() => Boolean;

        private ITypeShape<global::System.DateTime> GetTypeShape_i368() => DateTime;

        private ITypeShape<global::System.DateTimeOffset> GetTypeShape_i369() => DateTimeOffset;

        private ITypeShape<decimal> GetTypeShape_i376() => Decimal;

        private ITypeShape<global::Bralebex.Core.Enums.EggProducerTypeCode> GetTypeShape_i378() => EggProducerTypeCode;

        private ITypeShape<global::System.Guid> GetTypeShape_i381() => Guid;

        private ITypeShape<global::Bralebex.Core.Enums.InfeedTypeCode> GetTypeShape_i384() => InfeedTypeCode;

        private ITypeShape<int> GetTypeShape_i385() => Int32;

        private ITypeShape<long> GetTypeShape_i387() => Int64;

        private ITypeShape<global::Bralebex.Core.Enums.StockMovementTypeCode> GetTypeShape_i388() => StockMovementTypeCode;

        private ITypeShape<global::Bralebex.Core.Enums.UomType> GetTypeShape_i390() => UomType;

        private ITypeShape<int> GetTypeShape_i391() => Int32;

        private ITypeShape<int> GetTypeShape_i392() => Int32;

        private ITypeShape<int> GetTypeShape_i393() => Int32;

        internal static global::System.Action<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>, global::System.Int32> __Set_TotalItems_Bralebex_Core_Common_PaginatedResult_Bralebex_Core_Entities_Carrier____get_value()
        {
            global::System.Reflection.MethodInfo setMethod = typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>).GetMethod("set_TotalItems", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic);
            return (global::System.Action<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>, global::System.Int32>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>, global::System.Int32>), setMethod);
        }

        internal static global::System.Action<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>, global::System.Int32> __Set_PageSize_Bralebex_Core_Common_PaginatedResult_Bralebex_Core_Entities_Carrier____get_value()
        {
            global::System.Reflection.MethodInfo setMethod = typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>).GetMethod("set_PageSize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic);
            return (global::System.Action<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>, global::System.Int32>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>, global::System.Int32>), setMethod);
        }

        internal static global::System.Action<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>, global::System.Int32> __Set_TotalPages_Bralebex_Core_Common_PaginatedResult_Bralebex_Core_Entities_Carrier____get_value()
        {
            global::System.Reflection.MethodInfo setMethod = typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>).GetMethod("set_TotalPages", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic);
            return (global::System.Action<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>, global::System.Int32>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>, global::System.Int32>), setMethod);
        }

        internal static global::System.Action<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>, global::System.Int32> __Set_CurrentPage_Bralebex_Core_Common_PaginatedResult_Bralebex_Core_Entities_Carrier____get_value()
        {
            global::System.Reflection.MethodInfo setMethod = typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>).GetMethod("set_CurrentPage", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic);
            return (global::System.Action<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>, global::System.Int32>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>, global::System.Int32>), setMethod);
        }

        internal static global::System.Action<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Carrier>> __Set_Items_Bralebex_Core_Common_PaginatedResult_Bralebex_Core_Entities_Carrier____get_value()
        {
            global::System.Reflection.MethodInfo setMethod = typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>).GetMethod("set_Items", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic);
            return (global::System.Action<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Carrier>>)global::System.Delegate.CreateDelegate(typeof(global::System.Action<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Carrier>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Carrier>>), setMethod);
        }
    }
}
