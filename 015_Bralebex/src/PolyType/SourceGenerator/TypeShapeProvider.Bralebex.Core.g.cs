#pragma warning disable 612, 618
#pragma warning disable CS8765
#nullable enable

namespace PolyType.SourceGenerator
{
    /// <summary>
    /// PolyType shape provider for Bralebex.Core.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_136()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>>
                {
                    Position = 0,
                    Name = "orderCriteria",
                    ParameterType = List_SerializableOrderCriterion,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref state) => (global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>)state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_136()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, string[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref state) => (string[])state.Arguments.Item2,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_136()?.GetParameters()[1],
                },
            };
        }

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_136()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("EggProducerSite_GetFirstAsync", global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, types: new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>), typeof(string[]) }, modifiers: null);
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_137_EggProducerSite_GetLastAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, global::Bralebex.Core.Entities.EggProducerSite>
            {
                Name = "EggProducerSite_GetLastAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = EggProducerSite,
                ParametersFactory = __CreateMethodParameters_IApiHub_137,
                MethodBaseFactory = __MethodInfo_IApiHub_137,
                ArgumentStateConstructor = () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>((null, null), 2, 0),
                MethodInvoker = static (ref target, ref state) => new global::System.Threading.Tasks.ValueTask<global::Bralebex.Core.Entities.EggProducerSite>(target!.EggProducerSite_GetLastAsync(state.Arguments.Item1, state.Arguments.Item2)),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_137()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>>
                {
                    Position = 0,
                    Name = "orderCriteria",
                    ParameterType = List_SerializableOrderCriterion,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref state) => (global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>)state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_137()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, string[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref state) => (string[])state.Arguments.Item2,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_137()?.GetParameters()[1],
                },
            };
        }

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_137()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("EggProducerSite_GetLastAsync", global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, types: new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>), typeof(string[]) }, modifiers: null);
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_138_EggProducerSite_GetNextAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, global::Bralebex.Core.Entities.EggProducerSite>
            {
                Name = "EggProducerSite_GetNextAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = EggProducerSite,
                ParametersFactory = __CreateMethodParameters_IApiHub_138,
                MethodBaseFactory = __MethodInfo_IApiHub_138,
                ArgumentStateConstructor = () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>((default, null, null), 3, 1),
                MethodInvoker = static (ref target, ref state) => new global::System.Threading.Tasks.ValueTask<global::Bralebex.Core.Entities.EggProducerSite>(target!.EggProducerSite_GetNextAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3)),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_138()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, global::System.Guid>
                {
                    Position = 0,
                    Name = "currentId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => (global::System.Guid)state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_138()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>>
                {
                    Position = 1,
                    Name = "orderCriteria",
                    ParameterType = List_SerializableOrderCriterion,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref state) => (global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>)state.Arguments.Item2,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_138()?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, string[]>
                {
                    Position = 2,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref state) => (string[])state.Arguments.Item3,
                    Setter = static (ref state, value) => state.Arguments.Item3 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_138()?.GetParameters()[2],
                },
            };
        }

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_138()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("EggProducerSite_GetNextAsync", global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, types: new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>), typeof(string[]) }, modifiers: null);
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_139_EggProducerSite_GetPreviousAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, global::Bralebex.Core.Entities.EggProducerSite>
            {
                Name = "EggProducerSite_GetPreviousAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = EggProducerSite,
                ParametersFactory = __CreateMethodParameters_IApiHub_139,
                MethodBaseFactory = __MethodInfo_IApiHub_139,
                ArgumentStateConstructor = () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>((default, null, null), 3, 1),
                MethodInvoker = static (ref target, ref state) => new global::System.Threading.Tasks.ValueTask<global::Bralebex.Core.Entities.EggProducerSite>(target!.EggProducerSite_GetPreviousAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3)),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_139()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, global::System.Guid>
                {
                    Position = 0,
                    Name = "currentId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => (global::System.Guid)state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_139()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>>
                {
                    Position = 1,
                    Name = "orderCriteria",
                    ParameterType = List_SerializableOrderCriterion,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref state) => (global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>)state.Arguments.Item2,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_139()?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, string[]>
                {
                    Position = 2,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref state) => (string[])state.Arguments.Item3,
                    Setter = static (ref state, value) => state.Arguments.Item3 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_139()?.GetParameters()[2],
                },
            };
        }

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_139()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("EggProducerSite_GetPreviousAsync", global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, types: new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>), typeof(string[]) }, modifiers: null);
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_140_EggProducerSite_AddAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.EggProducerSite>, global::System.Guid>
            {
                Name = "EggProducerSite_AddAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_140,
                MethodBaseFactory = __MethodInfo_IApiHub_140,
                ArgumentStateConstructor = () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.EggProducerSite>((null), 1, 1),
                MethodInvoker = static (ref target, ref state) => new global::System.Threading.Tasks.ValueTask<global::System.Guid>(target!.EggProducerSite_AddAsync(state.Arguments)),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_140()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.EggProducerSite>, global::Bralebex.Core.Entities.EggProducerSite>
                {
                    Position = 0,
                    Name = "eggGrader",
                    ParameterType = EggProducerSite,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => (global::Bralebex.Core.Entities.EggProducerSite)state.Arguments,
                    Setter = static (ref state, value) => state.Arguments = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_140()?.GetParameters()[0],
                },
            };
        }

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_140()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("EggProducerSite_AddAsync", global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, types: new global::System.Type[] { typeof(global::Bralebex.Core.Entities.EggProducerSite) }, modifiers: null);
        }
    }
}
