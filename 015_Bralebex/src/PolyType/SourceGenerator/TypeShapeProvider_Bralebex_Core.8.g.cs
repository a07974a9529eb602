#nullable enable

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_77()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Document_SaveDocumentAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::Bralebex.Core.Entities.Document) }, null);
        }

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_78()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Document_MoveHandlingUnitsAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::System.Guid>) }, null);
        }

        private PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_78_Document_MoveHandlingUnitsAsync()
        {
            return new PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.Collections.Generic.List<global::System.Guid>)>, global::System.Collections.Generic.List<global::System.Guid>>
            {
                Name = "Document_MoveHandlingUnitsAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_78,
                MethodBaseFactory = static () => __MethodInfo_IApiHub_78(),
                ArgumentStateConstructor = static () => new(default, 3, 7),
                MethodInvoker = TypeShapeProvider_Bralebex_Core.ae.fzq ?? (TypeShapeProvider_Bralebex_Core.ae.fzq = new global::PolyType.Abstractions.MethodInvoker<global::Bralebex.Core.Interfaces.IApiHub, PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.Collections.Generic.List<global::System.Guid>)>, global::System.Collections.Generic.List<global::System.Guid>>(TypeShapeProvider_Bralebex_Core.ae.boc.wpr)),
            };
        }

        private PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_78()
        {
            return
            [
                new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.Collections.Generic.List<global::System.Guid>)>, global::System.Guid>
                {
                    Position = 0,
                    Name = "seriesId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.FormalParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = TypeShapeProvider_Bralebex_Core.ae.fzr ?? (TypeShapeProvider_Bralebex_Core.ae.fzr = new global::PolyType.Abstractions.Getter<PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.Collections.Generic.List<global::System.Guid>)>, global::System.Guid>(TypeShapeProvider_Bralebex_Core.ae.boc.wps)),
                    Setter = TypeShapeProvider_Bralebex_Core.ae.fzs ?? (TypeShapeProvider_Bralebex_Core.ae.fzs = new global::PolyType.Abstractions.Setter<PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.Collections.Generic.List<global::System.Guid>)>, global::System.Guid>(TypeShapeProvider_Bralebex_Core.ae.boc.wpt)),
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_78()?.GetParameters()[0],
                },

                new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.Collections.Generic.List<global::System.Guid>)>, global::System.Guid>
                {
                    Position = 1,
                    Name = "destinationLocationId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.FormalParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = TypeShapeProvider_Bralebex_Core.ae.fzu ?? (TypeShapeProvider_Bralebex_Core.ae.fzu = new global::PolyType.Abstractions.Getter<PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.Collections.Generic.List<global::System.Guid>)>, global::System.Guid>(TypeShapeProvider_Bralebex_Core.ae.boc.wpv)),
                    Setter = TypeShapeProvider_Bralebex_Core.ae.fzv ?? (TypeShapeProvider_Bralebex_Core.ae.fzv = new global::PolyType.Abstractions.Setter<PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.Collections.Generic.List<global::System.Guid>)>, global::System.Guid>(TypeShapeProvider_Bralebex_Core.ae.boc.wpw)),
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_78()?.GetParameters()[1],
                },

                new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.Collections.Generic.List<global::System.Guid>)>, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    Position = 2,
                    Name = "handlingUnitIds",
                    ParameterType = List_Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.FormalParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = TypeShapeProvider_Bralebex_Core.ae.fzx ?? (TypeShapeProvider_Bralebex_Core.ae.fzx = new global::PolyType.Abstractions.Getter<PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.Collections.Generic.List<global::System.Guid>)>, global::System.Collections.Generic.List<global::System.Guid>>(TypeShapeProvider_Bralebex_Core.ae.boc.wpy)),
                    Setter = TypeShapeProvider_Bralebex_Core.ae.fzy ?? (TypeShapeProvider_Bralebex_Core.ae.fzy = new global::PolyType.Abstractions.Setter<PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid, global::System.Collections.Generic.List<global::System.Guid>)>, global::System.Collections.Generic.List<global::System.Guid>>(TypeShapeProvider_Bralebex_Core.ae.boc.wpz)),
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_78()?.GetParameters()[2],
                },
            ];
        }

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_79()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Document_GetFulfilledQuantitiesAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::System.Guid>) }, null);
        }

        private PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_79_Document_GetFulfilledQuantitiesAsync()
        {
            return new PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::System.Guid>>, global::System.Collections.Generic.Dictionary<global::System.Guid, decimal>>
            {
                Name = "Document_GetFulfilledQuantitiesAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Dictionary_Guid_Decimal,
                ParametersFactory = __CreateMethodParameters_IApiHub_79,
                MethodBaseFactory = static () => __MethodInfo_IApiHub_79(),
                ArgumentStateConstructor = static () => new(null!, 1, 1),
                MethodInvoker = TypeShapeProvider_Bralebex_Core.ae.gab ?? (TypeShapeProvider_Bralebex_Core.ae.gab = new global::PolyType.Abstractions.MethodInvoker<global::Bralebex.Core.Interfaces.IApiHub, PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::System.Guid>>, global::System.Collections.Generic.Dictionary<global::System.Guid, decimal>>(TypeShapeProvider_Bralebex_Core.ae.boc.wqc)),
            };
        }

        private PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_79()
        {
            return
            [
                new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::System.Guid>>, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    Position = 0,
                    Name = "orderDocumentIds",
                    ParameterType = List_Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.FormalParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = TypeShapeProvider_Bralebex_Core.ae.gac ?? (TypeShapeProvider_Bralebex_Core.ae.gac = new global::PolyType.Abstractions.Getter<PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::System.Guid>>, global::System.Collections.Generic.List<global::System.Guid>>(TypeShapeProvider_Bralebex_Core.ae.boc.wqd)),
                    Setter = TypeShapeProvider_Bralebex_Core.ae.gad ?? (TypeShapeProvider_Bralebex_Core.ae.gad = new global::PolyType.Abstractions.Setter<PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::System.Guid>>, global::System.Collections.Generic.List<global::System.Guid>>(TypeShapeProvider_Bralebex_Core.ae.boc.wqe)),
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_79()?.GetParameters()[0],
                },
            ];
        }

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_80()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Document_GetFulfilmentStatesAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::System.Guid>) }, null);
        }

        private PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_80_Document_GetFulfilmentStatesAsync()
        {
            return new PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::System.Guid>>, global::System.Collections.Generic.Dictionary<global::System.Guid, global::Bralebex.Core.Enums.FulfillmentStateCode>>
            {
                Name = "Document_GetFulfilmentStatesAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Dictionary_Guid_FulfillmentStateCode,
                ParametersFactory = __CreateMethodParameters_IApiHub_80,
                MethodBaseFactory = static () => __MethodInfo_IApiHub_80(),
                ArgumentStateConstructor = static () => new(null!, 1, 1),
                MethodInvoker = TypeShapeProvider_Bralebex_Core.ae.gag ?? (TypeShapeProvider_Bralebex_Core.ae.gag = new global::PolyType.Abstractions.MethodInvoker<global::Bralebex.Core.Interfaces.IApiHub, PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::System.Guid>>, global::System.Collections.Generic.Dictionary<global::System.Guid, global::Bralebex.Core.Enums.FulfillmentStateCode>>(TypeShapeProvider_Bralebex_Core.ae.boc.wqh)),
            };
        }

        private PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_80()
        {
            return
            [
                new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::System.Guid>>, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    Position = 0,
                    Name = "orderDocumentIds",
                    ParameterType = List_Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.FormalParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = TypeShapeProvider_Bralebex_Core.ae.gah ?? (TypeShapeProvider_Bralebex_Core.ae.gah = new global::PolyType.Abstractions.Getter<PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::System.Guid>>, global::System.Collections.Generic.List<global::System.Guid>>(TypeShapeProvider_Bralebex_Core.ae.boc.wqi)),
                    Setter = TypeShapeProvider_Bralebex_Core.ae.gai ?? (TypeShapeProvider_Bralebex_Core.ae.gai = new global::PolyType.Abstractions.Setter<PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::System.Guid>>, global::System.Collections.Generic.List<global::System.Guid>>(TypeShapeProvider_Bralebex_Core.ae.boc.wqj)),
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_80()?.GetParameters()[0],
                },
            ];
        }

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_81()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Document_GetFulfilmentSummariesAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.Collections.Generic.List<global::System.Guid>) }, null);
        }

        private PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_81_Document_GetFulfilmentSummariesAsync()
        {
            return new PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::System.Guid>>, global::System.Collections.Generic.Dictionary<global::System.Guid, global::Bralebex.Core.ValueObjects.FulfillmentSummary>>
            {
                Name = "Document_GetFulfilmentSummariesAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Dictionary_Guid_FulfillmentSummary,
                ParametersFactory = __CreateMethodParameters_IApiHub_81,
                MethodBaseFactory = static () => __MethodInfo_IApiHub_81(),
                ArgumentStateConstructor = static () => new(null!, 1, 1),
                MethodInvoker = TypeShapeProvider_Bralebex_Core.ae.gal ?? (TypeShapeProvider_Bralebex_Core.ae.gal = new global::PolyType.Abstractions.MethodInvoker<global::Bralebex.Core.Interfaces.IApiHub, PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::System.Guid>>, global::System.Collections.Generic.Dictionary<global::System.Guid, global::Bralebex.Core.ValueObjects.FulfillmentSummary>>(TypeShapeProvider_Bralebex_Core.ae.boc.wqm)),
            };
        }

        private PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_81()
        {
            return
            [
                new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::System.Guid>>, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    Position = 0,
                    Name = "orderDocumentIds",
                    ParameterType = List_Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.FormalParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = TypeShapeProvider_Bralebex_Core.ae.gam ?? (TypeShapeProvider_Bralebex_Core.ae.gam = new global::PolyType.Abstractions.Getter<PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::System.Guid>>, global::System.Collections.Generic.List<global::System.Guid>>(TypeShapeProvider_Bralebex_Core.ae.boc.wqn)),
                    Setter = TypeShapeProvider_Bralebex_Core.ae.gan ?? (TypeShapeProvider_Bralebex_Core.ae.gan = new global::PolyType.Abstractions.Setter<PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::System.Guid>>, global::System.Collections.Generic.List<global::System.Guid>>(TypeShapeProvider_Bralebex_Core.ae.boc.wqo)),
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_81()?.GetParameters()[0],
                },
            ];
        }

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_82()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Document_GetOutstandingOrderDemandAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.DateTime?), typeof(global::System.Collections.Generic.List<global::System.Guid>) }, null);
        }

        private PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_82_Document_GetOutstandingOrderDemandAsync()
        {
            return new PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime?, global::System.Collections.Generic.List<global::System.Guid>)>, global::System.Collections.Generic.List<global::Bralebex.Core.ValueObjects.OutstandingOrderDemandEntry>>
            {
                Name = "Document_GetOutstandingOrderDemandAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_OutstandingOrderDemandEntry,
                ParametersFactory = __CreateMethodParameters_IApiHub_82,
                MethodBaseFactory = static () => __MethodInfo_IApiHub_82(),
                ArgumentStateConstructor = static () => new(new (default, default!), 2, 0),
                MethodInvoker = TypeShapeProvider_Bralebex_Core.ae.gaq ?? (TypeShapeProvider_Bralebex_Core.ae.gaq = new global::PolyType.Abstractions.MethodInvoker<global::Bralebex.Core.Interfaces.IApiHub, PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime?, global::System.Collections.Generic.List<global::System.Guid>)>, global::System.Collections.Generic.List<global::Bralebex.Core.ValueObjects.OutstandingOrderDemandEntry>>(TypeShapeProvider_Bralebex_Core.ae.boc.wqr)),
            };
        }

        private PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_82()
        {
            return
            [
                new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime?, global::System.Collections.Generic.List<global::System.Guid>)>, global::System.DateTime?>
                {
                    Position = 0,
                    Name = "minPromisedDeliveryDate",
                    ParameterType = Nullable_DateTime,
                    Kind = global::PolyType.Abstractions.ParameterKind.FormalParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = TypeShapeProvider_Bralebex_Core.ae.gar ?? (TypeShapeProvider_Bralebex_Core.ae.gar = new global::PolyType.Abstractions.Getter<PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime?, global::System.Collections.Generic.List<global::System.Guid>)>, global::System.DateTime?>(TypeShapeProvider_Bralebex_Core.ae.boc.wqs)),
                    Setter = TypeShapeProvider_Bralebex_Core.ae.gas ?? (TypeShapeProvider_Bralebex_Core.ae.gas = new global::PolyType.Abstractions.Setter<PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime?, global::System.Collections.Generic.List<global::System.Guid>)>, global::System.DateTime?>(TypeShapeProvider_Bralebex_Core.ae.boc.wqt)),
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_82()?.GetParameters()[0],
                },

                new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime?, global::System.Collections.Generic.List<global::System.Guid>)>, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    Position = 1,
                    Name = "eggProductionSystemIds",
                    ParameterType = List_Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.FormalParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = TypeShapeProvider_Bralebex_Core.ae.gau ?? (TypeShapeProvider_Bralebex_Core.ae.gau = new global::PolyType.Abstractions.Getter<PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime?, global::System.Collections.Generic.List<global::System.Guid>)>, global::System.Collections.Generic.List<global::System.Guid>>(TypeShapeProvider_Bralebex_Core.ae.boc.wqv)),
                    Setter = TypeShapeProvider_Bralebex_Core.ae.gav ?? (TypeShapeProvider_Bralebex_Core.ae.gav = new global::PolyType.Abstractions.Setter<PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime?, global::System.Collections.Generic.List<global::System.Guid>)>, global::System.Collections.Generic.List<global::System.Guid>>(TypeShapeProvider_Bralebex_Core.ae.boc.wqw)),
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_82()?.GetParameters()[1],
                },
            ];
        }

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_83()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("DocumentLine_GetByDocumentIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.String[]) }, null);
        }

        private PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_83_DocumentLine_GetByDocumentIdAsync()
        {
            return new PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentLine>>
            {
                Name = "DocumentLine_GetByDocumentIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_DocumentLine,
                ParametersFactory = __CreateMethodParameters_IApiHub_83,
                MethodBaseFactory = static () => __MethodInfo_IApiHub_83(),
                ArgumentStateConstructor = static () => new(new (default, default!), 2, 1),
                MethodInvoker = TypeShapeProvider_Bralebex_Core.ae.gay ?? (TypeShapeProvider_Bralebex_Core.ae.gay = new global::PolyType.Abstractions.MethodInvoker<global::Bralebex.Core.Interfaces.IApiHub, PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentLine>>(TypeShapeProvider_Bralebex_Core.ae.boc.wqz)),
            };
        }

        private PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_83()
        {
            return
            [
                new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::System.Guid>
                {
                    Position = 0,
                    Name = "documentId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.FormalParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = TypeShapeProvider_Bralebex_Core.ae.gaz ?? (TypeShapeProvider_Bralebex_Core.ae.gaz = new global::PolyType.Abstractions.Getter<PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::System.Guid>(TypeShapeProvider_Bralebex_Core.ae.boc.wra)),
                    Setter = TypeShapeProvider_Bralebex_Core.ae.gba ?? (TypeShapeProvider_Bralebex_Core.ae.gba = new global::PolyType.Abstractions.Setter<PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::System.Guid>(TypeShapeProvider_Bralebex_Core.ae.boc.wrb)),
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_83()?.GetParameters()[0],
                },

                new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, string[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = global::PolyType.Abstractions.ParameterKind.FormalParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = TypeShapeProvider_Bralebex_Core.ae.gbc ?? (TypeShapeProvider_Bralebex_Core.ae.gbc = new global::PolyType.Abstractions.Getter<PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, string[]>(TypeShapeProvider_Bralebex_Core.ae.boc.wrd)),
                    Setter = TypeShapeProvider_Bralebex_Core.ae.gbd ?? (TypeShapeProvider_Bralebex_Core.ae.gbd = new global::PolyType.Abstractions.Setter<PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, string[]>(TypeShapeProvider_Bralebex_Core.ae.boc.wre)),
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_83()?.GetParameters()[1],
                },
            ];
        }
    }
}
#nullable disable
