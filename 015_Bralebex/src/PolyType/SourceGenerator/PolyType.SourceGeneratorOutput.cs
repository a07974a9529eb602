/*
 * Describes a set of interface methods that return template entities, expressed as PolyType method
 * and parameter shapes built from static lambdas instead of reflection. Each method has three
 * cooperating members: a method-shape factory, a parameter-shape factory it points to through
 * ParametersFactory, and a static reflection lookup it points to through MethodBaseFactory. A
 * caller creates an argument state with ArgumentStateConstructor and fills its tuple slots through
 * each parameter's Setter. It then calls MethodInvoker, which unpacks the tuple items in position
 * order and appends the cancellation token. Reflection metadata is only fetched when a
 * ReflectionInfoFactory or MethodBaseFactory is actually invoked.
 */
#nullable enable

#pragma warning disable CS0162, CS0219, CS8073

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the four parameter shapes of the paginated query over one shared
        /// SmallArgumentState of (int, int, string, string[]). Position i always maps to tuple
        /// Item(i+1) and to GetParameters()[i], so all three must move together if a parameter is
        /// added, removed or reordered. For example, pageSize is Position 1, reads and writes
        /// Item2, and reflects as GetParameters()[1].
        /// </summary>
        global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_376()
        {
            // pageNumber and pageSize are marked required and non-nullable and have no default.
            // search and includes declare HasDefaultValue with a null DefaultValue, so a caller
            // that never sets them passes null to the method.
            return [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, string[])>, int>() { Position = 0, Name = "pageNumber", ParameterType = Int32, Kind = global::PolyType.Abstractions.ParameterKind.Parameter, IsRequired = true, IsNonNullable = true, IsPublic = true, Getter = static s => s.Arg1.Item1, Setter = static (ref s, value) => s.Arg1.Item1 = value, ReflectionInfoFactory = static () => __MethodInfo_IApiHub_376()?.GetParameters()[0] },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, string[])>, int>() { Position = 1, Name = "pageSize", ParameterType = Int32, Kind = global::PolyType.Abstractions.ParameterKind.Parameter, IsRequired = true, IsNonNullable = true, IsPublic = true, Getter = static s => s.Arg1.Item2, Setter = static (ref s, value) => s.Arg1.Item2 = value, ReflectionInfoFactory = static () => __MethodInfo_IApiHub_376()?.GetParameters()[1] },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, string[])>, string>() { Position = 2, Name = "search", ParameterType = String, Kind = global::PolyType.Abstractions.ParameterKind.Parameter, IsPublic = true, HasDefaultValue = true, DefaultValue = null, Getter = static s => s.Arg1.Item3, Setter = static (ref s, value) => s.Arg1.Item3 = value, ReflectionInfoFactory = static () => __MethodInfo_IApiHub_376()?.GetParameters()[2] },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, string[])>, string[]>() { Position = 3, Name = "includes", ParameterType = Array_String, Kind = global::PolyType.Abstractions.ParameterKind.Parameter, IsPublic = true, HasDefaultValue = true, DefaultValue = null, Getter = static s => s.Arg1.Item4, Setter = static (ref s, value) => s.Arg1.Item4 = value, ReflectionInfoFactory = static () => __MethodInfo_IApiHub_376()?.GetParameters()[3] },
            ];
        }

        /// <summary>
        /// Declared static so the static ReflectionInfoFactory lambdas can call it without a
        /// provider instance. Nothing here caches the result, so every call repeats the lookup.
        /// </summary>
        static global::System.Reflection.MethodBase __MethodInfo_IApiHub_376()
        {
            // The flags accept instance or static and public or non-public members. The type array
            // demands an exact parameter-type match in this order. GetMethod returns null when
            // nothing matches, which is why the parameter factories call GetParameters through ?.
            return typeof(Bralebex.Core.Interfaces.IApiHub).GetMethod(@"TerminalTemplate_GetPaginatedAsync", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, null, [typeof(int), typeof(int), typeof(string), typeof(string[])], null);
        }

        /// <summary>
        /// Assembles the method shape for looking up one template by identifier. It links the
        /// declaring type shape (IApiHub) and the result type shape (TerminalTemplate), which are
        /// members of this provider. It also links the parameter factory and reflection lookup
        /// numbered 377. IsAsync is set while ReturnType is the entity type itself, so consumers
        /// see the awaited result type.
        /// </summary>
        global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_377_TerminalTemplate_FindByIdAsync()
        {
            // The state starts with both slots at their defaults: an empty Guid and a null array.
            // The count argument 2 equals the number of parameter shapes. The invoker passes Item1
            // and Item2 positionally and adds the cancellation token given at invoke time, which
            // is why no parameter shape exists for the token.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])>, global::Bralebex.Core.Entities.TerminalTemplate>() { Name = "TerminalTemplate_FindByIdAsync", IsPublic = true, IsAsync = true, DeclaringType = IApiHub, ReturnType = TerminalTemplate, ParametersFactory = __CreateMethodParameters_IApiHub_377, MethodBaseFactory = __MethodInfo_IApiHub_377, ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])>((default, default), 2, 1), MethodInvoker = static (target, args, cancellationToken) => target.TerminalTemplate_FindByIdAsync(args.Arg1.Item1, args.Arg1.Item2, cancellationToken) };
        }

        /// <summary>
        /// Position 0 (id) binds to Item1 and Position 1 (includes) binds to Item2 of the (Guid,
        /// string[]) state.
        /// </summary>
        global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_377()
        {
            // Only id carries IsRequired and IsNonNullable. includes may be left unset, in which
            // case it stays null from the default state.
            return [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])>, global::System.Guid>() { Position = 0, Name = "id", ParameterType = Guid, Kind = global::PolyType.Abstractions.ParameterKind.Parameter, IsRequired = true, IsNonNullable = true, IsPublic = true, Getter = static s => s.Arg1.Item1, Setter = static (ref s, value) => s.Arg1.Item1 = value, ReflectionInfoFactory = static () => __MethodInfo_IApiHub_377()?.GetParameters()[0] },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])>, string[]>() { Position = 1, Name = "includes", ParameterType = Array_String, Kind = global::PolyType.Abstractions.ParameterKind.Parameter, IsPublic = true, HasDefaultValue = true, DefaultValue = null, Getter = static s => s.Arg1.Item2, Setter = static (ref s, value) => s.Arg1.Item2 = value, ReflectionInfoFactory = static () => __MethodInfo_IApiHub_377()?.GetParameters()[1] },
            ];
        }

        /// <summary>
        /// Resolves the lookup method by exact (Guid, string[]) signature. A null result makes
        /// every ReflectionInfoFactory here yield null rather than throw.
        /// </summary>
        static global::System.Reflection.MethodBase __MethodInfo_IApiHub_377()
        {
            return typeof(Bralebex.Core.Interfaces.IApiHub).GetMethod(@"TerminalTemplate_FindByIdAsync", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, null, [typeof(global::System.Guid), typeof(string[])], null);
        }

        /// <summary>
        /// Builds the shape for fetching the first template under optional ordering. The argument
        /// state type matches GetLast's, so the two shapes differ only in name, linked factories
        /// and the member the invoker calls.
        /// </summary>
        global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_378_TerminalTemplate_GetFirstAsync()
        {
            // The trailing constructor argument is 0 here but 1 for the id-based methods. That
            // lines up with GetFirst having no parameter marked IsRequired while the others
            // require their leading Guid.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, global::Bralebex.Core.Entities.TerminalTemplate>() { Name = "TerminalTemplate_GetFirstAsync", IsPublic = true, IsAsync = true, DeclaringType = IApiHub, ReturnType = TerminalTemplate, ParametersFactory = __CreateMethodParameters_IApiHub_378, MethodBaseFactory = __MethodInfo_IApiHub_378, ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>((default, default), 2, 0), MethodInvoker = static (target, args, cancellationToken) => target.TerminalTemplate_GetFirstAsync(args.Arg1.Item1, args.Arg1.Item2, cancellationToken) };
        }

        /// <summary>
        /// Both parameters are optional with null defaults: orderCriteria maps to Item1 and
        /// includes maps to Item2.
        /// </summary>
        global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_378()
        {
            // orderCriteria is typed as a List of SerializableOrderCriterion and described by the
            // provider's List_SerializableOrderCriterion shape. It is not marked non-nullable, so
            // null is an accepted value.
            return [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>>() { Position = 0, Name = "orderCriteria", ParameterType = List_SerializableOrderCriterion, Kind = global::PolyType.Abstractions.ParameterKind.Parameter, IsPublic = true, HasDefaultValue = true, DefaultValue = null, Getter = static s => s.Arg1.Item1, Setter = static (ref s, value) => s.Arg1.Item1 = value, ReflectionInfoFactory = static () => __MethodInfo_IApiHub_378()?.GetParameters()[0] },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, string[]>() { Position = 1, Name = "includes", ParameterType = Array_String, Kind = global::PolyType.Abstractions.ParameterKind.Parameter, IsPublic = true, HasDefaultValue = true, DefaultValue = null, Getter = static s => s.Arg1.Item2, Setter = static (ref s, value) => s.Arg1.Item2 = value, ReflectionInfoFactory = static () => __MethodInfo_IApiHub_378()?.GetParameters()[1] },
            ];
        }

        /// <summary>
        /// The type array must list the List type and string[] in declaration order. A mismatch in
        /// either makes GetMethod return null.
        /// </summary>
        static global::System.Reflection.MethodBase __MethodInfo_IApiHub_378()
        {
            return typeof(Bralebex.Core.Interfaces.IApiHub).GetMethod(@"TerminalTemplate_GetFirstAsync", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, null, [typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>), typeof(string[])], null);
        }

        /// <summary>
        /// Same layout as the first-template shape, but MethodInvoker calls the last-template
        /// member. Changing the shared state tuple therefore requires matching edits in both this
        /// shape and its parameter factory.
        /// </summary>
        global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_379_TerminalTemplate_GetLastAsync()
        {
            // A fresh state holds a null list and a null array until setters run, so an unfilled
            // call forwards two nulls plus the token.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, global::Bralebex.Core.Entities.TerminalTemplate>() { Name = "TerminalTemplate_GetLastAsync", IsPublic = true, IsAsync = true, DeclaringType = IApiHub, ReturnType = TerminalTemplate, ParametersFactory = __CreateMethodParameters_IApiHub_379, MethodBaseFactory = __MethodInfo_IApiHub_379, ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>((default, default), 2, 0), MethodInvoker = static (target, args, cancellationToken) => target.TerminalTemplate_GetLastAsync(args.Arg1.Item1, args.Arg1.Item2, cancellationToken) };
        }

        /// <summary>
        /// Positions 0 and 1 bind to Item1 and Item2 exactly as in the first-template parameters.
        /// </summary>
        global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_379()
        {
            return [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>>() { Position = 0, Name = "orderCriteria", ParameterType = List_SerializableOrderCriterion, Kind = global::PolyType.Abstractions.ParameterKind.Parameter, IsPublic = true, HasDefaultValue = true, DefaultValue = null, Getter = static s => s.Arg1.Item1, Setter = static (ref s, value) => s.Arg1.Item1 = value, ReflectionInfoFactory = static () => __MethodInfo_IApiHub_379()?.GetParameters()[0] },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, string[]>() { Position = 1, Name = "includes", ParameterType = Array_String, Kind = global::PolyType.Abstractions.ParameterKind.Parameter, IsPublic = true, HasDefaultValue = true, DefaultValue = null, Getter = static s => s.Arg1.Item2, Setter = static (ref s, value) => s.Arg1.Item2 = value, ReflectionInfoFactory = static () => __MethodInfo_IApiHub_379()?.GetParameters()[1] },
            ];
        }

        /// <summary>
        /// The lookup reuses the (List, string[]) signature, distinguished from the first-template
        /// lookup only by method name.
        /// </summary>
        static global::System.Reflection.MethodBase __MethodInfo_IApiHub_379()
        {
            return typeof(Bralebex.Core.Interfaces.IApiHub).GetMethod(@"TerminalTemplate_GetLastAsync", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, null, [typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>), typeof(string[])], null);
        }

        /// <summary>
        /// Builds the shape for stepping from a current template to the next one. It takes three
        /// positional values: a required Guid, an optional ordering list and optional includes.
        /// </summary>
        global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_380_TerminalTemplate_GetNextAsync()
        {
            // Three default slots and a count of 3 match the three parameter shapes. The invoker
            // forwards Item1 to Item3 in order, then the token. For example, setting only
            // currentId leaves orderCriteria and includes null at invoke time.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, global::Bralebex.Core.Entities.TerminalTemplate>() { Name = "TerminalTemplate_GetNextAsync", IsPublic = true, IsAsync = true, DeclaringType = IApiHub, ReturnType = TerminalTemplate, ParametersFactory = __CreateMethodParameters_IApiHub_380, MethodBaseFactory = __MethodInfo_IApiHub_380, ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>((default, default, default), 3, 1), MethodInvoker = static (target, args, cancellationToken) => target.TerminalTemplate_GetNextAsync(args.Arg1.Item1, args.Arg1.Item2, args.Arg1.Item3, cancellationToken) };
        }

        /// <summary>
        /// currentId sits at Position 0 and Item1, orderCriteria at Position 1 and Item2, and
        /// includes at Position 2 and Item3. Each ReflectionInfoFactory indexes GetParameters() by
        /// the same position.
        /// </summary>
        global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_380()
        {
            // Only currentId is required and non-nullable. The other two rely on HasDefaultValue
            // with a null default.
            return [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, global::System.Guid>() { Position = 0, Name = "currentId", ParameterType = Guid, Kind = global::PolyType.Abstractions.ParameterKind.Parameter, IsRequired = true, IsNonNullable = true, IsPublic = true, Getter = static s => s.Arg1.Item1, Setter = static (ref s, value) => s.Arg1.Item1 = value, ReflectionInfoFactory = static () => __MethodInfo_IApiHub_380()?.GetParameters()[0] },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>>() { Position = 1, Name = "orderCriteria", ParameterType = List_SerializableOrderCriterion, Kind = global::PolyType.Abstractions.ParameterKind.Parameter, IsPublic = true, HasDefaultValue = true, DefaultValue = null, Getter = static s => s.Arg1.Item2, Setter = static (ref s, value) => s.Arg1.Item2 = value, ReflectionInfoFactory = static () => __MethodInfo_IApiHub_380()?.GetParameters()[1] },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, string[]>() { Position = 2, Name = "includes", ParameterType = Array_String, Kind = global::PolyType.Abstractions.ParameterKind.Parameter, IsPublic = true, HasDefaultValue = true, DefaultValue = null, Getter = static s => s.Arg1.Item3, Setter = static (ref s, value) => s.Arg1.Item3 = value, ReflectionInfoFactory = static () => __MethodInfo_IApiHub_380()?.GetParameters()[2] },
            ];
        }

        /// <summary>
        /// Static, so the static lambdas in the 380 factories can call it. It runs fresh each time
        /// it is called.
        /// </summary>
        static global::System.Reflection.MethodBase __MethodInfo_IApiHub_380()
        {
            // The three-type array must stay aligned with the tuple order Guid, List, string[]
            // used by the argument state and the invoker.
            return typeof(Bralebex.Core.Interfaces.IApiHub).GetMethod(@"TerminalTemplate_GetNextAsync", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>), typeof(string[])], null);
        }
    }
}
