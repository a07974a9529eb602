namespace PolyType.SourceGenerator
{
    [System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.4.1+d5aa19cbd1")]
    [System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private ITypeShape<global::Bralebex.Core.Filters.HandlingUnitFilter>? __HandlingUnitFilter;
        private ITypeShape<global::Bralebex.Core.Enums.HandlingUnitIdentifierScheme>? __HandlingUnitIdentifierScheme;
        private ITypeShape<global::Bralebex.Core.Entities.HandlingUnitProduct>? __HandlingUnitProduct;
        public ITypeShape<global::Bralebex.Core.Entities.HandlingUnit> HandlingUnit { get; }
        public ITypeShape<global::System.Guid> Guid { get; }
        public ITypeShape<global::System.Nullable<global::System.Guid>> Nullable_Guid { get; }
        public ITypeShape<int> Int32 { get; }
        public ITypeShape<global::Bralebex.Core.Filters.HandlingUnitFilter> HandlingUnitFilter => __HandlingUnitFilter ?? __Init_Singleton(ref __HandlingUnitFilter, __Create_HandlingUnitFilter());
        public ITypeShape<global::Bralebex.Core.Enums.HandlingUnitIdentifierScheme> HandlingUnitIdentifierScheme => __HandlingUnitIdentifierScheme ?? __Init_Singleton(ref __HandlingUnitIdentifierScheme, __Create_HandlingUnitIdentifierScheme());
        public ITypeShape<string> String { get; }
        public ITypeShape<global::Bralebex.Core.Entities.HandlingUnitProduct> HandlingUnitProduct => __HandlingUnitProduct ?? __Init_Singleton(ref __HandlingUnitProduct, __Create_HandlingUnitProduct());
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_HandlingUnit() => new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Entities.HandlingUnit, global::PolyType.SourceGenModel.EmptyArgumentState>
        {
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.HandlingUnit>)HandlingUnit,
            DefaultConstructor = static () => new global::Bralebex.Core.Entities.HandlingUnit(),
            MethodBaseFactory = static () => typeof(global::Bralebex.Core.Entities.HandlingUnit).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
            IsPublic = true,
        };
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_HandlingUnitFilter() => new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Filters.HandlingUnitFilter, global::PolyType.SourceGenModel.EmptyArgumentState>
        {
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.HandlingUnitFilter>)HandlingUnitFilter,
            DefaultConstructor = static () => new global::Bralebex.Core.Filters.HandlingUnitFilter(),
            MethodBaseFactory = static () => typeof(global::Bralebex.Core.Filters.HandlingUnitFilter).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
            IsPublic = true,
        };
        private global::PolyType.SourceGenModel.SourceGenTypeShape<global::Bralebex.Core.Filters.HandlingUnitFilter> __Create_HandlingUnitFilter() => new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Filters.HandlingUnitFilter>
        {
            Provider = this,
            PropertiesFactory = __CreateProperties_HandlingUnitFilter,
            ConstructorFactory = __CreateConstructor_HandlingUnitFilter,
        };
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_HandlingUnitFilter() =>
        [
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.HandlingUnitFilter, global::System.Nullable<global::System.Guid>>
            {
                Position = 0,
                Name = "SeriesId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.HandlingUnitFilter>)HandlingUnitFilter,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Bralebex.Core.Filters.HandlingUnitFilter obj) => obj.SeriesId,
                Setter = static (ref global::Bralebex.Core.Filters.HandlingUnitFilter obj, global::System.Nullable<global::System.Guid> value) => obj.SeriesId = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.HandlingUnitFilter).GetProperty("SeriesId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.HandlingUnitFilter, string>
            {
                Position = 1,
                Name = "HandlingUnitIdentifier",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.HandlingUnitFilter>)HandlingUnitFilter,
                PropertyType = String,
                Getter = static (ref global::Bralebex.Core.Filters.HandlingUnitFilter obj) => obj.HandlingUnitIdentifier,
                Setter = static (ref global::Bralebex.Core.Filters.HandlingUnitFilter obj, string value) => obj.HandlingUnitIdentifier = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.HandlingUnitFilter).GetProperty("HandlingUnitIdentifier", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.HandlingUnitFilter, string>
            {
                Position = 2,
                Name = "LabelCodeSearch",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.HandlingUnitFilter>)HandlingUnitFilter,
                PropertyType = String,
                Getter = static (ref global::Bralebex.Core.Filters.HandlingUnitFilter obj) => obj.LabelCodeSearch,
                Setter = static (ref global::Bralebex.Core.Filters.HandlingUnitFilter obj, string value) => obj.LabelCodeSearch = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.HandlingUnitFilter).GetProperty("LabelCodeSearch", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
        ];
        private global::PolyType.SourceGenModel.SourceGenTypeShape<global::Bralebex.Core.Enums.HandlingUnitIdentifierScheme> __Create_HandlingUnitIdentifierScheme() => new global::PolyType.SourceGenModel.SourceGenEnumTypeShape<global::Bralebex.Core.Enums.HandlingUnitIdentifierScheme, int>
        {
            Provider = this,
            UnderlyingTypeFactory = () => Int32,
            Members = __CreateMemberDictionary_HandlingUnitIdentifierScheme(),
        };
        private static global::System.Collections.Generic.IReadOnlyDictionary<string, int> __CreateMemberDictionary_HandlingUnitIdentifierScheme() => new global::System.Collections.Generic.Dictionary<string, int>
        {
            ["Lpn"] = 0,
            ["Sscc"] = 1,
        };
        private global::PolyType.SourceGenModel.SourceGenTypeShape<global::Bralebex.Core.Entities.HandlingUnitProduct> __Create_HandlingUnitProduct() => new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Entities.HandlingUnitProduct>
        {
            Provider = this,
            PropertiesFactory = __CreateProperties_HandlingUnitProduct,
            ConstructorFactory = __CreateConstructor_HandlingUnitProduct,
        };
    }
}
