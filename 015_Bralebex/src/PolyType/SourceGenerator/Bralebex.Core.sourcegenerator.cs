#pragma warning disable

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the request's parameter shapes over one argument tuple of Boms, Locations and
        /// Terminals. All three are MemberInitializer parameters, so a consumer fills them by
        /// setting properties after construction. None of them sets IsRequired, unlike the result's
        /// constructor parameters below. Each Position must equal the index passed to
        /// MarkArgumentSet in the same entry. It must also match the element's place in the tuple,
        /// or set-tracking would flag the wrong argument.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_JalmeRelPackagingPrintSettingsUpdateRequest() => [
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch> Boms, global::System.Collections.Generic.List<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch> Locations, global::System.Collections.Generic.List<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch> Terminals)>, global::System.Collections.Generic.List<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>>()
            {
                // Position 0 pairs with MarkArgumentSet(0) in the setter below. The setter takes
                // the state by ref, so the assignment lands in the caller's argument state rather
                // than in a local copy. ReflectionInfoFactory asks for a public or non-public
                // instance property named Boms whose type is exactly the BomPatch list, with
                // EmptyTypes excluding indexers. Reflection returns null when no such property
                // exists.
                Position = 0,
                Name = "Boms",
                ParameterType = List_BomPatch,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = null,
                Getter = static (ref c) => c.Arguments.Boms,
                Setter = static (ref c, value) => { c.Arguments.Boms = value; c.MarkArgumentSet(0); },
                ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest).GetProperty(
                        "Boms",
                        global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                        null,
                        typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>),
                        global::System.Type.EmptyTypes,
                        null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch> Boms, global::System.Collections.Generic.List<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch> Locations, global::System.Collections.Generic.List<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch> Terminals)>, global::System.Collections.Generic.List<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch>>()
            {
                // Same layout as Boms, but at tuple slot 1, and the setter marks bit 1. Renaming
                // the Locations property or changing its list type leaves the name-and-type
                // reflection lookup returning null. The getter and setter delegates would still
                // compile only while the tuple element keeps its name.
                Position = 1,
                Name = "Locations",
                ParameterType = List_LocationPatch,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = null,
                Getter = static (ref i) => i.Arguments.Locations,
                Setter = static (ref i, value) => { i.Arguments.Locations = value; i.MarkArgumentSet(1); },
                ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest).GetProperty(
                        "Locations",
                        global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                        null,
                        typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch>),
                        global::System.Type.EmptyTypes,
                        null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch> Boms, global::System.Collections.Generic.List<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch> Locations, global::System.Collections.Generic.List<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch> Terminals)>, global::System.Collections.Generic.List<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch>>()
            {
                // Third and last request parameter, at slot 2 with MarkArgumentSet(2).
                // IsNonNullable is true here as for the other two. DefaultValue stays null,
                // because a member initializer has no declared default.
                Position = 2,
                Name = "Terminals",
                ParameterType = List_TerminalPatch,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = null,
                Getter = static (ref t) => t.Arguments.Terminals,
                Setter = static (ref t, value) => { t.Arguments.Terminals = value; t.MarkArgumentSet(2); },
                ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest).GetProperty(
                        "Terminals",
                        global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                        null,
                        typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch>),
                        global::System.Type.EmptyTypes,
                        null),
            },
        ];

        /// <summary>
        /// Returns the cached result shape when the field is already set. Otherwise it builds a
        /// fresh shape and passes it, with the field by ref, to __Init_Singleton, and returns
        /// whatever that call yields. A repeat access after initialisation therefore skips
        /// __Create_JalmeRelPackagingPrintSettingsUpdateResult.
        /// </summary>
        public global::PolyType.ITypeShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult> JalmeRelPackagingPrintSettingsUpdateResult => __JalmeRelPackagingPrintSettingsUpdateResult ?? __Init_Singleton(ref __JalmeRelPackagingPrintSettingsUpdateResult, __Create_JalmeRelPackagingPrintSettingsUpdateResult());

        /// <summary>
        /// Creates an object shape whose property and constructor lists are method-group delegates,
        /// not arrays. The lists are built only when a consumer requests them. That laziness lets
        /// them refer back to this shape through the public property without recursing during
        /// construction.
        /// </summary>
        private global::PolyType.ITypeShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult> __Create_JalmeRelPackagingPrintSettingsUpdateResult() => new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult>()
        {
            // IsRecordType is true, so consumers treat the result as a record. The shape carries
            // Provider = this, so member types such as List_Guid resolve through this same
            // provider instance.
            IsRecordType = true,
            PropertiesFactory = __CreateProperties_JalmeRelPackagingPrintSettingsUpdateResult,
            ConstructorFactory = __CreateConstructor_JalmeRelPackagingPrintSettingsUpdateResult,
            Provider = this,
        };

        /// <summary>
        /// Lists the result's three read-only property shapes. Each has only a Getter and no
        /// Setter, so populating a result goes through the constructor shape. The DeclaringType
        /// cast succeeds only because __Create_JalmeRelPackagingPrintSettingsUpdateResult builds a
        /// SourceGenObjectTypeShape. Any other shape kind there would make the cast throw
        /// InvalidCastException when these properties are built.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_JalmeRelPackagingPrintSettingsUpdateResult() => [
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult, global::System.Collections.Generic.List<global::System.Guid>>
            {
                // Position 0 lines up with the first constructor parameter of the same name. That
                // lets a consumer match property to parameter by order as well as by name. The
                // MemberInfoFactory lookup uses the same flags and exact List<Guid> return type as
                // the request's property lookups.
                Position = 0,
                Name = "UpdatedProductIds",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult>)JalmeRelPackagingPrintSettingsUpdateResult,
                PropertyType = List_Guid,
                Getter = static (ref r) => r.UpdatedProductIds,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult).GetProperty(
                            "UpdatedProductIds",
                            global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                            null,
                            typeof(global::System.Collections.Generic.List<global::System.Guid>),
                            global::System.Type.EmptyTypes,
                            null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult, global::System.Collections.Generic.List<global::System.Guid>>
            {
                // Second of the three Guid lists. All three share the single List_Guid shape
                // rather than each building its own.
                Position = 1,
                Name = "UpdatedLocationIds",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult>)JalmeRelPackagingPrintSettingsUpdateResult,
                PropertyType = List_Guid,
                Getter = static (ref i) => i.UpdatedLocationIds,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult).GetProperty(
                            "UpdatedLocationIds",
                            global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                            null,
                            typeof(global::System.Collections.Generic.List<global::System.Guid>),
                            global::System.Type.EmptyTypes,
                            null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult, global::System.Collections.Generic.List<global::System.Guid>>
            {
                // Last property at Position 2. IsGetterNonNullable marks a null value from this
                // getter as outside the declared contract.
                Position = 2,
                Name = "UpdatedTerminalIds",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult>)JalmeRelPackagingPrintSettingsUpdateResult,
                PropertyType = List_Guid,
                Getter = static (ref t) => t.UpdatedTerminalIds,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult).GetProperty(
                            "UpdatedTerminalIds",
                            global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                            null,
                            typeof(global::System.Collections.Generic.List<global::System.Guid>),
                            global::System.Type.EmptyTypes,
                            null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
        ];

        /// <summary>
        /// Builds the result's constructor shape around a three-slot tuple of Guid lists, in the
        /// same order as the constructor's parameters.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_JalmeRelPackagingPrintSettingsUpdateResult() => new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::System.Guid> UpdatedProductIds, global::System.Collections.Generic.List<global::System.Guid> UpdatedLocationIds, global::System.Collections.Generic.List<global::System.Guid> UpdatedTerminalIds)>>()
        {
            // The state constructor starts the tuple at default, with a count of 3 and a required
            // mask of (1<<0)|(1<<1)|(1<<2). That mask is 1+2+4 = 7, so all three positions are
            // required, which agrees with IsRequired on each parameter below. Adding a fourth
            // parameter would mean raising the count to 4 and adding 1<<3, giving 15.
            // ParameterizedConstructor passes the three tuple elements positionally to the
            // target-typed new, so the tuple order must follow the constructor's signature.
            ParametersFactory = __CreateConstructorParameters_JalmeRelPackagingPrintSettingsUpdateResult,
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::System.Guid> UpdatedProductIds, global::System.Collections.Generic.List<global::System.Guid> UpdatedLocationIds, global::System.Collections.Generic.List<global::System.Guid> UpdatedTerminalIds)>(
                    default, 3, (1ul << 0) | (1ul << 1) | (1ul << 2)),
            ParameterizedConstructor = static (ref args) => new(args.Arguments.UpdatedProductIds, args.Arguments.UpdatedLocationIds, args.Arguments.UpdatedTerminalIds),
            MethodBaseFactory = __ConstructorInfo_JalmeRelPackagingPrintSettingsUpdateResult,
            IsPublic = true,
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult>)JalmeRelPackagingPrintSettingsUpdateResult,
        };

        /// <summary>
        /// Defines the result's constructor parameters as MethodParameter kinds. Each
        /// ReflectionInfoFactory fetches the matching ParameterInfo by index from the constructor
        /// that __ConstructorInfo_JalmeRelPackagingPrintSettingsUpdateResult resolves.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_JalmeRelPackagingPrintSettingsUpdateResult() => [
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::System.Guid> UpdatedProductIds, global::System.Collections.Generic.List<global::System.Guid> UpdatedLocationIds, global::System.Collections.Generic.List<global::System.Guid> UpdatedTerminalIds)>, global::System.Collections.Generic.List<global::System.Guid>>
            {
                // Slot 0, marked by MarkArgumentSet(0), which sets the bit that mask value 1
                // requires. If the constructor lookup returns null, the null-conditional makes
                // this factory return null instead of indexing. If the constructor exists,
                // GetParameters()[0] must be its UpdatedProductIds parameter.
                Position = 0,
                Name = "UpdatedProductIds",
                ParameterType = List_Guid,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = null,
                Getter = static (ref a) => a.Arguments.UpdatedProductIds,
                Setter = static (ref a, value) => { a.Arguments.UpdatedProductIds = value; a.MarkArgumentSet(0); },
                ReflectionInfoFactory = static () => __ConstructorInfo_JalmeRelPackagingPrintSettingsUpdateResult()?.GetParameters()[0],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::System.Guid> UpdatedProductIds, global::System.Collections.Generic.List<global::System.Guid> UpdatedLocationIds, global::System.Collections.Generic.List<global::System.Guid> UpdatedTerminalIds)>, global::System.Collections.Generic.List<global::System.Guid>>
            {
                // Slot 1, covering mask bit 2. It reads GetParameters()[1], so the constructor's
                // second parameter has to stay UpdatedLocationIds for the reflection info to match
                // this shape.
                Position = 1,
                Name = "UpdatedLocationIds",
                ParameterType = List_Guid,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = null,
                Getter = static (ref a) => a.Arguments.UpdatedLocationIds,
                Setter = static (ref a, value) => { a.Arguments.UpdatedLocationIds = value; a.MarkArgumentSet(1); },
                ReflectionInfoFactory = static () => __ConstructorInfo_JalmeRelPackagingPrintSettingsUpdateResult()?.GetParameters()[1],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::System.Guid> UpdatedProductIds, global::System.Collections.Generic.List<global::System.Guid> UpdatedLocationIds, global::System.Collections.Generic.List<global::System.Guid> UpdatedTerminalIds)>, global::System.Collections.Generic.List<global::System.Guid>>
            {
                // Slot 2, covering mask bit 4. Once all three setters have run, every required bit
                // is set, which makes up the full mask of 7.
                Position = 2,
                Name = "UpdatedTerminalIds",
                ParameterType = List_Guid,
                Kind = global::PolyType.Abstractions.ParameterKind.MethodParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = null,
                Getter = static (ref a) => a.Arguments.UpdatedTerminalIds,
                Setter = static (ref a, value) => { a.Arguments.UpdatedTerminalIds = value; a.MarkArgumentSet(2); },
                ReflectionInfoFactory = static () => __ConstructorInfo_JalmeRelPackagingPrintSettingsUpdateResult()?.GetParameters()[2],
            },
        ];

        /// <summary>
        /// Finds the instance constructor, public or not, whose parameters are exactly three
        /// List&lt;Guid&gt; in a row. The binder and modifiers are null. The method is static, so
        /// the parameter factories' static lambdas can call it. Reflection returns null when no
        /// constructor has that exact signature.
        /// </summary>
        private static global::System.Reflection.MethodBase __ConstructorInfo_JalmeRelPackagingPrintSettingsUpdateResult() => typeof(global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult).GetConstructor(
                global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                null,
                [typeof(global::System.Collections.Generic.List<global::System.Guid>), typeof(global::System.Collections.Generic.List<global::System.Guid>), typeof(global::System.Collections.Generic.List<global::System.Guid>)],
                null);

        /// <summary>
        /// Same caching pattern as the result shape, applied to the Guid instantiation of
        /// CollectionSetFilter. That instantiation has its own field and its own shape, separate
        /// from any other type argument.
        /// </summary>
        public global::PolyType.ITypeShape<global::Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>> CollectionSetFilter_Guid => __CollectionSetFilter_Guid ?? __Init_Singleton(ref __CollectionSetFilter_Guid, __Create_CollectionSetFilter_Guid());

        /// <summary>
        /// Builds the filter's object shape with lazily bound property and constructor factories.
        /// Like the result shape, it names this provider so that nested member shapes resolve here.
        /// </summary>
        private global::PolyType.ITypeShape<global::Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>> __Create_CollectionSetFilter_Guid() => new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>>()
        {
            // The filter is flagged as a record type. Its members come only from
            // __CreateProperties_CollectionSetFilter_Guid and
            // __CreateConstructor_CollectionSetFilter_Guid, which run on first request.
            IsRecordType = true,
            PropertiesFactory = __CreateProperties_CollectionSetFilter_Guid,
            ConstructorFactory = __CreateConstructor_CollectionSetFilter_Guid,
            Provider = this,
        };
    }
}
