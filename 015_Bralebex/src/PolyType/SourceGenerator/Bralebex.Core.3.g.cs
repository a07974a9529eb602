#pragma warning disable
namespace PolyType.SourceGenerator
{
    sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_366()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid terminalId, global::System.Guid offlineShippingId, string printer, string reportId, int numCopies, global::System.Collections.Generic.List<string> ssccCodes)>, global::System.Guid>
                {
                    Position = 0,
                    Name = "terminalId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static state => state.MethodArguments.terminalId,
                    Setter = static (ref state, value) => state.MethodArguments.terminalId = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_366?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid terminalId, global::System.Guid offlineShippingId, string printer, string reportId, int numCopies, global::System.Collections.Generic.List<string> ssccCodes)>, global::System.Guid>
                {
                    Position = 1,
                    Name = "offlineShippingId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static state => state.MethodArguments.offlineShippingId,
                    Setter = static (ref state, value) => state.MethodArguments.offlineShippingId = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_366?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid terminalId, global::System.Guid offlineShippingId, string printer, string reportId, int numCopies, global::System.Collections.Generic.List<string> ssccCodes)>, string>
                {
                    Position = 2,
                    Name = "printer",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static state => state.MethodArguments.printer,
                    Setter = static (ref state, value) => state.MethodArguments.printer = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_366?.GetParameters()[2],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid terminalId, global::System.Guid offlineShippingId, string printer, string reportId, int numCopies, global::System.Collections.Generic.List<string> ssccCodes)>, string>
                {
                    Position = 3,
                    Name = "reportId",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static state => state.MethodArguments.reportId,
                    Setter = static (ref state, value) => state.MethodArguments.reportId = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_366?.GetParameters()[3],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid terminalId, global::System.Guid offlineShippingId, string printer, string reportId, int numCopies, global::System.Collections.Generic.List<string> ssccCodes)>, int>
                {
                    Position = 4,
                    Name = "numCopies",
                    ParameterType = Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static state => state.MethodArguments.numCopies,
                    Setter = static (ref state, value) => state.MethodArguments.numCopies = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_366?.GetParameters()[4],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid terminalId, global::System.Guid offlineShippingId, string printer, string reportId, int numCopies, global::System.Collections.Generic.List<string> ssccCodes)>, global::System.Collections.Generic.List<string>>
                {
                    Position = 5,
                    Name = "ssccCodes",
                    ParameterType = List_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static state => state.MethodArguments.ssccCodes,
                    Setter = static (ref state, value) => state.MethodArguments.ssccCodes = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_366?.GetParameters()[5],
                },
            };
        }

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_366 => typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("PrintServer_PrintOfflinePalletLabelsAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Guid), typeof(string), typeof(string), typeof(int), typeof(global::System.Collections.Generic.List<string>) }, null);

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_367_PrintServer_PrintOfflineShipmentAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid terminalId, global::System.Guid offlineShipmentId, string printer, string reportId, int numCopies)>, bool>
            {
                Name = "PrintServer_PrintOfflineShipmentAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Boolean,
                ParametersFactory = __CreateMethodParameters_IApiHub_367,
                MethodBaseFactory = static () => __MethodInfo_IApiHub_367,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid terminalId, global::System.Guid offlineShipmentId, string printer, string reportId, int numCopies)>((default, default, default, default, default), 5, 31),
                MethodInvoker = static (ref arg, provider) => provider.PrintServer_PrintOfflineShipmentAsync(arg.MethodArguments.terminalId, arg.MethodArguments.offlineShipmentId, arg.MethodArguments.printer, arg.MethodArguments.reportId, arg.MethodArguments.numCopies),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_367()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid terminalId, global::System.Guid offlineShipmentId, string printer, string reportId, int numCopies)>, global::System.Guid>
                {
                    Position = 0,
                    Name = "terminalId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static state => state.MethodArguments.terminalId,
                    Setter = static (ref state, value) => state.MethodArguments.terminalId = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_367?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid terminalId, global::System.Guid offlineShipmentId, string printer, string reportId, int numCopies)>, global::System.Guid>
                {
                    Position = 1,
                    Name = "offlineShipmentId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static state => state.MethodArguments.offlineShipmentId,
                    Setter = static (ref state, value) => state.MethodArguments.offlineShipmentId = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_367?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid terminalId, global::System.Guid offlineShipmentId, string printer, string reportId, int numCopies)>, string>
                {
                    Position = 2,
                    Name = "printer",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static state => state.MethodArguments.printer,
                    Setter = static (ref state, value) => state.MethodArguments.printer = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_367?.GetParameters()[2],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid terminalId, global::System.Guid offlineShipmentId, string printer, string reportId, int numCopies)>, string>
                {
                    Position = 3,
                    Name = "reportId",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static state => state.MethodArguments.reportId,
                    Setter = static (ref state, value) => state.MethodArguments.reportId = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_367?.GetParameters()[3],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid terminalId, global::System.Guid offlineShipmentId, string printer, string reportId, int numCopies)>, int>
                {
                    Position = 4,
                    Name = "numCopies",
                    ParameterType = Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static state => state.MethodArguments.numCopies,
                    Setter = static (ref state, value) => state.MethodArguments.numCopies = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_367?.GetParameters()[4],
                },
            };
        }

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_367 => typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("PrintServer_PrintOfflineShipmentAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Guid), typeof(string), typeof(string), typeof(int) }, null);

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_368_TerminalScreen_GetAllAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(string[] includes, bool includeDeleted)>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.TerminalScreen>>
            {
                Name = "TerminalScreen_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_TerminalScreen,
                ParametersFactory = __CreateMethodParameters_IApiHub_368,
                MethodBaseFactory = static () => __MethodInfo_IApiHub_368,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(string[] includes, bool includeDeleted)>((null, false), 2, 0),
                MethodInvoker = static (ref arg, provider) => provider.TerminalScreen_GetAllAsync(arg.MethodArguments.includes, arg.MethodArguments.includeDeleted),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_368()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string[] includes, bool includeDeleted)>, string[]>
                {
                    Position = 0,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static state => state.MethodArguments.includes,
                    Setter = static (ref state, value) => state.MethodArguments.includes = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_368?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string[] includes, bool includeDeleted)>, bool>
                {
                    Position = 1,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static state => state.MethodArguments.includeDeleted,
                    Setter = static (ref state, value) => state.MethodArguments.includeDeleted = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_368?.GetParameters()[1],
                },
            };
        }

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_368 => typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("TerminalScreen_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(string[]), typeof(bool) }, null);

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_369_TerminalState_FindByIdAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[] includes)>, global::Bralebex.Core.Entities.TerminalState>
            {
                Name = "TerminalState_FindByIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = TerminalState,
                ParametersFactory = __CreateMethodParameters_IApiHub_369,
                MethodBaseFactory = static () => __MethodInfo_IApiHub_369,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[] includes)>((default, null), 2, 1),
                MethodInvoker = static (ref arg, provider) => provider.TerminalState_FindByIdAsync(arg.MethodArguments.id, arg.MethodArguments.includes),
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_369()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[] includes)>, global::System.Guid>
                {
                    Position = 0,
                    Name = "id",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static state => state.MethodArguments.id,
                    Setter = static (ref state, value) => state.MethodArguments.id = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_369?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, string[] includes)>, string[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Regular,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static state => state.MethodArguments.includes,
                    Setter = static (ref state, value) => state.MethodArguments.includes = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_369?.GetParameters()[1],
                },
            };
        }

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_369 => typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("TerminalState_FindByIdAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Guid), typeof(string[]) }, null);

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_370_TerminalState_GetAllAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(string[] includes, bool includeDeleted)>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.TerminalState>>
            {
                Name = "TerminalState_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_TerminalState,
                ParametersFactory = __CreateMethodParameters_IApiHub_370,
                MethodBaseFactory = static () => __MethodInfo_IApiHub_370,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(string[] includes, bool includeDeleted)>((null, false), 2, 0),
                MethodInvoker = static (ref arg, provider) => provider.TerminalState_GetAllAsync(arg.MethodArguments.includes, arg.MethodArguments.includeDeleted),
            };
        }
    }
}
#pragma warning restore
