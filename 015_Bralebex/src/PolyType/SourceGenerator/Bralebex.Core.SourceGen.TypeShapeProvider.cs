/*
 * Builds PolyType method and parameter shapes for several location methods on the IApiHub
 * interface, so consumers of the provider can fill argument sets and invoke those methods through
 * delegates rather than reflection. Each method shape pairs a parameter-shape factory, a lazy
 * MethodBase lookup, a constructor for a tuple-backed SmallArgumentState and a cached invoker
 * delegate. Each parameter shape points at one slot of that tuple by Position, and its getter and
 * setter delegates are created once and kept in static fields on LocationMethodDelegates through
 * ??=. Reflection runs only when a consumer asks for a MethodBase or ParameterInfo, through the
 * __MethodInfo helpers, which match a method by name and exact parameter types. For every method,
 * the Position values, the tuple element order, the GetParameters indexes and the type array
 * passed to GetMethod must all agree.
 */
#nullable enable
#pragma warning disable

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Returns the parameter shapes for Location_GetVirtualForEggGraderAsync in declaration
        /// order, over a (Guid, string[]) argument tuple, so Position 0 refers to Item1 and
        /// Position 1 to Item2. Each call allocates a new array and new shape objects, but the
        /// getter and setter delegates inside them are shared static instances.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_194()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::System.Guid>()
                {
                    // The Guid argument is the only required one and, being a value type, is
                    // marked non-nullable. The ??= builds a delegate bound to the shared Instance
                    // on first use and stores it in the static field, so later calls reuse that
                    // same object. The ReflectionInfoFactory lambda is only invoked when someone
                    // asks for the ParameterInfo.
                    Position = 0,
                    Name = "eggGraderId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.VirtualForEggGraderIdGetter ??= new (TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.Instance.GetVirtualForEggGraderId),
                    Setter = TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.VirtualForEggGraderIdSetter ??= new (TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.Instance.SetVirtualForEggGraderId),
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_194()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::System.String[]>()
                {
                    // includes is optional with an explicit null default, so a caller that never
                    // sets it leaves the string[] slot null; it is not flagged non-nullable
                    // because null is an accepted value. The index in GetParameters()[1] must stay
                    // equal to Position.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.VirtualForEggGraderIncludesGetter ??= new (TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.Instance.GetVirtualForEggGraderIncludes),
                    Setter = TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.VirtualForEggGraderIncludesSetter ??= new (TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.Instance.SetVirtualForEggGraderIncludes),
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_194()?.GetParameters()[1],
                },
            ];
        }

        /// <summary>
        /// Finds the reflected method by name plus the exact (Guid, string[]) signature, searching
        /// public, non-public, static and instance members. It returns null when nothing matches,
        /// and the ?. in each ReflectionInfoFactory then yields null instead of throwing.
        /// Type.GetMethod on an interface does not search its base interfaces, so the method has to
        /// be declared on IApiHub itself.
        /// </summary>
        private static global::System.Reflection.MethodBase? __MethodInfo_IApiHub_194() => typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Location_GetVirtualForEggGraderAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, [typeof(global::System.Guid), typeof(global::System.String[]) ], null);

        /// <summary>
        /// Describes Location_FindByIdAsync. The recorded result type is Location, with IsAsync
        /// marking that the call completes asynchronously. Its parameters and reflection info come
        /// from the _195 helpers, which must describe the same two-argument signature as the state
        /// tuple.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_195_Location_FindByIdAsync()
        {
            // The state constructor starts from a default (Guid, string[]) tuple with count 2. The
            // last argument, 1, matches the IsRequired flags read as a bitmask: only bit 0 is set,
            // for the id at position 0. The invoker delegate is cached with ??= in the same way as
            // the parameter accessors.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::Bralebex.Core.Entities.Location>()
            {
                Name = "Location_FindByIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Location,
                ParametersFactory = __CreateMethodParameters_IApiHub_195,
                MethodBaseFactory = __MethodInfo_IApiHub_195,
                ArgumentStateConstructor = static () => new (default, 2, 1),
                MethodInvoker = TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.FindByIdInvoker ??= new (TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.Instance.InvokeFindById),
            };
        }

        /// <summary>
        /// Uses the same (Guid, string[]) tuple layout as the _194 parameters but its own delegate
        /// fields, so the FindById accessors are separate objects from the eggGrader ones.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_195()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::System.Guid>()
                {
                    // id is the required argument, and its IsRequired flag corresponds to bit 0,
                    // that is 1 << 0 = 1, the value passed as the last state-constructor argument
                    // in the FindById method shape.
                    Position = 0,
                    Name = "id",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.FindByIdIdGetter ??= new (TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.Instance.GetFindByIdId),
                    Setter = TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.FindByIdIdSetter ??= new (TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.Instance.SetFindByIdId),
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_195()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::System.String[]>()
                {
                    // Optional, with a null default. A state where only id was set still holds
                    // null here when the method is invoked.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.FindByIdIncludesGetter ??= new (TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.Instance.GetFindByIdIncludes),
                    Setter = TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.FindByIdIncludesSetter ??= new (TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.Instance.SetFindByIdIncludes),
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_195()?.GetParameters()[1],
                },
            ];
        }

        /// <summary>
        /// If the interface method's parameter list changes, this type array has to change with it;
        /// otherwise the lookup returns null and both FindById ReflectionInfoFactory lambdas yield
        /// null.
        /// </summary>
        private static global::System.Reflection.MethodBase? __MethodInfo_IApiHub_195() => typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Location_FindByIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, [typeof(global::System.Guid), typeof(global::System.String[]) ], null);

        /// <summary>
        /// Describes Location_GetUpdatedSinceAsync, which yields a List of Location and takes three
        /// arguments backed by a (DateTime, string[], bool) tuple.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_196_Location_GetUpdatedSinceAsync()
        {
            // Count 3 and mask 1: only position 0, the DateTime, has its bit set, which leaves
            // includes and includeDeleted optional, as their shapes state.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::System.String[], bool)>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Location>>()
            {
                Name = "Location_GetUpdatedSinceAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_Location,
                ParametersFactory = __CreateMethodParameters_IApiHub_196,
                MethodBaseFactory = __MethodInfo_IApiHub_196,
                ArgumentStateConstructor = static () => new (default, 3, 1),
                MethodInvoker = TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.UpdatedSinceInvoker ??= new (TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.Instance.InvokeUpdatedSince),
            };
        }

        /// <summary>
        /// Returns three shapes whose Positions 0, 1 and 2 map to Item1, Item2 and Item3 of the
        /// (DateTime, string[], bool) state.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_196()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::System.String[], bool)>, global::System.DateTime>()
                {
                    // The DateTime is required and, as a value type, non-nullable; it is the one
                    // argument covered by the mask value 1.
                    Position = 0,
                    Name = "dateTime",
                    ParameterType = DateTime,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.UpdatedSinceDateTimeGetter ??= new (TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.Instance.GetUpdatedSinceDateTime),
                    Setter = TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.UpdatedSinceDateTimeSetter ??= new (TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.Instance.SetUpdatedSinceDateTime),
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_196()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::System.String[], bool)>, global::System.String[]>()
                {
                    // Same optional null-default array as in the other methods, but its accessors
                    // have the three-element state as their generic type, so they cannot be the
                    // FindById delegates and are cached in fields of their own.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.UpdatedSinceIncludesGetter ??= new (TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.Instance.GetUpdatedSinceIncludes),
                    Setter = TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.UpdatedSinceIncludesSetter ??= new (TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.Instance.SetUpdatedSinceIncludes),
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_196()?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, global::System.String[], bool)>, bool>()
                {
                    // A bool is non-nullable yet optional here: HasDefaultValue is true while no
                    // DefaultValue is assigned, unlike the array parameter, which sets null
                    // explicitly. GetParameters()[2] must keep pointing at the third declared
                    // parameter.
                    Position = 2,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.UpdatedSinceIncludeDeletedGetter ??= new (TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.Instance.GetUpdatedSinceIncludeDeleted),
                    Setter = TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.UpdatedSinceIncludeDeletedSetter ??= new (TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.Instance.SetUpdatedSinceIncludeDeleted),
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_196()?.GetParameters()[2],
                },
            ];
        }

        /// <summary>
        /// Matches Location_GetUpdatedSinceAsync by DateTime, string[] and bool in that order; any
        /// reordering in the interface has to be mirrored here and in the Positions above.
        /// </summary>
        private static global::System.Reflection.MethodBase? __MethodInfo_IApiHub_196() => typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Location_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, [typeof(global::System.DateTime), typeof(global::System.String[]), typeof(bool) ], null);

        /// <summary>
        /// Describes Location_GetAllAsync, which takes four optional arguments and yields a List of
        /// Location.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_197_Location_GetAllAsync()
        {
            // Count 4 with mask 0: no bit is set because none of the four parameters is marked
            // IsRequired, so an argument state in which nothing was set is already complete enough
            // to invoke.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String, global::Bralebex.Core.Filters.LocationFilter, global::System.String[], bool)>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Location>>()
            {
                Name = "Location_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_Location,
                ParametersFactory = __CreateMethodParameters_IApiHub_197,
                MethodBaseFactory = __MethodInfo_IApiHub_197,
                ArgumentStateConstructor = static () => new (default, 4, 0),
                MethodInvoker = TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.GetAllInvoker ??= new (TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.Instance.InvokeGetAll),
            };
        }

        /// <summary>
        /// Returns four shapes over a (string, LocationFilter, string[], bool) tuple, Positions 0
        /// to 3.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_197()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String, global::Bralebex.Core.Filters.LocationFilter, global::System.String[], bool)>, global::System.String>()
                {
                    // search is a reference-typed string with a null default and is not marked
                    // non-nullable, so null is a valid value here.
                    Position = 0,
                    Name = "search",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.AllSearchGetter ??= new (TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.Instance.GetAllSearch),
                    Setter = TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.AllSearchSetter ??= new (TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.Instance.SetAllSearch),
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_197()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String, global::Bralebex.Core.Filters.LocationFilter, global::System.String[], bool)>, global::Bralebex.Core.Filters.LocationFilter>()
                {
                    // The filter also defaults to null and is not marked non-nullable; it occupies
                    // the second tuple slot.
                    Position = 1,
                    Name = "filter",
                    ParameterType = LocationFilter,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.AllFilterGetter ??= new (TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.Instance.GetAllFilter),
                    Setter = TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.AllFilterSetter ??= new (TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.Instance.SetAllFilter),
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_197()?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String, global::Bralebex.Core.Filters.LocationFilter, global::System.String[], bool)>, global::System.String[]>()
                {
                    // includes sits at position 2 here rather than 1, so its accessors address the
                    // third tuple item and the reflection lookup reads GetParameters()[2].
                    Position = 2,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.AllIncludesGetter ??= new (TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.Instance.GetAllIncludes),
                    Setter = TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.AllIncludesSetter ??= new (TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.Instance.SetAllIncludes),
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_197()?.GetParameters()[2],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String, global::Bralebex.Core.Filters.LocationFilter, global::System.String[], bool)>, bool>()
                {
                    // Like includeDeleted in GetUpdatedSince, this bool is optional with no
                    // DefaultValue assigned. Here it is the fourth slot, so its index is 3 in both
                    // Position and GetParameters.
                    Position = 3,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.AllIncludeDeletedGetter ??= new (TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.Instance.GetAllIncludeDeleted),
                    Setter = TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.AllIncludeDeletedSetter ??= new (TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.Instance.SetAllIncludeDeleted),
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_197()?.GetParameters()[3],
                },
            ];
        }

        /// <summary>
        /// The exact type array (string, LocationFilter, string[], bool) must follow the declared
        /// parameter order, or GetMethod returns null.
        /// </summary>
        private static global::System.Reflection.MethodBase? __MethodInfo_IApiHub_197() => typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Location_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, null, [typeof(global::System.String), typeof(global::Bralebex.Core.Filters.LocationFilter), typeof(global::System.String[]), typeof(bool) ], null);

        /// <summary>
        /// Describes Location_GetPaginatedAsync, which yields a PaginatedResult of Location from
        /// five arguments: two ints, a string, a LocationFilter and a string array.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_198_Location_GetPaginatedAsync()
        {
            // Count 5 with mask 3. Read as bits, 3 is 0b11, so positions 0 and 1 (the two int
            // arguments) are marked required while the string, filter and array slots are
            // optional. The paginated invoker is cached through ??= like the other invokers.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(int, int, global::System.String, global::Bralebex.Core.Filters.LocationFilter, global::System.String[])>, global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Location>>()
            {
                Name = "Location_GetPaginatedAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = PaginatedResult_Location,
                ParametersFactory = __CreateMethodParameters_IApiHub_198,
                MethodBaseFactory = __MethodInfo_IApiHub_198,
                ArgumentStateConstructor = static () => new (default, 5, 3),
                MethodInvoker = TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.PaginatedInvoker ??= new (TypeShapeProvider_Bralebex_Core.LocationMethodDelegates.Instance.InvokePaginated),
            };
        }
    }
}
