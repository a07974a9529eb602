#pragma warning disable
#nullable enable

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_397()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string? search, global::Bralebex.Core.Filters.UomFilter? filter, string?[]? includes)>, int>
                {
                    Position = 0,
                    Name = "pageNumber",
                    ParameterType = Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory =  () => __MethodInfo_IApiHub_397()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string? search, global::Bralebex.Core.Filters.UomFilter? filter, string?[]? includes)>, int>
                {
                    Position = 1,
                    Name = "pageSize",
                    ParameterType = Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory =  () => __MethodInfo_IApiHub_397()?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string? search, global::Bralebex.Core.Filters.UomFilter? filter, string?[]? includes)>, string?>
                {
                    Position = 2,
                    Name = "search",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = false,
                    IsNonNullable = false,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string?),
                    Getter = static (ref state) => state.Arguments.Item3,
                    Setter = static (ref state, value) => state.Arguments.Item3 = value,
                    ReflectionInfoFactory =  () => __MethodInfo_IApiHub_397()?.GetParameters()[2],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string? search, global::Bralebex.Core.Filters.UomFilter? filter, string?[]? includes)>, global::Bralebex.Core.Filters.UomFilter?>
                {
                    Position = 3,
                    Name = "filter",
                    ParameterType = UomFilter,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = false,
                    IsNonNullable = false,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::Bralebex.Core.Filters.UomFilter?),
                    Getter = static (ref state) => state.Arguments.Item4,
                    Setter = static (ref state, value) => state.Arguments.Item4 = value,
                    ReflectionInfoFactory =  () => __MethodInfo_IApiHub_397()?.GetParameters()[3],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(int pageNumber, int pageSize, string? search, global::Bralebex.Core.Filters.UomFilter? filter, string?[]? includes)>, string?[]?>
                {
                    Position = 4,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = false,
                    IsNonNullable = false,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string?[]?),
                    Getter = static (ref state) => state.Arguments.Item5,
                    Setter = static (ref state, value) => state.Arguments.Item5 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_397()?.GetParameters()[4],
                },
            };
        }

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_397() => typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("UOM_GetPaginatedAsync", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Static, binder: null, [typeof(int), typeof(int), typeof(string), typeof(global::Bralebex.Core.Filters.UomFilter), typeof(string[])], null);

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_398_UOM_GetFirstAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>? orderCriteria, string?[]? includes)>, global::Bralebex.Core.Entities.UOM?>
            {
                Name = "UOM_GetFirstAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = UOM,
                ParametersFactory = __CreateMethodParameters_IApiHub_398,
                MethodBaseFactory = __MethodInfo_IApiHub_398,
                ArgumentStateConstructor = static () => new((default(global::Bralebex.Core.Filters.UomFilter?), default(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>?), default(string?[]?)), 3, 0UL),
                MethodInvoker = __Invoke_IApiHub_398_UOM_GetFirstAsync,
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_398()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>? orderCriteria, string?[]? includes)>, global::Bralebex.Core.Filters.UomFilter?>
                {
                    Position = 0,
                    Name = "filter",
                    ParameterType = UomFilter,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = false,
                    IsNonNullable = false,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::Bralebex.Core.Filters.UomFilter?),
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory =  () => __MethodInfo_IApiHub_398()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>? orderCriteria, string?[]? includes)>, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>?>
                {
                    Position = 1,
                    Name = "orderCriteria",
                    ParameterType = List_SerializableOrderCriterion,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = false,
                    IsNonNullable = false,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>?),
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory =  () => __MethodInfo_IApiHub_398()?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>? orderCriteria, string?[]? includes)>, string?[]?>
                {
                    Position = 2,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = false,
                    IsNonNullable = false,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string?[]?),
                    Getter = static (ref state) => state.Arguments.Item3,
                    Setter = static (ref state, value) => state.Arguments.Item3 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_398()?.GetParameters()[2],
                },
            };
        }

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_398() => typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("UOM_GetFirstAsync", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Static, binder: null, [typeof(global::Bralebex.Core.Filters.UomFilter), typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>), typeof(string[])], null);

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_399_UOM_GetLastAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>? orderCriteria, string?[]? includes)>, global::Bralebex.Core.Entities.UOM?>
            {
                Name = "UOM_GetLastAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = UOM,
                ParametersFactory = __CreateMethodParameters_IApiHub_399,
                MethodBaseFactory = __MethodInfo_IApiHub_399,
                ArgumentStateConstructor = static () => new((default(global::Bralebex.Core.Filters.UomFilter?), default(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>?), default(string?[]?)), 3, 0UL),
                MethodInvoker = __Invoke_IApiHub_399_UOM_GetLastAsync,
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_399()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>? orderCriteria, string?[]? includes)>, global::Bralebex.Core.Filters.UomFilter?>
                {
                    Position = 0,
                    Name = "filter",
                    ParameterType = UomFilter,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = false,
                    IsNonNullable = false,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::Bralebex.Core.Filters.UomFilter?),
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory =  () => __MethodInfo_IApiHub_399()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>? orderCriteria, string?[]? includes)>, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>?>
                {
                    Position = 1,
                    Name = "orderCriteria",
                    ParameterType = List_SerializableOrderCriterion,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = false,
                    IsNonNullable = false,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>?),
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory =  () => __MethodInfo_IApiHub_399()?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>? orderCriteria, string?[]? includes)>, string?[]?>
                {
                    Position = 2,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = false,
                    IsNonNullable = false,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string?[]?),
                    Getter = static (ref state) => state.Arguments.Item3,
                    Setter = static (ref state, value) => state.Arguments.Item3 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_399()?.GetParameters()[2],
                },
            };
        }

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_399() => typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("UOM_GetLastAsync", global::System.Reflection.BindingFlags.Public|global::System.Reflection.BindingFlags.NonPublic|global::System.Reflection.BindingFlags.Instance|global::System.Reflection.BindingFlags.Static, binder: null, [typeof(global::Bralebex.Core.Filters.UomFilter), typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>), typeof(string[])], null);

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_400_UOM_GetNextAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, global::Bralebex.Core.Filters.UomFilter? filter, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>? orderCriteria, string?[]? includes)>, global::Bralebex.Core.Entities.UOM?>
            {
                Name = "UOM_GetNextAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = UOM,
                ParametersFactory = __CreateMethodParameters_IApiHub_400,
                MethodBaseFactory = __MethodInfo_IApiHub_400,
                ArgumentStateConstructor = static () => new((default(global::System.Guid), default(global::Bralebex.Core.Filters.UomFilter?), default(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>?), default(string?[]?)), 4, 1UL),
                MethodInvoker = __Invoke_IApiHub_400_UOM_GetNextAsync,
            };
        }
    }
}
#pragma warning restore
#nullable disable
