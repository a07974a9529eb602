/*
 * Describes IApiHub methods to PolyType so they can be invoked through shape objects. Each
 * __CreateMethod builds a SourceGenMethodShape that bundles three things: an
 * ArgumentStateConstructor that makes an empty argument holder, parameter shapes whose Getter and
 * Setter read and write single arguments in that holder, and a MethodInvoker that unpacks the
 * holder into a direct call on an IApiHub instance. The static __MethodInfo helpers find the
 * matching MethodInfo by name and exact parameter types. They are passed as delegates
 * (MethodBaseFactory, ReflectionInfoFactory) rather than called while building. Numeric suffixes
 * tie each method shape to its own parameters factory and reflection lookup.
 */
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Resolves ReportFile_UpdateAsync by name and an exact parameter list of one ReportFile.
        /// The binding flags admit public, non-public, instance and static members, and the type
        /// array selects the overload. GetMethod yields null when no method has that exact
        /// signature.
        /// </summary>
        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_439()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub)
                .GetMethod("ReportFile_UpdateAsync", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::Bralebex.Core.Entities.ReportFile)}, null);
        }

        /// <summary>
        /// Builds the shape for ReportFile_RenameAsync with a (string id, string name) tuple as
        /// argument state and ReportFile as result type. IApiHub, ReportFile and String are shape
        /// members of this provider, not CLR types.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_440_ReportFile_RenameAsync()
        {
            var methodShape = new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(string id, string name)>, global::Bralebex.Core.Entities.ReportFile>
            {
                Name = "ReportFile_RenameAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = ReportFile,
                ParametersFactory = __CreateMethodParameters_IApiHub_440,
                MethodBaseFactory = __MethodInfo_IApiHub_440,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(string id, string name)>(default, 2, 3),
                MethodInvoker = static (api, state) => api.ReportFile_RenameAsync(state.Arguments.id, state.Arguments.name),
            };

            return methodShape;
        }

        /// <summary>
        /// Builds a new array on each call, with one shape per parameter, in the same order as the
        /// tuple fields and the reflected parameter list.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_440()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string id, string name)>, string>
                {
                    // Position 0 lines up with the id field and with the hard-coded index 0 in
                    // this entry's ReflectionInfoFactory. The ?. in that factory makes it return
                    // null instead of throwing when __MethodInfo_IApiHub_440 finds no method. The
                    // Setter takes the state by ref, so assigning id changes the caller's holder
                    // in place.
                    Position = 0,
                    Name = "id",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(string),
                    Getter = static state => state.Arguments.id,
                    Setter = static (ref state, value) => state.Arguments.id = value!,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_440()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string id, string name)>, string>
                {
                    // Position 1, the name field and the index 1 in ReflectionInfoFactory are
                    // written separately. Reordering one without the others would pair this
                    // metadata with the wrong argument.
                    Position = 1,
                    Name = "name",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(string),
                    Getter = static state => state.Arguments.name,
                    Setter = static (ref state, value) => state.Arguments.name = value!,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_440()?.GetParameters()[1],
                },
            };
        }

        /// <summary>
        /// Same lookup pattern for ReportFile_RenameAsync, keyed on two string parameters. The
        /// method shape's MethodBaseFactory and both parameters' ReflectionInfoFactory call it. If
        /// the interface signature stops matching, all three resolve to null together.
        /// </summary>
        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_440()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub)
                .GetMethod("ReportFile_RenameAsync", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(string), typeof(string)}, null);
        }

        /// <summary>
        /// Mirrors the ReportFile_RenameAsync shape, with the same (string id, string name) state
        /// and ReportFile result. Only the name, the invoked method and the _441 factories differ.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_441_ReportFile_DuplicateAsync()
        {
            var methodShape = new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(string id, string name)>, global::Bralebex.Core.Entities.ReportFile>
            {
                Name = "ReportFile_DuplicateAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = ReportFile,
                ParametersFactory = __CreateMethodParameters_IApiHub_441,
                MethodBaseFactory = __MethodInfo_IApiHub_441,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(string id, string name)>(default, 2, 3),
                MethodInvoker = static (api, state) => api.ReportFile_DuplicateAsync(state.Arguments.id, state.Arguments.name),
            };

            return methodShape;
        }

        /// <summary>
        /// Parameter shapes for ReportFile_DuplicateAsync. Their tuple type matches the one used by
        /// the method shape's state, which lets these Getter and Setter lambdas operate on that
        /// state.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_441()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string id, string name)>, string>
                {
                    // id sits at Position 0 and reflected index 0, and is marked required and
                    // non-nullable like its rename counterpart.
                    Position = 0,
                    Name = "id",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(string),
                    Getter = static state => state.Arguments.id,
                    Setter = static (ref state, value) => state.Arguments.id = value!,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_441()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string id, string name)>, string>
                {
                    // name sits at Position 1 and reflected index 1, and must stay in step with
                    // the tuple field order.
                    Position = 1,
                    Name = "name",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(string),
                    Getter = static state => state.Arguments.name,
                    Setter = static (ref state, value) => state.Arguments.name = value!,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_441()?.GetParameters()[1],
                },
            };
        }

        /// <summary>
        /// Finds ReportFile_DuplicateAsync with two string parameters. A null result propagates
        /// through the ?. in both ReflectionInfoFactory lambdas above.
        /// </summary>
        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_441()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub)
                .GetMethod("ReportFile_DuplicateAsync", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(string), typeof(string)}, null);
        }

        /// <summary>
        /// One parameter, so the argument state wraps a ReportFile directly instead of a tuple. The
        /// result shape is Boolean, for the bool the method produces.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_442_ReportFile_DeleteAsync()
        {
            var methodShape = new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.ReportFile>, bool>
            {
                Name = "ReportFile_DeleteAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Boolean,
                ParametersFactory = __CreateMethodParameters_IApiHub_442,
                MethodBaseFactory = __MethodInfo_IApiHub_442,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.ReportFile>(default!, 1, 1),
                MethodInvoker = static (api, state) => api.ReportFile_DeleteAsync(state.Arguments),
            };

            return methodShape;
        }

        /// <summary>
        /// Returns a one-element array because ReportFile_DeleteAsync takes a single parameter.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_442()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.ReportFile>, global::Bralebex.Core.Entities.ReportFile>
                {
                    // Getter and Setter read and replace Arguments as a whole, since there is no
                    // tuple to index. Position 0 matches GetParameters()[0].
                    Position = 0,
                    Name = "reportFile",
                    ParameterType = ReportFile,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::Bralebex.Core.Entities.ReportFile),
                    Getter = static state => state.Arguments,
                    Setter = static (ref state, value) => state.Arguments = value!,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_442()?.GetParameters()[0],
                },
            };
        }

        /// <summary>
        /// Resolves ReportFile_DeleteAsync by its single ReportFile parameter type.
        /// </summary>
        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_442()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub)
                .GetMethod("ReportFile_DeleteAsync", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::Bralebex.Core.Entities.ReportFile)}, null);
        }

        /// <summary>
        /// Shape for Role_GetAllAsync. It uses a four-field tuple (search, filter, includes,
        /// includeDeleted) as state and a List&lt;Role&gt; result, described by the List_Role
        /// shape.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_443_Role_GetAllAsync()
        {
            var methodShape = new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(string search, global::Bralebex.Core.Filters.RoleFilter filter, string[] includes, bool includeDeleted)>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Role>>
            {
                Name = "Role_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_Role,
                ParametersFactory = __CreateMethodParameters_IApiHub_443,
                MethodBaseFactory = __MethodInfo_IApiHub_443,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(string search, global::Bralebex.Core.Filters.RoleFilter filter, string[] includes, bool includeDeleted)>(default, 4, 0),
                MethodInvoker = static (api, state) => api.Role_GetAllAsync(state.Arguments.search, state.Arguments.filter, state.Arguments.includes, state.Arguments.includeDeleted),
            };

            return methodShape;
        }

        /// <summary>
        /// Four parameter shapes in the same order as the tuple and the reflected signature.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_443()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string search, global::Bralebex.Core.Filters.RoleFilter filter, string[] includes, bool includeDeleted)>, string>
                {
                    // search is optional here: HasDefaultValue with a null default and no
                    // IsRequired flag. The string ids in the ReportFile shapes, by contrast, are
                    // required.
                    Position = 0,
                    Name = "search",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    HasDefaultValue = true,
                    DefaultValue = default(string),
                    IsPublic = true,
                    Getter = static state => state.Arguments.search,
                    Setter = static (ref state, value) => state.Arguments.search = value!,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_443()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string search, global::Bralebex.Core.Filters.RoleFilter filter, string[] includes, bool includeDeleted)>, global::Bralebex.Core.Filters.RoleFilter>
                {
                    // filter is an optional RoleFilter that defaults to null, so the invoker
                    // passes null unless a Setter writes it.
                    Position = 1,
                    Name = "filter",
                    ParameterType = RoleFilter,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    HasDefaultValue = true,
                    DefaultValue = default(global::Bralebex.Core.Filters.RoleFilter),
                    IsPublic = true,
                    Getter = static state => state.Arguments.filter,
                    Setter = static (ref state, value) => state.Arguments.filter = value!,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_443()?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string search, global::Bralebex.Core.Filters.RoleFilter filter, string[] includes, bool includeDeleted)>, string[]>
                {
                    // includes is an optional string array that defaults to null. It uses the
                    // Array_String shape for its type.
                    Position = 2,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    IsPublic = true,
                    Getter = static state => state.Arguments.includes,
                    Setter = static (ref state, value) => state.Arguments.includes = value!,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_443()?.GetParameters()[2],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string search, global::Bralebex.Core.Filters.RoleFilter filter, string[] includes, bool includeDeleted)>, bool>
                {
                    // includeDeleted declares HasDefaultValue but this initializer assigns no
                    // DefaultValue. It is IsNonNullable because bool is a value type.
                    Position = 3,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    HasDefaultValue = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static state => state.Arguments.includeDeleted,
                    Setter = static (ref state, value) => state.Arguments.includeDeleted = value!,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_443()?.GetParameters()[3],
                },
            };
        }

        /// <summary>
        /// The type array must list string, RoleFilter, string[] and bool in this order. Any other
        /// order or type finds no method, and the lookup yields null.
        /// </summary>
        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_443()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub)
                .GetMethod("Role_GetAllAsync", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(string), typeof(global::Bralebex.Core.Filters.RoleFilter), typeof(string[]), typeof(bool)}, null);
        }

        /// <summary>
        /// Shape for Role_FindByIdAsync: a Guid id plus an optional includes array, returning a
        /// single Role.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_444_Role_FindByIdAsync()
        {
            var methodShape = new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[] includes)>, global::Bralebex.Core.Entities.Role>
            {
                Name = "Role_FindByIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Role,
                ParametersFactory = __CreateMethodParameters_IApiHub_444,
                MethodBaseFactory = __MethodInfo_IApiHub_444,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[] includes)>(default, 2, 1),
                MethodInvoker = static (api, state) => api.Role_FindByIdAsync(state.Arguments.id, state.Arguments.includes),
            };

            return methodShape;
        }

        /// <summary>
        /// Parameter shapes for Role_FindByIdAsync, ordered to match the (Guid id, string[]
        /// includes) tuple.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_444()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[] includes)>, global::System.Guid>
                {
                    // The Guid id is required and non-nullable, and sets no DefaultValue. Its
                    // holder slot starts as the empty Guid from the default tuple.
                    Position = 0,
                    Name = "id",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static state => state.Arguments.id,
                    Setter = static (ref state, value) => state.Arguments.id = value!,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_444()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[] includes)>, string[]>
                {
                    // includes is optional with a null default, the same as in Role_GetAllAsync.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    IsPublic = true,
                    Getter = static state => state.Arguments.includes,
                    Setter = static (ref state, value) => state.Arguments.includes = value!,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_444()?.GetParameters()[1],
                },
            };
        }

        /// <summary>
        /// Resolves Role_FindByIdAsync by the exact pair Guid and string[].
        /// </summary>
        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_444()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub)
                .GetMethod("Role_FindByIdAsync", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{typeof(global::System.Guid), typeof(string[])}, null);
        }

        /// <summary>
        /// Shape for Role_GetUpdatedSinceAsync. Its state is a (DateTime lastUpdatedUtc, string[]
        /// includes, bool includeDeleted) tuple, and it returns a List&lt;Role&gt; through the
        /// List_Role shape.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_445_Role_GetUpdatedSinceAsync()
        {
            var methodShape = new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime lastUpdatedUtc, string[] includes, bool includeDeleted)>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Role>>
            {
                Name = "Role_GetUpdatedSinceAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_Role,
                ParametersFactory = __CreateMethodParameters_IApiHub_445,
                MethodBaseFactory = __MethodInfo_IApiHub_445,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime lastUpdatedUtc, string[] includes, bool includeDeleted)>(default, 3, 1),
                MethodInvoker = static (api, state) => api.Role_GetUpdatedSinceAsync(state.Arguments.lastUpdatedUtc, state.Arguments.includes, state.Arguments.includeDeleted),
            };

            // Hands the finished shape back. Parameters and reflection info are produced later,
            // only when its factory delegates are called.
            return methodShape;
        }
    }
}
