/*
 * Describes asynchronous methods of the IApiHub interface as PolyType method shapes, so callers
 * can list their parameters and invoke them through delegates instead of reflection. Each method
 * gets a factory that builds its shape and points at two companions: a factory for its parameter
 * shapes and a static helper that finds the matching MethodBase by name and exact parameter types.
 * Arguments travel in a SmallArgumentState whose Arg0 is either the single argument or a
 * ValueTuple of all arguments in declaration order. Parameter getters and setters read and write
 * those tuple items, and the invoker unpacks the same items into the interface call, so Position,
 * tuple item and GetParameters index must stay aligned for every parameter.
 */
#nullable enable
namespace PolyType.SourceGenerator
{
    using global::Bralebex.Core.Entities;
    using global::Bralebex.Core.Filters;
    using global::Bralebex.Core.Interfaces;
    using System;
    using System.Buffers;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Collections.Immutable;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Numerics;
    using System.Reflection;
    using System.Threading;
    using PolyType;
    using PolyType.Abstractions;
    using PolyType.SourceGenModel;

    internal sealed partial class TypeShapeProvider_Bralebex_Core : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the shape for DocumentLine_AddAsync, which takes one DocumentLine and has the
        /// result type Guid. The shape stores delegates (ParametersFactory, MethodBaseFactory)
        /// rather than built objects, so parameter shapes and reflection data are made only when
        /// those delegates run.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_84_DocumentLine_AddAsync()
        {
            // Inside this initializer, IApiHub, Guid and DocumentLine used as values name members
            // of this provider, not the CLR types in the generic arguments. The state is seeded
            // with a null DocumentLine and the numbers 1 and 1, which line up with the one
            // parameter below and its one IsRequired flag. The invoker passes Arg0 straight to the
            // interface method and leaves cancellationToken unused.
            return new SourceGenMethodShape<IApiHub, SmallArgumentState<DocumentLine>, Guid>
            {
                Name = "DocumentLine_AddAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_84,
                MethodBaseFactory = __MethodInfo_IApiHub_84,
                ArgumentStateConstructor = static () => new(default(DocumentLine)!, 1, 1),
                MethodInvoker = new MethodInvoker<IApiHub, SmallArgumentState<DocumentLine>, Guid>(
                    static (IApiHub target, ref SmallArgumentState<DocumentLine> state, CancellationToken cancellationToken) => target.DocumentLine_AddAsync(state.Arg0!)),
            };
        }

