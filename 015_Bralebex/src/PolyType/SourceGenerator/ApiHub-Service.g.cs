#pragma warning disable
#nullable enable
namespace PolyType.SourceGenerator
{
    /// <summary>Provides a <see cref="global::PolyType.ITypeShapeProvider"/> implementation for types in assembly &quot;Bralebex.Core&quot;.</summary>
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_89()
        {
            return 
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string[]? includes, bool includeDeleted)>, string[]?>
                {
                    Position = 0,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref obj) => obj.Arguments.includes,
                    Setter = static (ref obj, value) => obj.Arguments.includes = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_89()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string[]? includes, bool includeDeleted)>, bool>
                {
                    Position = 1,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref obj) => obj.Arguments.includeDeleted,
                    Setter = static (ref obj, value) => obj.Arguments.includeDeleted = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_89()?.GetParameters()[1],
                },
            ];
        }

        private static global::System.Reflection.MethodBase? __MethodInfo_IApiHub_89() => 
            typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("DocumentStatus_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(string[]), typeof(bool), }, null);

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_90_DocumentTypeDocumentStatusMapping_FindByIdAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? includes)>, global::Bralebex.Core.Entities.DocumentTypeDocumentStatusMapping>
            {
                Name = "DocumentTypeDocumentStatusMapping_FindByIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = DocumentTypeDocumentStatusMapping,
                ParametersFactory = __CreateMethodParameters_IApiHub_90,
                MethodBaseFactory = __MethodInfo_IApiHub_90,
                ArgumentStateConstructor = static () => new((default, null), 2, 1UL), 
                MethodInvoker = static (global::Bralebex.Core.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? includes)> args) => target!.DocumentTypeDocumentStatusMapping_FindByIdAsync(args.Arguments.id, args.Arguments.includes), 
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_90()
        {
            return 
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? includes)>, global::System.Guid>
                {
                    Position = 0,
                    Name = "id",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref obj) => obj.Arguments.id,
                    Setter = static (ref obj, value) => obj.Arguments.id = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_90()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[]? includes)>, string[]?>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref obj) => obj.Arguments.includes,
                    Setter = static (ref obj, value) => obj.Arguments.includes = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_90()?.GetParameters()[1],
                },
            ];
        }

        private static global::System.Reflection.MethodBase? __MethodInfo_IApiHub_90() => 
            typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("DocumentTypeDocumentStatusMapping_FindByIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.Guid), typeof(string[]), }, null);

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_91_DocumentTypeDocumentStatusMapping_GetAllAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(string[]? includes, bool includeDeleted)>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentTypeDocumentStatusMapping>>
            {
                Name = "DocumentTypeDocumentStatusMapping_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_DocumentTypeDocumentStatusMapping,
                ParametersFactory = __CreateMethodParameters_IApiHub_91,
                MethodBaseFactory = __MethodInfo_IApiHub_91,
                ArgumentStateConstructor = static () => new((null, false), 2, 0UL), 
                MethodInvoker = static (global::Bralebex.Core.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<(string[]? includes, bool includeDeleted)> args) => target!.DocumentTypeDocumentStatusMapping_GetAllAsync(args.Arguments.includes, args.Arguments.includeDeleted), 
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_91()
        {
            return 
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string[]? includes, bool includeDeleted)>, string[]?>
                {
                    Position = 0,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref obj) => obj.Arguments.includes,
                    Setter = static (ref obj, value) => obj.Arguments.includes = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_91()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string[]? includes, bool includeDeleted)>, bool>
                {
                    Position = 1,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref obj) => obj.Arguments.includeDeleted,
                    Setter = static (ref obj, value) => obj.Arguments.includeDeleted = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_91()?.GetParameters()[1],
                },
            ];
        }

        private static global::System.Reflection.MethodBase? __MethodInfo_IApiHub_91() => 
            typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("DocumentTypeDocumentStatusMapping_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(string[]), typeof(bool), }, null);

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_92_DocumentTypeDocumentStatusMapping_GetByDocumentTypeIdAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid documentTypeId, string[]? includes)>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentTypeDocumentStatusMapping>>
            {
                Name = "DocumentTypeDocumentStatusMapping_GetByDocumentTypeIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_DocumentTypeDocumentStatusMapping,
                ParametersFactory = __CreateMethodParameters_IApiHub_92,
                MethodBaseFactory = __MethodInfo_IApiHub_92,
                ArgumentStateConstructor = static () => new((default, null), 2, 1UL), 
                MethodInvoker = static (global::Bralebex.Core.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid documentTypeId, string[]? includes)> args) => target!.DocumentTypeDocumentStatusMapping_GetByDocumentTypeIdAsync(args.Arguments.documentTypeId, args.Arguments.includes), 
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_92()
        {
            return 
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid documentTypeId, string[]? includes)>, global::System.Guid>
                {
                    Position = 0,
                    Name = "documentTypeId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref obj) => obj.Arguments.documentTypeId,
                    Setter = static (ref obj, value) => obj.Arguments.documentTypeId = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_92()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid documentTypeId, string[]? includes)>, string[]?>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref obj) => obj.Arguments.includes,
                    Setter = static (ref obj, value) => obj.Arguments.includes = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_92()?.GetParameters()[1],
                },
            ];
        }

        private static global::System.Reflection.MethodBase? __MethodInfo_IApiHub_92() => 
            typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("DocumentTypeDocumentStatusMapping_GetByDocumentTypeIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.Guid), typeof(string[]), }, null);

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_93_DocumentTypeDocumentStatusMapping_GetUpdatedSinceAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, string[]? includes, bool includeDeleted)>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentTypeDocumentStatusMapping>>
            {
                Name = "DocumentTypeDocumentStatusMapping_GetUpdatedSinceAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_DocumentTypeDocumentStatusMapping,
                ParametersFactory = __CreateMethodParameters_IApiHub_93,
                MethodBaseFactory = __MethodInfo_IApiHub_93,
                ArgumentStateConstructor = static () => new((default, null, false), 3, 1UL), 
                MethodInvoker = static (global::Bralebex.Core.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, string[]? includes, bool includeDeleted)> args) => target!.DocumentTypeDocumentStatusMapping_GetUpdatedSinceAsync(args.Arguments.dateTime, args.Arguments.includes, args.Arguments.includeDeleted), 
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_93()
        {
            return 
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, string[]? includes, bool includeDeleted)>, global::System.DateTime>
                {
                    Position = 0,
                    Name = "dateTime",
                    ParameterType = DateTime,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref obj) => obj.Arguments.dateTime,
                    Setter = static (ref obj, value) => obj.Arguments.dateTime = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_93()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, string[]? includes, bool includeDeleted)>, string[]?>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref obj) => obj.Arguments.includes,
                    Setter = static (ref obj, value) => obj.Arguments.includes = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_93()?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, string[]? includes, bool includeDeleted)>, bool>
                {
                    Position = 2,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref obj) => obj.Arguments.includeDeleted,
                    Setter = static (ref obj, value) => obj.Arguments.includeDeleted = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_93()?.GetParameters()[2],
                },
            ];
        }

        private static global::System.Reflection.MethodBase? __MethodInfo_IApiHub_93() => 
            typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("DocumentTypeDocumentStatusMapping_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.DateTime), typeof(string[]), typeof(bool), }, null);

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_94_Driver_FindByIdAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid seriesId, string[]? includes)>, global::Bralebex.Core.Entities.Driver>
            {
                Name = "Driver_FindByIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Driver,
                ParametersFactory = __CreateMethodParameters_IApiHub_94,
                MethodBaseFactory = __MethodInfo_IApiHub_94,
                ArgumentStateConstructor = static () => new((default, null), 2, 1UL), 
                MethodInvoker = static (global::Bralebex.Core.Interfaces.IApiHub? target, ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid seriesId, string[]? includes)> args) => target!.Driver_FindByIdAsync(args.Arguments.seriesId, args.Arguments.includes), 
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_94()
        {
            return 
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid seriesId, string[]? includes)>, global::System.Guid>
                {
                    Position = 0,
                    Name = "seriesId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref obj) => obj.Arguments.seriesId,
                    Setter = static (ref obj, value) => obj.Arguments.seriesId = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_94()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid seriesId, string[]? includes)>, string[]?>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref obj) => obj.Arguments.includes,
                    Setter = static (ref obj, value) => obj.Arguments.includes = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_94()?.GetParameters()[1],
                },
            ];
        }

        private static global::System.Reflection.MethodBase? __MethodInfo_IApiHub_94() => 
            typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Driver_FindByIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.Guid), typeof(string[]), }, null);
    }
}
