/*
 * Describes several asynchronous IApiHub methods about lots and lot types for PolyType, so they
 * can be invoked through shapes instead of direct calls. Each __MethodInfo helper finds the real
 * interface method by reflection from its exact parameter types. Each __CreateMethodParameters
 * helper builds one parameter shape per argument, with typed getters and setters over a
 * SmallArgumentState. Each __CreateMethod helper combines these with a return type, a state
 * constructor and an invoker. The flow is: construct an argument state, fill it through the
 * parameter setters, then pass it with a target to the invoker, which awaits the interface call.
 */
namespace PolyType.SourceGenerator
{
    [global::System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.4.1+d5aa19cbd1")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Reflection lookup for Lot_GetUpdatedSinceAsync. It is static and keeps no state, so each
        /// call repeats the search, and any ReflectionInfoFactory can call it lazily.
        /// </summary>
        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_213()
        {
            // The type array selects the overload taking DateTime, LotFilter, string[] and bool in
            // that order. If no method matches, GetMethod returns null, and the ?. in each
            // ReflectionInfoFactory then yields null instead of throwing.
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Lot_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(global::System.DateTime), typeof(global::Bralebex.Core.Filters.LotFilter), typeof(string[]), typeof(bool)}, null);
        }

        /// <summary>
        /// Builds the four parameter shapes for Lot_GetUpdatedSinceAsync. All of them share one
        /// argument state whose tuple holds the arguments in declaration order, so the shape at
        /// Position n reads and writes tuple item n+1.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_213()
        {
            // Array order must match Position and the reflected parameter order, because each
            // ReflectionInfoFactory indexes GetParameters() with that same number.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::Bralebex.Core.Filters.LotFilter, string[], bool)>, global::System.DateTime>
                {
                    // The one required argument of this method. As a DateTime value type it cannot
                    // be null, hence IsNonNullable.
                    Position = 0,
                    Name = "dateTime",
                    ParameterType = this.DateTime,
                    Kind = global::PolyType.Abstractions.ParameterKind.HeapOrRegular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_213()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::Bralebex.Core.Filters.LotFilter, string[], bool)>, global::Bralebex.Core.Filters.LotFilter>
                {
                    // Optional reference-type argument. HasDefaultValue is set, the recorded
                    // default is default(LotFilter), a null reference, and the ! only silences the
                    // nullability warning. Unlike the value-type parameters, IsNonNullable is left
                    // unset.
                    Position = 1,
                    Name = "filter",
                    ParameterType = this.LotFilter,
                    Kind = global::PolyType.Abstractions.ParameterKind.HeapOrRegular,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(global::Bralebex.Core.Filters.LotFilter)!,
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_213()?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::Bralebex.Core.Filters.LotFilter, string[], bool)>, string[]>
                {
                    // Same optional string[] pattern as filter. The includes shape recurs in each
                    // method here that has it, always with a null default and the shared
                    // Array_String type shape.
                    Position = 2,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.HeapOrRegular,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[])!,
                    Getter = static (ref state) => state.Arguments.Item3,
                    Setter = static (ref state, value) => state.Arguments.Item3 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_213()?.GetParameters()[2],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::Bralebex.Core.Filters.LotFilter, string[], bool)>, bool>
                {
                    // This bool is optional and also non-nullable. It sets HasDefaultValue but no
                    // DefaultValue member, and as a value type it is marked IsNonNullable.
                    Position = 3,
                    Name = "includeDeleted",
                    ParameterType = this.Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.HeapOrRegular,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref state) => state.Arguments.Item4,
                    Setter = static (ref state, value) => state.Arguments.Item4 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_213()?.GetParameters()[3],
                },
            };
        }

        /// <summary>
        /// Reflection lookup for Lot_GetPaginatedAsync. Being static with no parameters lets it
        /// serve directly as the MethodBaseFactory method group of the matching method shape.
        /// </summary>
        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_214()
        {
            // The type array is positional, so both int entries must be listed. Dropping or
            // reordering an entry would make GetMethod return null.
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Lot_GetPaginatedAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(int), typeof(int), typeof(string), typeof(string[])}, null);
        }

        /// <summary>
        /// Parameter shapes for the paginated lot query: two required ints followed by two optional
        /// values. Example: setting pageNumber to 2 and pageSize to 25 through the setters turns
        /// the initial state (0, 0, null, null) into (2, 25, null, null), because the untouched
        /// optional slots keep their defaulted values.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_214()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, string[])>, int>
                {
                    // Position 0 maps to Item1. Both ints are required and non-nullable, which
                    // matches bits 0 and 1 of the setterMask given to this method's shape.
                    Position = 0,
                    Name = "pageNumber",
                    ParameterType = this.Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.HeapOrRegular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_214()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, string[])>, int>
                {
                    // Shares the Int32 type shape with pageNumber; only Position, Name and the
                    // tuple item (Item2) differ.
                    Position = 1,
                    Name = "pageSize",
                    ParameterType = this.Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.HeapOrRegular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_214()?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, string[])>, string>
                {
                    // Optional search text with a null default. The argument state starts from
                    // default((int, int, string, string[])), so this slot stays null until its
                    // setter writes it.
                    Position = 2,
                    Name = "search",
                    ParameterType = this.String,
                    Kind = global::PolyType.Abstractions.ParameterKind.HeapOrRegular,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string)!,
                    Getter = static (ref state) => state.Arguments.Item3,
                    Setter = static (ref state, value) => state.Arguments.Item3 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_214()?.GetParameters()[2],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, string[])>, string[]>
                {
                    // Last slot, Item4. Its GetParameters index 3 must stay aligned with this
                    // Position.
                    Position = 3,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.HeapOrRegular,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[])!,
                    Getter = static (ref state) => state.Arguments.Item4,
                    Setter = static (ref state, value) => state.Arguments.Item4 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_214()?.GetParameters()[3],
                },
            };
        }

        /// <summary>
        /// Reflection lookup for Lot_SaveAsync, which takes a single Lot.
        /// </summary>
        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_215()
        {
            // The one-entry type array still has to match exactly, so a same-named overload with
            // another parameter list is not picked.
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Lot_SaveAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(global::Bralebex.Core.Entities.Lot)}, null);
        }

        /// <summary>
        /// With a single argument the state is SmallArgumentState&lt;Lot&gt; rather than a tuple.
        /// The getter and setter therefore use state.Arguments itself instead of an ItemN field.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_215()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.Lot>, global::Bralebex.Core.Entities.Lot>
                {
                    // Required and non-nullable. A null DefaultValue is recorded without
                    // HasDefaultValue, the same pairing that the lots parameter of
                    // Lot_SyncManyAsync uses.
                    Position = 0,
                    Name = "lot",
                    ParameterType = this.Lot,
                    Kind = global::PolyType.Abstractions.ParameterKind.HeapOrRegular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::Bralebex.Core.Entities.Lot)!,
                    Getter = static (ref state) => state.Arguments,
                    Setter = static (ref state, value) => state.Arguments = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_215()?.GetParameters()[0],
                },
            };
        }

        /// <summary>
        /// Reflection lookup for Lot_SyncManyAsync, keyed on the closed generic List&lt;Lot&gt;
        /// type; an overload taking another collection type would not match.
        /// </summary>
        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_216()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Lot_SyncManyAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Lot>)}, null);
        }

        /// <summary>
        /// One required list parameter, stored directly in the state as with Lot_SaveAsync.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_216()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Lot>>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Lot>>
                {
                    // The List_Lot type shape describes the whole collection argument, and the
                    // invoker passes the stored list as the single argument.
                    Position = 0,
                    Name = "lots",
                    ParameterType = this.List_Lot,
                    Kind = global::PolyType.Abstractions.ParameterKind.HeapOrRegular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Lot>)!,
                    Getter = static (ref state) => state.Arguments,
                    Setter = static (ref state, value) => state.Arguments = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_216()?.GetParameters()[0],
                },
            };
        }

        /// <summary>
        /// Reflection lookup for LotType_FindByIdAsync(Guid, string[]).
        /// </summary>
        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_217()
        {
            // The binding flags cover public, non-public, static and instance members, so only the
            // name and the parameter types decide the match.
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("LotType_FindByIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(global::System.Guid), typeof(string[])}, null);
        }

        /// <summary>
        /// Two shapes over a (Guid, string[]) tuple: the id in Item1 and the optional includes in
        /// Item2.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_217()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])>, global::System.Guid>
                {
                    // Guid is a value type, so the id is non-nullable. It is the only required
                    // parameter, which matches setterMask 1 (bit 0) in the method shape.
                    Position = 0,
                    Name = "id",
                    ParameterType = this.Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.HeapOrRegular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_217()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])>, string[]>
                {
                    // Optional includes with a null default, as in the lot methods.
                    Position = 1,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.HeapOrRegular,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[])!,
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_217()?.GetParameters()[1],
                },
            };
        }

        /// <summary>
        /// Reflection lookup for LotType_GetAllAsync(string[], bool).
        /// </summary>
        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_218()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("LotType_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, new global::System.Type[]{typeof(string[]), typeof(bool)}, null);
        }

        /// <summary>
        /// Both parameters are optional. A freshly constructed state with no setter calls therefore
        /// already holds the argument list (null, false) taken from default((string[], bool)).
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_218()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)>, string[]>
                {
                    // Here includes comes first, so it maps to Item1 and GetParameters()[0].
                    Position = 0,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.HeapOrRegular,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[])!,
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_218()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)>, bool>
                {
                    // Optional bool at Item2. Its starting value is false, from the defaulted
                    // tuple.
                    Position = 1,
                    Name = "includeDeleted",
                    ParameterType = this.Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.HeapOrRegular,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_218()?.GetParameters()[1],
                },
            };
        }

        /// <summary>
        /// Method shape for Lot_GetPaginatedAsync. It links the parameter factory, the reflection
        /// lookup and a typed invoker, and declares the awaited result as
        /// PaginatedResult&lt;Lot&gt;.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_214_Lot_GetPaginatedAsync()
        {
            // The generic arguments are the declaring interface, the argument-state type and the
            // awaited result type, and they must agree with the parameter shapes and the invoker.
            // The state constructor starts from a defaulted 4-tuple with parameterCount 4 and
            // setterMask 3, binary 11. Its set bits are positions 0 and 1, the two IsRequired
            // parameters.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, string[])>, global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Lot>>
            {
                // Name must equal the member name used in the reflection lookup. The invoker
                // dereferences target with !, so it expects a non-null IApiHub, and passes the
                // four tuple items in Position order to the awaited call.
                Name = "Lot_GetPaginatedAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.PaginatedResult_Lot,
                ParametersFactory = this.__CreateMethodParameters_IApiHub_214,
                MethodBaseFactory = __MethodInfo_IApiHub_214,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, string[])>(default((int, int, string, string[])), parameterCount: 4, setterMask: 3ul),
                MethodInvoker = static async (ref global::Bralebex.Core.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<(int, int, string, string[])> state) => await target!.Lot_GetPaginatedAsync(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3, state.Arguments.Item4),
            };
        }

        /// <summary>
        /// Method shape for Lot_SaveAsync, whose awaited result is a Guid described by the
        /// provider's Guid shape.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_215_Lot_SaveAsync()
        {
            // The state type SmallArgumentState<Lot> holds the lot without a tuple. setterMask 1
            // marks its one required parameter at position 0.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.Lot>, global::System.Guid>
            {
                // The invoker awaits target.Lot_SaveAsync with the stored lot and returns the Guid
                // the call yields.
                Name = "Lot_SaveAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.Guid,
                ParametersFactory = this.__CreateMethodParameters_IApiHub_215,
                MethodBaseFactory = __MethodInfo_IApiHub_215,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.Lot>(default(global::Bralebex.Core.Entities.Lot)!, parameterCount: 1, setterMask: 1ul),
                MethodInvoker = static async (ref global::Bralebex.Core.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.Lot> state) => await target!.Lot_SaveAsync(state.Arguments),
            };
        }

        /// <summary>
        /// Method shape for Lot_SyncManyAsync, an awaited call whose shape carries no result data.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_216_Lot_SyncManyAsync()
        {
            // Unit fills the result type argument because SourceGenMethodShape requires one.
            // IsVoidLike and ReturnType = this.Unit mark that it holds no data.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Lot>>, global::PolyType.Abstractions.Unit>
            {
                // The invoker awaits the call and then returns Unit.Value, so invoking the shape
                // always produces a result object; the awaited call's own outcome is not used.
                Name = "Lot_SyncManyAsync",
                IsPublic = true,
                IsVoidLike = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.Unit,
                ParametersFactory = this.__CreateMethodParameters_IApiHub_216,
                MethodBaseFactory = __MethodInfo_IApiHub_216,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Lot>>(default(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Lot>)!, parameterCount: 1, setterMask: 1ul),
                MethodInvoker = static async (ref global::Bralebex.Core.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Lot>> state) => { await target!.Lot_SyncManyAsync(state.Arguments); return global::PolyType.Abstractions.Unit.Value; },
            };
        }

        /// <summary>
        /// Method shape for LotType_FindByIdAsync, which yields a LotType after awaiting.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_217_LotType_FindByIdAsync()
        {
            // setterMask 1 covers only the Guid id at position 0, so includes stays optional.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])>, global::Bralebex.Core.Entities.LotType>
            {
                // The invoker forwards Item1 as the id and Item2 as includes, in Position order.
                Name = "LotType_FindByIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.LotType,
                ParametersFactory = this.__CreateMethodParameters_IApiHub_217,
                MethodBaseFactory = __MethodInfo_IApiHub_217,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])>(default((global::System.Guid, string[])), parameterCount: 2, setterMask: 1ul),
                MethodInvoker = static async (ref global::Bralebex.Core.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])> state) => await target!.LotType_FindByIdAsync(state.Arguments.Item1, state.Arguments.Item2),
            };
        }

        /// <summary>
        /// Method shape for LotType_GetAllAsync, whose result is a List&lt;LotType&gt; described by
        /// List_LotType.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_218_LotType_GetAllAsync()
        {
            // setterMask is 0, matching that no parameter of this method is flagged IsRequired.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.LotType>>
            {
                // The invoker passes includes and includeDeleted from the tuple in Position order.
                Name = "LotType_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.List_LotType,
                ParametersFactory = this.__CreateMethodParameters_IApiHub_218,
                MethodBaseFactory = __MethodInfo_IApiHub_218,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)>(default((string[], bool)), parameterCount: 2, setterMask: 0ul),
                MethodInvoker = static async (ref global::Bralebex.Core.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<(string[], bool)> state) => await target!.LotType_GetAllAsync(state.Arguments.Item1, state.Arguments.Item2),
            };
        }
    }
}
