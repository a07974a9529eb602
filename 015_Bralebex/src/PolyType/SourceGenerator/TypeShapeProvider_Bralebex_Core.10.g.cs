namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_270()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::System.String[], bool)>, global::System.DateTime>
                {
                    Position = 0,
                    Name = "dateTime",
                    ParameterType = DateTime,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arg) => arg.Arg0.Item1,
                    Setter = static (ref arg, value) => arg.Arg0.Item1 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_270()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::System.String[], bool)>, global::System.String[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    HasDefaultValue = true,
                    DefaultValue = (string[]?)null,
                    IsPublic = true,
                    Getter = static (ref arg) => arg.Arg0.Item2,
                    Setter = static (ref arg, value) => arg.Arg0.Item2 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_270()?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::System.String[], bool)>, bool>
                {
                    Position = 2,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    HasDefaultValue = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arg) => arg.Arg0.Item3,
                    Setter = static (ref arg, value) => arg.Arg0.Item3 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_270()?.GetParameters()[2],
                },
            };
        }

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_270()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub)
                .GetMethod(
                    "ProductEggSizeMapping_GetUpdatedSinceAsync", 
                    global::System.Reflection.BindingFlags.Instance
                    | global::System.Reflection.BindingFlags.Static
                    | global::System.Reflection.BindingFlags.Public
                    | global::System.Reflection.BindingFlags.NonPublic, 
                    null, 
                    new global::System.Type[]
                    {
                        typeof(global::System.DateTime),
                        typeof(global::System.String[]),
                        typeof(bool)
                    }, 
                    null);
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_271_ProductEggSizeMapping_FindByIdAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::Bralebex.Core.Entities.ProductEggSizeMapping>
            {
                Name = "ProductEggSizeMapping_FindByIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = ProductEggSizeMapping,
                ParametersFactory = __CreateMethodParameters_IApiHub_271,
                MethodBaseFactory = __MethodInfo_IApiHub_271,
                ArgumentStateConstructor = () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>(default, 2, 1 << 0),
                MethodInvoker = static (ref obj, ref args) => new global::System.Threading.Tasks.ValueTask<global::Bralebex.Core.Entities.ProductEggSizeMapping>(obj!.ProductEggSizeMapping_FindByIdAsync(args.Arg0.Item1, args.Arg0.Item2)),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_271()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::System.Guid>
                {
                    Position = 0,
                    Name = "id",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arg) => arg.Arg0.Item1,
                    Setter = static (ref arg, value) => arg.Arg0.Item1 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_271()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::System.String[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    HasDefaultValue = true,
                    DefaultValue = (string[]?)null,
                    IsPublic = true,
                    Getter = static (ref arg) => arg.Arg0.Item2,
                    Setter = static (ref arg, value) => arg.Arg0.Item2 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_271()?.GetParameters()[1],
                },
            };
        }

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_271()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub)
                .GetMethod(
                    "ProductEggSizeMapping_FindByIdAsync", 
                    global::System.Reflection.BindingFlags.Instance
                    | global::System.Reflection.BindingFlags.Static
                    | global::System.Reflection.BindingFlags.Public
                    | global::System.Reflection.BindingFlags.NonPublic, 
                    null, 
                    new global::System.Type[]
                    {
                        typeof(global::System.Guid),
                        typeof(global::System.String[])
                    }, 
                    null);
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_272_ProductEggSizeMapping_GetByProductIdAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.ProductEggSizeMapping>>
            {
                Name = "ProductEggSizeMapping_GetByProductIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_ProductEggSizeMapping,
                ParametersFactory = __CreateMethodParameters_IApiHub_272,
                MethodBaseFactory = __MethodInfo_IApiHub_272,
                ArgumentStateConstructor = () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>(default, 2, 1 << 0),
                MethodInvoker = static (ref obj, ref args) => new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.ProductEggSizeMapping>>(obj!.ProductEggSizeMapping_GetByProductIdAsync(args.Arg0.Item1, args.Arg0.Item2)),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_272()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::System.Guid>
                {
                    Position = 0,
                    Name = "id",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arg) => arg.Arg0.Item1,
                    Setter = static (ref arg, value) => arg.Arg0.Item1 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_272()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::System.String[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    HasDefaultValue = true,
                    DefaultValue = (string[]?)null,
                    IsPublic = true,
                    Getter = static (ref arg) => arg.Arg0.Item2,
                    Setter = static (ref arg, value) => arg.Arg0.Item2 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_272()?.GetParameters()[1],
                },
            };
        }

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_272()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub)
                .GetMethod(
                    "ProductEggSizeMapping_GetByProductIdAsync", 
                    global::System.Reflection.BindingFlags.Instance
                    | global::System.Reflection.BindingFlags.Static
                    | global::System.Reflection.BindingFlags.Public
                    | global::System.Reflection.BindingFlags.NonPublic, 
                    null, 
                    new global::System.Type[]
                    {
                        typeof(global::System.Guid),
                        typeof(global::System.String[])
                    }, 
                    null);
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_273_ProductEggSizeMapping_AddAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.ProductEggSizeMapping>, global::System.Guid>
            {
                Name = "ProductEggSizeMapping_AddAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_273,
                MethodBaseFactory = __MethodInfo_IApiHub_273,
                ArgumentStateConstructor = () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.ProductEggSizeMapping>(default, 1, 1 << 0),
                MethodInvoker = static (ref obj, ref args) => new global::System.Threading.Tasks.ValueTask<global::System.Guid>(obj!.ProductEggSizeMapping_AddAsync(args.Arg0)),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_273()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.ProductEggSizeMapping>, global::Bralebex.Core.Entities.ProductEggSizeMapping>
                {
                    Position = 0,
                    Name = "ProductEggSizeMapping",
                    ParameterType = ProductEggSizeMapping,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = (global::Bralebex.Core.Entities.ProductEggSizeMapping?)null,
                    Getter = static (ref arg) => arg.Arg0,
                    Setter = static (ref arg, value) => arg.Arg0 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_273()?.GetParameters()[0],
                },
            };
        }

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_273()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub)
                .GetMethod(
                    "ProductEggSizeMapping_AddAsync", 
                    global::System.Reflection.BindingFlags.Instance
                    | global::System.Reflection.BindingFlags.Static
                    | global::System.Reflection.BindingFlags.Public
                    | global::System.Reflection.BindingFlags.NonPublic, 
                    null, 
                    new global::System.Type[]
                    {
                        typeof(global::Bralebex.Core.Entities.ProductEggSizeMapping)
                    }, 
                    null);
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_274_ProductEggSizeMapping_UpdateAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.ProductEggSizeMapping>, global::System.Guid>
            {
                Name = "ProductEggSizeMapping_UpdateAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_274,
                MethodBaseFactory = __MethodInfo_IApiHub_274,
                ArgumentStateConstructor = () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.ProductEggSizeMapping>(default, 1, 1 << 0),
                MethodInvoker = static (ref obj, ref args) => new global::System.Threading.Tasks.ValueTask<global::System.Guid>(obj!.ProductEggSizeMapping_UpdateAsync(args.Arg0)),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_274()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.ProductEggSizeMapping>, global::Bralebex.Core.Entities.ProductEggSizeMapping>
                {
                    Position = 0,
                    Name = "ProductEggSizeMapping",
                    ParameterType = ProductEggSizeMapping,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = (global::Bralebex.Core.Entities.ProductEggSizeMapping?)null,
                    Getter = static (ref arg) => arg.Arg0,
                    Setter = static (ref arg, value) => arg.Arg0 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_274()?.GetParameters()[0],
                },
            };
        }

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_274()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub)
                .GetMethod(
                    "ProductEggSizeMapping_UpdateAsync", 
                    global::System.Reflection.BindingFlags.Instance
                    | global::System.Reflection.BindingFlags.Static
                    | global::System.Reflection.BindingFlags.Public
                    | global::System.Reflection.BindingFlags.NonPublic, 
                    null, 
                    new global::System.Type[]
                    {
                        typeof(global::Bralebex.Core.Entities.ProductEggSizeMapping)
                    }, 
                    null);
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_275_ProductEggSizeMapping_DeleteAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.ProductEggSizeMapping>, bool>
            {
                Name = "ProductEggSizeMapping_DeleteAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Boolean,
                ParametersFactory = __CreateMethodParameters_IApiHub_275,
                MethodBaseFactory = __MethodInfo_IApiHub_275,
                ArgumentStateConstructor = () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.ProductEggSizeMapping>(default, 1, 1 << 0),
                MethodInvoker = static (ref obj, ref args) => new global::System.Threading.Tasks.ValueTask<bool>(obj!.ProductEggSizeMapping_DeleteAsync(args.Arg0)),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_275()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.ProductEggSizeMapping>, global::Bralebex.Core.Entities.ProductEggSizeMapping>
                {
                    Position = 0,
                    Name = "ProductEggSizeMapping",
                    ParameterType = ProductEggSizeMapping,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = (global::Bralebex.Core.Entities.ProductEggSizeMapping?)null,
                    Getter = static (ref arg) => arg.Arg0,
                    Setter = static (ref arg, value) => arg.Arg0 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_275()?.GetParameters()[0],
                },
            };
        }

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_275()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub)
                .GetMethod(
                    "ProductEggSizeMapping_DeleteAsync", 
                    global::System.Reflection.BindingFlags.Instance
                    | global::System.Reflection.BindingFlags.Static
                    | global::System.Reflection.BindingFlags.Public
                    | global::System.Reflection.BindingFlags.NonPublic, 
                    null, 
                    new global::System.Type[]
                    {
                        typeof(global::Bralebex.Core.Entities.ProductEggSizeMapping)
                    }, 
                    null);
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_276_ProductionBatch_FindByIdAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::Bralebex.Core.Entities.ProductionBatch>
            {
                Name = "ProductionBatch_FindByIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = ProductionBatch,
                ParametersFactory = __CreateMethodParameters_IApiHub_276,
                MethodBaseFactory = __MethodInfo_IApiHub_276,
                ArgumentStateConstructor = () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>(default, 2, 1 << 0),
                MethodInvoker = static (ref obj, ref args) => new global::System.Threading.Tasks.ValueTask<global::Bralebex.Core.Entities.ProductionBatch>(obj!.ProductionBatch_FindByIdAsync(args.Arg0.Item1, args.Arg0.Item2)),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_276()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::System.Guid>
                {
                    Position = 0,
                    Name = "productionBatchId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arg) => arg.Arg0.Item1,
                    Setter = static (ref arg, value) => arg.Arg0.Item1 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_276()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::System.String[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    HasDefaultValue = true,
                    DefaultValue = (string[]?)null,
                    IsPublic = true,
                    Getter = static (ref arg) => arg.Arg0.Item2,
                    Setter = static (ref arg, value) => arg.Arg0.Item2 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_276()?.GetParameters()[1],
                },
            };
        }
    }
}
