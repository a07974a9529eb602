using PolyType.Abstractions;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Text.Json.Serialization;
using System.Reflection;

namespace PolyType.SourceGenerator
{
    /// <summary>
    /// Provides a concrete generated implementation of an <see cref="ITypeShapeProvider"/>.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <inheritdoc/>
        public ITypeShape<global::System.Collections.Generic.IEnumerable<global::System.Guid>> IEnumerable_Guid
            => __IEnumerable_Guid ?? __Init_Singleton(ref __IEnumerable_Guid, __Create_IEnumerable_Guid());

        private ITypeShape<global::System.Collections.Generic.IEnumerable<global::System.Guid>> __Create_IEnumerable_Guid()
        {
            var enumerableShape = new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.IEnumerable<global::System.Guid>, global::System.Guid>
            {
                ElementTypeFactory = () => Guid,
                ConstructionStrategy = CollectionConstructionStrategy.Parameterized,
                ParameterizedConstructor = static (values, in options) => values.ToArray(),
                SupportedComparer = CollectionComparerOptions.None,
                GetEnumerable = (global::System.Collections.Generic.IEnumerable<global::System.Guid> obj) => obj,
                Rank = 1,
            };
            ((global::PolyType.SourceGenModel.SourceGenTypeShape<global::System.Collections.Generic.IEnumerable<global::System.Guid>>)enumerableShape).Provider = this;
            return enumerableShape;
        }
        /// <inheritdoc/>
        public ITypeShape<global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>> IReadOnlyCollection_Guid
            => __IReadOnlyCollection_Guid ?? __Init_Singleton(ref __IReadOnlyCollection_Guid, __Create_IReadOnlyCollection_Guid());

        private ITypeShape<global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>> __Create_IReadOnlyCollection_Guid()
        {
            var enumerableShape = new global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>, global::System.Guid>
            {
                ElementTypeFactory = () => Guid,
                ConstructionStrategy = CollectionConstructionStrategy.Parameterized,
                ParameterizedConstructor = static (values, in options) => values.ToArray(),
                SupportedComparer = CollectionComparerOptions.None,
                GetEnumerable = (global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid> obj) => obj,
                Rank = 1,
            };
            ((global::PolyType.SourceGenModel.SourceGenTypeShape<global::System.Collections.Generic.IReadOnlyCollection<global::System.Guid>>)enumerableShape).Provider = this;
            return enumerableShape;
        }
        /// <inheritdoc/>
        public ITypeShape<global::Bralebex.Core.Enums.InfeedTypeCode> InfeedTypeCode
            => __InfeedTypeCode ?? __Init_Singleton(ref __InfeedTypeCode, __Create_InfeedTypeCode());

        private ITypeShape<global::Bralebex.Core.Enums.InfeedTypeCode> __Create_InfeedTypeCode()
        {
            var enumShape = new global::PolyType.SourceGenModel.SourceGenEnumTypeShape<global::Bralebex.Core.Enums.InfeedTypeCode, int>
            {
                UnderlyingTypeFactory = () => Int32,
                Members = __CreateMemberDictionary_InfeedTypeCode(),
            };
            ((global::PolyType.SourceGenModel.SourceGenTypeShape<global::Bralebex.Core.Enums.InfeedTypeCode>)enumShape).Provider = this;
            return enumShape;
        }

        private static global::System.Collections.Generic.IReadOnlyDictionary<string, int> __CreateMemberDictionary_InfeedTypeCode()
        {
            return new global::System.Collections.Generic.Dictionary<string, int>
            {
                ["Accumulator"] = 0,
                ["Loader"] = 1,
                ["Manual"] = 2,
            };
        }
        /// <inheritdoc/>
        public ITypeShape<int> Int32
            => __Int32 ?? __Init_Singleton(ref __Int32, __Create_Int32());

        private ITypeShape<int> __Create_Int32()
        {
            var objectShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<int>
            {
            };
            ((global::PolyType.SourceGenModel.SourceGenTypeShape<int>)objectShape).Provider = this;
            return objectShape;
        }
        /// <inheritdoc/>
        public ITypeShape<long> Int64
            => __Int64 ?? __Init_Singleton(ref __Int64, __Create_Int64());

        private ITypeShape<long> __Create_Int64()
        {
            var objectShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<long>
            {
            };
            ((global::PolyType.SourceGenModel.SourceGenTypeShape<long>)objectShape).Provider = this;
            return objectShape;
        }
        /// <inheritdoc/>
        public ITypeShape<global::Bralebex.Core.Filters.InventoryFilter> InventoryFilter
            => __InventoryFilter ?? __Init_Singleton(ref __InventoryFilter, __Create_InventoryFilter());

