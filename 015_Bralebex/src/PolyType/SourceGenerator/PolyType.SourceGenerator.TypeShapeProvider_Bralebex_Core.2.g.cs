#nullable enable

using PolyType.Abstractions;

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_TerminalFilter()
            => [new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.TerminalFilter, global::System.Collections.Generic.List<global::System.Guid>>
            {
                Position = 0,
                Name = "Ids",
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Filters.TerminalFilter>)TerminalFilter,
                PropertyType = List_Guid,
                Getter = static (ref obj) => ((global::Bralebex.Core.Filters.TerminalFilter)obj).Ids,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Filters.TerminalFilter)obj).Ids = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.TerminalFilter).GetProperty("Ids", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            }, new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.TerminalFilter, global::System.Guid?>
            {
                Position = 1,
                Name = "TerminalTypeId",
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Filters.TerminalFilter>)TerminalFilter,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => ((global::Bralebex.Core.Filters.TerminalFilter)obj).TerminalTypeId,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Filters.TerminalFilter)obj).TerminalTypeId = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.TerminalFilter).GetProperty("TerminalTypeId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            }, new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.TerminalFilter, global::System.Guid?>
            {
                Position = 2,
                Name = "SeriesId",
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Filters.TerminalFilter>)TerminalFilter,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => ((global::Bralebex.Core.Filters.TerminalFilter)obj).SeriesId,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Filters.TerminalFilter)obj).SeriesId = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.TerminalFilter).GetProperty("SeriesId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            }, new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.TerminalFilter, global::System.Collections.Generic.List<global::System.Guid>>
            {
                Position = 3,
                Name = "ExcludedIds",
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Filters.TerminalFilter>)TerminalFilter,
                PropertyType = List_Guid,
                Getter = static (ref obj) => ((global::Bralebex.Core.Filters.TerminalFilter)obj).ExcludedIds,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Filters.TerminalFilter)obj).ExcludedIds = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.TerminalFilter).GetProperty("ExcludedIds", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            }, new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.TerminalFilter, global::System.Collections.Generic.List<global::System.Guid>>
            {
                Position = 4,
                Name = "ExcludedTerminalTypeIds",
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Filters.TerminalFilter>)TerminalFilter,
                PropertyType = List_Guid,
                Getter = static (ref obj) => ((global::Bralebex.Core.Filters.TerminalFilter)obj).ExcludedTerminalTypeIds,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Filters.TerminalFilter)obj).ExcludedTerminalTypeIds = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.TerminalFilter).GetProperty("ExcludedTerminalTypeIds", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            }, new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.TerminalFilter, bool?>
            {
                Position = 5,
                Name = "IsActive",
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Filters.TerminalFilter>)TerminalFilter,
                PropertyType = Nullable_Boolean,
                Getter = static (ref obj) => ((global::Bralebex.Core.Filters.TerminalFilter)obj).IsActive,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Filters.TerminalFilter)obj).IsActive = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.TerminalFilter).GetProperty("IsActive", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(bool?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            }, new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.TerminalFilter, bool?>
            {
                Position = 6,
                Name = "IsMainProductionTerminal",
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Filters.TerminalFilter>)TerminalFilter,
                PropertyType = Nullable_Boolean,
                Getter = static (ref obj) => ((global::Bralebex.Core.Filters.TerminalFilter)obj).IsMainProductionTerminal,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Filters.TerminalFilter)obj).IsMainProductionTerminal = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.TerminalFilter).GetProperty("IsMainProductionTerminal", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(bool?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },];

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_TerminalFilter()
            => new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Filters.TerminalFilter, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Filters.TerminalFilter>)TerminalFilter,
                DefaultConstructor = static () => new global::Bralebex.Core.Filters.TerminalFilter(),
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.Filters.TerminalFilter).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        /// <summary>Gets a <see cref="ITypeShape"/> that provides a shape for the specified type.</summary>
        public ITypeShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch> TerminalPatch => __TerminalPatch ?? __Init_Singleton(ref __TerminalPatch, __Create_TerminalPatch());
        private ITypeShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch> __Create_TerminalPatch()
        {
            var typeShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch>
            {
                PropertiesFactory = __CreateProperties_TerminalPatch,
                ConstructorFactory = __CreateConstructor_TerminalPatch,
                IsRecordType = true,
            };
            typeShape.Provider = this;
            return typeShape;
        }

        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_TerminalPatch()
            => [new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch, global::System.Guid>
            {
                Position = 0,
                Name = "TerminalId",
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch>)TerminalPatch,
                PropertyType = Guid,
                Getter = static (ref obj) => ((global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch)obj).TerminalId,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch).GetProperty("TerminalId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            }, new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch, bool>
            {
                Position = 1,
                Name = "IsJalmeRelPackagingPrintActive",
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch>)TerminalPatch,
                PropertyType = Boolean,
                Getter = static (ref obj) => ((global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch)obj).IsJalmeRelPackagingPrintActive,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch).GetProperty("IsJalmeRelPackagingPrintActive", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            }, new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch, string>
            {
                Position = 2,
                Name = "FreedotFolder",
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch>)TerminalPatch,
                PropertyType = String,
                Getter = static (ref obj) => ((global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch)obj).FreedotFolder,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch).GetProperty("FreedotFolder", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },];

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_TerminalPatch()
            => new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid TerminalId, bool IsJalmeRelPackagingPrintActive, string FreedotFolder)>>
            {
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch>)TerminalPatch,
                ParametersFactory = __CreateConstructorParameters_TerminalPatch,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid TerminalId, bool IsJalmeRelPackagingPrintActive, string FreedotFolder)>(default, 3, 7),
                ParameterizedConstructor = static (ref args) => new global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch { TerminalId = args.Arg0.Item1, IsJalmeRelPackagingPrintActive = args.Arg0.Item2, FreedotFolder = args.Arg0.Item3 },
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch).GetConstructor(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };

        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_TerminalPatch()
            => [new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid TerminalId, bool IsJalmeRelPackagingPrintActive, string FreedotFolder)>, global::System.Guid>
            {
                Position = 0,
                Name = "TerminalId",
                ParameterType = Guid,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref state) => state.Arg0.Item1,
                Setter = static (ref state, value) => state.Arg0.Item1 = value,
                ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch).GetProperty("TerminalId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
            }, new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid TerminalId, bool IsJalmeRelPackagingPrintActive, string FreedotFolder)>, bool>
            {
                Position = 1,
                Name = "IsJalmeRelPackagingPrintActive",
                ParameterType = Boolean,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref state) => state.Arg0.Item2,
                Setter = static (ref state, value) => state.Arg0.Item2 = value,
                ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch).GetProperty("IsJalmeRelPackagingPrintActive", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
            }, new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid TerminalId, bool IsJalmeRelPackagingPrintActive, string FreedotFolder)>, string>
            {
                Position = 2,
                Name = "FreedotFolder",
                ParameterType = String,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = default(string),
                Getter = static (ref state) => state.Arg0.Item3,
                Setter = static (ref state, value) => state.Arg0.Item3 = value,
                ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.TerminalPatch).GetProperty("FreedotFolder", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Type.EmptyTypes, null),
            },];
        /// <summary>Gets a <see cref="ITypeShape"/> that provides a shape for the specified type.</summary>
        public ITypeShape<global::Bralebex.Core.Entities.TerminalPrinter> TerminalPrinter => __TerminalPrinter ?? __Init_Singleton(ref __TerminalPrinter, __Create_TerminalPrinter());
        private ITypeShape<global::Bralebex.Core.Entities.TerminalPrinter> __Create_TerminalPrinter()
        {
            var typeShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Entities.TerminalPrinter>
            {
                PropertiesFactory = __CreateProperties_TerminalPrinter,
                ConstructorFactory = __CreateConstructor_TerminalPrinter,
            };
            typeShape.Provider = this;
            return typeShape;
        }
    }
}
