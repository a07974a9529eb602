/*
 * Builds PolyType shape descriptions for several IApiHub methods, so callers can inspect their
 * parameters and invoke them through one argument-state object instead of calling them directly.
 * Each method has up to three members that work together: a factory for the method shape, a
 * factory for its parameter shapes, and a static reflection lookup of the matching MethodBase. The
 * method shape holds the other two as delegates, not as built results. Arguments travel in a
 * SmallArgumentState that wraps a named tuple; the parameter getters and setters read and write
 * its fields, and the invoker unpacks them into the interface call.
 */
using System;
using System.Reflection;
using PolyType.Abstractions;
using PolyType.SourceGenModel;
using Bralebex.Core.Interfaces;

namespace PolyType.SourceGenerator;
#pragma warning restore

internal sealed partial class TypeShapeProvider_Bralebex_Core : SourceGenTypeShapeProvider
{
    /// <summary>
    /// Returns the three parameter shapes for ProductionRun_ChangeBatchTradeLotCodeAsync. Array
    /// order and each Position must match the tuple field order and the real method signature,
    /// because ReflectionInfoFactory indexes GetParameters() with that same position.
    /// </summary>
    IParameterShape[] __CreateMethodParameters_IApiHub_314()
    {
        // The collection expression makes a new array on every call, so callers can't share or
        // change the entries of an earlier result through it.
        return
        [
            new SourceGenParameterShape<SmallArgumentState<(Guid productionRunId, Guid productionBatchId, string newTradeLotCode)>, Guid>
            {
                // Position 0 ties this shape to the tuple's first field and to GetParameters()[0];
                // renumbering one without the other would pair the wrong reflection data with the
                // getter.
                Position = 0,
                Name = "productionRunId",
                ParameterType = Guid,
                Kind = ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref state) => state.Arguments.productionRunId,
                Setter = static (ref state, value) => state.Arguments.productionRunId = value,
                ReflectionInfoFactory = static () => __MethodInfo_IApiHub_314()?.GetParameters()[0],
            },
            new SourceGenParameterShape<SmallArgumentState<(Guid productionRunId, Guid productionBatchId, string newTradeLotCode)>, Guid>
            {
                // The getter and setter get the state by ref, so a setter writes into the caller's
                // state variable instead of into a copy that would then be thrown away.
                Position = 1,
                Name = "productionBatchId",
                ParameterType = Guid,
                Kind = ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref state) => state.Arguments.productionBatchId,
                Setter = static (ref state, value) => state.Arguments.productionBatchId = value,
                ReflectionInfoFactory = static () => __MethodInfo_IApiHub_314()?.GetParameters()[1],
            },
            new SourceGenParameterShape<SmallArgumentState<(Guid productionRunId, Guid productionBatchId, string newTradeLotCode)>, string>
            {
                // Third parameter of the string overload; the lookup below includes typeof(string)
                // in its type list, so this index refers to that overload's string parameter.
                Position = 2,
                Name = "newTradeLotCode",
                ParameterType = String,
                Kind = ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = null,
                Getter = static (ref state) => state.Arguments.newTradeLotCode,
                Setter = static (ref state, value) => state.Arguments.newTradeLotCode = value,
                ReflectionInfoFactory = static () => __MethodInfo_IApiHub_314()?.GetParameters()[2],
            },
        ];
    }

    /// <summary>
    /// Finds the interface method by name and by its exact parameter types (Guid, Guid, string).
    /// The type array picks one overload even if others share the name. GetMethod returns null when
    /// nothing matches, and the ?. in each ReflectionInfoFactory then gives null instead of
    /// throwing.
    /// </summary>
    private static MethodBase? __MethodInfo_IApiHub_314()
    {
        // Public, NonPublic, Instance and Static are all included, so the lookup doesn't depend on
        // how the member is declared. Only the name and the parameter types narrow the search.
        return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("ProductionRun_ChangeBatchTradeLotCodeAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, new Type[] { typeof(global::System.Guid), typeof(global::System.Guid), typeof(string) }, null);
    }

    /// <summary>
    /// Describes ProductionRun_SetBatchAwaitingConfirmationAsync as an async, void-like method
    /// whose result type is Unit. It links the parameter factory and the reflection lookup numbered
    /// 315, which must stay paired with this method.
    /// </summary>
    IMethodShape __CreateMethod_IApiHub_315_ProductionRun_SetBatchAwaitingConfirmationAsync()
    {
        // The generic arguments fix the target type (IApiHub), the argument state (a tuple of two
        // Guids and a bool) and the result (Unit). The getters, setters and the invoker all use
        // this same state type.
        return new SourceGenMethodShape<IApiHub, SmallArgumentState<(Guid productionRunId, Guid productionBatchId, bool value)>, Unit>
        {
            // Name is a string literal kept separately from the nameof-free GetMethod lookup
            // below, so renaming the interface method means editing both strings.
            Name = "ProductionRun_SetBatchAwaitingConfirmationAsync",
            IsPublic = true,
            IsVoidLike = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = Unit,
            ParametersFactory = __CreateMethodParameters_IApiHub_315,
            MethodBaseFactory = __MethodInfo_IApiHub_315,
            ArgumentStateConstructor = static () => new(default, 3, 7),
            MethodInvoker = static (IApiHub target, ref SmallArgumentState<(Guid productionRunId, Guid productionBatchId, bool value)> state) => { target.ProductionRun_SetBatchAwaitingConfirmationAsync(state.Arguments.productionRunId, state.Arguments.productionBatchId, state.Arguments.value); return default; },
        };
    }

    /// <summary>
    /// Parameter shapes for the 315 method, in signature order: two Guids and then a bool named
    /// value.
    /// </summary>
    IParameterShape[] __CreateMethodParameters_IApiHub_315()
    {
        // Positions 0, 1 and 2 each match a tuple field of the same name and the GetParameters()
        // index used in its ReflectionInfoFactory.
        return
        [
            new SourceGenParameterShape<SmallArgumentState<(Guid productionRunId, Guid productionBatchId, bool value)>, Guid>
            {
                // First Guid, read from and written to state.Arguments.productionRunId.
                Position = 0,
                Name = "productionRunId",
                ParameterType = Guid,
                Kind = ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref state) => state.Arguments.productionRunId,
                Setter = static (ref state, value) => state.Arguments.productionRunId = value,
                ReflectionInfoFactory = static () => __MethodInfo_IApiHub_315()?.GetParameters()[0],
            },
            new SourceGenParameterShape<SmallArgumentState<(Guid productionRunId, Guid productionBatchId, bool value)>, Guid>
            {
                // Second Guid, position 1. It has the same shape as the first apart from the field
                // it touches.
                Position = 1,
                Name = "productionBatchId",
                ParameterType = Guid,
                Kind = ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref state) => state.Arguments.productionBatchId,
                Setter = static (ref state, value) => state.Arguments.productionBatchId = value,
                ReflectionInfoFactory = static () => __MethodInfo_IApiHub_315()?.GetParameters()[1],
            },
            new SourceGenParameterShape<SmallArgumentState<(Guid productionRunId, Guid productionBatchId, bool value)>, bool>
            {
                // Inside this setter, value is the lambda parameter, and state.Arguments.value is
                // the tuple field that happens to share the name. The assignment copies the new
                // bool into the field.
                Position = 2,
                Name = "value",
                ParameterType = Boolean,
                Kind = ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref state) => state.Arguments.value,
                Setter = static (ref state, value) => state.Arguments.value = value,
                ReflectionInfoFactory = static () => __MethodInfo_IApiHub_315()?.GetParameters()[2],
            },
        ];
    }

    /// <summary>
    /// Reflection lookup for the 315 method with the exact types (Guid, Guid, bool). It returns
    /// null if the interface no longer has that signature.
    /// </summary>
    private static MethodBase? __MethodInfo_IApiHub_315()
    {
        // typeof(bool) must match the third tuple field's type. If the interface parameter type
        // changes, the tuple, the shape's generic argument and this array all have to change
        // together.
        return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("ProductionRun_SetBatchAwaitingConfirmationAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, new Type[] { typeof(global::System.Guid), typeof(global::System.Guid), typeof(bool) }, null);
    }

    /// <summary>
    /// Shape for ProductionRun_ConfirmBatchFinishedProductsAsync, which takes two Guids, id and
    /// productionBatchId, and is treated as void-like async.
    /// </summary>
    IMethodShape __CreateMethod_IApiHub_316_ProductionRun_ConfirmBatchFinishedProductsAsync()
    {
        // The argument state here holds a two-field tuple, so the state type differs from the
        // three-argument methods above even though the pattern is the same.
        return new SourceGenMethodShape<IApiHub, SmallArgumentState<(Guid id, Guid productionBatchId)>, Unit>
        {
            // ArgumentStateConstructor below passes 2 and 3. 2 equals the parameter count, and 3
            // is binary 11, one set bit for each of positions 0 and 1, both of which are marked
            // IsRequired.
            Name = "ProductionRun_ConfirmBatchFinishedProductsAsync",
            IsPublic = true,
            IsVoidLike = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = Unit,
            ParametersFactory = __CreateMethodParameters_IApiHub_316,
            MethodBaseFactory = __MethodInfo_IApiHub_316,
            ArgumentStateConstructor = static () => new(default, 2, 3),
            MethodInvoker = static (IApiHub target, ref SmallArgumentState<(Guid id, Guid productionBatchId)> state) => { target.ProductionRun_ConfirmBatchFinishedProductsAsync(state.Arguments.id, state.Arguments.productionBatchId); return default; },
        };
    }

    /// <summary>
    /// Parameter shapes for the 316 method. The first field is named id here, where the methods
    /// above use productionRunId.
    /// </summary>
    IParameterShape[] __CreateMethodParameters_IApiHub_316()
    {
        // The two entries differ only in Position, Name, the tuple field they access and the
        // GetParameters() index.
        return
        [
            new SourceGenParameterShape<SmallArgumentState<(Guid id, Guid productionBatchId)>, Guid>
            {
                // Reads and writes state.Arguments.id. Its ReflectionInfoFactory resolves to the
                // first parameter of the 316 lookup.
                Position = 0,
                Name = "id",
                ParameterType = Guid,
                Kind = ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref state) => state.Arguments.id,
                Setter = static (ref state, value) => state.Arguments.id = value,
                ReflectionInfoFactory = static () => __MethodInfo_IApiHub_316()?.GetParameters()[0],
            },
            new SourceGenParameterShape<SmallArgumentState<(Guid id, Guid productionBatchId)>, Guid>
            {
                // Second Guid, bound to index 1 of both the tuple and GetParameters().
                Position = 1,
                Name = "productionBatchId",
                ParameterType = Guid,
                Kind = ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref state) => state.Arguments.productionBatchId,
                Setter = static (ref state, value) => state.Arguments.productionBatchId = value,
                ReflectionInfoFactory = static () => __MethodInfo_IApiHub_316()?.GetParameters()[1],
            },
        ];
    }

    /// <summary>
    /// Reflection lookup for the 316 method with (Guid, Guid).
    /// ProductionRun_ConfirmBatchByproductsAsync has the same parameter types, so only the name
    /// string keeps the two lookups apart.
    /// </summary>
    private static MethodBase? __MethodInfo_IApiHub_316()
    {
        // Any overload of this name with the same two Guid types is found here whether it is
        // public, non-public, instance or static.
        return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("ProductionRun_ConfirmBatchFinishedProductsAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, new Type[] { typeof(global::System.Guid), typeof(global::System.Guid) }, null);
    }

    /// <summary>
    /// Shape for ProductionRun_ConfirmBatchByproductsAsync. It has the same layout as the 316
    /// shape, with its own factories numbered 317.
    /// </summary>
    IMethodShape __CreateMethod_IApiHub_317_ProductionRun_ConfirmBatchByproductsAsync()
    {
        // Uses the same state type as 316, a tuple of Guid id and Guid productionBatchId, so a 316
        // state value would also fit this invoker's type.
        return new SourceGenMethodShape<IApiHub, SmallArgumentState<(Guid id, Guid productionBatchId)>, Unit>
        {
            // The invoker below calls ProductionRun_ConfirmBatchByproductsAsync with the tuple
            // fields in order id, productionBatchId, and then returns the default Unit.
            Name = "ProductionRun_ConfirmBatchByproductsAsync",
            IsPublic = true,
            IsVoidLike = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = Unit,
            ParametersFactory = __CreateMethodParameters_IApiHub_317,
            MethodBaseFactory = __MethodInfo_IApiHub_317,
            ArgumentStateConstructor = static () => new(default, 2, 3),
            MethodInvoker = static (IApiHub target, ref SmallArgumentState<(Guid id, Guid productionBatchId)> state) => { target.ProductionRun_ConfirmBatchByproductsAsync(state.Arguments.id, state.Arguments.productionBatchId); return default; },
        };
    }

    /// <summary>
    /// Parameter shapes for the 317 method: id at position 0 and productionBatchId at position 1.
    /// </summary>
    IParameterShape[] __CreateMethodParameters_IApiHub_317()
    {
        // Each ReflectionInfoFactory here calls __MethodInfo_IApiHub_317, not 316, so the
        // reflection data comes from the byproducts method even though the types are the same.
        return
        [
            new SourceGenParameterShape<SmallArgumentState<(Guid id, Guid productionBatchId)>, Guid>
            {
                // First parameter, backed by state.Arguments.id.
                Position = 0,
                Name = "id",
                ParameterType = Guid,
                Kind = ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref state) => state.Arguments.id,
                Setter = static (ref state, value) => state.Arguments.id = value,
                ReflectionInfoFactory = static () => __MethodInfo_IApiHub_317()?.GetParameters()[0],
            },
            new SourceGenParameterShape<SmallArgumentState<(Guid id, Guid productionBatchId)>, Guid>
            {
                // Second parameter, backed by state.Arguments.productionBatchId and
                // GetParameters()[1].
                Position = 1,
                Name = "productionBatchId",
                ParameterType = Guid,
                Kind = ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref state) => state.Arguments.productionBatchId,
                Setter = static (ref state, value) => state.Arguments.productionBatchId = value,
                ReflectionInfoFactory = static () => __MethodInfo_IApiHub_317()?.GetParameters()[1],
            },
        ];
    }

    /// <summary>
    /// Finds ProductionRun_ConfirmBatchByproductsAsync by name and two Guid parameter types. It
    /// gives null when no match exists.
    /// </summary>
    private static MethodBase? __MethodInfo_IApiHub_317()
    {
        // The name string is the only difference from the 316 lookup, so a typo here would
        // silently return null instead of the other method.
        return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("ProductionRun_ConfirmBatchByproductsAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, new Type[] { typeof(global::System.Guid), typeof(global::System.Guid) }, null);
    }

    /// <summary>
    /// Shape for ProductionRun_ConfirmSupplyBatchAsync, the widest signature here: three Guids
    /// followed by two decimal quantities.
    /// </summary>
    IMethodShape __CreateMethod_IApiHub_318_ProductionRun_ConfirmSupplyBatchAsync()
    {
        // The tuple has five fields. The invoker and all five parameter shapes are typed against
        // this exact tuple, so adding a parameter means changing every one of them.
        return new SourceGenMethodShape<IApiHub, SmallArgumentState<(Guid productionRunId, Guid productionBatchId, Guid productionRunSupplyBatchId, decimal crackedQuantity, decimal dirtyQuantity)>, Unit>
        {
            // ArgumentStateConstructor passes 5 and 31. 31 is binary 11111, one set bit for each
            // of positions 0 to 4, all of which are marked IsRequired.
            Name = "ProductionRun_ConfirmSupplyBatchAsync",
            IsPublic = true,
            IsVoidLike = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = Unit,
            ParametersFactory = __CreateMethodParameters_IApiHub_318,
            MethodBaseFactory = __MethodInfo_IApiHub_318,
            ArgumentStateConstructor = static () => new(default, 5, 31),
            MethodInvoker = static (IApiHub target, ref SmallArgumentState<(Guid productionRunId, Guid productionBatchId, Guid productionRunSupplyBatchId, decimal crackedQuantity, decimal dirtyQuantity)> state) => { target.ProductionRun_ConfirmSupplyBatchAsync(state.Arguments.productionRunId, state.Arguments.productionBatchId, state.Arguments.productionRunSupplyBatchId, state.Arguments.crackedQuantity, state.Arguments.dirtyQuantity); return default; },
        };
    }

    /// <summary>
    /// Five parameter shapes for the 318 method. Positions 0 to 2 are Guids and positions 3 and 4
    /// are decimals, in the interface's parameter order.
    /// </summary>
    IParameterShape[] __CreateMethodParameters_IApiHub_318()
    {
        // The array order follows the tuple field order, which is also the order in which the
        // invoker passes arguments.
        return
        [
            new SourceGenParameterShape<SmallArgumentState<(Guid productionRunId, Guid productionBatchId, Guid productionRunSupplyBatchId, decimal crackedQuantity, decimal dirtyQuantity)>, Guid>
            {
                // productionRunId at position 0, shared in name with the 314 and 315 methods but
                // tied here to the 318 lookup.
                Position = 0,
                Name = "productionRunId",
                ParameterType = Guid,
                Kind = ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref state) => state.Arguments.productionRunId,
                Setter = static (ref state, value) => state.Arguments.productionRunId = value,
                ReflectionInfoFactory = static () => __MethodInfo_IApiHub_318()?.GetParameters()[0],
            },
            new SourceGenParameterShape<SmallArgumentState<(Guid productionRunId, Guid productionBatchId, Guid productionRunSupplyBatchId, decimal crackedQuantity, decimal dirtyQuantity)>, Guid>
            {
                // productionBatchId at position 1.
                Position = 1,
                Name = "productionBatchId",
                ParameterType = Guid,
                Kind = ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref state) => state.Arguments.productionBatchId,
                Setter = static (ref state, value) => state.Arguments.productionBatchId = value,
                ReflectionInfoFactory = static () => __MethodInfo_IApiHub_318()?.GetParameters()[1],
            },
            new SourceGenParameterShape<SmallArgumentState<(Guid productionRunId, Guid productionBatchId, Guid productionRunSupplyBatchId, decimal crackedQuantity, decimal dirtyQuantity)>, Guid>
            {
                // productionRunSupplyBatchId is the third Guid. It is typed Guid like the two
                // before it, so only Position and Name tell them apart.
                Position = 2,
                Name = "productionRunSupplyBatchId",
                ParameterType = Guid,
                Kind = ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref state) => state.Arguments.productionRunSupplyBatchId,
                Setter = static (ref state, value) => state.Arguments.productionRunSupplyBatchId = value,
                ReflectionInfoFactory = static () => __MethodInfo_IApiHub_318()?.GetParameters()[2],
            },
            new SourceGenParameterShape<SmallArgumentState<(Guid productionRunId, Guid productionBatchId, Guid productionRunSupplyBatchId, decimal crackedQuantity, decimal dirtyQuantity)>, decimal>
            {
                // crackedQuantity is a decimal at position 3. Its shape's generic argument is
                // decimal, and GetParameters()[3] must also be the decimal in the lookup's type
                // list.
                Position = 3,
                Name = "crackedQuantity",
                ParameterType = Decimal,
                Kind = ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref state) => state.Arguments.crackedQuantity,
                Setter = static (ref state, value) => state.Arguments.crackedQuantity = value,
                ReflectionInfoFactory = static () => __MethodInfo_IApiHub_318()?.GetParameters()[3],
            },
            new SourceGenParameterShape<SmallArgumentState<(Guid productionRunId, Guid productionBatchId, Guid productionRunSupplyBatchId, decimal crackedQuantity, decimal dirtyQuantity)>, decimal>
            {
                // dirtyQuantity, position 4, is the last tuple field and the highest index read
                // from GetParameters(). It fails with an index error only if the reflection result
                // has fewer than five parameters.
                Position = 4,
                Name = "dirtyQuantity",
                ParameterType = Decimal,
                Kind = ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref state) => state.Arguments.dirtyQuantity,
                Setter = static (ref state, value) => state.Arguments.dirtyQuantity = value,
                ReflectionInfoFactory = static () => __MethodInfo_IApiHub_318()?.GetParameters()[4],
            },
        ];
    }

    /// <summary>
    /// Reflection lookup for the 318 method with (Guid, Guid, Guid, decimal, decimal). The type
    /// order must match the tuple order exactly for the overload to be found.
    /// </summary>
    private static MethodBase? __MethodInfo_IApiHub_318()
    {
        // The five-element type array is what picks the overload. Swapping the decimals for
        // another numeric type here without changing the interface would make GetMethod return
        // null.
        return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("ProductionRun_ConfirmSupplyBatchAsync", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static, null, new Type[] { typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.Guid), typeof(decimal), typeof(decimal) }, null);
    }
}
