#pragma warning disable
#nullable enable
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_319_ProductionRun_FinishBatchAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid productionRunId, global::System.Guid productionBatchId)>, global::PolyType.Abstractions.Unit>
            {
                Name = "ProductionRun_FinishBatchAsync",
                IsPublic = true,
                IsVoidLike = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Unit,
                ParametersFactory = __CreateMethodParameters_IApiHub_319,
                MethodBaseFactory = __MethodInfo_IApiHub_319,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid)>(default, 2, 3),
                MethodInvoker = static (_, target, state) => target.ProductionRun_FinishBatchAsync(
                    productionRunId: state.Argument0.productionRunId,
                    productionBatchId: state.Argument0.productionBatchId)
            };
        }
    
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_319()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid productionRunId, global::System.Guid productionBatchId)>, global::System.Guid>
                {
                    Position = 0,
                    Name = "productionRunId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Argument0.productionRunId,
                    Setter = static (ref state, value) => state.Argument0.productionRunId = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_319()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid productionRunId, global::System.Guid productionBatchId)>, global::System.Guid>
                {
                    Position = 1,
                    Name = "productionBatchId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Argument0.productionBatchId,
                    Setter = static (ref state, value) => state.Argument0.productionBatchId = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_319()?.GetParameters()[1],
                },
            ];
        }
    
        private static global::System.Reflection.MethodBase? __MethodInfo_IApiHub_319()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("ProductionRun_FinishBatchAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(global::System.Guid), ], null);
        }
    
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_320_ProductionRun_IsEggGraderCommittedAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::System.Guid>, global::System.Boolean>
            {
                Name = "ProductionRun_IsEggGraderCommittedAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Boolean,
                ParametersFactory = __CreateMethodParameters_IApiHub_320,
                MethodBaseFactory = __MethodInfo_IApiHub_320,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.Guid>(default, 1, 1),
                MethodInvoker = static (_, target, state) => target.ProductionRun_IsEggGraderCommittedAsync(state.Argument0)
            };
        }
    
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_320()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.Guid>, global::System.Guid>
                {
                    Position = 0,
                    Name = "eggGraderId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Argument0,
                    Setter = static (ref state, value) => state.Argument0 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_320()?.GetParameters()[0],
                },
            ];
        }
    
        private static global::System.Reflection.MethodBase? __MethodInfo_IApiHub_320()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("ProductionRun_IsEggGraderCommittedAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), ], null);
        }
    
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_321_ProductionRunStatus_GetAllAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.ProductionRunStatus>>
            {
                Name = "ProductionRunStatus_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_ProductionRunStatus,
                ParametersFactory = __CreateMethodParameters_IApiHub_321,
                MethodBaseFactory = __MethodInfo_IApiHub_321,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[], global::System.Boolean)>(default, 2, 0),
                MethodInvoker = static (_, target, state) => target.ProductionRunStatus_GetAllAsync(
                    includes: state.Argument0.includes,
                    includeDeleted: state.Argument0.includeDeleted)
            };
        }
    
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_321()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.String[]?>
                {
                    Position = 0,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default,
                    Getter = static (ref state) => state.Argument0.includes,
                    Setter = static (ref state, value) => state.Argument0.includes = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_321()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.Boolean>
                {
                    Position = 1,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref state) => state.Argument0.includeDeleted,
                    Setter = static (ref state, value) => state.Argument0.includeDeleted = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_321()?.GetParameters()[1],
                },
            ];
        }
    
        private static global::System.Reflection.MethodBase? __MethodInfo_IApiHub_321()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("ProductionRunStatus_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.String[]), typeof(global::System.Boolean), ], null);
        }
    
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_322_ProductionRunSupplyStatus_GetAllAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.ProductionRunSupplyStatus>>
            {
                Name = "ProductionRunSupplyStatus_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_ProductionRunSupplyStatus,
                ParametersFactory = __CreateMethodParameters_IApiHub_322,
                MethodBaseFactory = __MethodInfo_IApiHub_322,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[], global::System.Boolean)>(default, 2, 0),
                MethodInvoker = static (_, target, state) => target.ProductionRunSupplyStatus_GetAllAsync(
                    includes: state.Argument0.includes,
                    includeDeleted: state.Argument0.includeDeleted)
            };
        }
    
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_322()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.String[]?>
                {
                    Position = 0,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default,
                    Getter = static (ref state) => state.Argument0.includes,
                    Setter = static (ref state, value) => state.Argument0.includes = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_322()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.Boolean>
                {
                    Position = 1,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref state) => state.Argument0.includeDeleted,
                    Setter = static (ref state, value) => state.Argument0.includeDeleted = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_322()?.GetParameters()[1],
                },
            ];
        }
    
        private static global::System.Reflection.MethodBase? __MethodInfo_IApiHub_322()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("ProductionRunSupplyStatus_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.String[]), typeof(global::System.Boolean), ], null);
        }
    
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_323_ProductionState_GetAllAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.ProductionState>>
            {
                Name = "ProductionState_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_ProductionState,
                ParametersFactory = __CreateMethodParameters_IApiHub_323,
                MethodBaseFactory = __MethodInfo_IApiHub_323,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[], global::System.Boolean)>(default, 2, 0),
                MethodInvoker = static (_, target, state) => target.ProductionState_GetAllAsync(
                    includes: state.Argument0.includes,
                    includeDeleted: state.Argument0.includeDeleted)
            };
        }
    
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_323()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.String[]?>
                {
                    Position = 0,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default,
                    Getter = static (ref state) => state.Argument0.includes,
                    Setter = static (ref state, value) => state.Argument0.includes = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_323()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.Boolean>
                {
                    Position = 1,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref state) => state.Argument0.includeDeleted,
                    Setter = static (ref state, value) => state.Argument0.includeDeleted = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_323()?.GetParameters()[1],
                },
            ];
        }
    
        private static global::System.Reflection.MethodBase? __MethodInfo_IApiHub_323()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("ProductionState_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.String[]), typeof(global::System.Boolean), ], null);
        }
    
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_324_ProductType_GetAllAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.ProductType>>
            {
                Name = "ProductType_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_ProductType,
                ParametersFactory = __CreateMethodParameters_IApiHub_324,
                MethodBaseFactory = __MethodInfo_IApiHub_324,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[], global::System.Boolean)>(default, 2, 0),
                MethodInvoker = static (_, target, state) => target.ProductType_GetAllAsync(
                    includes: state.Argument0.includes,
                    includeDeleted: state.Argument0.includeDeleted)
            };
        }
    
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_324()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.String[]?>
                {
                    Position = 0,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default,
                    Getter = static (ref state) => state.Argument0.includes,
                    Setter = static (ref state, value) => state.Argument0.includes = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_324()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.Boolean>
                {
                    Position = 1,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref state) => state.Argument0.includeDeleted,
                    Setter = static (ref state, value) => state.Argument0.includeDeleted = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_324()?.GetParameters()[1],
                },
            ];
        }
    
        private static global::System.Reflection.MethodBase? __MethodInfo_IApiHub_324()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("ProductType_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.String[]), typeof(global::System.Boolean), ], null);
        }
    
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_325_Series_FindByIdAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid seriesId, global::System.String[] includes)>, global::Bralebex.Core.Entities.Series>
            {
                Name = "Series_FindByIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Series,
                ParametersFactory = __CreateMethodParameters_IApiHub_325,
                MethodBaseFactory = __MethodInfo_IApiHub_325,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>(default, 2, 1),
                MethodInvoker = static (_, target, state) => target.Series_FindByIdAsync(
                    seriesId: state.Argument0.seriesId,
                    includes: state.Argument0.includes)
            };
        }
    }
}
#pragma warning restore
