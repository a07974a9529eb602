namespace PolyType.SourceGenerator
{
    using global::PolyType;
    using global::PolyType.Abstractions;
    using global::PolyType.ReflectionProvider;
    using global::PolyType.SourceGenModel;
    using global::PolyType.Utilities;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Reflection;

    /// <summary>
    /// Provides a wrapping <see cref="ITypeShapeProvider"/> for all supported types defined in the <see cref="Bralebex.Core"/> module.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Bralebex_Core : SourceGenTypeShapeProvider
    {
        private IParameterShape[] __CreateMethodParameters_IApiHub_57() => [
                new SourceGenParameterShape<SmallArgumentState<(global::Bralebex.Core.Entities.DocumentLease DocumentLease, global::System.TimeSpan Ttl)>, global::Bralebex.Core.Entities.DocumentLease>
                {
                    Position = 0,
                    Name = "documentLease",
                    ParameterType = DocumentLease,
                    Kind = ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static state => ((SmallArgumentState<(global::Bralebex.Core.Entities.DocumentLease DocumentLease, global::System.TimeSpan Ttl)>)state).Value.DocumentLease,
                    Setter = static (ref state, value) => ((SmallArgumentState<(global::Bralebex.Core.Entities.DocumentLease DocumentLease, global::System.TimeSpan Ttl)>)state).Value.DocumentLease = value!,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_57()?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::Bralebex.Core.Entities.DocumentLease DocumentLease, global::System.TimeSpan Ttl)>, global::System.TimeSpan>
                {
                    Position = 1,
                    Name = "ttl",
                    ParameterType = TimeSpan,
                    Kind = ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static state => ((SmallArgumentState<(global::Bralebex.Core.Entities.DocumentLease DocumentLease, global::System.TimeSpan Ttl)>)state).Value.Ttl,
                    Setter = static (ref state, value) => ((SmallArgumentState<(global::Bralebex.Core.Entities.DocumentLease DocumentLease, global::System.TimeSpan Ttl)>)state).Value.Ttl = value!,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_57()?.GetParameters()[1],
                },
            ];

        private static System.Reflection.MethodBase? __MethodInfo_IApiHub_57() => typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("DocumentLease_RenewAsync", global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::Bralebex.Core.Entities.DocumentLease), typeof(global::System.TimeSpan)], null);

        private IMethodShape __CreateMethod_IApiHub_58_DocumentLease_ReleaseAsync() => new SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, SmallArgumentState<global::Bralebex.Core.Entities.DocumentLease>, bool>
        {
            Name = "DocumentLease_ReleaseAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = Boolean,
            ParametersFactory = __CreateMethodParameters_IApiHub_58,
            MethodBaseFactory = __MethodInfo_IApiHub_58,
            ArgumentStateConstructor = static () => new SmallArgumentState<global::Bralebex.Core.Entities.DocumentLease>(null!, 1, 1),
            MethodInvoker = static (target, state) => target.DocumentLease_ReleaseAsync(((SmallArgumentState<global::Bralebex.Core.Entities.DocumentLease>)state).Value),
        };

        private IParameterShape[] __CreateMethodParameters_IApiHub_58() => [
                new SourceGenParameterShape<SmallArgumentState<global::Bralebex.Core.Entities.DocumentLease>, global::Bralebex.Core.Entities.DocumentLease>
                {
                    Position = 0,
                    Name = "documentLease",
                    ParameterType = DocumentLease,
                    Kind = ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static state => ((SmallArgumentState<global::Bralebex.Core.Entities.DocumentLease>)state).Value,
                    Setter = static (ref state, value) => ((SmallArgumentState<global::Bralebex.Core.Entities.DocumentLease>)state).Value = value!,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_58()?.GetParameters()[0],
                },
            ];

        private static System.Reflection.MethodBase? __MethodInfo_IApiHub_58() => typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("DocumentLease_ReleaseAsync", global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::Bralebex.Core.Entities.DocumentLease)], null);

        private IMethodShape __CreateMethod_IApiHub_59_DocumentLease_ForceAcquireAsync() => new SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, SmallArgumentState<(global::System.Guid DocumentId, global::System.Guid TerminalId, global::System.TimeSpan Ttl)>, global::Bralebex.Core.Entities.DocumentLease>
        {
            Name = "DocumentLease_ForceAcquireAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = DocumentLease,
            ParametersFactory = __CreateMethodParameters_IApiHub_59,
            MethodBaseFactory = __MethodInfo_IApiHub_59,
            ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.Guid DocumentId, global::System.Guid TerminalId, global::System.TimeSpan Ttl)>(default, 3, 7),
            MethodInvoker = static (target, state) => target.DocumentLease_ForceAcquireAsync(((SmallArgumentState<(global::System.Guid DocumentId, global::System.Guid TerminalId, global::System.TimeSpan Ttl)>)state).Value.DocumentId, ((SmallArgumentState<(global::System.Guid DocumentId, global::System.Guid TerminalId, global::System.TimeSpan Ttl)>)state).Value.TerminalId, ((SmallArgumentState<(global::System.Guid DocumentId, global::System.Guid TerminalId, global::System.TimeSpan Ttl)>)state).Value.Ttl),
        };

        private IParameterShape[] __CreateMethodParameters_IApiHub_59() => [
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid DocumentId, global::System.Guid TerminalId, global::System.TimeSpan Ttl)>, global::System.Guid>
                {
                    Position = 0,
                    Name = "documentId",
                    ParameterType = Guid,
                    Kind = ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static state => ((SmallArgumentState<(global::System.Guid DocumentId, global::System.Guid TerminalId, global::System.TimeSpan Ttl)>)state).Value.DocumentId,
                    Setter = static (ref state, value) => ((SmallArgumentState<(global::System.Guid DocumentId, global::System.Guid TerminalId, global::System.TimeSpan Ttl)>)state).Value.DocumentId = value!,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_59()?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid DocumentId, global::System.Guid TerminalId, global::System.TimeSpan Ttl)>, global::System.Guid>
                {
                    Position = 1,
                    Name = "terminalId",
                    ParameterType = Guid,
                    Kind = ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static state => ((SmallArgumentState<(global::System.Guid DocumentId, global::System.Guid TerminalId, global::System.TimeSpan Ttl)>)state).Value.TerminalId,
                    Setter = static (ref state, value) => ((SmallArgumentState<(global::System.Guid DocumentId, global::System.Guid TerminalId, global::System.TimeSpan Ttl)>)state).Value.TerminalId = value!,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_59()?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid DocumentId, global::System.Guid TerminalId, global::System.TimeSpan Ttl)>, global::System.TimeSpan>
                {
                    Position = 2,
                    Name = "ttl",
                    ParameterType = TimeSpan,
                    Kind = ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static state => ((SmallArgumentState<(global::System.Guid DocumentId, global::System.Guid TerminalId, global::System.TimeSpan Ttl)>)state).Value.Ttl,
                    Setter = static (ref state, value) => ((SmallArgumentState<(global::System.Guid DocumentId, global::System.Guid TerminalId, global::System.TimeSpan Ttl)>)state).Value.Ttl = value!,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_59()?.GetParameters()[2],
                },
            ];

        private static System.Reflection.MethodBase? __MethodInfo_IApiHub_59() => typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("DocumentLease_ForceAcquireAsync", global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.TimeSpan)], null);

        private IMethodShape __CreateMethod_IApiHub_60_Document_GetAllAsync() => new SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, SmallArgumentState<(string Search, global::Bralebex.Core.Filters.DocumentFilter Filter, string[] Includes, bool IncludeDeleted)>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Document>>
        {
            Name = "Document_GetAllAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = List_Document,
            ParametersFactory = __CreateMethodParameters_IApiHub_60,
            MethodBaseFactory = __MethodInfo_IApiHub_60,
            ArgumentStateConstructor = static () => new SmallArgumentState<(string Search, global::Bralebex.Core.Filters.DocumentFilter Filter, string[] Includes, bool IncludeDeleted)>(default, 4, 0),
            MethodInvoker = static (target, state) => target.Document_GetAllAsync(((SmallArgumentState<(string Search, global::Bralebex.Core.Filters.DocumentFilter Filter, string[] Includes, bool IncludeDeleted)>)state).Value.Search, ((SmallArgumentState<(string Search, global::Bralebex.Core.Filters.DocumentFilter Filter, string[] Includes, bool IncludeDeleted)>)state).Value.Filter, ((SmallArgumentState<(string Search, global::Bralebex.Core.Filters.DocumentFilter Filter, string[] Includes, bool IncludeDeleted)>)state).Value.Includes, ((SmallArgumentState<(string Search, global::Bralebex.Core.Filters.DocumentFilter Filter, string[] Includes, bool IncludeDeleted)>)state).Value.IncludeDeleted),
        };

        private IParameterShape[] __CreateMethodParameters_IApiHub_60() => [
                new SourceGenParameterShape<SmallArgumentState<(string Search, global::Bralebex.Core.Filters.DocumentFilter Filter, string[] Includes, bool IncludeDeleted)>, string>
                {
                    Position = 0,
                    Name = "search",
                    ParameterType = String,
                    Kind = ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static state => ((SmallArgumentState<(string Search, global::Bralebex.Core.Filters.DocumentFilter Filter, string[] Includes, bool IncludeDeleted)>)state).Value.Search,
                    Setter = static (ref state, value) => ((SmallArgumentState<(string Search, global::Bralebex.Core.Filters.DocumentFilter Filter, string[] Includes, bool IncludeDeleted)>)state).Value.Search = value!,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_60()?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(string Search, global::Bralebex.Core.Filters.DocumentFilter Filter, string[] Includes, bool IncludeDeleted)>, global::Bralebex.Core.Filters.DocumentFilter>
                {
                    Position = 1,
                    Name = "filter",
                    ParameterType = DocumentFilter,
                    Kind = ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static state => ((SmallArgumentState<(string Search, global::Bralebex.Core.Filters.DocumentFilter Filter, string[] Includes, bool IncludeDeleted)>)state).Value.Filter,
                    Setter = static (ref state, value) => ((SmallArgumentState<(string Search, global::Bralebex.Core.Filters.DocumentFilter Filter, string[] Includes, bool IncludeDeleted)>)state).Value.Filter = value!,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_60()?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(string Search, global::Bralebex.Core.Filters.DocumentFilter Filter, string[] Includes, bool IncludeDeleted)>, string[]>
                {
                    Position = 2,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static state => ((SmallArgumentState<(string Search, global::Bralebex.Core.Filters.DocumentFilter Filter, string[] Includes, bool IncludeDeleted)>)state).Value.Includes,
                    Setter = static (ref state, value) => ((SmallArgumentState<(string Search, global::Bralebex.Core.Filters.DocumentFilter Filter, string[] Includes, bool IncludeDeleted)>)state).Value.Includes = value!,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_60()?.GetParameters()[2],
                },
                new SourceGenParameterShape<SmallArgumentState<(string Search, global::Bralebex.Core.Filters.DocumentFilter Filter, string[] Includes, bool IncludeDeleted)>, bool>
                {
                    Position = 3,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = ParameterKind.Parameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static state => ((SmallArgumentState<(string Search, global::Bralebex.Core.Filters.DocumentFilter Filter, string[] Includes, bool IncludeDeleted)>)state).Value.IncludeDeleted,
                    Setter = static (ref state, value) => ((SmallArgumentState<(string Search, global::Bralebex.Core.Filters.DocumentFilter Filter, string[] Includes, bool IncludeDeleted)>)state).Value.IncludeDeleted = value!,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_60()?.GetParameters()[3],
                },
            ];

        private static System.Reflection.MethodBase? __MethodInfo_IApiHub_60() => typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Document_GetAllAsync", global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(string), typeof(global::Bralebex.Core.Filters.DocumentFilter), typeof(string[]), typeof(bool)], null);

        private IMethodShape __CreateMethod_IApiHub_61_Document_GetCountAsync() => new SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, SmallArgumentState<(global::Bralebex.Core.Filters.DocumentFilter Filter, bool IncludeDeleted)>, int>
        {
            Name = "Document_GetCountAsync",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = Int32,
            ParametersFactory = __CreateMethodParameters_IApiHub_61,
            MethodBaseFactory = __MethodInfo_IApiHub_61,
            ArgumentStateConstructor = static () => new SmallArgumentState<(global::Bralebex.Core.Filters.DocumentFilter Filter, bool IncludeDeleted)>(default, 2, 0),
            MethodInvoker = static (target, state) => target.Document_GetCountAsync(((SmallArgumentState<(global::Bralebex.Core.Filters.DocumentFilter Filter, bool IncludeDeleted)>)state).Value.Filter, ((SmallArgumentState<(global::Bralebex.Core.Filters.DocumentFilter Filter, bool IncludeDeleted)>)state).Value.IncludeDeleted),
        };

        private IParameterShape[] __CreateMethodParameters_IApiHub_61() => [
                new SourceGenParameterShape<SmallArgumentState<(global::Bralebex.Core.Filters.DocumentFilter Filter, bool IncludeDeleted)>, global::Bralebex.Core.Filters.DocumentFilter>
                {
                    Position = 0,
                    Name = "filter",
                    ParameterType = DocumentFilter,
                    Kind = ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static state => ((SmallArgumentState<(global::Bralebex.Core.Filters.DocumentFilter Filter, bool IncludeDeleted)>)state).Value.Filter,
                    Setter = static (ref state, value) => ((SmallArgumentState<(global::Bralebex.Core.Filters.DocumentFilter Filter, bool IncludeDeleted)>)state).Value.Filter = value!,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_61()?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::Bralebex.Core.Filters.DocumentFilter Filter, bool IncludeDeleted)>, bool>
                {
                    Position = 1,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = ParameterKind.Parameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static state => ((SmallArgumentState<(global::Bralebex.Core.Filters.DocumentFilter Filter, bool IncludeDeleted)>)state).Value.IncludeDeleted,
                    Setter = static (ref state, value) => ((SmallArgumentState<(global::Bralebex.Core.Filters.DocumentFilter Filter, bool IncludeDeleted)>)state).Value.IncludeDeleted = value!,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_61()?.GetParameters()[1],
                },
            ];

        private static System.Reflection.MethodBase? __MethodInfo_IApiHub_61() => typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Document_GetCountAsync", global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, [typeof(global::Bralebex.Core.Filters.DocumentFilter), typeof(bool)], null);

        private IMethodShape __CreateMethod_IApiHub_62_Document_GetDocumentWithRelatedList() => new SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, SmallArgumentState<(global::System.Guid DocumentId, string[] RelatedEntities)>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Document>>
        {
            Name = "Document_GetDocumentWithRelatedList",
            IsPublic = true,
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = List_Document,
            ParametersFactory = __CreateMethodParameters_IApiHub_62,
            MethodBaseFactory = __MethodInfo_IApiHub_62,
            ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.Guid DocumentId, string[] RelatedEntities)>(default, 2, 1),
            MethodInvoker = static (target, state) => target.Document_GetDocumentWithRelatedList(((SmallArgumentState<(global::System.Guid DocumentId, string[] RelatedEntities)>)state).Value.DocumentId, ((SmallArgumentState<(global::System.Guid DocumentId, string[] RelatedEntities)>)state).Value.RelatedEntities),
        };
    }
}
