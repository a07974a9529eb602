namespace PolyType.SourceGenerator
{
    using global::PolyType.Abstractions;
    using global::PolyType.ReflectionProvider;
    using global::PolyType.SourceGenModel;
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Concurrent;
    using global::System.Collections.Generic;
    using global::System.Collections.Immutable;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Reflection;
    using global::System.Threading.Tasks;
    
    internal sealed partial class TypeShapeProvider_Bralebex_Core : SourceGenTypeShapeProvider
    {
        private IMethodShape __CreateMethod_IApiHub_301_ProductionRun_RemoveProductAsync()
        {
            return new SourceGenMethodShape<Bralebex.Core.Interfaces.IApiHub, SmallArgumentState<(Guid, Guid)>, Unit>
            {
                Name = "ProductionRun_RemoveProductAsync",
                IsPublic = true,
                IsVoidLike = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Unit,
                ParametersFactory = __CreateMethodParameters_IApiHub_301,
                MethodBaseFactory = __MethodInfo_IApiHub_301,
                ArgumentStateConstructor = static () => new SmallArgumentState<(Guid, Guid)>(default, 2, 3ul),
                MethodInvoker = static (ref target, ref args) =>
                {
                    var hub = target!;
                    var arguments = args.Arguments;
                    return new Func<ValueTask<Unit>>(async () => { await hub.ProductionRun_RemoveProductAsync(arguments.Item1, arguments.Item2); return default; })();
                },
            };
        }
    
        private IParameterShape[] __CreateMethodParameters_IApiHub_301()
        {
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(Guid, Guid)>, Guid>
                {
                    Position = 0,
                    Name = "productionRunId",
                    ParameterType = Guid,
                    Kind = ParameterKind.MethodParameter,
             IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref args) => args.Arguments.Item1,
                    Setter = static (ref args, value) => args.Arguments = (value, args.Arguments.Item2),
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_301()?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(Guid, Guid)>, Guid>
                {
                    Position = 1,
                    Name = "productionRunProductId",
                    ParameterType = Guid,
                    Kind = ParameterKind.MethodParameter,
             IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref args) => args.Arguments.Item2,
                    Setter = static (ref args, value) => args.Arguments = (args.Arguments.Item1, value),
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_301()?.GetParameters()[1],
                },
            };
        }
    
        private static MethodBase? __MethodInfo_IApiHub_301() => typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("ProductionRun_RemoveProductAsync", global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, [typeof(global::System.Guid), typeof(global::System.Guid)], modifiers: null);
        private IMethodShape __CreateMethod_IApiHub_302_ProductionRun_FinishProductAsync()
        {
            return new SourceGenMethodShape<Bralebex.Core.Interfaces.IApiHub, SmallArgumentState<(Guid, Guid)>, Unit>
            {
                Name = "ProductionRun_FinishProductAsync",
                IsPublic = true,
                IsVoidLike = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Unit,
                ParametersFactory = __CreateMethodParameters_IApiHub_302,
                MethodBaseFactory = __MethodInfo_IApiHub_302,
                ArgumentStateConstructor = static () => new SmallArgumentState<(Guid, Guid)>(default, 2, 3ul),
                MethodInvoker = static (ref target, ref args) =>
                {
                    var hub = target!;
                    var arguments = args.Arguments;
                    return new Func<ValueTask<Unit>>(async () => { await hub.ProductionRun_FinishProductAsync(arguments.Item1, arguments.Item2); return default; })();
                },
            };
        }
    
        private IParameterShape[] __CreateMethodParameters_IApiHub_302()
        {
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(Guid, Guid)>, Guid>
                {
                    Position = 0,
                    Name = "productionRunId",
                    ParameterType = Guid,
                    Kind = ParameterKind.MethodParameter,
             IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref args) => args.Arguments.Item1,
                    Setter = static (ref args, value) => args.Arguments = (value, args.Arguments.Item2),
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_302()?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(Guid, Guid)>, Guid>
                {
                    Position = 1,
                    Name = "productionRunProductId",
                    ParameterType = Guid,
                    Kind = ParameterKind.MethodParameter,
             IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref args) => args.Arguments.Item2,
                    Setter = static (ref args, value) => args.Arguments = (args.Arguments.Item1, value),
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_302()?.GetParameters()[1],
                },
            };
        }
    
        private static MethodBase? __MethodInfo_IApiHub_302() => typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("ProductionRun_FinishProductAsync", global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, [typeof(global::System.Guid), typeof(global::System.Guid)], modifiers: null);
        private IMethodShape __CreateMethod_IApiHub_303_ProductionRun_StartAllProductsAsync()
        {
            return new SourceGenMethodShape<Bralebex.Core.Interfaces.IApiHub, SmallArgumentState<Guid>, Unit>
            {
                Name = "ProductionRun_StartAllProductsAsync",
                IsPublic = true,
                IsVoidLike = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Unit,
                ParametersFactory = __CreateMethodParameters_IApiHub_303,
                MethodBaseFactory = __MethodInfo_IApiHub_303,
                ArgumentStateConstructor = static () => new SmallArgumentState<Guid>(default, 1, 1ul),
                MethodInvoker = static (ref target, ref args) =>
                {
                    var hub = target!;
                    var productionRunId = args.Arguments;
                    return new Func<ValueTask<Unit>>(async () => { await hub.ProductionRun_StartAllProductsAsync(productionRunId); return default; })();
                },
            };
        }
    
        private IParameterShape[] __CreateMethodParameters_IApiHub_303()
        {
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<Guid>, Guid>
                {
                    Position = 0,
                    Name = "productionRunId",
                    ParameterType = Guid,
                    Kind = ParameterKind.MethodParameter,
             IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref args) => args.Arguments,
                    Setter = static (ref args, value) => args.Arguments = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_303()?.GetParameters()[0],
                },
            };
        }
    
        private static MethodBase? __MethodInfo_IApiHub_303() => typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("ProductionRun_StartAllProductsAsync", global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, [typeof(global::System.Guid)], modifiers: null);
        private IMethodShape __CreateMethod_IApiHub_304_ProductionRun_AddReplenishmentAsync()
        {
            return new SourceGenMethodShape<Bralebex.Core.Interfaces.IApiHub, SmallArgumentState<(Guid, global::Bralebex.Core.ValueObjects.StockLevelReference, decimal)>, Unit>
            {
                Name = "ProductionRun_AddReplenishmentAsync",
                IsPublic = true,
                IsVoidLike = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Unit,
                ParametersFactory = __CreateMethodParameters_IApiHub_304,
                MethodBaseFactory = __MethodInfo_IApiHub_304,
                ArgumentStateConstructor = static () => new SmallArgumentState<(Guid, global::Bralebex.Core.ValueObjects.StockLevelReference, decimal)>(default, 3, 7ul),
                MethodInvoker = static (ref target, ref args) =>
                {
                    var hub = target!;
                    var arguments = args.Arguments;
                    return new Func<ValueTask<Unit>>(async () => { await hub.ProductionRun_AddReplenishmentAsync(arguments.Item1, arguments.Item2!, arguments.Item3); return default; })();
                },
            };
        }
    
        private IParameterShape[] __CreateMethodParameters_IApiHub_304()
        {
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(Guid, global::Bralebex.Core.ValueObjects.StockLevelReference, decimal)>, Guid>
                {
                    Position = 0,
                    Name = "productionRunId",
                    ParameterType = Guid,
                    Kind = ParameterKind.MethodParameter,
             IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref args) => args.Arguments.Item1,
                    Setter = static (ref args, value) => args.Arguments = (value, args.Arguments.Item2, args.Arguments.Item3),
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_304()?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(Guid, global::Bralebex.Core.ValueObjects.StockLevelReference, decimal)>, global::Bralebex.Core.ValueObjects.StockLevelReference>
                {
                    Position = 1,
                    Name = "stockLevelReference",
                    ParameterType = StockLevelReference,
                    Kind = ParameterKind.MethodParameter,
             IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::Bralebex.Core.ValueObjects.StockLevelReference),
                    Getter = static (ref args) => args.Arguments.Item2,
                    Setter = static (ref args, value) => args.Arguments = (args.Arguments.Item1, value, args.Arguments.Item3),
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_304()?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(Guid, global::Bralebex.Core.ValueObjects.StockLevelReference, decimal)>, decimal>
                {
                    Position = 2,
                    Name = "quantity",
                    ParameterType = Decimal,
                    Kind = ParameterKind.MethodParameter,
             IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref args) => args.Arguments.Item3,
                    Setter = static (ref args, value) => args.Arguments = (args.Arguments.Item1, args.Arguments.Item2, value),
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_304()?.GetParameters()[2],
                },
            };
        }
    
        private static MethodBase? __MethodInfo_IApiHub_304() => typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("ProductionRun_AddReplenishmentAsync", global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, [typeof(global::System.Guid), typeof(global::Bralebex.Core.ValueObjects.StockLevelReference), typeof(decimal)], modifiers: null);
        private IMethodShape __CreateMethod_IApiHub_305_ProductionRun_ReturnReplenishmentAsync()
        {
            return new SourceGenMethodShape<Bralebex.Core.Interfaces.IApiHub, SmallArgumentState<(Guid, global::Bralebex.Core.ValueObjects.StockLevelReference, decimal, Guid)>, Unit>
            {
                Name = "ProductionRun_ReturnReplenishmentAsync",
                IsPublic = true,
                IsVoidLike = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Unit,
                ParametersFactory = __CreateMethodParameters_IApiHub_305,
                MethodBaseFactory = __MethodInfo_IApiHub_305,
                ArgumentStateConstructor = static () => new SmallArgumentState<(Guid, global::Bralebex.Core.ValueObjects.StockLevelReference, decimal, Guid)>(default, 4, 15ul),
                MethodInvoker = static (ref target, ref args) =>
                {
                    var hub = target!;
                    var arguments = args.Arguments;
                    return new Func<ValueTask<Unit>>(async () => { await hub.ProductionRun_ReturnReplenishmentAsync(arguments.Item1, arguments.Item2!, arguments.Item3, arguments.Item4); return default; })();
                },
            };
        }
    
        private IParameterShape[] __CreateMethodParameters_IApiHub_305()
        {
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(Guid, global::Bralebex.Core.ValueObjects.StockLevelReference, decimal, Guid)>, Guid>
                {
                    Position = 0,
                    Name = "productionRunId",
                    ParameterType = Guid,
                    Kind = ParameterKind.MethodParameter,
             IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref args) => args.Arguments.Item1,
                    Setter = static (ref args, value) => args.Arguments = (value, args.Arguments.Item2, args.Arguments.Item3, args.Arguments.Item4),
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_305()?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(Guid, global::Bralebex.Core.ValueObjects.StockLevelReference, decimal, Guid)>, global::Bralebex.Core.ValueObjects.StockLevelReference>
                {
                    Position = 1,
                    Name = "stockLevelReference",
                    ParameterType = StockLevelReference,
                    Kind = ParameterKind.MethodParameter,
             IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::Bralebex.Core.ValueObjects.StockLevelReference),
                    Getter = static (ref args) => args.Arguments.Item2,
                    Setter = static (ref args, value) => args.Arguments = (args.Arguments.Item1, value, args.Arguments.Item3, args.Arguments.Item4),
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_305()?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(Guid, global::Bralebex.Core.ValueObjects.StockLevelReference, decimal, Guid)>, decimal>
                {
                    Position = 2,
                    Name = "quantity",
                    ParameterType = Decimal,
                    Kind = ParameterKind.MethodParameter,
             IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref args) => args.Arguments.Item3,
                    Setter = static (ref args, value) => args.Arguments = (args.Arguments.Item1, args.Arguments.Item2, value, args.Arguments.Item4),
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_305()?.GetParameters()[2],
                },
                new SourceGenParameterShape<SmallArgumentState<(Guid, global::Bralebex.Core.ValueObjects.StockLevelReference, decimal, Guid)>, Guid>
                {
                    Position = 3,
                    Name = "destinationLocationId",
                    ParameterType = Guid,
                    Kind = ParameterKind.MethodParameter,
             IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref args) => args.Arguments.Item4,
                    Setter = static (ref args, value) => args.Arguments = (args.Arguments.Item1, args.Arguments.Item2, args.Arguments.Item3, value),
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_305()?.GetParameters()[3],
                },
            };
        }
    
        private static MethodBase? __MethodInfo_IApiHub_305() => typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("ProductionRun_ReturnReplenishmentAsync", global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, [typeof(global::System.Guid), typeof(global::Bralebex.Core.ValueObjects.StockLevelReference), typeof(decimal), typeof(global::System.Guid)], modifiers: null);
    }
}
