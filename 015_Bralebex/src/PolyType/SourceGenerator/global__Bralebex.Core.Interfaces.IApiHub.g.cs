#nullable enable annotations
#pragma warning restore IDE0079,IDE1006,CA1050,CA1707,CA1708,CA1711,CA1716,CA1720,CS8669

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core
    {
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_133()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                // Parameter: 'search'
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<string, global::Bralebex.Core.Filters.EggProducerSiteFilter, string[], bool>>, string>
                {
                    Position = 0,
                    Name = "search",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string),
                    Getter = static (ref state) => state.Arguments.Item1!,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_133()?.GetParameters()[0],
                },
                // Parameter: 'filter'
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<string, global::Bralebex.Core.Filters.EggProducerSiteFilter, string[], bool>>, global::Bralebex.Core.Filters.EggProducerSiteFilter>
                {
                    Position = 1,
                    Name = "filter",
                    ParameterType = EggProducerSiteFilter,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::Bralebex.Core.Filters.EggProducerSiteFilter),
                    Getter = static (ref state) => state.Arguments.Item2!,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_133()?.GetParameters()[1],
                },
                // Parameter: 'includes'
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<string, global::Bralebex.Core.Filters.EggProducerSiteFilter, string[], bool>>, string[]>
                {
                    Position = 2,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = static (ref state) => state.Arguments.Item3!,
                    Setter = static (ref state, value) => state.Arguments.Item3 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_133()?.GetParameters()[2],
                },
                // Parameter: 'includeDeleted'
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<string, global::Bralebex.Core.Filters.EggProducerSiteFilter, string[], bool>>, bool>
                {
                    Position = 3,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref state) => state.Arguments.Item4,
                    Setter = static (ref state, value) => state.Arguments.Item4 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_133()?.GetParameters()[3],
                },
            };
        }
        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_133()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod(
                "EggProducerSite_GetAllAsync",
                global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,
                null,
                new global::System.Type[]
                {
                    typeof(string),
                    typeof(global::Bralebex.Core.Filters.EggProducerSiteFilter),
                    typeof(string[]),
                    typeof(bool),
                },
                null);
        }
        /// <summary>
        /// Creates the shape of the EggProducerSite_GetPaginatedAsync method.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_134_EggProducerSite_GetPaginatedAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<int, int, string, global::Bralebex.Core.Filters.EggProducerSiteFilter, string[]>>, global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggProducerSite>>
            {
                Name = "EggProducerSite_GetPaginatedAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = PaginatedResult_EggProducerSite,
                ParametersFactory = __CreateMethodParameters_IApiHub_134,
                MethodBaseFactory = __MethodInfo_IApiHub_134,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<int, int, string, global::Bralebex.Core.Filters.EggProducerSiteFilter, string[]>>(default, 5, 3),
                MethodInvoker = GetOrCreateMethodInvoker_IApiHub_134(),
            };
        }
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_134()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                // Parameter: 'pageNumber'
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<int, int, string, global::Bralebex.Core.Filters.EggProducerSiteFilter, string[]>>, int>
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
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_134()?.GetParameters()[0],
                },
                // Parameter: 'pageSize'
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<int, int, string, global::Bralebex.Core.Filters.EggProducerSiteFilter, string[]>>, int>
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
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_134()?.GetParameters()[1],
                },
                // Parameter: 'search'
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<int, int, string, global::Bralebex.Core.Filters.EggProducerSiteFilter, string[]>>, string>
                {
                    Position = 2,
                    Name = "search",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string),
                    Getter = static (ref state) => state.Arguments.Item3!,
                    Setter = static (ref state, value) => state.Arguments.Item3 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_134()?.GetParameters()[2],
                },
                // Parameter: 'filter'
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<int, int, string, global::Bralebex.Core.Filters.EggProducerSiteFilter, string[]>>, global::Bralebex.Core.Filters.EggProducerSiteFilter>
                {
                    Position = 3,
                    Name = "filter",
                    ParameterType = EggProducerSiteFilter,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::Bralebex.Core.Filters.EggProducerSiteFilter),
                    Getter = static (ref state) => state.Arguments.Item4!,
                    Setter = static (ref state, value) => state.Arguments.Item4 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_134()?.GetParameters()[3],
                },
                // Parameter: 'includes'
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<int, int, string, global::Bralebex.Core.Filters.EggProducerSiteFilter, string[]>>, string[]>
                {
                    Position = 4,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = static (ref state) => state.Arguments.Item5!,
                    Setter = static (ref state, value) => state.Arguments.Item5 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_134()?.GetParameters()[4],
                },
            };
        }
        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_134()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod(
                "EggProducerSite_GetPaginatedAsync",
                global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,
                null,
                new global::System.Type[]
                {
                    typeof(int),
                    typeof(int),
                    typeof(string),
                    typeof(global::Bralebex.Core.Filters.EggProducerSiteFilter),
                    typeof(string[]),
                },
                null);
        }
        /// <summary>
        /// Creates the shape of the EggProducerSite_GetUpdatedSinceAsync method.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_135_EggProducerSite_GetUpdatedSinceAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.DateTime, global::Bralebex.Core.Filters.EggProducerSiteFilter, string[], bool>>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggProducerSite>>
            {
                Name = "EggProducerSite_GetUpdatedSinceAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_EggProducerSite,
                ParametersFactory = __CreateMethodParameters_IApiHub_135,
                MethodBaseFactory = __MethodInfo_IApiHub_135,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.DateTime, global::Bralebex.Core.Filters.EggProducerSiteFilter, string[], bool>>(default, 4, 1),
                MethodInvoker = GetOrCreateMethodInvoker_IApiHub_135(),
            };
        }
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_135()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                // Parameter: 'dateTime'
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.DateTime, global::Bralebex.Core.Filters.EggProducerSiteFilter, string[], bool>>, global::System.DateTime>
                {
                    Position = 0,
                    Name = "dateTime",
                    ParameterType = DateTime,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_135()?.GetParameters()[0],
                },
                // Parameter: 'filter'
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.DateTime, global::Bralebex.Core.Filters.EggProducerSiteFilter, string[], bool>>, global::Bralebex.Core.Filters.EggProducerSiteFilter>
                {
                    Position = 1,
                    Name = "filter",
                    ParameterType = EggProducerSiteFilter,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::Bralebex.Core.Filters.EggProducerSiteFilter),
                    Getter = static (ref state) => state.Arguments.Item2!,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_135()?.GetParameters()[1],
                },
                // Parameter: 'includes'
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.DateTime, global::Bralebex.Core.Filters.EggProducerSiteFilter, string[], bool>>, string[]>
                {
                    Position = 2,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = static (ref state) => state.Arguments.Item3!,
                    Setter = static (ref state, value) => state.Arguments.Item3 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_135()?.GetParameters()[2],
                },
                // Parameter: 'includeDeleted'
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.DateTime, global::Bralebex.Core.Filters.EggProducerSiteFilter, string[], bool>>, bool>
                {
                    Position = 3,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref state) => state.Arguments.Item4,
                    Setter = static (ref state, value) => state.Arguments.Item4 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_135()?.GetParameters()[3],
                },
            };
        }
        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_135()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod(
                "EggProducerSite_GetUpdatedSinceAsync",
                global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static,
                null,
                new global::System.Type[]
                {
                    typeof(global::System.DateTime),
                    typeof(global::Bralebex.Core.Filters.EggProducerSiteFilter),
                    typeof(string[]),
                    typeof(bool),
                },
                null);
        }
        /// <summary>
        /// Creates the shape of the EggProducerSite_GetFirstAsync method.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_136_EggProducerSite_GetFirstAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[]>>, global::Bralebex.Core.Entities.EggProducerSite>
            {
                Name = "EggProducerSite_GetFirstAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = EggProducerSite,
                ParametersFactory = __CreateMethodParameters_IApiHub_136,
                MethodBaseFactory = __MethodInfo_IApiHub_136,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[]>>(default, 2, 0),
                MethodInvoker = GetOrCreateMethodInvoker_IApiHub_136(),
            };
        }
    }
}
