#pragma warning disable CS0162, CS0219, RS1035, SA1305, SA1137, SA1503

namespace PolyType.SourceGenerator
{
    [global::System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.4.1+d5aa19cbd1")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        [global::System.Serializable]
        private sealed partial class ae
        {
            internal global::System.String? adec(ref global::Bralebex.Core.Entities.OfflineShipmentLineAllocation obj) { return obj.LotCode; }

            internal void aded(ref global::Bralebex.Core.Entities.OfflineShipmentLineAllocation obj, global::System.String? value) { obj.LotCode = value; }

            internal global::System.String? adef(ref global::Bralebex.Core.Entities.OfflineShipmentLineAllocation obj) { return obj.HandlingUnitIdentifier; }

            internal void adeg(ref global::Bralebex.Core.Entities.OfflineShipmentLineAllocation obj, global::System.String? value) { obj.HandlingUnitIdentifier = value; }

            internal global::Bralebex.Core.Entities.Product? adei(ref global::Bralebex.Core.Entities.OfflineShipmentLineAllocation obj) { return obj.Product; }

            internal void adej(ref global::Bralebex.Core.Entities.OfflineShipmentLineAllocation obj, global::Bralebex.Core.Entities.Product? value) { obj.Product = value; }

            internal global::Bralebex.Core.Entities.ProductPackaging? adel(ref global::Bralebex.Core.Entities.OfflineShipmentLineAllocation obj) { return obj.ProductPackaging; }

            internal void adem(ref global::Bralebex.Core.Entities.OfflineShipmentLineAllocation obj, global::Bralebex.Core.Entities.ProductPackaging? value) { obj.ProductPackaging = value; }

            internal global::Bralebex.Core.Entities.UOM? adeo(ref global::Bralebex.Core.Entities.OfflineShipmentLineAllocation obj) { return obj.UOM; }

            internal void adep(ref global::Bralebex.Core.Entities.OfflineShipmentLineAllocation obj, global::Bralebex.Core.Entities.UOM? value) { obj.UOM = value; }

            internal global::Bralebex.Core.Entities.UOM ader(ref global::Bralebex.Core.Entities.OfflineShipmentLineAllocation obj) { return obj.MainUOM; }

            internal void ades(ref global::Bralebex.Core.Entities.OfflineShipmentLineAllocation obj, global::Bralebex.Core.Entities.UOM value) { obj.MainUOM = value; }

            internal global::Bralebex.Core.Entities.OfflineShipmentLine? adeu(ref global::Bralebex.Core.Entities.OfflineShipmentLineAllocation obj) { return obj.OfflineShipmentLine; }

            internal void adev(ref global::Bralebex.Core.Entities.OfflineShipmentLineAllocation obj, global::Bralebex.Core.Entities.OfflineShipmentLine? value) { obj.OfflineShipmentLine = value; }

            internal global::System.Guid? adex(ref global::Bralebex.Core.Entities.OfflineShipmentLineAllocation obj) { return obj.Id; }

            internal void adey(ref global::Bralebex.Core.Entities.OfflineShipmentLineAllocation obj, global::System.Guid? value) { obj.Id = value; }

            internal global::System.Guid? adfa(ref global::Bralebex.Core.Entities.OfflineShipmentLineAllocation obj) { return obj.CreatedByUserId; }

            internal void adfb(ref global::Bralebex.Core.Entities.OfflineShipmentLineAllocation obj, global::System.Guid? value) { obj.CreatedByUserId = value; }

            internal global::System.Guid? adfd(ref global::Bralebex.Core.Entities.OfflineShipmentLineAllocation obj) { return obj.UpdatedByUserId; }

            internal void adfe(ref global::Bralebex.Core.Entities.OfflineShipmentLineAllocation obj, global::System.Guid? value) { obj.UpdatedByUserId = value; }

            internal global::System.DateTime adfg(ref global::Bralebex.Core.Entities.OfflineShipmentLineAllocation obj) { return obj.CreatedAt; }

            internal void adfh(ref global::Bralebex.Core.Entities.OfflineShipmentLineAllocation obj, global::System.DateTime value) { obj.CreatedAt = value; }

            internal global::System.DateTime adfj(ref global::Bralebex.Core.Entities.OfflineShipmentLineAllocation obj) { return obj.UpdatedAt; }

            internal void adfk(ref global::Bralebex.Core.Entities.OfflineShipmentLineAllocation obj, global::System.DateTime value) { obj.UpdatedAt = value; }

            internal global::System.Boolean adfm(ref global::Bralebex.Core.Entities.OfflineShipmentLineAllocation obj) { return obj.IsDeleted; }

            internal void adfn(ref global::Bralebex.Core.Entities.OfflineShipmentLineAllocation obj, global::System.Boolean value) { obj.IsDeleted = value; }

            internal global::Bralebex.Core.Enums.OfflineShipmentStatusCode adfr(ref global::Bralebex.Core.Entities.OfflineShipmentStatus obj) { return obj.Code; }

            internal global::System.String? adft(ref global::Bralebex.Core.Entities.OfflineShipmentStatus obj) { return obj.Description; }

            internal global::System.Boolean adfv(ref global::Bralebex.Core.Entities.OfflineShipmentStatus obj) { return obj.IsInitial; }

            internal global::System.Boolean adfx(ref global::Bralebex.Core.Entities.OfflineShipmentStatus obj) { return obj.IsFinal; }

            internal global::System.Boolean adfz(ref global::Bralebex.Core.Entities.OfflineShipmentStatus obj) { return obj.AllowEdit; }

            internal global::System.Boolean adgb(ref global::Bralebex.Core.Entities.OfflineShipmentStatus obj) { return obj.CanBeCanceled; }

            internal global::System.String? adgd(ref global::Bralebex.Core.Entities.OfflineShipmentStatus obj) { return obj.Color; }

            internal global::System.Guid? adgf(ref global::Bralebex.Core.Entities.OfflineShipmentStatus obj) { return obj.Id; }

            internal void adgg(ref global::Bralebex.Core.Entities.OfflineShipmentStatus obj, global::System.Guid? value) { obj.Id = value; }

            internal global::System.Guid? adgi(ref global::Bralebex.Core.Entities.OfflineShipmentStatus obj) { return obj.CreatedByUserId; }

            internal void adgj(ref global::Bralebex.Core.Entities.OfflineShipmentStatus obj, global::System.Guid? value) { obj.CreatedByUserId = value; }

            internal global::System.Guid? adgl(ref global::Bralebex.Core.Entities.OfflineShipmentStatus obj) { return obj.UpdatedByUserId; }

            internal void adgm(ref global::Bralebex.Core.Entities.OfflineShipmentStatus obj, global::System.Guid? value) { obj.UpdatedByUserId = value; }

            internal global::System.DateTime adgo(ref global::Bralebex.Core.Entities.OfflineShipmentStatus obj) { return obj.CreatedAt; }

            internal void adgp(ref global::Bralebex.Core.Entities.OfflineShipmentStatus obj, global::System.DateTime value) { obj.CreatedAt = value; }

            internal global::System.DateTime adgr(ref global::Bralebex.Core.Entities.OfflineShipmentStatus obj) { return obj.UpdatedAt; }

            internal void adgs(ref global::Bralebex.Core.Entities.OfflineShipmentStatus obj, global::System.DateTime value) { obj.UpdatedAt = value; }

            internal global::System.Boolean adgu(ref global::Bralebex.Core.Entities.OfflineShipmentStatus obj) { return obj.IsDeleted; }

            internal void adgv(ref global::Bralebex.Core.Entities.OfflineShipmentStatus obj, global::System.Boolean value) { obj.IsDeleted = value; }

            internal global::Bralebex.Core.Entities.OfflineShipmentStatus adgy(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Enums.OfflineShipmentStatusCode Code, global::System.String? Description, global::System.Boolean IsInitial, global::System.Boolean IsFinal, global::System.Boolean AllowEdit, global::System.Boolean CanBeCanceled, global::System.String? Color, (global::System.Guid? Id, global::System.Guid? CreatedByUserId, global::System.Guid? UpdatedByUserId, global::System.DateTime CreatedAt, global::System.DateTime UpdatedAt, global::System.Boolean IsDeleted) Rest)> state)
            {
                global::Bralebex.Core.Entities.OfflineShipmentStatus obj = new()
                {
                    Code = state.Arguments.Code,
                    Description = state.Arguments.Description,
                    IsInitial = state.Arguments.IsInitial,
                    IsFinal = state.Arguments.IsFinal,
                    AllowEdit = state.Arguments.AllowEdit,
                    CanBeCanceled = state.Arguments.CanBeCanceled,
                    Color = state.Arguments.Color,
                };
                if (state.IsArgumentSet(7)) obj.Id = state.Arguments.Rest.Id;
                if (state.IsArgumentSet(8)) obj.CreatedByUserId = state.Arguments.Rest.CreatedByUserId;
                if (state.IsArgumentSet(9)) obj.UpdatedByUserId = state.Arguments.Rest.UpdatedByUserId;
                if (state.IsArgumentSet(10)) obj.CreatedAt = state.Arguments.Rest.CreatedAt;
                if (state.IsArgumentSet(11)) obj.UpdatedAt = state.Arguments.Rest.UpdatedAt;
                if (state.IsArgumentSet(12)) obj.IsDeleted = state.Arguments.Rest.IsDeleted;
                return obj;
            }

            internal global::Bralebex.Core.Enums.OfflineShipmentStatusCode adha(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Enums.OfflineShipmentStatusCode Code, global::System.String? Description, global::System.Boolean IsInitial, global::System.Boolean IsFinal, global::System.Boolean AllowEdit, global::System.Boolean CanBeCanceled, global::System.String? Color, (global::System.Guid? Id, global::System.Guid? CreatedByUserId, global::System.Guid? UpdatedByUserId, global::System.DateTime CreatedAt, global::System.DateTime UpdatedAt, global::System.Boolean IsDeleted) Rest)> state) { return state.Arguments.Code; }

