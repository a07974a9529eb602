/*
 * Describes five document methods of the IApiHub interface to PolyType as method and parameter
 * shapes, so a caller can fill arguments by position and invoke each method without reflection.
 * Each method shape points to a parameter factory and a MethodInfo lookup. Its argument-state
 * constructor creates a tuple, or a single value, which the parameter setters fill, and its
 * invoker unpacks that state into a direct, awaited interface call. Reflection runs only when a
 * ReflectionInfoFactory or MethodBaseFactory is called, and for
 * Document_GetDocumentWithRelatedList only the parameter shapes and that lookup are given here.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using PolyType;
using PolyType.Abstractions;
using PolyType.SourceGenModel;

#pragma warning disable CS0108, CS0162
#nullable enable annotations
#nullable disable warnings
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the two parameter shapes for Document_GetDocumentWithRelatedList; their getters
        /// and setters read and write the (Guid, string[]) tuple held in the argument state, so
        /// Position 0 maps to Item1 and Position 1 maps to Item2.
        /// </summary>
        private PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_62()
        {
            // A fresh array and fresh shape objects are created on every call of this factory.
            return new PolyType.Abstractions.IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, string[])>, global::System.Guid>
                {
                    // id is a non-nullable Guid with no default, so it is marked required; the
                    // index 0 used by its ReflectionInfoFactory has to stay equal to Position.
                    Position = 0,
                    Name = "id",
                    ParameterType = Guid,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_62()?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, string[])>, string[]>
                {
                    // includes has a default of null and is not marked required, so a caller may
                    // leave Item2 unset and this shape reports null as its default.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null!,
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_62()?.GetParameters()[1],
                },
            };
        }

        /// <summary>
        /// Looks up the interface method by name and by the exact parameter types (Guid, string[]),
        /// so an overload with other parameter types is not picked; the binding flags cover public,
        /// non-public, instance and static members.
        /// </summary>
        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_62()
        {
            // The null-forgiving operator only silences the nullable warning; GetMethod still
            // returns null when nothing matches, and the ?. in each ReflectionInfoFactory then
            // yields null instead of calling GetParameters.
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Document_GetDocumentWithRelatedList", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.Guid), typeof(string[]) }, null)!;
        }

        /// <summary>
        /// Builds the shape for Document_SyncManyAsync, which takes one List&lt;Document&gt; and
        /// returns a task with no result; with a single parameter the argument state holds the list
        /// itself rather than a tuple.
        /// </summary>
        private PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_63_Document_SyncManyAsync()
        {
            // Unit is the result type used for a method with no return value, matching IsVoidLike
            // below; the argument state starts with a null list, a count of 1 and a last value of
            // 1, which has bit 0 set for the one parameter marked IsRequired.
            return new SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, SmallArgumentState<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Document>>, PolyType.Abstractions.Unit>
            {
                // This name and the string passed to GetMethod in __MethodInfo_IApiHub_63 both
                // identify the same interface member, so they must change together.
                Name = "Document_SyncManyAsync",
                IsPublic = true,
                IsVoidLike = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Unit,
                ParametersFactory = __CreateMethodParameters_IApiHub_63,
                MethodBaseFactory = __MethodInfo_IApiHub_63,
                ArgumentStateConstructor = static () => new(null!, 1, 1),
                MethodInvoker = static (ref target, ref state) =>
                {
                    // state.Arguments is read once here, before any await, so the local function
                    // keeps its own reference to the list even if the state is reset afterwards;
                    // target! assumes the invoker is handed a hub instance.
                    return InvokeAsync(target!, state.Arguments);

                    // A static local async function is used because the lambda returns a
                    // ValueTask<Unit>, and the interface call has to be awaited before a Unit can
                    // be produced.
                    static async global::System.Threading.Tasks.ValueTask<PolyType.Abstractions.Unit> InvokeAsync(global::Bralebex.Core.Interfaces.IApiHub hub, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Document> documents)
                    {
                        // Any exception from Document_SyncManyAsync surfaces through the returned
                        // ValueTask rather than being thrown from the invoker itself.
                        await hub.Document_SyncManyAsync(documents);
                        // default(Unit) is the only value returned and tells the caller the call
                        // has finished.
                        return default;
                    }
                },
            };
        }

        /// <summary>
        /// One parameter shape; because the argument state is the list itself, the getter and
        /// setter read and write state.Arguments directly, with no tuple item.
        /// </summary>
        private PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_63()
        {
            return new PolyType.Abstractions.IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Document>>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Document>>
                {
                    // documents is marked required and non-nullable, and the index 0 in its
                    // ReflectionInfoFactory matches Position 0.
                    Position = 0,
                    Name = "documents",
                    ParameterType = List_Document,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null!,
                    Getter = static (ref state) => state.Arguments,
                    Setter = static (ref state, value) => state.Arguments = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_63()?.GetParameters()[0],
                },
            };
        }

        /// <summary>
        /// Resolves Document_SyncManyAsync by its single List&lt;Document&gt; parameter type; the
        /// generic type has to match exactly, so a List of another element type is not matched.
        /// </summary>
        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_63()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Document_SyncManyAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Document>) }, null)!;
        }

        /// <summary>
        /// Builds the shape for Document_GetLastDateAsync, which takes two nullable Guids and
        /// yields a nullable DateTime; both arguments live in a (Guid?, Guid?) tuple.
        /// </summary>
        private PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_64_Document_GetLastDateAsync()
        {
            // The argument state starts as (null, null) with a count of 2 and a last value of 3,
            // binary 11, one bit for each of the two parameters marked IsRequired.
            return new SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, SmallArgumentState<(global::System.Guid?, global::System.Guid?)>, global::System.DateTime?>
            {
                // IsVoidLike is left unset here, unlike Document_SyncManyAsync, because this
                // method returns a DateTime? value.
                Name = "Document_GetLastDateAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Nullable_DateTime,
                ParametersFactory = __CreateMethodParameters_IApiHub_64,
                MethodBaseFactory = __MethodInfo_IApiHub_64,
                ArgumentStateConstructor = static () => new((default, default), 2, 3),
                MethodInvoker = static (ref target, ref state) =>
                {
                    // The tuple is a value type and is copied into the local function before the
                    // first await, so the call uses the values set at invocation time.
                    return InvokeAsync(target!, state.Arguments);

                    static async global::System.Threading.Tasks.ValueTask<global::System.DateTime?> InvokeAsync(global::Bralebex.Core.Interfaces.IApiHub hub, (global::System.Guid?, global::System.Guid?) arguments)
                    {
                        // The awaited DateTime? is returned unchanged, including null.
                        return await hub.Document_GetLastDateAsync(arguments.Item1, arguments.Item2);
                    }
                },
            };
        }

        /// <summary>
        /// Both Guid? parameters are marked IsRequired but not IsNonNullable, so a caller must
        /// supply each one yet may supply null.
        /// </summary>
        private PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_64()
        {
            return new PolyType.Abstractions.IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid?, global::System.Guid?)>, global::System.Guid?>
                {
                    // documentTypeId maps to Item1 and to index 0 of the reflected parameters.
                    Position = 0,
                    Name = "documentTypeId",
                    ParameterType = Nullable_Guid,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_64()?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid?, global::System.Guid?)>, global::System.Guid?>
                {
                    // seriesId maps to Item2 and uses the same Nullable_Guid type shape as
                    // documentTypeId.
                    Position = 1,
                    Name = "seriesId",
                    ParameterType = Nullable_Guid,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_64()?.GetParameters()[1],
                },
            };
        }

        /// <summary>
        /// Both parameter types are Guid?, so the type array holds typeof(Guid?) twice, in
        /// parameter order.
        /// </summary>
        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_64()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Document_GetLastDateAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.Guid?), typeof(global::System.Guid?) }, null)!;
        }

        /// <summary>
        /// Builds the shape for Document_GetLastUpdatedAtAsync, with three optional parameters held
        /// in a (Guid?, Guid?, bool) tuple and a nullable DateTime result.
        /// </summary>
        private PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_65_Document_GetLastUpdatedAtAsync()
        {
            // The state starts as (null, null, false) with a count of 3 and a last value of 0: no
            // parameter of this method is marked IsRequired, so every argument may be left unset.
            return new SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, SmallArgumentState<(global::System.Guid?, global::System.Guid?, bool)>, global::System.DateTime?>
            {
                Name = "Document_GetLastUpdatedAtAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Nullable_DateTime,
                ParametersFactory = __CreateMethodParameters_IApiHub_65,
                MethodBaseFactory = __MethodInfo_IApiHub_65,
                ArgumentStateConstructor = static () => new((default, default, false), 3, 0),
                MethodInvoker = static (ref target, ref state) =>
                {
                    return InvokeAsync(target!, state.Arguments);

                    // Takes the whole tuple as one argument and spreads its items into the
                    // interface call.
                    static async global::System.Threading.Tasks.ValueTask<global::System.DateTime?> InvokeAsync(global::Bralebex.Core.Interfaces.IApiHub hub, (global::System.Guid?, global::System.Guid?, bool) arguments)
                    {
                        // Item3 is passed as includeDeleted, so the tuple order must follow the
                        // interface method's parameter order.
                        return await hub.Document_GetLastUpdatedAtAsync(arguments.Item1, arguments.Item2, arguments.Item3);
                    }
                },
            };
        }

        /// <summary>
        /// All three parameters report HasDefaultValue with no DefaultValue assigned here, and none
        /// of them is marked required.
        /// </summary>
        private PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_65()
        {
            return new PolyType.Abstractions.IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid?, global::System.Guid?, bool)>, global::System.Guid?>
                {
                    // seriesId is Item1 here, whereas in Document_GetUpdatedSinceAsync the same
                    // name is Item2; each method's tuple follows its own parameter order.
                    Position = 0,
                    Name = "seriesId",
                    ParameterType = Nullable_Guid,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_65()?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid?, global::System.Guid?, bool)>, global::System.Guid?>
                {
                    // destinationLocationId is Item2 and a nullable Guid, so null is a valid value
                    // for it.
                    Position = 1,
                    Name = "destinationLocationId",
                    ParameterType = Nullable_Guid,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_65()?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid?, global::System.Guid?, bool)>, bool>
                {
                    // includeDeleted is the only parameter of this method marked IsNonNullable,
                    // since bool cannot be null; the argument state starts it at false.
                    Position = 2,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref state) => state.Arguments.Item3,
                    Setter = static (ref state, value) => state.Arguments.Item3 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_65()?.GetParameters()[2],
                },
            };
        }

        /// <summary>
        /// Resolves by (Guid?, Guid?, bool) in that order; if the interface method's parameter
        /// types differ, this lookup finds no match.
        /// </summary>
        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_65()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Document_GetLastUpdatedAtAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.Guid?), typeof(global::System.Guid?), typeof(bool) }, null)!;
        }

        /// <summary>
        /// Builds the shape for Document_GetUpdatedSinceAsync, with five parameters in a (DateTime,
        /// Guid?, Guid?, string[], bool) tuple and a List&lt;Document&gt; result.
        /// </summary>
        private PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_66_Document_GetUpdatedSinceAsync()
        {
            // The state starts as (default DateTime, null, null, null, false) with a count of 5
            // and a last value of 3, binary 00011: only dateTime and seriesId, at Positions 0 and
            // 1, are marked IsRequired.
            return new SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, SmallArgumentState<(global::System.DateTime, global::System.Guid?, global::System.Guid?, string[], bool)>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Document>>
            {
                Name = "Document_GetUpdatedSinceAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_Document,
                ParametersFactory = __CreateMethodParameters_IApiHub_66,
                MethodBaseFactory = __MethodInfo_IApiHub_66,
                ArgumentStateConstructor = static () => new((default, default, default, null, false), 5, 3),
                MethodInvoker = static (ref target, ref state) =>
                {
                    // The five-item tuple is copied out of the state before the await, as in the
                    // other invokers.
                    return InvokeAsync(target!, state.Arguments);

                    static async global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Document>> InvokeAsync(global::Bralebex.Core.Interfaces.IApiHub hub, (global::System.DateTime, global::System.Guid?, global::System.Guid?, string[], bool) arguments)
                    {
                        // Items 1 to 5 are passed in Position order, and the returned list is
                        // handed back as is.
                        return await hub.Document_GetUpdatedSinceAsync(arguments.Item1, arguments.Item2, arguments.Item3, arguments.Item4, arguments.Item5);
                    }
                },
            };
        }

        /// <summary>
        /// Five parameter shapes: the two required ones come first, followed by three that have
        /// defaults.
        /// </summary>
        private PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_66()
        {
            return new PolyType.Abstractions.IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(global::System.DateTime, global::System.Guid?, global::System.Guid?, string[], bool)>, global::System.DateTime>
                {
                    // dateTime is a required, non-nullable DateTime; the state holds
                    // default(DateTime) from the constructor until its setter runs.
                    Position = 0,
                    Name = "dateTime",
                    ParameterType = DateTime,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_66()?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.DateTime, global::System.Guid?, global::System.Guid?, string[], bool)>, global::System.Guid?>
                {
                    // seriesId is required but nullable, so null is an accepted value that still
                    // has to be supplied.
                    Position = 1,
                    Name = "seriesId",
                    ParameterType = Nullable_Guid,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_66()?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.DateTime, global::System.Guid?, global::System.Guid?, string[], bool)>, global::System.Guid?>
                {
                    // destinationLocationId has a default and is not required, which matches bit 2
                    // being clear in the value 3 given to the argument state.
                    Position = 2,
                    Name = "destinationLocationId",
                    ParameterType = Nullable_Guid,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref state) => state.Arguments.Item3,
                    Setter = static (ref state, value) => state.Arguments.Item3 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_66()?.GetParameters()[2],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.DateTime, global::System.Guid?, global::System.Guid?, string[], bool)>, string[]>
                {
                    // includes defaults to null, the same value the argument state starts with for
                    // Item4.
                    Position = 3,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null!,
                    Getter = static (ref state) => state.Arguments.Item4,
                    Setter = static (ref state, value) => state.Arguments.Item4 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_66()?.GetParameters()[3],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.DateTime, global::System.Guid?, global::System.Guid?, string[], bool)>, global::System.Boolean>
                {
                    // includeDeleted is typed as System.Boolean, the same type as bool, and the
                    // state starts it at false.
                    Position = 4,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref state) => state.Arguments.Item5,
                    Setter = static (ref state, value) => state.Arguments.Item5 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_66()?.GetParameters()[4],
                },
            };
        }

        /// <summary>
        /// Resolves by all five parameter types in order; the index each ReflectionInfoFactory
        /// passes to GetParameters relies on that same order.
        /// </summary>
        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_66()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Document_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.DateTime), typeof(global::System.Guid?), typeof(global::System.Guid?), typeof(string[]), typeof(bool) }, null)!;
        }
    }
}
