/*
 * Describes several methods of IApiHub that fetch, page through, add, update and delete Terminal
 * records, so the PolyType shape model can call and inspect them. Each method has three parts tied
 * together by the same numeric suffix. The __CreateMethod_… factory builds a method shape whose
 * invoker unpacks a SmallArgumentState tuple and calls the interface method on a target. The
 * __CreateMethodParameters_… factory describes each argument's position, name, type and
 * optionality, and how to read and write its tuple slot. The static __MethodInfo_… helper finds
 * the real interface method by name and exact parameter types, and runs only when a reflection
 * factory lambda is called.
 */
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the parameter shapes for Terminal_GetLastAsync, whose arguments sit in a
        /// (List&lt;SerializableOrderCriterion&gt;, string[]) tuple inside SmallArgumentState.
        /// Parameter 0 maps to Item1 and parameter 1 to Item2. Both carry HasDefaultValue with a
        /// null default, and neither is flagged IsRequired.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_358()
        {
            // The array order is the parameter order. Each entry's Position, tuple item and
            // GetParameters index are kept equal, so changing one without the other two would
            // read, write or reflect the wrong argument.
            return [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>>()
                {
                    // Position 0 pairs with Arguments.Item1 in the getter and setter and with
                    // GetParameters()[0] in the reflection factory. The getter casts Item1 back to
                    // the list type, and the trailing ! only silences the nullable warning, so a
                    // null default is handed back as null rather than rejected.
                    Position = 0,
                    Name = "orderCriteria",
                    ParameterType = List_SerializableOrderCriterion,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref arg) => ((global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>)arg.Arguments.Item1)!,
                    Setter = static (ref arg, value) => arg.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_358()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, string[]>()
                {
                    // The string array lives in Item2. The reflection factory resolves the method
                    // again on every call instead of caching it, and the ?. operator turns a
                    // failed lookup into a null ParameterInfo instead of an exception.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref arg) => ((string[])arg.Arguments.Item2)!,
                    Setter = static (ref arg, value) => arg.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_358()?.GetParameters()[1],
                },
            ];
        }

        /// <summary>
        /// Looks up Terminal_GetLastAsync on IApiHub by name and by the exact parameter type list
        /// (List&lt;SerializableOrderCriterion&gt;, string[]), so a same-named overload with a
        /// different signature is not picked. The binding flags cover public, non-public, instance
        /// and static members, and a null return means no method matched.
        /// </summary>
        private static global::System.Reflection.MethodBase? __MethodInfo_IApiHub_358()
        {
            // Passing null for the binder and the modifiers makes Type.GetMethod use its default
            // binder with only the type array as the overload filter.
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Terminal_GetLastAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>), typeof(string[])], null);
        }

        /// <summary>
        /// Describes Terminal_GetNextAsync as a method shape over IApiHub with a (Guid,
        /// List&lt;SerializableOrderCriterion&gt;, string[]) argument tuple. ReturnType is Terminal
        /// while IsAsync is set, so the shape records the awaited result type. The parameter list
        /// and the MethodBase are supplied through factories, so neither is built until requested.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_359_Terminal_GetNextAsync()
        {
            // Every invocation gets a new argument state that starts from a default tuple, which
            // is (Guid.Empty, null, null), with a count of 3. The mask 1ul is binary 001, so of
            // the three positions only bit 0 is set, matching currentId at Position 0, the only
            // parameter marked IsRequired.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, global::Bralebex.Core.Entities.Terminal>()
            {
                // MethodInvoker reads Item1, Item2 and Item3 in Position order and calls the
                // interface method on target. The ! on the Guid item has no effect because Guid is
                // a value type. The casts on Item2 and Item3 pass a null slot through unchanged,
                // so omitted optional arguments reach the method as null.
                Name = "Terminal_GetNextAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Terminal,
                ParametersFactory = __CreateMethodParameters_IApiHub_359,
                MethodBaseFactory = static () => __MethodInfo_IApiHub_359(),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>(default, 3, 1ul),
                MethodInvoker = static (target, ref arg) => target.Terminal_GetNextAsync(arg.Arguments.Item1!, (global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>)arg.Arguments.Item2!, (string[])arg.Arguments.Item3!),
            };
        }

        /// <summary>
        /// Builds the three parameter shapes for Terminal_GetNextAsync. The first is a required
        /// Guid, and the other two are optional and default to null, in the same layout as
        /// Terminal_GetLastAsync shifted one slot to the right.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_359()
        {
            return [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, global::System.Guid>()
                {
                    // currentId is marked IsRequired and IsNonNullable and has no default, which
                    // matches bit 0 in the state mask. Its getter returns Item1 without a cast
                    // because that tuple slot is already typed Guid.
                    Position = 0,
                    Name = "currentId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arg) => arg.Arguments.Item1,
                    Setter = static (ref arg, value) => arg.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_359()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>>()
                {
                    // orderCriteria at Position 1 uses Item2 and GetParameters()[1]. Because it
                    // defaults to null, a caller may leave the ordering unspecified and the
                    // invoker still passes a value, null.
                    Position = 1,
                    Name = "orderCriteria",
                    ParameterType = List_SerializableOrderCriterion,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref arg) => ((global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>)arg.Arguments.Item2)!,
                    Setter = static (ref arg, value) => arg.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_359()?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, string[]>()
                {
                    // includes at Position 2 uses Item3 and GetParameters()[2], and likewise
                    // defaults to null when not supplied.
                    Position = 2,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref arg) => ((string[])arg.Arguments.Item3)!,
                    Setter = static (ref arg, value) => arg.Arguments.Item3 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_359()?.GetParameters()[2],
                },
            ];
        }

        /// <summary>
        /// Finds Terminal_GetNextAsync by the type list (Guid,
        /// List&lt;SerializableOrderCriterion&gt;, string[]). This list must match the tuple layout
        /// above, or both MethodBaseFactory and every ReflectionInfoFactory for this method get
        /// null.
        /// </summary>
        private static global::System.Reflection.MethodBase? __MethodInfo_IApiHub_359()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Terminal_GetNextAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>), typeof(string[])], null);
        }

        /// <summary>
        /// Describes Terminal_GetPreviousAsync with the same argument tuple, state constructor,
        /// required mask and Terminal result as Terminal_GetNextAsync. Only the name, the invoked
        /// interface method, the parameter factory and the reflection helper differ, so the two
        /// blocks are kept parallel.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_360_Terminal_GetPreviousAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, global::Bralebex.Core.Entities.Terminal>()
            {
                // The Name string and the name passed to GetMethod in __MethodInfo_IApiHub_360 are
                // separate literals, so renaming the interface method means updating both.
                Name = "Terminal_GetPreviousAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Terminal,
                ParametersFactory = __CreateMethodParameters_IApiHub_360,
                MethodBaseFactory = static () => __MethodInfo_IApiHub_360(),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>(default, 3, 1ul),
                MethodInvoker = static (target, ref arg) => target.Terminal_GetPreviousAsync(arg.Arguments.Item1!, (global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>)arg.Arguments.Item2!, (string[])arg.Arguments.Item3!),
            };
        }

        /// <summary>
        /// Builds the parameter shapes for Terminal_GetPreviousAsync. Position 0 is a required Guid
        /// in Item1, and Positions 1 and 2 are the nullable ordering list and includes array in
        /// Item2 and Item3.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_360()
        {
            return [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, global::System.Guid>()
                {
                    // As in the next-record case, currentId is the only required, non-nullable
                    // parameter, and it is read straight from the Guid slot.
                    Position = 0,
                    Name = "currentId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arg) => arg.Arguments.Item1,
                    Setter = static (ref arg, value) => arg.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_360()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>>()
                {
                    // The ordering list defaults to null and is read from Item2 with a cast.
                    Position = 1,
                    Name = "orderCriteria",
                    ParameterType = List_SerializableOrderCriterion,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref arg) => ((global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>)arg.Arguments.Item2)!,
                    Setter = static (ref arg, value) => arg.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_360()?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, string[]>()
                {
                    // The includes array defaults to null and is read from Item3 with a cast.
                    Position = 2,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref arg) => ((string[])arg.Arguments.Item3)!,
                    Setter = static (ref arg, value) => arg.Arguments.Item3 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_360()?.GetParameters()[2],
                },
            ];
        }

        /// <summary>
        /// Resolves Terminal_GetPreviousAsync with the same three-type signature used for
        /// Terminal_GetNextAsync, and returns null if no such method exists.
        /// </summary>
        private static global::System.Reflection.MethodBase? __MethodInfo_IApiHub_360()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Terminal_GetPreviousAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>), typeof(string[])], null);
        }

        /// <summary>
        /// Describes Terminal_AddAsync, which takes a single Terminal and has Guid as its result
        /// type. With one argument, the state holds the Terminal in Item1.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_361_Terminal_AddAsync()
        {
            // The state is created with null for the Terminal slot, a count of 1 and mask 1ul,
            // marking the single parameter as required.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.Terminal>, global::System.Guid>()
            {
                // The invoker hands Item1 to Terminal_AddAsync. The ! does not check anything at
                // run time, so a state whose slot was never set would pass null.
                Name = "Terminal_AddAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_361,
                MethodBaseFactory = static () => __MethodInfo_IApiHub_361(),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.Terminal>(null, 1, 1ul),
                MethodInvoker = static (target, ref arg) => target.Terminal_AddAsync(arg.Arguments.Item1!),
            };
        }

        /// <summary>
        /// Describes the lone parameter of Terminal_AddAsync, named supplier and typed Terminal.
        /// IsRequired and IsNonNullable are set, and HasDefaultValue is not.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_361()
        {
            return [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.Terminal>, global::Bralebex.Core.Entities.Terminal>()
                {
                    // Position 0 pairs with Item1 and GetParameters()[0]. The getter and setter
                    // read and write the Terminal slot directly, without a cast, because the slot
                    // already has the parameter's type.
                    Position = 0,
                    Name = "supplier",
                    ParameterType = Terminal,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref arg) => arg.Arguments.Item1!,
                    Setter = static (ref arg, value) => arg.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_361()?.GetParameters()[0],
                },
            ];
        }

        /// <summary>
        /// Finds Terminal_AddAsync by its single Terminal parameter type.
        /// </summary>
        private static global::System.Reflection.MethodBase? __MethodInfo_IApiHub_361()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Terminal_AddAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(global::Bralebex.Core.Entities.Terminal)], null);
        }

        /// <summary>
        /// Describes Terminal_UpdateAsync with the same one-Terminal argument state and Guid result
        /// type as Terminal_AddAsync. The two shapes differ only in name, invoked method, parameter
        /// factory and reflection helper.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_362_Terminal_UpdateAsync()
        {
            // The state construction mirrors Terminal_AddAsync: a null slot, a count of 1 and the
            // first parameter required.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.Terminal>, global::System.Guid>()
            {
                Name = "Terminal_UpdateAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_362,
                MethodBaseFactory = static () => __MethodInfo_IApiHub_362(),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.Terminal>(null, 1, 1ul),
                MethodInvoker = static (target, ref arg) => target.Terminal_UpdateAsync(arg.Arguments.Item1!),
            };
        }

        /// <summary>
        /// Parameter shapes for Terminal_UpdateAsync, with the same single required supplier
        /// parameter of type Terminal.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_362()
        {
            return [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.Terminal>, global::Bralebex.Core.Entities.Terminal>()
                {
                    // The getter, setter and reflection index all refer to slot and parameter 0,
                    // so they stay aligned with the single-argument state.
                    Position = 0,
                    Name = "supplier",
                    ParameterType = Terminal,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref arg) => arg.Arguments.Item1!,
                    Setter = static (ref arg, value) => arg.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_362()?.GetParameters()[0],
                },
            ];
        }

        /// <summary>
        /// Finds Terminal_UpdateAsync by its single Terminal parameter type, and returns null if
        /// the interface has no such method.
        /// </summary>
        private static global::System.Reflection.MethodBase? __MethodInfo_IApiHub_362()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Terminal_UpdateAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(global::Bralebex.Core.Entities.Terminal)], null);
        }

        /// <summary>
        /// Describes Terminal_DeleteAsync, which takes the same single Terminal argument but has
        /// bool as its result type, recorded through the Boolean type shape instead of Guid.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_363_Terminal_DeleteAsync()
        {
            // The state again holds one Terminal in Item1, starting as null, with count 1 and mask
            // 1ul.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.Terminal>, bool>()
            {
                Name = "Terminal_DeleteAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Boolean,
                ParametersFactory = __CreateMethodParameters_IApiHub_363,
                MethodBaseFactory = static () => __MethodInfo_IApiHub_363(),
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.Terminal>(null, 1, 1ul),
                MethodInvoker = static (target, ref arg) => target.Terminal_DeleteAsync(arg.Arguments.Item1!),
            };
        }

        /// <summary>
        /// Parameter shapes for Terminal_DeleteAsync, matching the add and update layouts: one
        /// required, non-nullable Terminal at Position 0.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_363()
        {
            return [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.Terminal>, global::Bralebex.Core.Entities.Terminal>()
                {
                    Position = 0,
                    Name = "supplier",
                    ParameterType = Terminal,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref arg) => arg.Arguments.Item1!,
                    Setter = static (ref arg, value) => arg.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_363()?.GetParameters()[0],
                },
            ];
        }

        /// <summary>
        /// Finds Terminal_DeleteAsync by name and its Terminal parameter type. This lookup serves
        /// both the method shape's MethodBaseFactory and the parameter's ReflectionInfoFactory.
        /// </summary>
        private static global::System.Reflection.MethodBase? __MethodInfo_IApiHub_363()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Terminal_DeleteAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, [typeof(global::Bralebex.Core.Entities.Terminal)], null);
        }
    }
}
