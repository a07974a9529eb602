#nullable enable annotations
#nullable disable warnings

// Suppress warnings about [Obsolete] member usage in generated code.
#pragma warning disable CS0612, CS0618

namespace PolyType.SourceGenerator
{
    /// <summary>
    /// A generated <see cref="global::PolyType.ITypeShapeProvider"/> implementation for the <c>Bralebex.Core</c> assembly.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_179_HandlingUnitType_GetUpdatedSinceAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime DateTime, string[] Includes, bool IncludeDeleted)>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.HandlingUnitType>>()
            {
                Name = "HandlingUnitType_GetUpdatedSinceAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_HandlingUnitType,
                ParametersFactory = __CreateMethodParameters_IApiHub_179,
                MethodBaseFactory = __MethodInfo_IApiHub_179,
                ArgumentStateConstructor = () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime DateTime, string[] Includes, bool IncludeDeleted)>((default, default, default), 3, 1ul),
                MethodInvoker = static (target, arguments, cancellationToken) => target.HandlingUnitType_GetUpdatedSinceAsync(arguments.Arg0, arguments.Arg1, arguments.Arg2, cancellationToken),
            };
        }
        
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_179()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime DateTime, string[] Includes, bool IncludeDeleted)>, global::System.DateTime>()
                {
                    Position = 0,
                    Name = "dateTime",
                    ParameterType = DateTime,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arguments) => arguments.Arg0,
                    Setter = static (ref arguments, value) => arguments.Arg0 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_179()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime DateTime, string[] Includes, bool IncludeDeleted)>, string[]>()
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref arguments) => arguments.Arg1,
                    Setter = static (ref arguments, value) => arguments.Arg1 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_179()?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime DateTime, string[] Includes, bool IncludeDeleted)>, bool>()
                {
                    Position = 2,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref arguments) => arguments.Arg2,
                    Setter = static (ref arguments, value) => arguments.Arg2 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_179()?.GetParameters()[2],
                }
            };
        }

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_179()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("HandlingUnitType_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, [typeof(global::System.DateTime), typeof(string[]), typeof(bool)], modifiers: null);
        }
        
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_180_HandlingUnitType_GetPaginatedAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(int PageNumber, int PageSize, string Search, string[] Includes)>, global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.HandlingUnitType>>()
            {
                Name = "HandlingUnitType_GetPaginatedAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = PaginatedResult_HandlingUnitType,
                ParametersFactory = __CreateMethodParameters_IApiHub_180,
                MethodBaseFactory = __MethodInfo_IApiHub_180,
                ArgumentStateConstructor = () => new global::PolyType.SourceGenModel.SmallArgumentState<(int PageNumber, int PageSize, string Search, string[] Includes)>((0, 0, null, null), 4, 3ul),
                MethodInvoker = static (target, arguments, cancellationToken) => target.HandlingUnitType_GetPaginatedAsync(arguments.Arg0, arguments.Arg1, arguments.Arg2, arguments.Arg3, cancellationToken),
            };
        }
        
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_180()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(int PageNumber, int PageSize, string Search, string[] Includes)>, int>()
                {
                    Position = 0,
                    Name = "pageNumber",
                    ParameterType = Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arguments) => arguments.Arg0,
                    Setter = static (ref arguments, value) => arguments.Arg0 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_180()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(int PageNumber, int PageSize, string Search, string[] Includes)>, int>()
                {
                    Position = 1,
                    Name = "pageSize",
                    ParameterType = Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arguments) => arguments.Arg1,
                    Setter = static (ref arguments, value) => arguments.Arg1 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_180()?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(int PageNumber, int PageSize, string Search, string[] Includes)>, string>()
                {
                    Position = 2,
                    Name = "search",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref arguments) => arguments.Arg2,
                    Setter = static (ref arguments, value) => arguments.Arg2 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_180()?.GetParameters()[2],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(int PageNumber, int PageSize, string Search, string[] Includes)>, string[]>()
                {
                    Position = 3,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref arguments) => arguments.Arg3,
                    Setter = static (ref arguments, value) => arguments.Arg3 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_180()?.GetParameters()[3],
                }
            };
        }

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_180()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("HandlingUnitType_GetPaginatedAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, [typeof(int), typeof(int), typeof(string), typeof(string[])], modifiers: null);
        }
        
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_181_HandlingUnitType_GetFirstAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)>, global::Bralebex.Core.Entities.HandlingUnitType>()
            {
                Name = "HandlingUnitType_GetFirstAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = HandlingUnitType,
                ParametersFactory = __CreateMethodParameters_IApiHub_181,
                MethodBaseFactory = __MethodInfo_IApiHub_181,
                ArgumentStateConstructor = () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)>((null, null), 2, 0ul),
                MethodInvoker = static (target, arguments, cancellationToken) => target.HandlingUnitType_GetFirstAsync(arguments.Arg0, arguments.Arg1, cancellationToken),
            };
        }
        
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_181()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)>, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>>()
                {
                    Position = 0,
                    Name = "orderCriteria",
                    ParameterType = List_SerializableOrderCriterion,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref arguments) => arguments.Arg0,
                    Setter = static (ref arguments, value) => arguments.Arg0 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_181()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)>, string[]>()
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref arguments) => arguments.Arg1,
                    Setter = static (ref arguments, value) => arguments.Arg1 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_181()?.GetParameters()[1],
                }
            };
        }

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_181()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("HandlingUnitType_GetFirstAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, [typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>), typeof(string[])], modifiers: null);
        }
        
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_182_HandlingUnitType_GetLastAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)>, global::Bralebex.Core.Entities.HandlingUnitType>()
            {
                Name = "HandlingUnitType_GetLastAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = HandlingUnitType,
                ParametersFactory = __CreateMethodParameters_IApiHub_182,
                MethodBaseFactory = __MethodInfo_IApiHub_182,
                ArgumentStateConstructor = () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)>((null, null), 2, 0ul),
                MethodInvoker = static (target, arguments, cancellationToken) => target.HandlingUnitType_GetLastAsync(arguments.Arg0, arguments.Arg1, cancellationToken),
            };
        }
        
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_182()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)>, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>>()
                {
                    Position = 0,
                    Name = "orderCriteria",
                    ParameterType = List_SerializableOrderCriterion,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref arguments) => arguments.Arg0,
                    Setter = static (ref arguments, value) => arguments.Arg0 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_182()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)>, string[]>()
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref arguments) => arguments.Arg1,
                    Setter = static (ref arguments, value) => arguments.Arg1 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_182()?.GetParameters()[1],
                }
            };
        }

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_182()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("HandlingUnitType_GetLastAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, [typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>), typeof(string[])], modifiers: null);
        }
        
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_183_HandlingUnitType_GetNextAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Id, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)>, global::Bralebex.Core.Entities.HandlingUnitType>()
            {
                Name = "HandlingUnitType_GetNextAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = HandlingUnitType,
                ParametersFactory = __CreateMethodParameters_IApiHub_183,
                MethodBaseFactory = __MethodInfo_IApiHub_183,
                ArgumentStateConstructor = () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid Id, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> OrderCriteria, string[] Includes)>((default, null, null), 3, 1ul),
                MethodInvoker = static (target, arguments, cancellationToken) => target.HandlingUnitType_GetNextAsync(arguments.Arg0, arguments.Arg1, arguments.Arg2, cancellationToken),
            };
        }
    }
}
