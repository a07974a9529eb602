/*
 * Describes three asynchronous IApiHub methods to PolyType as method shapes, so code that walks
 * type shapes can inspect and call them through delegates instead of reflection. Each method-shape
 * factory names the method and links the declaring and result type shapes. It also supplies a
 * parameter-shape factory, a reflection lookup, an argument-state constructor and a cached
 * invoker. A caller builds an argument state whose tuple slots start at default values, fills the
 * slots by position through the parameter setters, then hands that state and an IApiHub instance
 * to the invoker. The two pallet-label methods share one six-slot argument layout; the document
 * method uses the first five slots only.
 */
#nullable enable

#pragma warning disable PSG002 // Suppress nullability warning for null-initialized state properties.

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the shape for PrintServer_PrintPalletLabelsAsync. Each call returns a new
        /// SourceGenMethodShape. Because of the ??= assignment, the invoker delegate inside it is
        /// created on the first call and reused on every later call. The type arguments fix IApiHub
        /// as the receiver, a six-slot tuple wrapped in SmallArgumentState as the argument state,
        /// and Boolean as the result, while IsAsync is set.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_364_PrintServer_PrintPalletLabelsAsync()
        {
            // The tuple element names used here (TerminalId through HandlingUnitIdentifiers) exist
            // only at compile time, so this named tuple and the unnamed one in
            // ArgumentStateConstructor and the parameter shapes are the same type. That is what
            // lets the parameter setters write into the very state object the invoker reads. The
            // constructor seeds Guid.Empty, Guid.Empty, null, null, 0 and a null list. The count 6
            // passed with it equals the number of slots and of parameter shapes.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid TerminalId, global::System.Guid DocumentId, global::System.String Printer, global::System.String ReportId, global::System.Int32 NumCopies, global::System.Collections.Generic.List<System.String>? HandlingUnitIdentifiers)>, global::System.Boolean>
            {
                // This name and the string literal given to GetMethod in __MethodInfo_IApiHub_364
                // are separate copies. If the interface method is renamed, both must change.
                // Otherwise the reflection lookup returns null and every ReflectionInfoFactory for
                // this method yields null.
                Name = "PrintServer_PrintPalletLabelsAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.Boolean,
                ParametersFactory = __CreateMethodParameters_IApiHub_364,
                MethodBaseFactory = __MethodInfo_IApiHub_364,
                ArgumentStateConstructor = () => { return new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.String, global::System.String, global::System.Int32, global::System.Collections.Generic.List<System.String>?)>(((default(global::System.Guid), default(global::System.Guid), default(global::System.String), default(global::System.String), default(global::System.Int32), (global::System.Collections.Generic.List<System.String>?)null)), 6, 31UL); },
                MethodInvoker = DelegateCache.PrintPalletLabelsInvoker ??= new global::PolyType.Abstractions.MethodInvoker<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid TerminalId, global::System.Guid DocumentId, global::System.String Printer, global::System.String ReportId, global::System.Int32 NumCopies, global::System.Collections.Generic.List<System.String>? HandlingUnitIdentifiers)>, global::System.Boolean>(DelegateCache.Accessors.InvokePrintPalletLabels),
            };
        }

        /// <summary>
        /// Parameter shapes are listed in declaration order. Each Position is at once the index
        /// into this array, the tuple slot its getter and setter address, and the index used on
        /// GetParameters(). Reordering one of these without the others would pair a parameter's
        /// reflection info with another slot's accessors. Every getter and setter delegate is
        /// created once through ??= and reused after that.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_364() =>
        [
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.String, global::System.String, global::System.Int32, global::System.Collections.Generic.List<System.String>?)>, global::System.Guid>
            {
                // terminalId is a Guid, a value type, so IsNonNullable holds. A slot the caller
                // never sets still holds Guid.Empty from the argument-state constructor. No
                // default value is declared because the parameter is required.
                Position = 0,
                Name = "terminalId",
                ParameterType = this.Guid,
                Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = DelegateCache.PrintPalletLabelsTerminalIdGetter ??= new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.String, global::System.String, global::System.Int32, global::System.Collections.Generic.List<System.String>?)>, global::System.Guid>(DelegateCache.Accessors.GetPrintPalletLabelsTerminalId),
                Setter = DelegateCache.PrintPalletLabelsTerminalIdSetter ??= new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.String, global::System.String, global::System.Int32, global::System.Collections.Generic.List<System.String>?)>, global::System.Guid>(DelegateCache.Accessors.SetPrintPalletLabelsTerminalId),
                ReflectionInfoFactory = () => __MethodInfo_IApiHub_364()?.GetParameters()[0],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.String, global::System.String, global::System.Int32, global::System.Collections.Generic.List<System.String>?)>, global::System.Guid>
            {
                // documentId mirrors terminalId but addresses the second tuple slot and
                // GetParameters()[1]. An unset slot again stays Guid.Empty.
                Position = 1,
                Name = "documentId",
                ParameterType = this.Guid,
                Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = DelegateCache.PrintPalletLabelsDocumentIdGetter ??= new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.String, global::System.String, global::System.Int32, global::System.Collections.Generic.List<System.String>?)>, global::System.Guid>(DelegateCache.Accessors.GetPrintPalletLabelsDocumentId),
                Setter = DelegateCache.PrintPalletLabelsDocumentIdSetter ??= new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.String, global::System.String, global::System.Int32, global::System.Collections.Generic.List<System.String>?)>, global::System.Guid>(DelegateCache.Accessors.SetPrintPalletLabelsDocumentId),
                ReflectionInfoFactory = () => __MethodInfo_IApiHub_364()?.GetParameters()[1],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.String, global::System.String, global::System.Int32, global::System.Collections.Generic.List<System.String>?)>, global::System.String>
            {
                // printer is a non-nullable string, yet its slot starts as null in the
                // argument-state constructor. IsRequired is what tells consumers they must supply
                // it. DefaultValue = null appears here without HasDefaultValue, unlike the
                // optional list parameter at position 5.
                Position = 2,
                Name = "printer",
                ParameterType = this.String,
                Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = null,
                Getter = DelegateCache.PrintPalletLabelsPrinterGetter ??= new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.String, global::System.String, global::System.Int32, global::System.Collections.Generic.List<System.String>?)>, global::System.String>(DelegateCache.Accessors.GetPrintPalletLabelsPrinter),
                Setter = DelegateCache.PrintPalletLabelsPrinterSetter ??= new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.String, global::System.String, global::System.Int32, global::System.Collections.Generic.List<System.String>?)>, global::System.String>(DelegateCache.Accessors.SetPrintPalletLabelsPrinter),
                ReflectionInfoFactory = () => __MethodInfo_IApiHub_364()?.GetParameters()[2],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.String, global::System.String, global::System.Int32, global::System.Collections.Generic.List<System.String>?)>, global::System.String>
            {
                // reportId follows the same pattern as printer: a required, non-nullable string in
                // slot 3 whose slot begins as null until the caller sets it.
                Position = 3,
                Name = "reportId",
                ParameterType = this.String,
                Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = null,
                Getter = DelegateCache.PrintPalletLabelsReportIdGetter ??= new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.String, global::System.String, global::System.Int32, global::System.Collections.Generic.List<System.String>?)>, global::System.String>(DelegateCache.Accessors.GetPrintPalletLabelsReportId),
                Setter = DelegateCache.PrintPalletLabelsReportIdSetter ??= new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.String, global::System.String, global::System.Int32, global::System.Collections.Generic.List<System.String>?)>, global::System.String>(DelegateCache.Accessors.SetPrintPalletLabelsReportId),
                ReflectionInfoFactory = () => __MethodInfo_IApiHub_364()?.GetParameters()[3],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.String, global::System.String, global::System.Int32, global::System.Collections.Generic.List<System.String>?)>, global::System.Int32>
            {
                // numCopies is an Int32 whose unset slot holds 0. The shape itself places no range
                // on the value, so any limit on copy counts has to be enforced elsewhere.
                Position = 4,
                Name = "numCopies",
                ParameterType = this.Int32,
                Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = DelegateCache.PrintPalletLabelsNumCopiesGetter ??= new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.String, global::System.String, global::System.Int32, global::System.Collections.Generic.List<System.String>?)>, global::System.Int32>(DelegateCache.Accessors.GetPrintPalletLabelsNumCopies),
                Setter = DelegateCache.PrintPalletLabelsNumCopiesSetter ??= new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.String, global::System.String, global::System.Int32, global::System.Collections.Generic.List<System.String>?)>, global::System.Int32>(DelegateCache.Accessors.SetPrintPalletLabelsNumCopies),
                ReflectionInfoFactory = () => __MethodInfo_IApiHub_364()?.GetParameters()[4],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.String, global::System.String, global::System.Int32, global::System.Collections.Generic.List<System.String>?)>, global::System.Collections.Generic.List<System.String>?>
            {
                // handlingUnitIdentifiers is the only optional parameter in this method. It sets
                // HasDefaultValue with a null default and leaves IsRequired and IsNonNullable
                // unset, matching the nullable annotation on List<string>. If the caller never
                // writes this slot, it keeps the null from the argument-state constructor, which
                // is the same value as the declared default. ParameterType reuses the List_String
                // shape.
                Position = 5,
                Name = "handlingUnitIdentifiers",
                ParameterType = this.List_String,
                Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                IsPublic = true,
                HasDefaultValue = true,
                DefaultValue = null,
                Getter = DelegateCache.PrintPalletLabelsHandlingUnitIdentifiersGetter ??= new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.String, global::System.String, global::System.Int32, global::System.Collections.Generic.List<System.String>?)>, global::System.Collections.Generic.List<System.String>?>(DelegateCache.Accessors.GetPrintPalletLabelsHandlingUnitIdentifiers),
                Setter = DelegateCache.PrintPalletLabelsHandlingUnitIdentifiersSetter ??= new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.String, global::System.String, global::System.Int32, global::System.Collections.Generic.List<System.String>?)>, global::System.Collections.Generic.List<System.String>?>(DelegateCache.Accessors.SetPrintPalletLabelsHandlingUnitIdentifiers),
                ReflectionInfoFactory = () => __MethodInfo_IApiHub_364()?.GetParameters()[5],
            },
        ];

        /// <summary>
        /// Looks the method up by name and exact parameter count and types, searching public,
        /// non-public, instance and static members. The list appears as plain List&lt;string&gt;
        /// because nullable reference annotations do not exist at runtime. A failed lookup returns
        /// null, and the ?. in each ReflectionInfoFactory passes that null on instead of throwing.
        /// The lookup is static, so it can serve as MethodBaseFactory directly. It runs again on
        /// every call.
        /// </summary>
        private static global::System.Reflection.MethodBase? __MethodInfo_IApiHub_364() => typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("PrintServer_PrintPalletLabelsAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{ typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.String), typeof(global::System.String), typeof(global::System.Int32), typeof(global::System.Collections.Generic.List<System.String>) }, null);

        /// <summary>
        /// Builds the shape for PrintServer_PrintDocumentAsync, which takes the same first five
        /// parameters as the pallet-label method but no identifier list. Its result is again
        /// Boolean with IsAsync set. Its invoker is cached in its own DelegateCache entry,
        /// PrintDocumentInvoker.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_365_PrintServer_PrintDocumentAsync()
        {
            // The argument state here is a five-slot tuple, so it is a different type from the
            // six-slot pallet-label state. The constructor seeds Guid.Empty twice, two null
            // strings and 0. The count passed with it is 5, one per parameter shape.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid TerminalId, global::System.Guid DocumentId, global::System.String Printer, global::System.String ReportId, global::System.Int32 NumCopies)>, global::System.Boolean>
            {
                // This name must stay in step with the literal passed to GetMethod in
                // __MethodInfo_IApiHub_365. A mismatch makes reflection info resolve to null for
                // this method and all its parameters.
                Name = "PrintServer_PrintDocumentAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.Boolean,
                ParametersFactory = __CreateMethodParameters_IApiHub_365,
                MethodBaseFactory = __MethodInfo_IApiHub_365,
                ArgumentStateConstructor = () => { return new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.String, global::System.String, global::System.Int32)>(((default(global::System.Guid), default(global::System.Guid), default(global::System.String), default(global::System.String), default(global::System.Int32))), 5, 31UL); },
                MethodInvoker = DelegateCache.PrintDocumentInvoker ??= new global::PolyType.Abstractions.MethodInvoker<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid TerminalId, global::System.Guid DocumentId, global::System.String Printer, global::System.String ReportId, global::System.Int32 NumCopies)>, global::System.Boolean>(DelegateCache.Accessors.InvokePrintDocument),
            };
        }

        /// <summary>
        /// Positions 0 to 4 carry the same names and types as in the pallet-label method, but every
        /// getter and setter comes from its own DelegateCache entry. The accessors are typed on the
        /// five-slot state, so a delegate built for the six-slot state cannot be reused here.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_365() =>
        [
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.String, global::System.String, global::System.Int32)>, global::System.Guid>
            {
                // terminalId occupies slot 0 of the five-slot state. It is required and
                // non-nullable, and it stays Guid.Empty if never set.
                Position = 0,
                Name = "terminalId",
                ParameterType = this.Guid,
                Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = DelegateCache.PrintDocumentTerminalIdGetter ??= new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.String, global::System.String, global::System.Int32)>, global::System.Guid>(DelegateCache.Accessors.GetPrintDocumentTerminalId),
                Setter = DelegateCache.PrintDocumentTerminalIdSetter ??= new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.String, global::System.String, global::System.Int32)>, global::System.Guid>(DelegateCache.Accessors.SetPrintDocumentTerminalId),
                ReflectionInfoFactory = () => __MethodInfo_IApiHub_365()?.GetParameters()[0],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.String, global::System.String, global::System.Int32)>, global::System.Guid>
            {
                // documentId occupies slot 1 and behaves like terminalId. Its reflection info
                // comes from GetParameters()[1] of the five-parameter overload.
                Position = 1,
                Name = "documentId",
                ParameterType = this.Guid,
                Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = DelegateCache.PrintDocumentDocumentIdGetter ??= new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.String, global::System.String, global::System.Int32)>, global::System.Guid>(DelegateCache.Accessors.GetPrintDocumentDocumentId),
                Setter = DelegateCache.PrintDocumentDocumentIdSetter ??= new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.String, global::System.String, global::System.Int32)>, global::System.Guid>(DelegateCache.Accessors.SetPrintDocumentDocumentId),
                ReflectionInfoFactory = () => __MethodInfo_IApiHub_365()?.GetParameters()[1],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.String, global::System.String, global::System.Int32)>, global::System.String>
            {
                // printer occupies slot 2 as a required, non-nullable string whose slot starts
                // null. As in the pallet-label method, DefaultValue = null is given without
                // HasDefaultValue.
                Position = 2,
                Name = "printer",
                ParameterType = this.String,
                Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = null,
                Getter = DelegateCache.PrintDocumentPrinterGetter ??= new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.String, global::System.String, global::System.Int32)>, global::System.String>(DelegateCache.Accessors.GetPrintDocumentPrinter),
                Setter = DelegateCache.PrintDocumentPrinterSetter ??= new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.String, global::System.String, global::System.Int32)>, global::System.String>(DelegateCache.Accessors.SetPrintDocumentPrinter),
                ReflectionInfoFactory = () => __MethodInfo_IApiHub_365()?.GetParameters()[2],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.String, global::System.String, global::System.Int32)>, global::System.String>
            {
                // reportId occupies slot 3, with the same required, non-nullable string settings
                // as printer and a slot that starts null.
                Position = 3,
                Name = "reportId",
                ParameterType = this.String,
                Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = null,
                Getter = DelegateCache.PrintDocumentReportIdGetter ??= new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.String, global::System.String, global::System.Int32)>, global::System.String>(DelegateCache.Accessors.GetPrintDocumentReportId),
                Setter = DelegateCache.PrintDocumentReportIdSetter ??= new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.String, global::System.String, global::System.Int32)>, global::System.String>(DelegateCache.Accessors.SetPrintDocumentReportId),
                ReflectionInfoFactory = () => __MethodInfo_IApiHub_365()?.GetParameters()[3],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.String, global::System.String, global::System.Int32)>, global::System.Int32>
            {
                // numCopies is the last parameter here, so every parameter shape of this method is
                // marked IsRequired and none declares a usable default. An unset slot holds 0.
                Position = 4,
                Name = "numCopies",
                ParameterType = this.Int32,
                Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = DelegateCache.PrintDocumentNumCopiesGetter ??= new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.String, global::System.String, global::System.Int32)>, global::System.Int32>(DelegateCache.Accessors.GetPrintDocumentNumCopies),
                Setter = DelegateCache.PrintDocumentNumCopiesSetter ??= new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.String, global::System.String, global::System.Int32)>, global::System.Int32>(DelegateCache.Accessors.SetPrintDocumentNumCopies),
                ReflectionInfoFactory = () => __MethodInfo_IApiHub_365()?.GetParameters()[4],
            },
        ];

        /// <summary>
        /// Supplies five parameter types, so GetMethod rejects any method of that name with a
        /// different parameter count, including a six-parameter form with the list. A null result
        /// flows through the ?. in each ReflectionInfoFactory for this method.
        /// </summary>
        private static global::System.Reflection.MethodBase? __MethodInfo_IApiHub_365() => typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("PrintServer_PrintDocumentAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[]{ typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.String), typeof(global::System.String), typeof(global::System.Int32) }, null);

        /// <summary>
        /// Builds the shape for PrintServer_PrintOfflinePalletLabelsAsync, whose argument state has
        /// the same six-slot type as PrintServer_PrintPalletLabelsAsync. The shape is still wired
        /// to its own parameter factory, reflection lookup and invoker entry. Because of that, a
        /// call through this shape reaches the offline method rather than the other one.
        /// </summary>
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_366_PrintServer_PrintOfflinePalletLabelsAsync()
        {
            // The argument-state constructor matches the one for the pallet-label method: two
            // Guid.Empty values, two null strings, 0 copies and a null list, passed with a count
            // of 6. An unset identifier list therefore reaches the method as null.
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid TerminalId, global::System.Guid DocumentId, global::System.String Printer, global::System.String ReportId, global::System.Int32 NumCopies, global::System.Collections.Generic.List<System.String>? HandlingUnitIdentifiers)>, global::System.Boolean>
            {
                // The name here and the invoker stored in PrintOfflinePalletLabelsInvoker, built
                // from InvokePrintOfflinePalletLabels, must refer to the same interface method.
                // Sharing the argument-state type with the online pallet-label method means the
                // compiler would not catch it if the two invokers were swapped.
                Name = "PrintServer_PrintOfflinePalletLabelsAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.Boolean,
                ParametersFactory = __CreateMethodParameters_IApiHub_366,
                MethodBaseFactory = __MethodInfo_IApiHub_366,
                ArgumentStateConstructor = () => { return new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.String, global::System.String, global::System.Int32, global::System.Collections.Generic.List<System.String>?)>(((default(global::System.Guid), default(global::System.Guid), default(global::System.String), default(global::System.String), default(global::System.Int32), (global::System.Collections.Generic.List<System.String>?)null)), 6, 31UL); },
                MethodInvoker = DelegateCache.PrintOfflinePalletLabelsInvoker ??= new global::PolyType.Abstractions.MethodInvoker<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid TerminalId, global::System.Guid DocumentId, global::System.String Printer, global::System.String ReportId, global::System.Int32 NumCopies, global::System.Collections.Generic.List<System.String>? HandlingUnitIdentifiers)>, global::System.Boolean>(DelegateCache.Accessors.InvokePrintOfflinePalletLabels),
            };
        }
    }
}