            internal void adhb(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Enums.OfflineShipmentStatusCode Code, global::System.String? Description, global::System.Boolean IsInitial, global::System.Boolean IsFinal, global::System.Boolean AllowEdit, global::System.Boolean CanBeCanceled, global::System.String? Color, (global::System.Guid? Id, global::System.Guid? CreatedByUserId, global::System.Guid? UpdatedByUserId, global::System.DateTime CreatedAt, global::System.DateTime UpdatedAt, global::System.Boolean IsDeleted) Rest)> state, global::Bralebex.Core.Enums.OfflineShipmentStatusCode value) { state.Arguments.Code = value; state.MarkArgumentSet(0); }

            internal global::System.String? adhd(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Enums.OfflineShipmentStatusCode Code, global::System.String? Description, global::System.Boolean IsInitial, global::System.Boolean IsFinal, global::System.Boolean AllowEdit, global::System.Boolean CanBeCanceled, global::System.String? Color, (global::System.Guid? Id, global::System.Guid? CreatedByUserId, global::System.Guid? UpdatedByUserId, global::System.DateTime CreatedAt, global::System.DateTime UpdatedAt, global::System.Boolean IsDeleted) Rest)> state) { return state.Arguments.Description; }

            internal void adhe(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Enums.OfflineShipmentStatusCode Code, global::System.String? Description, global::System.Boolean IsInitial, global::System.Boolean IsFinal, global::System.Boolean AllowEdit, global::System.Boolean CanBeCanceled, global::System.String? Color, (global::System.Guid? Id, global::System.Guid? CreatedByUserId, global::System.Guid? UpdatedByUserId, global::System.DateTime CreatedAt, global::System.DateTime UpdatedAt, global::System.Boolean IsDeleted) Rest)> state, global::System.String? value) { state.Arguments.Description = value; state.MarkArgumentSet(1); }

            internal global::System.Boolean adhg(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Enums.OfflineShipmentStatusCode Code, global::System.String? Description, global::System.Boolean IsInitial, global::System.Boolean IsFinal, global::System.Boolean AllowEdit, global::System.Boolean CanBeCanceled, global::System.String? Color, (global::System.Guid? Id, global::System.Guid? CreatedByUserId, global::System.Guid? UpdatedByUserId, global::System.DateTime CreatedAt, global::System.DateTime UpdatedAt, global::System.Boolean IsDeleted) Rest)> state) { return state.Arguments.IsInitial; }

            internal void adhh(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Enums.OfflineShipmentStatusCode Code, global::System.String? Description, global::System.Boolean IsInitial, global::System.Boolean IsFinal, global::System.Boolean AllowEdit, global::System.Boolean CanBeCanceled, global::System.String? Color, (global::System.Guid? Id, global::System.Guid? CreatedByUserId, global::System.Guid? UpdatedByUserId, global::System.DateTime CreatedAt, global::System.DateTime UpdatedAt, global::System.Boolean IsDeleted) Rest)> state, global::System.Boolean value) { state.Arguments.IsInitial = value; state.MarkArgumentSet(2); }

            internal global::System.Boolean adhj(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Enums.OfflineShipmentStatusCode Code, global::System.String? Description, global::System.Boolean IsInitial, global::System.Boolean IsFinal, global::System.Boolean AllowEdit, global::System.Boolean CanBeCanceled, global::System.String? Color, (global::System.Guid? Id, global::System.Guid? CreatedByUserId, global::System.Guid? UpdatedByUserId, global::System.DateTime CreatedAt, global::System.DateTime UpdatedAt, global::System.Boolean IsDeleted) Rest)> state) { return state.Arguments.IsFinal; }

            internal void adhk(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Enums.OfflineShipmentStatusCode Code, global::System.String? Description, global::System.Boolean IsInitial, global::System.Boolean IsFinal, global::System.Boolean AllowEdit, global::System.Boolean CanBeCanceled, global::System.String? Color, (global::System.Guid? Id, global::System.Guid? CreatedByUserId, global::System.Guid? UpdatedByUserId, global::System.DateTime CreatedAt, global::System.DateTime UpdatedAt, global::System.Boolean IsDeleted) Rest)> state, global::System.Boolean value) { state.Arguments.IsFinal = value; state.MarkArgumentSet(3); }

            internal global::System.Boolean adhm(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Enums.OfflineShipmentStatusCode Code, global::System.String? Description, global::System.Boolean IsInitial, global::System.Boolean IsFinal, global::System.Boolean AllowEdit, global::System.Boolean CanBeCanceled, global::System.String? Color, (global::System.Guid? Id, global::System.Guid? CreatedByUserId, global::System.Guid? UpdatedByUserId, global::System.DateTime CreatedAt, global::System.DateTime UpdatedAt, global::System.Boolean IsDeleted) Rest)> state) { return state.Arguments.AllowEdit; }

            internal void adhn(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Enums.OfflineShipmentStatusCode Code, global::System.String? Description, global::System.Boolean IsInitial, global::System.Boolean IsFinal, global::System.Boolean AllowEdit, global::System.Boolean CanBeCanceled, global::System.String? Color, (global::System.Guid? Id, global::System.Guid? CreatedByUserId, global::System.Guid? UpdatedByUserId, global::System.DateTime CreatedAt, global::System.DateTime UpdatedAt, global::System.Boolean IsDeleted) Rest)> state, global::System.Boolean value) { state.Arguments.AllowEdit = value; state.MarkArgumentSet(4); }

            internal global::System.Boolean adhp(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Enums.OfflineShipmentStatusCode Code, global::System.String? Description, global::System.Boolean IsInitial, global::System.Boolean IsFinal, global::System.Boolean AllowEdit, global::System.Boolean CanBeCanceled, global::System.String? Color, (global::System.Guid? Id, global::System.Guid? CreatedByUserId, global::System.Guid? UpdatedByUserId, global::System.DateTime CreatedAt, global::System.DateTime UpdatedAt, global::System.Boolean IsDeleted) Rest)> state) { return state.Arguments.CanBeCanceled; }

            internal void adhq(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Enums.OfflineShipmentStatusCode Code, global::System.String? Description, global::System.Boolean IsInitial, global::System.Boolean IsFinal, global::System.Boolean AllowEdit, global::System.Boolean CanBeCanceled, global::System.String? Color, (global::System.Guid? Id, global::System.Guid? CreatedByUserId, global::System.Guid? UpdatedByUserId, global::System.DateTime CreatedAt, global::System.DateTime UpdatedAt, global::System.Boolean IsDeleted) Rest)> state, global::System.Boolean value) { state.Arguments.CanBeCanceled = value; state.MarkArgumentSet(5); }

            internal global::System.String? adhs(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Enums.OfflineShipmentStatusCode Code, global::System.String? Description, global::System.Boolean IsInitial, global::System.Boolean IsFinal, global::System.Boolean AllowEdit, global::System.Boolean CanBeCanceled, global::System.String? Color, (global::System.Guid? Id, global::System.Guid? CreatedByUserId, global::System.Guid? UpdatedByUserId, global::System.DateTime CreatedAt, global::System.DateTime UpdatedAt, global::System.Boolean IsDeleted) Rest)> state) { return state.Arguments.Color; }

            internal void adht(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Enums.OfflineShipmentStatusCode Code, global::System.String? Description, global::System.Boolean IsInitial, global::System.Boolean IsFinal, global::System.Boolean AllowEdit, global::System.Boolean CanBeCanceled, global::System.String? Color, (global::System.Guid? Id, global::System.Guid? CreatedByUserId, global::System.Guid? UpdatedByUserId, global::System.DateTime CreatedAt, global::System.DateTime UpdatedAt, global::System.Boolean IsDeleted) Rest)> state, global::System.String? value) { state.Arguments.Color = value; state.MarkArgumentSet(6); }

            internal global::System.Guid? adhv(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Enums.OfflineShipmentStatusCode Code, global::System.String? Description, global::System.Boolean IsInitial, global::System.Boolean IsFinal, global::System.Boolean AllowEdit, global::System.Boolean CanBeCanceled, global::System.String? Color, (global::System.Guid? Id, global::System.Guid? CreatedByUserId, global::System.Guid? UpdatedByUserId, global::System.DateTime CreatedAt, global::System.DateTime UpdatedAt, global::System.Boolean IsDeleted) Rest)> state) { return state.Arguments.Rest.Id; }

            internal void adhw(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Enums.OfflineShipmentStatusCode Code, global::System.String? Description, global::System.Boolean IsInitial, global::System.Boolean IsFinal, global::System.Boolean AllowEdit, global::System.Boolean CanBeCanceled, global::System.String? Color, (global::System.Guid? Id, global::System.Guid? CreatedByUserId, global::System.Guid? UpdatedByUserId, global::System.DateTime CreatedAt, global::System.DateTime UpdatedAt, global::System.Boolean IsDeleted) Rest)> state, global::System.Guid? value) { state.Arguments.Rest.Id = value; state.MarkArgumentSet(7); }

            internal global::System.Guid? adhy(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Enums.OfflineShipmentStatusCode Code, global::System.String? Description, global::System.Boolean IsInitial, global::System.Boolean IsFinal, global::System.Boolean AllowEdit, global::System.Boolean CanBeCanceled, global::System.String? Color, (global::System.Guid? Id, global::System.Guid? CreatedByUserId, global::System.Guid? UpdatedByUserId, global::System.DateTime CreatedAt, global::System.DateTime UpdatedAt, global::System.Boolean IsDeleted) Rest)> state) { return state.Arguments.Rest.CreatedByUserId; }

            internal void adhz(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Enums.OfflineShipmentStatusCode Code, global::System.String? Description, global::System.Boolean IsInitial, global::System.Boolean IsFinal, global::System.Boolean AllowEdit, global::System.Boolean CanBeCanceled, global::System.String? Color, (global::System.Guid? Id, global::System.Guid? CreatedByUserId, global::System.Guid? UpdatedByUserId, global::System.DateTime CreatedAt, global::System.DateTime UpdatedAt, global::System.Boolean IsDeleted) Rest)> state, global::System.Guid? value) { state.Arguments.Rest.CreatedByUserId = value; state.MarkArgumentSet(8); }

            internal global::System.Guid? adib(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Enums.OfflineShipmentStatusCode Code, global::System.String? Description, global::System.Boolean IsInitial, global::System.Boolean IsFinal, global::System.Boolean AllowEdit, global::System.Boolean CanBeCanceled, global::System.String? Color, (global::System.Guid? Id, global::System.Guid? CreatedByUserId, global::System.Guid? UpdatedByUserId, global::System.DateTime CreatedAt, global::System.DateTime UpdatedAt, global::System.Boolean IsDeleted) Rest)> state) { return state.Arguments.Rest.UpdatedByUserId; }

            internal void adic(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Enums.OfflineShipmentStatusCode Code, global::System.String? Description, global::System.Boolean IsInitial, global::System.Boolean IsFinal, global::System.Boolean AllowEdit, global::System.Boolean CanBeCanceled, global::System.String? Color, (global::System.Guid? Id, global::System.Guid? CreatedByUserId, global::System.Guid? UpdatedByUserId, global::System.DateTime CreatedAt, global::System.DateTime UpdatedAt, global::System.Boolean IsDeleted) Rest)> state, global::System.Guid? value) { state.Arguments.Rest.UpdatedByUserId = value; state.MarkArgumentSet(9); }

            internal global::System.DateTime adie(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Enums.OfflineShipmentStatusCode Code, global::System.String? Description, global::System.Boolean IsInitial, global::System.Boolean IsFinal, global::System.Boolean AllowEdit, global::System.Boolean CanBeCanceled, global::System.String? Color, (global::System.Guid? Id, global::System.Guid? CreatedByUserId, global::System.Guid? UpdatedByUserId, global::System.DateTime CreatedAt, global::System.DateTime UpdatedAt, global::System.Boolean IsDeleted) Rest)> state) { return state.Arguments.Rest.CreatedAt; }

            internal void adif(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Enums.OfflineShipmentStatusCode Code, global::System.String? Description, global::System.Boolean IsInitial, global::System.Boolean IsFinal, global::System.Boolean AllowEdit, global::System.Boolean CanBeCanceled, global::System.String? Color, (global::System.Guid? Id, global::System.Guid? CreatedByUserId, global::System.Guid? UpdatedByUserId, global::System.DateTime CreatedAt, global::System.DateTime UpdatedAt, global::System.Boolean IsDeleted) Rest)> state, global::System.DateTime value) { state.Arguments.Rest.CreatedAt = value; state.MarkArgumentSet(10); }

            internal global::System.DateTime adih(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Enums.OfflineShipmentStatusCode Code, global::System.String? Description, global::System.Boolean IsInitial, global::System.Boolean IsFinal, global::System.Boolean AllowEdit, global::System.Boolean CanBeCanceled, global::System.String? Color, (global::System.Guid? Id, global::System.Guid? CreatedByUserId, global::System.Guid? UpdatedByUserId, global::System.DateTime CreatedAt, global::System.DateTime UpdatedAt, global::System.Boolean IsDeleted) Rest)> state) { return state.Arguments.Rest.UpdatedAt; }

            internal void adii(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Enums.OfflineShipmentStatusCode Code, global::System.String? Description, global::System.Boolean IsInitial, global::System.Boolean IsFinal, global::System.Boolean AllowEdit, global::System.Boolean CanBeCanceled, global::System.String? Color, (global::System.Guid? Id, global::System.Guid? CreatedByUserId, global::System.Guid? UpdatedByUserId, global::System.DateTime CreatedAt, global::System.DateTime UpdatedAt, global::System.Boolean IsDeleted) Rest)> state, global::System.DateTime value) { state.Arguments.Rest.UpdatedAt = value; state.MarkArgumentSet(11); }

            internal global::System.Boolean adik(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Enums.OfflineShipmentStatusCode Code, global::System.String? Description, global::System.Boolean IsInitial, global::System.Boolean IsFinal, global::System.Boolean AllowEdit, global::System.Boolean CanBeCanceled, global::System.String? Color, (global::System.Guid? Id, global::System.Guid? CreatedByUserId, global::System.Guid? UpdatedByUserId, global::System.DateTime CreatedAt, global::System.DateTime UpdatedAt, global::System.Boolean IsDeleted) Rest)> state) { return state.Arguments.Rest.IsDeleted; }

            internal void adil(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Enums.OfflineShipmentStatusCode Code, global::System.String? Description, global::System.Boolean IsInitial, global::System.Boolean IsFinal, global::System.Boolean AllowEdit, global::System.Boolean CanBeCanceled, global::System.String? Color, (global::System.Guid? Id, global::System.Guid? CreatedByUserId, global::System.Guid? UpdatedByUserId, global::System.DateTime CreatedAt, global::System.DateTime UpdatedAt, global::System.Boolean IsDeleted) Rest)> state, global::System.Boolean value) { state.Arguments.Rest.IsDeleted = value; state.MarkArgumentSet(12); }

            internal global::Bralebex.Core.Enums.OperationTypeCode adin(ref global::Bralebex.Core.ValueObjects.OperationType obj) { return obj.Code; }

            internal global::System.String? adip(ref global::Bralebex.Core.ValueObjects.OperationType obj) { return obj.Name; }

            internal global::System.Boolean adir(ref global::Bralebex.Core.ValueObjects.OperationType obj) { return obj.CanBeUsedInPackSpec; }

            internal global::System.DateTime adit(ref global::Bralebex.Core.ValueObjects.OutstandingOrderDemandEntry obj) { return obj.PromisedDeliveryDate; }

            internal global::Bralebex.Core.Entities.Customer adiv(ref global::Bralebex.Core.ValueObjects.OutstandingOrderDemandEntry obj) { return obj.Customer; }

            internal global::Bralebex.Core.Entities.Product adix(ref global::Bralebex.Core.ValueObjects.OutstandingOrderDemandEntry obj) { return obj.Product; }

            internal global::Bralebex.Core.Entities.UOM adiz(ref global::Bralebex.Core.ValueObjects.OutstandingOrderDemandEntry obj) { return obj.Uom; }

            internal global::System.Decimal adjb(ref global::Bralebex.Core.ValueObjects.OutstandingOrderDemandEntry obj) { return obj.TotalQuantity; }

            internal global::Bralebex.Core.ValueObjects.OutstandingOrderDemandEntry adje(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime PromisedDeliveryDate, global::Bralebex.Core.Entities.Customer Customer, global::Bralebex.Core.Entities.Product Product, global::Bralebex.Core.Entities.UOM Uom, global::System.Decimal TotalQuantity)> state)
            {
                global::Bralebex.Core.ValueObjects.OutstandingOrderDemandEntry obj = new()
                {
                    PromisedDeliveryDate = state.Arguments.PromisedDeliveryDate,
                    Customer = state.Arguments.Customer,
                    Product = state.Arguments.Product,
                    Uom = state.Arguments.Uom,
                    TotalQuantity = state.Arguments.TotalQuantity,
                };
                return obj;
            }

            internal global::System.DateTime adjg(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime PromisedDeliveryDate, global::Bralebex.Core.Entities.Customer Customer, global::Bralebex.Core.Entities.Product Product, global::Bralebex.Core.Entities.UOM Uom, global::System.Decimal TotalQuantity)> state) { return state.Arguments.PromisedDeliveryDate; }

            internal void adjh(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime PromisedDeliveryDate, global::Bralebex.Core.Entities.Customer Customer, global::Bralebex.Core.Entities.Product Product, global::Bralebex.Core.Entities.UOM Uom, global::System.Decimal TotalQuantity)> state, global::System.DateTime value) { state.Arguments.PromisedDeliveryDate = value; state.MarkArgumentSet(0); }

            internal global::Bralebex.Core.Entities.Customer adjj(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime PromisedDeliveryDate, global::Bralebex.Core.Entities.Customer Customer, global::Bralebex.Core.Entities.Product Product, global::Bralebex.Core.Entities.UOM Uom, global::System.Decimal TotalQuantity)> state) { return state.Arguments.Customer; }

            internal void adjk(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime PromisedDeliveryDate, global::Bralebex.Core.Entities.Customer Customer, global::Bralebex.Core.Entities.Product Product, global::Bralebex.Core.Entities.UOM Uom, global::System.Decimal TotalQuantity)> state, global::Bralebex.Core.Entities.Customer value) { state.Arguments.Customer = value; state.MarkArgumentSet(1); }

            internal global::Bralebex.Core.Entities.Product adjm(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime PromisedDeliveryDate, global::Bralebex.Core.Entities.Customer Customer, global::Bralebex.Core.Entities.Product Product, global::Bralebex.Core.Entities.UOM Uom, global::System.Decimal TotalQuantity)> state) { return state.Arguments.Product; }

            internal void adjn(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime PromisedDeliveryDate, global::Bralebex.Core.Entities.Customer Customer, global::Bralebex.Core.Entities.Product Product, global::Bralebex.Core.Entities.UOM Uom, global::System.Decimal TotalQuantity)> state, global::Bralebex.Core.Entities.Product value) { state.Arguments.Product = value; state.MarkArgumentSet(2); }

            internal global::Bralebex.Core.Entities.UOM adjp(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime PromisedDeliveryDate, global::Bralebex.Core.Entities.Customer Customer, global::Bralebex.Core.Entities.Product Product, global::Bralebex.Core.Entities.UOM Uom, global::System.Decimal TotalQuantity)> state) { return state.Arguments.Uom; }

            internal void adjq(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime PromisedDeliveryDate, global::Bralebex.Core.Entities.Customer Customer, global::Bralebex.Core.Entities.Product Product, global::Bralebex.Core.Entities.UOM Uom, global::System.Decimal TotalQuantity)> state, global::Bralebex.Core.Entities.UOM value) { state.Arguments.Uom = value; state.MarkArgumentSet(3); }

            internal global::System.Decimal adjs(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime PromisedDeliveryDate, global::Bralebex.Core.Entities.Customer Customer, global::Bralebex.Core.Entities.Product Product, global::Bralebex.Core.Entities.UOM Uom, global::System.Decimal TotalQuantity)> state) { return state.Arguments.TotalQuantity; }

            internal void adjt(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime PromisedDeliveryDate, global::Bralebex.Core.Entities.Customer Customer, global::Bralebex.Core.Entities.Product Product, global::Bralebex.Core.Entities.UOM Uom, global::System.Decimal TotalQuantity)> state, global::System.Decimal value) { state.Arguments.TotalQuantity = value; state.MarkArgumentSet(4); }

            internal global::System.String? adjv(ref global::Bralebex.Core.Entities.PackSpec obj) { return obj.Code; }

            internal void adjw(ref global::Bralebex.Core.Entities.PackSpec obj, global::System.String? value) { obj.Code = value; }

            internal global::System.String? adjy(ref global::Bralebex.Core.Entities.PackSpec obj) { return obj.Name; }

            internal void adjz(ref global::Bralebex.Core.Entities.PackSpec obj, global::System.String? value) { obj.Name = value; }

            internal global::System.Guid? adkb(ref global::Bralebex.Core.Entities.PackSpec obj) { return obj.HandlingUnitTypeId; }

            internal void adkc(ref global::Bralebex.Core.Entities.PackSpec obj, global::System.Guid? value) { obj.HandlingUnitTypeId = value; }

            internal global::System.Boolean adke(ref global::Bralebex.Core.Entities.PackSpec obj) { return obj.IsActive; }

            internal void adkf(ref global::Bralebex.Core.Entities.PackSpec obj, global::System.Boolean value) { obj.IsActive = value; }

            internal global::Bralebex.Core.Entities.HandlingUnitType? adkh(ref global::Bralebex.Core.Entities.PackSpec obj) { return obj.HandlingUnitType; }

            internal void adki(ref global::Bralebex.Core.Entities.PackSpec obj, global::Bralebex.Core.Entities.HandlingUnitType? value) { obj.HandlingUnitType = value; }

            internal global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpecOperationType>? adkk(ref global::Bralebex.Core.Entities.PackSpec obj) { return obj.PackSpecOperationTypes; }

            internal void adkl(ref global::Bralebex.Core.Entities.PackSpec obj, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpecOperationType>? value) { obj.PackSpecOperationTypes = value; }

            internal global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpecProduct>? adkn(ref global::Bralebex.Core.Entities.PackSpec obj) { return obj.PackSpecProducts; }

            internal void adko(ref global::Bralebex.Core.Entities.PackSpec obj, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpecProduct>? value) { obj.PackSpecProducts = value; }

            internal global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpecLevel>? adkq(ref global::Bralebex.Core.Entities.PackSpec obj) { return obj.PackSpecLevels; }

            internal void adkr(ref global::Bralebex.Core.Entities.PackSpec obj, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpecLevel>? value) { obj.PackSpecLevels = value; }

            internal global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpecWarehouse>? adkt(ref global::Bralebex.Core.Entities.PackSpec obj) { return obj.PackSpecWarehouses; }

            internal void adku(ref global::Bralebex.Core.Entities.PackSpec obj, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpecWarehouse>? value) { obj.PackSpecWarehouses = value; }

            internal global::System.Guid? adkw(ref global::Bralebex.Core.Entities.PackSpec obj) { return obj.Id; }

            internal void adkx(ref global::Bralebex.Core.Entities.PackSpec obj, global::System.Guid? value) { obj.Id = value; }

            internal global::System.Guid? adkz(ref global::Bralebex.Core.Entities.PackSpec obj) { return obj.CreatedByUserId; }

            internal void adla(ref global::Bralebex.Core.Entities.PackSpec obj, global::System.Guid? value) { obj.CreatedByUserId = value; }

            internal global::System.Guid? adlc(ref global::Bralebex.Core.Entities.PackSpec obj) { return obj.UpdatedByUserId; }

            internal void adld(ref global::Bralebex.Core.Entities.PackSpec obj, global::System.Guid? value) { obj.UpdatedByUserId = value; }

            internal global::System.DateTime adlf(ref global::Bralebex.Core.Entities.PackSpec obj) { return obj.CreatedAt; }

            internal void adlg(ref global::Bralebex.Core.Entities.PackSpec obj, global::System.DateTime value) { obj.CreatedAt = value; }

            internal global::System.DateTime adli(ref global::Bralebex.Core.Entities.PackSpec obj) { return obj.UpdatedAt; }

            internal void adlj(ref global::Bralebex.Core.Entities.PackSpec obj, global::System.DateTime value) { obj.UpdatedAt = value; }

            internal global::System.Boolean adll(ref global::Bralebex.Core.Entities.PackSpec obj) { return obj.IsDeleted; }

            internal void adlm(ref global::Bralebex.Core.Entities.PackSpec obj, global::System.Boolean value) { obj.IsDeleted = value; }

            internal global::System.Guid? adlq(ref global::Bralebex.Core.Entities.PackSpecLevel obj) { return obj.PackSpecId; }

            internal void adlr(ref global::Bralebex.Core.Entities.PackSpecLevel obj, global::System.Guid? value) { obj.PackSpecId = value; }

            internal global::System.Int32 adlt(ref global::Bralebex.Core.Entities.PackSpecLevel obj) { return obj.LevelNumber; }
        }
    }
}
#pragma warning restore CS0162, CS0219, RS1035, SA1305, SA1137, SA1503