        /// <summary>
        /// Builds the parameter list for DocumentLine_AddAsync. A one-argument method keeps its
        /// value directly in Arg0 with no tuple, so the getter and setter touch Arg0 itself.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_84()
        {
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<DocumentLine>, DocumentLine>
                {
                    // Position 0 has to agree with GetParameters()[0] in ReflectionInfoFactory and
                    // with Arg0 in the invoker. The parameter is marked required and non-nullable,
                    // and DefaultValue stays null because HasDefaultValue is not set.
                    Position = 0,
                    Name = "document",
                    ParameterType = DocumentLine,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arg0,
                    Setter = static (ref state, value) => state.Arg0 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_84()?.GetParameters()[0],
                },
            };
        }

        /// <summary>
        /// Finds DocumentLine_AddAsync by name together with the exact parameter list
        /// (DocumentLine), so an overload with other parameter types is not chosen. The flags cover
        /// public and non-public, instance and static members. When nothing matches, GetMethod
        /// returns null, and the ?. in ReflectionInfoFactory then yields a null parameter instead
        /// of throwing.
        /// </summary>
        private static MethodBase? __MethodInfo_IApiHub_84()
        {
            return typeof(IApiHub).GetMethod("DocumentLine_AddAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(DocumentLine) }, null);
        }

        /// <summary>
        /// Follows the same pattern as the AddAsync factory for DocumentLine_UpdateAsync: the same
        /// single-DocumentLine state with counts 1 and 1, and the same Guid result type. Only the
        /// name, the invoked method and the reflection helper differ.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_85_DocumentLine_UpdateAsync()
        {
            return new SourceGenMethodShape<IApiHub, SmallArgumentState<DocumentLine>, Guid>
            {
                Name = "DocumentLine_UpdateAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_85,
                MethodBaseFactory = __MethodInfo_IApiHub_85,
                ArgumentStateConstructor = static () => new(default(DocumentLine)!, 1, 1),
                MethodInvoker = new MethodInvoker<IApiHub, SmallArgumentState<DocumentLine>, Guid>(
                    static (IApiHub target, ref SmallArgumentState<DocumentLine> state, CancellationToken cancellationToken) => target.DocumentLine_UpdateAsync(state.Arg0!)),
            };
        }

        /// <summary>
        /// Same single-parameter layout as the AddAsync parameters. Name is a string literal, so
        /// renaming the interface parameter does not change it here.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_85()
        {
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<DocumentLine>, DocumentLine>
                {
                    Position = 0,
                    Name = "document",
                    ParameterType = DocumentLine,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arg0,
                    Setter = static (ref state, value) => state.Arg0 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_85()?.GetParameters()[0],
                },
            };
        }

        /// <summary>
        /// Resolves DocumentLine_UpdateAsync with the parameter list (DocumentLine). If no method
        /// matches, the result is null.
        /// </summary>
        private static MethodBase? __MethodInfo_IApiHub_85()
        {
            return typeof(IApiHub).GetMethod("DocumentLine_UpdateAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(DocumentLine) }, null);
        }

        /// <summary>
        /// Builds the shape for a two-argument method. The Guid id and the includes array travel
        /// together as a ValueTuple in Arg0, with Item1 holding the id and Item2 holding the array.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_86_DocumentLineAllocation_GetByDocumentLineIdAsync()
        {
            return new SourceGenMethodShape<IApiHub, SmallArgumentState<ValueTuple<Guid, string[]>>, global::System.Collections.Generic.List<DocumentLineAllocation>>
            {
                // The state is seeded with Guid.Empty and a null array plus the counts 2 and 1.
                // These match the two parameters below, of which only documentLineId is marked
                // IsRequired. The invoker passes Item1 and then Item2, which is the interface's
                // parameter order.
                Name = "DocumentLineAllocation_GetByDocumentLineIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_DocumentLineAllocation,
                ParametersFactory = __CreateMethodParameters_IApiHub_86,
                MethodBaseFactory = __MethodInfo_IApiHub_86,
                ArgumentStateConstructor = static () => new(new(default(Guid), default(string[])!), 2, 1),
                MethodInvoker = new MethodInvoker<IApiHub, SmallArgumentState<ValueTuple<Guid, string[]>>, global::System.Collections.Generic.List<DocumentLineAllocation>>(
                    static (IApiHub target, ref SmallArgumentState<ValueTuple<Guid, string[]>> state, CancellationToken cancellationToken) => target.DocumentLineAllocation_GetByDocumentLineIdAsync(state.Arg0.Item1, state.Arg0.Item2!)),
            };
        }

        /// <summary>
        /// Builds the two parameter shapes for DocumentLineAllocation_GetByDocumentLineIdAsync.
        /// Each one reads and writes its own tuple item inside Arg0.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_86()
        {
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<ValueTuple<Guid, string[]>>, Guid>
                {
                    // documentLineId is a required, non-nullable Guid at Position 0 bound to
                    // Item1. includes at Position 1 is optional with a null default, so a caller
                    // that never sets it leaves the seeded null in Item2.
                    Position = 0,
                    Name = "documentLineId",
                    ParameterType = Guid,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arg0.Item1,
                    Setter = static (ref state, value) => state.Arg0.Item1 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_86()?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<ValueTuple<Guid, string[]>>, string[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arg0.Item2,
                    Setter = static (ref state, value) => state.Arg0.Item2 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_86()?.GetParameters()[1],
                },
            };
        }

        /// <summary>
        /// Looks the method up by the type list (Guid, string[]), which follows the tuple order
        /// above. If the parameters are reordered, this array, the tuple type, the invoker, every
        /// Position and every GetParameters index must change together.
        /// </summary>
        private static MethodBase? __MethodInfo_IApiHub_86()
        {
            return typeof(IApiHub).GetMethod("DocumentLineAllocation_GetByDocumentLineIdAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(Guid), typeof(string[]) }, null);
        }

        /// <summary>
        /// Packs four arguments (search, filter, includes, includeDeleted) into one ValueTuple in
        /// Arg0. For example, Position 2 reads Item3, the invoker passes Item3 as the third
        /// argument, and ReflectionInfoFactory asks for GetParameters()[2], so all three refer to
        /// includes.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_87_DocumentType_GetAllAsync()
        {
            return new SourceGenMethodShape<IApiHub, SmallArgumentState<ValueTuple<string, DocumentTypeFilter, string[], bool>>, global::System.Collections.Generic.List<DocumentType>>
            {
                // The state is seeded with null, null, null and false, plus the counts 4 and 0.
                // That matches four parameters, none of them marked IsRequired, because each one
                // declares a default.
                Name = "DocumentType_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_DocumentType,
                ParametersFactory = __CreateMethodParameters_IApiHub_87,
                MethodBaseFactory = __MethodInfo_IApiHub_87,
                ArgumentStateConstructor = static () => new(new(default(string)!, default(DocumentTypeFilter)!, default(string[])!, false), 4, 0),
                MethodInvoker = new MethodInvoker<IApiHub, SmallArgumentState<ValueTuple<string, DocumentTypeFilter, string[], bool>>, global::System.Collections.Generic.List<DocumentType>>(
                    static (IApiHub target, ref SmallArgumentState<ValueTuple<string, DocumentTypeFilter, string[], bool>> state, CancellationToken cancellationToken) => target.DocumentType_GetAllAsync(state.Arg0.Item1, state.Arg0.Item2, state.Arg0.Item3!, state.Arg0.Item4)),
            };
        }

        /// <summary>
        /// Builds the four parameter shapes for DocumentType_GetAllAsync in Position order 0 to 3,
        /// each bound to the tuple item of the same rank.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_87()
        {
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<ValueTuple<string, DocumentTypeFilter, string[], bool>>, string>
                {
                    // search and filter are reference types without IsNonNullable, and each
                    // defaults to null. includeDeleted, further down, is the only non-nullable
                    // one. It sets HasDefaultValue without a DefaultValue entry, while the seeded
                    // state already holds false in that slot.
                    Position = 0,
                    Name = "search",
                    ParameterType = String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arg0.Item1,
                    Setter = static (ref state, value) => state.Arg0.Item1 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_87()?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<ValueTuple<string, DocumentTypeFilter, string[], bool>>, DocumentTypeFilter>
                {
                    Position = 1,
                    Name = "filter",
                    ParameterType = DocumentTypeFilter,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arg0.Item2,
                    Setter = static (ref state, value) => state.Arg0.Item2 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_87()?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<ValueTuple<string, DocumentTypeFilter, string[], bool>>, string[]>
                {
                    Position = 2,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arg0.Item3,
                    Setter = static (ref state, value) => state.Arg0.Item3 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_87()?.GetParameters()[2],
                },
                new SourceGenParameterShape<SmallArgumentState<ValueTuple<string, DocumentTypeFilter, string[], bool>>, bool>
                {
                    Position = 3,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref state) => state.Arg0.Item4,
                    Setter = static (ref state, value) => state.Arg0.Item4 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_87()?.GetParameters()[3],
                },
            };
        }

        /// <summary>
        /// The type array (string, DocumentTypeFilter, string[], bool) must keep the same order as
        /// the tuple items and the Positions. Otherwise the lookup misses and returns null.
        /// </summary>
        private static MethodBase? __MethodInfo_IApiHub_87()
        {
            return typeof(IApiHub).GetMethod("DocumentType_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(string), typeof(DocumentTypeFilter), typeof(string[]), typeof(bool) }, null);
        }

        /// <summary>
        /// Builds the shape for a three-argument method. It takes a required DateTime followed by
        /// the optional includes and includeDeleted, stored as Item1 to Item3 of the tuple in Arg0.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_88_DocumentType_GetUpdatedSinceAsync()
        {
            return new SourceGenMethodShape<IApiHub, SmallArgumentState<ValueTuple<DateTime, string[], bool>>, global::System.Collections.Generic.List<DocumentType>>
            {
                // The state is seeded with default(DateTime), a null array and false, plus the
                // counts 3 and 1. These match three parameters where only dateTime is marked
                // IsRequired.
                Name = "DocumentType_GetUpdatedSinceAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_DocumentType,
                ParametersFactory = __CreateMethodParameters_IApiHub_88,
                MethodBaseFactory = __MethodInfo_IApiHub_88,
                ArgumentStateConstructor = static () => new(new(default(DateTime), default(string[])!, false), 3, 1),
                MethodInvoker = new MethodInvoker<IApiHub, SmallArgumentState<ValueTuple<DateTime, string[], bool>>, global::System.Collections.Generic.List<DocumentType>>(
                    static (IApiHub target, ref SmallArgumentState<ValueTuple<DateTime, string[], bool>> state, CancellationToken cancellationToken) => target.DocumentType_GetUpdatedSinceAsync(state.Arg0.Item1, state.Arg0.Item2!, state.Arg0.Item3)),
            };
        }

        /// <summary>
        /// Builds the three parameter shapes for DocumentType_GetUpdatedSinceAsync. The getters and
        /// setters map Position 0, 1 and 2 to Item1, Item2 and Item3.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_88()
        {
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<ValueTuple<DateTime, string[], bool>>, DateTime>
                {
                    // dateTime is a value type, so it is non-nullable and carries no DefaultValue.
                    // It is the only argument a caller must supply, and until it is set the state
                    // holds default(DateTime).
                    Position = 0,
                    Name = "dateTime",
                    ParameterType = DateTime,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arg0.Item1,
                    Setter = static (ref state, value) => state.Arg0.Item1 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_88()?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<ValueTuple<DateTime, string[], bool>>, string[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arg0.Item2,
                    Setter = static (ref state, value) => state.Arg0.Item2 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_88()?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<ValueTuple<DateTime, string[], bool>>, bool>
                {
                    Position = 2,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref state) => state.Arg0.Item3,
                    Setter = static (ref state, value) => state.Arg0.Item3 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_88()?.GetParameters()[2],
                },
            };
        }

        /// <summary>
        /// Resolves DocumentType_GetUpdatedSinceAsync by the types (DateTime, string[], bool) in
        /// tuple order. Any mismatch yields null.
        /// </summary>
        private static MethodBase? __MethodInfo_IApiHub_88()
        {
            return typeof(IApiHub).GetMethod("DocumentType_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(DateTime), typeof(string[]), typeof(bool) }, null);
        }

        /// <summary>
        /// Builds the shape for a method whose two arguments, an includes array and a bool, travel
        /// as a ValueTuple in Arg0.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_89_DocumentStatus_GetAllAsync()
        {
            return new SourceGenMethodShape<IApiHub, SmallArgumentState<ValueTuple<string[], bool>>, global::System.Collections.Generic.List<DocumentStatus>>
            {
                // The state is seeded from default(ValueTuple<string[], bool>), which gives a null
                // array and false, with the counts 2 and 0. The invoker passes Item1 and then
                // Item2 and, like the others, leaves cancellationToken unused.
                Name = "DocumentStatus_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_DocumentStatus,
                ParametersFactory = __CreateMethodParameters_IApiHub_89,
                MethodBaseFactory = __MethodInfo_IApiHub_89,
                ArgumentStateConstructor = static () => new(default(ValueTuple<string[], bool>)!, 2, 0),
                MethodInvoker = new MethodInvoker<IApiHub, SmallArgumentState<ValueTuple<string[], bool>>, global::System.Collections.Generic.List<DocumentStatus>>(
                    static (IApiHub target, ref SmallArgumentState<ValueTuple<string[], bool>> state, CancellationToken cancellationToken) => target.DocumentStatus_GetAllAsync(state.Arg0.Item1!, state.Arg0.Item2)),
            };
        }
    }
}
