#nullable enable
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member
#pragma warning disable CA1507 // Use nameof to express symbol names

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private sealed partial class ApiHubMethodAccessors
        {
            internal void HandlingUnitFilterAndFlag_SetArg1(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Filters.HandlingUnitFilter param1, bool param2)> state, bool value)
            {
                state.Arguments.param2 = value;
                state.MarkArgumentSet(1);
            }

            internal global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.HandlingUnit>> HandlingUnitGetUpdatedSince_Invoke(ref global::Bralebex.Core.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime param0, global::Bralebex.Core.Filters.HandlingUnitFilter param1, string[]? param2, bool param3)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.HandlingUnit>>(target.HandlingUnit_GetUpdatedSinceAsync(state.Arguments.param0, state.Arguments.param1, state.Arguments.param2, state.Arguments.param3));
            }

            internal global::System.DateTime HandlingUnitGetUpdatedSince_GetArg0(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime param0, global::Bralebex.Core.Filters.HandlingUnitFilter param1, string[]? param2, bool param3)> state)
            {
                return state.Arguments.param0;
            }

            internal void HandlingUnitGetUpdatedSince_SetArg0(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime param0, global::Bralebex.Core.Filters.HandlingUnitFilter param1, string[]? param2, bool param3)> state, global::System.DateTime value)
            {
                state.Arguments.param0 = value;
                state.MarkArgumentSet(0);
            }

            internal global::Bralebex.Core.Filters.HandlingUnitFilter HandlingUnitGetUpdatedSince_GetArg1(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime param0, global::Bralebex.Core.Filters.HandlingUnitFilter param1, string[]? param2, bool param3)> state)
            {
                return state.Arguments.param1;
            }

            internal void HandlingUnitGetUpdatedSince_SetArg1(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime param0, global::Bralebex.Core.Filters.HandlingUnitFilter param1, string[]? param2, bool param3)> state, global::Bralebex.Core.Filters.HandlingUnitFilter value)
            {
                state.Arguments.param1 = value;
                state.MarkArgumentSet(1);
            }

            internal string[] HandlingUnitGetUpdatedSince_GetArg2(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime param0, global::Bralebex.Core.Filters.HandlingUnitFilter param1, string[]? param2, bool param3)> state)
            {
                return state.Arguments.param2;
            }

            internal void HandlingUnitGetUpdatedSince_SetArg2(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime param0, global::Bralebex.Core.Filters.HandlingUnitFilter param1, string[]? param2, bool param3)> state, string[] value)
            {
                state.Arguments.param2 = value;
                state.MarkArgumentSet(2);
            }

            internal bool HandlingUnitGetUpdatedSince_GetArg3(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime param0, global::Bralebex.Core.Filters.HandlingUnitFilter param1, string[]? param2, bool param3)> state)
            {
                return state.Arguments.param3;
            }

            internal void HandlingUnitGetUpdatedSince_SetArg3(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime param0, global::Bralebex.Core.Filters.HandlingUnitFilter param1, string[]? param2, bool param3)> state, bool value)
            {
                state.Arguments.param3 = value;
                state.MarkArgumentSet(3);
            }

            internal global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.HandlingUnit>> HandlingUnitGetByIds_Invoke(ref global::Bralebex.Core.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.IEnumerable<global::System.Guid> param0, string[]? param1)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.HandlingUnit>>(target.HandlingUnit_GetByIdsAsync(state.Arguments.param0, state.Arguments.param1));
            }

            internal global::System.Collections.Generic.IEnumerable<global::System.Guid> HandlingUnitGetByIds_GetArg0(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.IEnumerable<global::System.Guid> param0, string[]? param1)> state)
            {
                return state.Arguments.param0;
            }

            internal void HandlingUnitGetByIds_SetArg0(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.IEnumerable<global::System.Guid> param0, string[]? param1)> state, global::System.Collections.Generic.IEnumerable<global::System.Guid> value)
            {
                state.Arguments.param0 = value;
                state.MarkArgumentSet(0);
            }

            internal string[] HandlingUnitGetByIds_GetArg1(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.IEnumerable<global::System.Guid> param0, string[]? param1)> state)
            {
                return state.Arguments.param1;
            }

            internal void HandlingUnitGetByIds_SetArg1(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.IEnumerable<global::System.Guid> param0, string[]? param1)> state, string[] value)
            {
                state.Arguments.param1 = value;
                state.MarkArgumentSet(1);
            }

            internal global::System.Threading.Tasks.ValueTask<global::System.Guid> HandlingUnitSave_Invoke(ref global::Bralebex.Core.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.HandlingUnit> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Guid>(target.HandlingUnit_SaveAsync(state.Arguments));
            }

            internal global::Bralebex.Core.Entities.HandlingUnit HandlingUnitSave_GetArg0(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.HandlingUnit> state)
            {
                return state.Arguments;
            }

            internal void HandlingUnitSave_SetArg0(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.HandlingUnit> state, global::Bralebex.Core.Entities.HandlingUnit value)
            {
                state.Arguments = value;
                state.MarkArgumentSet(0);
            }

            internal global::System.Threading.Tasks.ValueTask<global::PolyType.Abstractions.Unit> HandlingUnitSyncMany_Invoke(ref global::Bralebex.Core.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.HandlingUnit>> state)
            {
                return global::PolyType.Abstractions.Unit.FromTaskAsync(target.HandlingUnit_SyncManyAsync(state.Arguments));
            }

            internal global::System.Collections.Generic.List<global::Bralebex.Core.Entities.HandlingUnit> HandlingUnitSyncMany_GetArg0(ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.HandlingUnit>> state)
            {
                return state.Arguments;
            }

            internal void HandlingUnitSyncMany_SetArg0(ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.HandlingUnit>> state, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.HandlingUnit> value)
            {
                state.Arguments = value;
                state.MarkArgumentSet(0);
            }

            internal global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.HandlingUnitType>> HandlingUnitTypeGetAll_Invoke(ref global::Bralebex.Core.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(string[]? param0, bool param1)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.HandlingUnitType>>(target.HandlingUnitType_GetAllAsync(state.Arguments.param0, state.Arguments.param1));
            }

            internal string[] HandlingUnitTypeGetAll_GetArg0(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[]? param0, bool param1)> state)
            {
                return state.Arguments.param0;
            }

            internal void HandlingUnitTypeGetAll_SetArg0(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[]? param0, bool param1)> state, string[] value)
            {
                state.Arguments.param0 = value;
                state.MarkArgumentSet(0);
            }

            internal bool HandlingUnitTypeGetAll_GetArg1(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[]? param0, bool param1)> state)
            {
                return state.Arguments.param1;
            }

            internal void HandlingUnitTypeGetAll_SetArg1(ref global::PolyType.SourceGenModel.SmallArgumentState<(string[]? param0, bool param1)> state, bool value)
            {
                state.Arguments.param1 = value;
                state.MarkArgumentSet(1);
            }

            internal global::System.Threading.Tasks.ValueTask<global::Bralebex.Core.Entities.HandlingUnitType> HandlingUnitTypeFindById_Invoke(ref global::Bralebex.Core.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid param0, string[]? param1)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::Bralebex.Core.Entities.HandlingUnitType>(target.HandlingUnitType_FindByIdAsync(state.Arguments.param0, state.Arguments.param1));
            }

            internal global::System.Guid HandlingUnitTypeFindById_GetArg0(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid param0, string[]? param1)> state)
            {
                return state.Arguments.param0;
            }

            internal void HandlingUnitTypeFindById_SetArg0(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid param0, string[]? param1)> state, global::System.Guid value)
            {
                state.Arguments.param0 = value;
                state.MarkArgumentSet(0);
            }

            internal string[] HandlingUnitTypeFindById_GetArg1(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid param0, string[]? param1)> state)
            {
                return state.Arguments.param1;
            }

            internal void HandlingUnitTypeFindById_SetArg1(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid param0, string[]? param1)> state, string[] value)
            {
                state.Arguments.param1 = value;
                state.MarkArgumentSet(1);
            }

            internal global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.HandlingUnitType>> HandlingUnitTypeGetUpdatedSince_Invoke(ref global::Bralebex.Core.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime param0, string[]? param1, bool param2)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.HandlingUnitType>>(target.HandlingUnitType_GetUpdatedSinceAsync(state.Arguments.param0, state.Arguments.param1, state.Arguments.param2));
            }

            internal global::System.DateTime HandlingUnitTypeGetUpdatedSince_GetArg0(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime param0, string[]? param1, bool param2)> state)
            {
                return state.Arguments.param0;
            }

            internal void HandlingUnitTypeGetUpdatedSince_SetArg0(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime param0, string[]? param1, bool param2)> state, global::System.DateTime value)
            {
                state.Arguments.param0 = value;
                state.MarkArgumentSet(0);
            }

            internal string[] HandlingUnitTypeGetUpdatedSince_GetArg1(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime param0, string[]? param1, bool param2)> state)
            {
                return state.Arguments.param1;
            }

            internal void HandlingUnitTypeGetUpdatedSince_SetArg1(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime param0, string[]? param1, bool param2)> state, string[] value)
            {
                state.Arguments.param1 = value;
                state.MarkArgumentSet(1);
            }

            internal bool HandlingUnitTypeGetUpdatedSince_GetArg2(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime param0, string[]? param1, bool param2)> state)
            {
                return state.Arguments.param2;
            }

            internal void HandlingUnitTypeGetUpdatedSince_SetArg2(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime param0, string[]? param1, bool param2)> state, bool value)
            {
                state.Arguments.param2 = value;
                state.MarkArgumentSet(2);
            }

            internal global::System.Threading.Tasks.ValueTask<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.HandlingUnitType>> HandlingUnitTypeGetPaginated_Invoke(ref global::Bralebex.Core.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(int param0, int param1, string? param2, string[]? param3)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.HandlingUnitType>>(target.HandlingUnitType_GetPaginatedAsync(state.Arguments.param0, state.Arguments.param1, state.Arguments.param2, state.Arguments.param3));
            }

            internal int HandlingUnitTypeGetPaginated_GetArg0(ref global::PolyType.SourceGenModel.SmallArgumentState<(int param0, int param1, string? param2, string[]? param3)> state)
            {
                return state.Arguments.param0;
            }

            internal void HandlingUnitTypeGetPaginated_SetArg0(ref global::PolyType.SourceGenModel.SmallArgumentState<(int param0, int param1, string? param2, string[]? param3)> state, int value)
            {
                state.Arguments.param0 = value;
                state.MarkArgumentSet(0);
            }

            internal int HandlingUnitTypeGetPaginated_GetArg1(ref global::PolyType.SourceGenModel.SmallArgumentState<(int param0, int param1, string? param2, string[]? param3)> state)
            {
                return state.Arguments.param1;
            }

            internal void HandlingUnitTypeGetPaginated_SetArg1(ref global::PolyType.SourceGenModel.SmallArgumentState<(int param0, int param1, string? param2, string[]? param3)> state, int value)
            {
                state.Arguments.param1 = value;
                state.MarkArgumentSet(1);
            }

            internal string HandlingUnitTypeGetPaginated_GetArg2(ref global::PolyType.SourceGenModel.SmallArgumentState<(int param0, int param1, string? param2, string[]? param3)> state)
            {
                return state.Arguments.param2;
            }

            internal void HandlingUnitTypeGetPaginated_SetArg2(ref global::PolyType.SourceGenModel.SmallArgumentState<(int param0, int param1, string? param2, string[]? param3)> state, string value)
            {
                state.Arguments.param2 = value;
                state.MarkArgumentSet(2);
            }

            internal string[] HandlingUnitTypeGetPaginated_GetArg3(ref global::PolyType.SourceGenModel.SmallArgumentState<(int param0, int param1, string? param2, string[]? param3)> state)
            {
                return state.Arguments.param3;
            }

            internal void HandlingUnitTypeGetPaginated_SetArg3(ref global::PolyType.SourceGenModel.SmallArgumentState<(int param0, int param1, string? param2, string[]? param3)> state, string[] value)
            {
                state.Arguments.param3 = value;
                state.MarkArgumentSet(3);
            }

            internal global::System.Threading.Tasks.ValueTask<global::Bralebex.Core.Entities.HandlingUnitType?> HandlingUnitTypeGetFirst_Invoke(ref global::Bralebex.Core.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> param0, string[]? param1)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::Bralebex.Core.Entities.HandlingUnitType?>(target.HandlingUnitType_GetFirstAsync(state.Arguments.param0, state.Arguments.param1));
            }

            internal global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> HandlingUnitTypeGetFirst_GetArg0(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> param0, string[]? param1)> state)
            {
                return state.Arguments.param0;
            }

            internal void HandlingUnitTypeGetFirst_SetArg0(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> param0, string[]? param1)> state, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> value)
            {
                state.Arguments.param0 = value;
                state.MarkArgumentSet(0);
            }

            internal string[] HandlingUnitTypeGetFirst_GetArg1(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> param0, string[]? param1)> state)
            {
                return state.Arguments.param1;
            }

            internal void HandlingUnitTypeGetFirst_SetArg1(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> param0, string[]? param1)> state, string[] value)
            {
                state.Arguments.param1 = value;
                state.MarkArgumentSet(1);
            }

            internal global::System.Threading.Tasks.ValueTask<global::Bralebex.Core.Entities.HandlingUnitType?> HandlingUnitTypeGetLast_Invoke(ref global::Bralebex.Core.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> param0, string[]? param1)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::Bralebex.Core.Entities.HandlingUnitType?>(target.HandlingUnitType_GetLastAsync(state.Arguments.param0, state.Arguments.param1));
            }

            internal global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> HandlingUnitTypeGetLast_GetArg0(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> param0, string[]? param1)> state)
            {
                return state.Arguments.param0;
            }

            internal void HandlingUnitTypeGetLast_SetArg0(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> param0, string[]? param1)> state, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> value)
            {
                state.Arguments.param0 = value;
                state.MarkArgumentSet(0);
            }

            internal string[] HandlingUnitTypeGetLast_GetArg1(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> param0, string[]? param1)> state)
            {
                return state.Arguments.param1;
            }

            internal void HandlingUnitTypeGetLast_SetArg1(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> param0, string[]? param1)> state, string[] value)
            {
                state.Arguments.param1 = value;
                state.MarkArgumentSet(1);
            }

            internal global::System.Threading.Tasks.ValueTask<global::Bralebex.Core.Entities.HandlingUnitType?> HandlingUnitTypeGetNext_Invoke(ref global::Bralebex.Core.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid param0, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>? param1, string[]? param2)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::Bralebex.Core.Entities.HandlingUnitType?>(target.HandlingUnitType_GetNextAsync(state.Arguments.param0, state.Arguments.param1, state.Arguments.param2));
            }

            internal global::System.Guid HandlingUnitTypeGetNext_GetArg0(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid param0, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>? param1, string[]? param2)> state)
            {
                return state.Arguments.param0;
            }

            internal void HandlingUnitTypeGetNext_SetArg0(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid param0, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>? param1, string[]? param2)> state, global::System.Guid value)
            {
                state.Arguments.param0 = value;
                state.MarkArgumentSet(0);
            }

            internal global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> HandlingUnitTypeGetNext_GetArg1(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid param0, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>? param1, string[]? param2)> state)
            {
                return state.Arguments.param1;
            }

            internal void HandlingUnitTypeGetNext_SetArg1(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid param0, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>? param1, string[]? param2)> state, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> value)
            {
                state.Arguments.param1 = value;
                state.MarkArgumentSet(1);
            }

            internal string[] HandlingUnitTypeGetNext_GetArg2(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid param0, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>? param1, string[]? param2)> state)
            {
                return state.Arguments.param2;
            }

            internal void HandlingUnitTypeGetNext_SetArg2(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid param0, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>? param1, string[]? param2)> state, string[] value)
            {
                state.Arguments.param2 = value;
                state.MarkArgumentSet(2);
            }

            internal global::System.Threading.Tasks.ValueTask<global::Bralebex.Core.Entities.HandlingUnitType?> HandlingUnitTypeGetPrevious_Invoke(ref global::Bralebex.Core.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid param0, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>? param1, string[]? param2)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::Bralebex.Core.Entities.HandlingUnitType?>(target.HandlingUnitType_GetPreviousAsync(state.Arguments.param0, state.Arguments.param1, state.Arguments.param2));
            }

            internal global::System.Guid HandlingUnitTypeGetPrevious_GetArg0(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid param0, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>? param1, string[]? param2)> state)
            {
                return state.Arguments.param0;
            }

            internal void HandlingUnitTypeGetPrevious_SetArg0(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid param0, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>? param1, string[]? param2)> state, global::System.Guid value)
            {
                state.Arguments.param0 = value;
                state.MarkArgumentSet(0);
            }

            internal global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> HandlingUnitTypeGetPrevious_GetArg1(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid param0, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>? param1, string[]? param2)> state)
            {
                return state.Arguments.param1;
            }

            internal void HandlingUnitTypeGetPrevious_SetArg1(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid param0, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>? param1, string[]? param2)> state, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> value)
            {
                state.Arguments.param1 = value;
                state.MarkArgumentSet(1);
            }

            internal string[] HandlingUnitTypeGetPrevious_GetArg2(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid param0, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>? param1, string[]? param2)> state)
            {
                return state.Arguments.param2;
            }

            internal void HandlingUnitTypeGetPrevious_SetArg2(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid param0, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>? param1, string[]? param2)> state, string[] value)
            {
                state.Arguments.param2 = value;
                state.MarkArgumentSet(2);
            }

            internal global::System.Threading.Tasks.ValueTask<global::System.Guid> HandlingUnitTypeAdd_Invoke(ref global::Bralebex.Core.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.HandlingUnitType> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Guid>(target.HandlingUnitType_AddAsync(state.Arguments));
            }

            internal global::Bralebex.Core.Entities.HandlingUnitType HandlingUnitTypeAdd_GetArg0(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.HandlingUnitType> state)
            {
                return state.Arguments;
            }

            internal void HandlingUnitTypeAdd_SetArg0(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.HandlingUnitType> state, global::Bralebex.Core.Entities.HandlingUnitType value)
            {
                state.Arguments = value;
                state.MarkArgumentSet(0);
            }

            internal global::System.Threading.Tasks.ValueTask<global::System.Guid> HandlingUnitTypeUpdate_Invoke(ref global::Bralebex.Core.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.HandlingUnitType> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Guid>(target.HandlingUnitType_UpdateAsync(state.Arguments));
            }

            internal global::Bralebex.Core.Entities.HandlingUnitType HandlingUnitTypeUpdate_GetArg0(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.HandlingUnitType> state)
            {
                return state.Arguments;
            }

            internal void HandlingUnitTypeUpdate_SetArg0(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.HandlingUnitType> state, global::Bralebex.Core.Entities.HandlingUnitType value)
            {
                state.Arguments = value;
                state.MarkArgumentSet(0);
            }

            internal global::System.Threading.Tasks.ValueTask<bool> HandlingUnitTypeDelete_Invoke(ref global::Bralebex.Core.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.HandlingUnitType> state)
            {
                return new global::System.Threading.Tasks.ValueTask<bool>(target.HandlingUnitType_DeleteAsync(state.Arguments));
            }

            internal global::Bralebex.Core.Entities.HandlingUnitType HandlingUnitTypeDelete_GetArg0(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.HandlingUnitType> state)
            {
                return state.Arguments;
            }

            internal void HandlingUnitTypeDelete_SetArg0(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.HandlingUnitType> state, global::Bralebex.Core.Entities.HandlingUnitType value)
            {
                state.Arguments = value;
                state.MarkArgumentSet(0);
            }

            internal global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Bralebex.Core.ValueObjects.StockLevel>> InventoryGetStockLevels_Invoke(ref global::Bralebex.Core.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Filters.InventoryFilter param0, bool param1, bool param2)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Bralebex.Core.ValueObjects.StockLevel>>(target.Inventory_GetStockLevelsAsync(state.Arguments.param0, state.Arguments.param1, state.Arguments.param2));
            }

            internal global::Bralebex.Core.Filters.InventoryFilter InventoryGetStockLevels_GetArg0(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Filters.InventoryFilter param0, bool param1, bool param2)> state)
            {
                return state.Arguments.param0;
            }

            internal void InventoryGetStockLevels_SetArg0(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Filters.InventoryFilter param0, bool param1, bool param2)> state, global::Bralebex.Core.Filters.InventoryFilter value)
            {
                state.Arguments.param0 = value;
                state.MarkArgumentSet(0);
            }

            internal bool InventoryGetStockLevels_GetArg1(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Filters.InventoryFilter param0, bool param1, bool param2)> state)
            {
                return state.Arguments.param1;
            }

            internal void InventoryGetStockLevels_SetArg1(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Filters.InventoryFilter param0, bool param1, bool param2)> state, bool value)
            {
                state.Arguments.param1 = value;
                state.MarkArgumentSet(1);
            }

            internal bool InventoryGetStockLevels_GetArg2(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Filters.InventoryFilter param0, bool param1, bool param2)> state)
            {
                return state.Arguments.param2;
            }

            internal void InventoryGetStockLevels_SetArg2(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Filters.InventoryFilter param0, bool param1, bool param2)> state, bool value)
            {
                state.Arguments.param2 = value;
                state.MarkArgumentSet(2);
            }

            internal global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.HandlingUnit>> InventoryGetHandlingUnitsInLocations_Invoke(ref global::Bralebex.Core.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::System.Guid> param0, global::System.Guid? param1, string[]? param2)> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.HandlingUnit>>(target.Inventory_GetHandlingUnitsInLocationsAsync(state.Arguments.param0, state.Arguments.param1, state.Arguments.param2));
            }

            internal global::System.Collections.Generic.List<global::System.Guid> InventoryGetHandlingUnitsInLocations_GetArg0(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::System.Guid> param0, global::System.Guid? param1, string[]? param2)> state)
            {
                return state.Arguments.param0;
            }

            internal void InventoryGetHandlingUnitsInLocations_SetArg0(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::System.Guid> param0, global::System.Guid? param1, string[]? param2)> state, global::System.Collections.Generic.List<global::System.Guid> value)
            {
                state.Arguments.param0 = value;
                state.MarkArgumentSet(0);
            }

            internal global::System.Guid? InventoryGetHandlingUnitsInLocations_GetArg1(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::System.Guid> param0, global::System.Guid? param1, string[]? param2)> state)
            {
                return state.Arguments.param1;
            }

            internal void InventoryGetHandlingUnitsInLocations_SetArg1(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::System.Guid> param0, global::System.Guid? param1, string[]? param2)> state, global::System.Guid? value)
            {
                state.Arguments.param1 = value;
                state.MarkArgumentSet(1);
            }

            internal string[] InventoryGetHandlingUnitsInLocations_GetArg2(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::System.Guid> param0, global::System.Guid? param1, string[]? param2)> state)
            {
                return state.Arguments.param2;
            }

            internal void InventoryGetHandlingUnitsInLocations_SetArg2(ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::System.Guid> param0, global::System.Guid? param1, string[]? param2)> state, string[] value)
            {
                state.Arguments.param2 = value;
                state.MarkArgumentSet(2);
            }

            internal global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Bralebex.Core.ValueObjects.StockMovement>> InventoryGetStockHistory_Invoke(ref global::Bralebex.Core.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Filters.InventoryFilter> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Bralebex.Core.ValueObjects.StockMovement>>(target.Inventory_GetStockHistoryAsync(state.Arguments));
            }

            internal global::Bralebex.Core.Filters.InventoryFilter InventoryGetStockHistory_GetArg0(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Filters.InventoryFilter> state)
            {
                return state.Arguments;
            }

            internal void InventoryGetStockHistory_SetArg0(ref global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Filters.InventoryFilter> state, global::Bralebex.Core.Filters.InventoryFilter value)
            {
                state.Arguments = value;
                state.MarkArgumentSet(0);
            }

            internal global::System.Threading.Tasks.ValueTask<global::Bralebex.Core.ValueObjects.StockBalance> InventoryGetStockBalance_Invoke(ref global::Bralebex.Core.Interfaces.IApiHub target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.Guid> state)
            {
                return new global::System.Threading.Tasks.ValueTask<global::Bralebex.Core.ValueObjects.StockBalance>(target.Inventory_GetStockBalanceAsync(state.Arguments));
            }

            internal global::System.Guid InventoryGetStockBalance_GetArg0(ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.Guid> state)
            {
                return state.Arguments;
            }

            internal void InventoryGetStockBalance_SetArg0(ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.Guid> state, global::System.Guid value)
            {
                state.Arguments = value;
                state.MarkArgumentSet(0);
            }
        }
    }
}
