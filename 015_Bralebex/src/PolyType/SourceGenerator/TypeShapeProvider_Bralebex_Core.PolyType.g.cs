namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core
    {
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_BackofficeWorkstation()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.String?>
                {
                    Position = 0,
                    Name = "MachineId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.BackofficeWorkstation>)BackofficeWorkstation,
                    PropertyType = String,
                    Getter = global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.get__BackofficeWorkstation_MachineId ?? (global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.get__BackofficeWorkstation_MachineId = new global::PolyType.Abstractions.Getter<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.String?>(global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.Get__BackofficeWorkstation_MachineId)),
                    Setter = global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.set__BackofficeWorkstation_MachineId ?? (global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.set__BackofficeWorkstation_MachineId = new global::PolyType.Abstractions.Setter<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.String?>(global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.Set__BackofficeWorkstation_MachineId)),
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BackofficeWorkstation).GetProperty("MachineId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.String>
                {
                    Position = 1,
                    Name = "MachineName",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.BackofficeWorkstation>)BackofficeWorkstation,
                    PropertyType = String,
                    Getter = global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.get__BackofficeWorkstation_MachineName ?? (global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.get__BackofficeWorkstation_MachineName = new global::PolyType.Abstractions.Getter<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.String>(global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.Get__BackofficeWorkstation_MachineName)),
                    Setter = global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.set__BackofficeWorkstation_MachineName ?? (global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.set__BackofficeWorkstation_MachineName = new global::PolyType.Abstractions.Setter<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.String>(global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.Set__BackofficeWorkstation_MachineName)),
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BackofficeWorkstation).GetProperty("MachineName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.DateTime>
                {
                    Position = 2,
                    Name = "LastSeenAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.BackofficeWorkstation>)BackofficeWorkstation,
                    PropertyType = DateTime,
                    Getter = global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.get__BackofficeWorkstation_LastSeenAt ?? (global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.get__BackofficeWorkstation_LastSeenAt = new global::PolyType.Abstractions.Getter<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.DateTime>(global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.Get__BackofficeWorkstation_LastSeenAt)),
                    Setter = global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.set__BackofficeWorkstation_LastSeenAt ?? (global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.set__BackofficeWorkstation_LastSeenAt = new global::PolyType.Abstractions.Setter<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.DateTime>(global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.Set__BackofficeWorkstation_LastSeenAt)),
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BackofficeWorkstation).GetProperty("LastSeenAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.String?>
                {
                    Position = 3,
                    Name = "DocumentPrinterName",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.BackofficeWorkstation>)BackofficeWorkstation,
                    PropertyType = String,
                    Getter = global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.get__BackofficeWorkstation_DocumentPrinterName ?? (global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.get__BackofficeWorkstation_DocumentPrinterName = new global::PolyType.Abstractions.Getter<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.String?>(global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.Get__BackofficeWorkstation_DocumentPrinterName)),
                    Setter = global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.set__BackofficeWorkstation_DocumentPrinterName ?? (global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.set__BackofficeWorkstation_DocumentPrinterName = new global::PolyType.Abstractions.Setter<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.String?>(global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.Set__BackofficeWorkstation_DocumentPrinterName)),
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BackofficeWorkstation).GetProperty("DocumentPrinterName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.String?>
                {
                    Position = 4,
                    Name = "PalletLabelsPrinterName",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.BackofficeWorkstation>)BackofficeWorkstation,
                    PropertyType = String,
                    Getter = global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.get__BackofficeWorkstation_PalletLabelsPrinterName ?? (global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.get__BackofficeWorkstation_PalletLabelsPrinterName = new global::PolyType.Abstractions.Getter<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.String?>(global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.Get__BackofficeWorkstation_PalletLabelsPrinterName)),
                    Setter = global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.set__BackofficeWorkstation_PalletLabelsPrinterName ?? (global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.set__BackofficeWorkstation_PalletLabelsPrinterName = new global::PolyType.Abstractions.Setter<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.String?>(global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.Set__BackofficeWorkstation_PalletLabelsPrinterName)),
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BackofficeWorkstation).GetProperty("PalletLabelsPrinterName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.String?>
                {
                    Position = 5,
                    Name = "ProductLabelsPrinterName",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.BackofficeWorkstation>)BackofficeWorkstation,
                    PropertyType = String,
                    Getter = global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.get__BackofficeWorkstation_ProductLabelsPrinterName ?? (global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.get__BackofficeWorkstation_ProductLabelsPrinterName = new global::PolyType.Abstractions.Getter<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.String?>(global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.Get__BackofficeWorkstation_ProductLabelsPrinterName)),
                    Setter = global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.set__BackofficeWorkstation_ProductLabelsPrinterName ?? (global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.set__BackofficeWorkstation_ProductLabelsPrinterName = new global::PolyType.Abstractions.Setter<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.String?>(global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.Set__BackofficeWorkstation_ProductLabelsPrinterName)),
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BackofficeWorkstation).GetProperty("ProductLabelsPrinterName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.String?>
                {
                    Position = 6,
                    Name = "StockListingPrinterName",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.BackofficeWorkstation>)BackofficeWorkstation,
                    PropertyType = String,
                    Getter = global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.get__BackofficeWorkstation_StockListingPrinterName ?? (global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.get__BackofficeWorkstation_StockListingPrinterName = new global::PolyType.Abstractions.Getter<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.String?>(global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.Get__BackofficeWorkstation_StockListingPrinterName)),
                    Setter = global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.set__BackofficeWorkstation_StockListingPrinterName ?? (global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.set__BackofficeWorkstation_StockListingPrinterName = new global::PolyType.Abstractions.Setter<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.String?>(global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.Set__BackofficeWorkstation_StockListingPrinterName)),
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BackofficeWorkstation).GetProperty("StockListingPrinterName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.Guid?>
                {
                    Position = 7,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.BackofficeWorkstation>)BackofficeWorkstation,
                    PropertyType = Nullable_Guid,
                    Getter = global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.get__BackofficeWorkstation_Id ?? (global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.get__BackofficeWorkstation_Id = new global::PolyType.Abstractions.Getter<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.Guid?>(global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.Get__BackofficeWorkstation_Id)),
                    Setter = global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.set__BackofficeWorkstation_Id ?? (global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.set__BackofficeWorkstation_Id = new global::PolyType.Abstractions.Setter<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.Guid?>(global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.Set__BackofficeWorkstation_Id)),
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.Guid?>
                {
                    Position = 8,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.BackofficeWorkstation>)BackofficeWorkstation,
                    PropertyType = Nullable_Guid,
                    Getter = global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.get__BackofficeWorkstation_CreatedByUserId ?? (global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.get__BackofficeWorkstation_CreatedByUserId = new global::PolyType.Abstractions.Getter<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.Guid?>(global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.Get__BackofficeWorkstation_CreatedByUserId)),
                    Setter = global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.set__BackofficeWorkstation_CreatedByUserId ?? (global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.set__BackofficeWorkstation_CreatedByUserId = new global::PolyType.Abstractions.Setter<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.Guid?>(global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.Set__BackofficeWorkstation_CreatedByUserId)),
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.Guid?>
                {
                    Position = 9,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.BackofficeWorkstation>)BackofficeWorkstation,
                    PropertyType = Nullable_Guid,
                    Getter = global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.get__BackofficeWorkstation_UpdatedByUserId ?? (global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.get__BackofficeWorkstation_UpdatedByUserId = new global::PolyType.Abstractions.Getter<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.Guid?>(global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.Get__BackofficeWorkstation_UpdatedByUserId)),
                    Setter = global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.set__BackofficeWorkstation_UpdatedByUserId ?? (global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.set__BackofficeWorkstation_UpdatedByUserId = new global::PolyType.Abstractions.Setter<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.Guid?>(global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.Set__BackofficeWorkstation_UpdatedByUserId)),
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.DateTime>
                {
                    Position = 10,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.BackofficeWorkstation>)BackofficeWorkstation,
                    PropertyType = DateTime,
                    Getter = global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.get__BackofficeWorkstation_CreatedAt ?? (global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.get__BackofficeWorkstation_CreatedAt = new global::PolyType.Abstractions.Getter<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.DateTime>(global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.Get__BackofficeWorkstation_CreatedAt)),
                    Setter = global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.set__BackofficeWorkstation_CreatedAt ?? (global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.set__BackofficeWorkstation_CreatedAt = new global::PolyType.Abstractions.Setter<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.DateTime>(global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.Set__BackofficeWorkstation_CreatedAt)),
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.DateTime>
                {
                    Position = 11,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.BackofficeWorkstation>)BackofficeWorkstation,
                    PropertyType = DateTime,
                    Getter = global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.get__BackofficeWorkstation_UpdatedAt ?? (global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.get__BackofficeWorkstation_UpdatedAt = new global::PolyType.Abstractions.Getter<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.DateTime>(global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.Get__BackofficeWorkstation_UpdatedAt)),
                    Setter = global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.set__BackofficeWorkstation_UpdatedAt ?? (global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.set__BackofficeWorkstation_UpdatedAt = new global::PolyType.Abstractions.Setter<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.DateTime>(global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.Set__BackofficeWorkstation_UpdatedAt)),
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.Boolean>
                {
                    Position = 12,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.BackofficeWorkstation>)BackofficeWorkstation,
                    PropertyType = Boolean,
                    Getter = global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.get__BackofficeWorkstation_IsDeleted ?? (global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.get__BackofficeWorkstation_IsDeleted = new global::PolyType.Abstractions.Getter<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.Boolean>(global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.Get__BackofficeWorkstation_IsDeleted)),
                    Setter = global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.set__BackofficeWorkstation_IsDeleted ?? (global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.set__BackofficeWorkstation_IsDeleted = new global::PolyType.Abstractions.Setter<global::Bralebex.Core.Entities.BackofficeWorkstation, global::System.Boolean>(global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.Set__BackofficeWorkstation_IsDeleted)),
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_BackofficeWorkstation()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Entities.BackofficeWorkstation, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.BackofficeWorkstation>)BackofficeWorkstation,
                DefaultConstructor = static () => new global::Bralebex.Core.Entities.BackofficeWorkstation(),
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.Entities.BackofficeWorkstation).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>Provides a shape model for type <see cref="global::Bralebex.Core.Enums.BatchConfirmationPolicy"/>.</summary>
        public global::PolyType.Abstractions.ITypeShape<global::Bralebex.Core.Enums.BatchConfirmationPolicy> BatchConfirmationPolicy => __BatchConfirmationPolicy ?? __Init_Singleton(ref __BatchConfirmationPolicy, __Create_BatchConfirmationPolicy());
        private global::PolyType.Abstractions.ITypeShape<global::Bralebex.Core.Enums.BatchConfirmationPolicy> __Create_BatchConfirmationPolicy() => new global::PolyType.SourceGenModel.SourceGenEnumTypeShape<global::Bralebex.Core.Enums.BatchConfirmationPolicy, global::System.Int32>
        {
            UnderlyingTypeFactory = static () => Int32,
            Members = __CreateMemberDictionary_BatchConfirmationPolicy(),
            Provider = this,
        };

        private static global::System.Collections.Generic.IReadOnlyDictionary<string, int> __CreateMemberDictionary_BatchConfirmationPolicy() => new global::System.Collections.Generic.Dictionary<string, int>
        {
            ["MainTerminal"] = 1,
            ["None"] = 0,
            ["SeparateTerminal"] = 2,
        };

        /// <summary>Provides a shape model for type <see cref="global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch"/>.</summary>
        public global::PolyType.Abstractions.ITypeShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch> BomPatch => __BomPatch ?? __Init_Singleton(ref __BomPatch, __Create_BomPatch());

        private global::PolyType.Abstractions.ITypeShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch> __Create_BomPatch()
        {
            var typeShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>
            {
                PropertiesFactory = __CreateProperties_BomPatch,
                ConstructorFactory = __CreateConstructor_BomPatch,
                IsRecordType = true,
                Provider = this,
            };
            return typeShape;
        }

        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_BomPatch()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch, global::System.Guid>
                {
                    Position = 0,
                    Name = "BomId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>)BomPatch,
                    PropertyType = Guid,
                    Getter = global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.get__BomPatch_BomId ?? (global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.get__BomPatch_BomId = new global::PolyType.Abstractions.Getter<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch, global::System.Guid>(global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.Get__BomPatch_BomId)),
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch).GetProperty("BomId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch, global::System.String?>
                {
                    Position = 1,
                    Name = "JalmeRelPackagingTemplateCode",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>)BomPatch,
                    PropertyType = String,
                    Getter = global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.get__BomPatch_JalmeRelPackagingTemplateCode ?? (global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.get__BomPatch_JalmeRelPackagingTemplateCode = new global::PolyType.Abstractions.Getter<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch, global::System.String?>(global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.Get__BomPatch_JalmeRelPackagingTemplateCode)),
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch).GetProperty("JalmeRelPackagingTemplateCode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = false,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch, global::System.Boolean>
                {
                    Position = 2,
                    Name = "JalmeRelUseAltPackingCenterCode",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>)BomPatch,
                    PropertyType = Boolean,
                    Getter = global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.get__BomPatch_JalmeRelUseAltPackingCenterCode ?? (global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.get__BomPatch_JalmeRelUseAltPackingCenterCode = new global::PolyType.Abstractions.Getter<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch, global::System.Boolean>(global::PolyType.SourceGenerator.TypeShapeProvider_Bralebex_Core.Functions.Get__BomPatch_JalmeRelUseAltPackingCenterCode)),
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch).GetProperty("JalmeRelUseAltPackingCenterCode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
            }
            ;
        }
    }
}