        private ITypeShape<global::Bralebex.Core.Filters.InventoryFilter> __Create_InventoryFilter()
        {
            var objectShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Filters.InventoryFilter>
            {
                PropertiesFactory = __CreateProperties_InventoryFilter,
                ConstructorFactory = __CreateConstructor_InventoryFilter,
            };
            ((global::PolyType.SourceGenModel.SourceGenTypeShape<global::Bralebex.Core.Filters.InventoryFilter>)objectShape).Provider = this;
            return objectShape;
        }

        private IParameterShape[] __CreateMethodParameters_IApiHub_455()
        {
            return new IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, int)>, string>
                {
                    Position = 0,
                    Name = "gs1Prefix",
                    ParameterType = String,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static state => state.Value.Item1,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string, int)> state, string value) => state.Value.Item1 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_455()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(string, int)>, int>
                {
                    Position = 1,
                    Name = "extensionDigit",
                    ParameterType = Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static state => state.Value.Item2,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(string, int)> state, int value) => state.Value.Item2 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_455()?.GetParameters()[1],
                },
            };
        }

        private static global::System.Reflection.MethodBase? __MethodInfo_IApiHub_455()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("SequenceCounter_GetNextSsccNumberAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]{typeof(string), typeof(int)}, null);
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_456_SequenceCounter_GetNextLpnNumberAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Entities.Series, global::Bralebex.Core.Entities.Location, global::System.DateTime)>, long>
            {
                Name = "SequenceCounter_GetNextLpnNumberAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Int64,
                ParametersFactory = __CreateMethodParameters_IApiHub_456,
                MethodBaseFactory = __MethodInfo_IApiHub_456,
                ArgumentStateConstructor = static () => new((null, null, default), 3, 7),
                MethodInvoker = static (target, state, ct) => target.SequenceCounter_GetNextLpnNumberAsync(state.Value.Item1, state.Value.Item2, state.Value.Item3),
            };
        }

        private IParameterShape[] __CreateMethodParameters_IApiHub_456()
        {
            return new IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Entities.Series, global::Bralebex.Core.Entities.Location, global::System.DateTime)>, global::Bralebex.Core.Entities.Series>
                {
                    Position = 0,
                    Name = "series",
                    ParameterType = Series,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static state => state.Value.Item1,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Entities.Series, global::Bralebex.Core.Entities.Location, global::System.DateTime)> state, global::Bralebex.Core.Entities.Series value) => state.Value.Item1 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_456()?.GetParameters()[0],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Entities.Series, global::Bralebex.Core.Entities.Location, global::System.DateTime)>, global::Bralebex.Core.Entities.Location>
                {
                    Position = 1,
                    Name = "destinationLocation",
                    ParameterType = Location,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static state => state.Value.Item2,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Entities.Series, global::Bralebex.Core.Entities.Location, global::System.DateTime)> state, global::Bralebex.Core.Entities.Location value) => state.Value.Item2 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_456()?.GetParameters()[1],
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Entities.Series, global::Bralebex.Core.Entities.Location, global::System.DateTime)>, global::System.DateTime>
                {
                    Position = 2,
                    Name = "date",
                    ParameterType = DateTime,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static state => state.Value.Item3,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Entities.Series, global::Bralebex.Core.Entities.Location, global::System.DateTime)> state, global::System.DateTime value) => state.Value.Item3 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_456()?.GetParameters()[2],
                },
            };
        }

        private static global::System.Reflection.MethodBase? __MethodInfo_IApiHub_456()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("SequenceCounter_GetNextLpnNumberAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]{typeof(global::Bralebex.Core.Entities.Series), typeof(global::Bralebex.Core.Entities.Location), typeof(global::System.DateTime)}, null);
        }

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_457_JalmeRel_UpdatePackagingPrintSettingsAsync()
        {
            return new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest>, global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateResult>
            {
                Name = "JalmeRel_UpdatePackagingPrintSettingsAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = JalmeRelPackagingPrintSettingsUpdateResult,
                ParametersFactory = __CreateMethodParameters_IApiHub_457,
                MethodBaseFactory = __MethodInfo_IApiHub_457,
                ArgumentStateConstructor = static () => new(null, 1, 1),
                MethodInvoker = static (target, state, ct) => target.JalmeRel_UpdatePackagingPrintSettingsAsync(state.Value),
            };
        }

        private IParameterShape[] __CreateMethodParameters_IApiHub_457()
        {
            return new IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest>, global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest>
                {
                    Position = 0,
                    Name = "request",
                    ParameterType = JalmeRelPackagingPrintSettingsUpdateRequest,
                    Kind = global::PolyType.Abstractions.ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static state => state.Value,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest> state, global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest value) => state.Value = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_457()?.GetParameters()[0],
                },
            };
        }

        private static global::System.Reflection.MethodBase? __MethodInfo_IApiHub_457()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("JalmeRel_UpdatePackagingPrintSettingsAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]{typeof(global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest)}, null);
        }
    }
}
