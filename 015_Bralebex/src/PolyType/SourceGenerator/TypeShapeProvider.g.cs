namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_CollectionSetFilter_Guid()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>, global::System.Guid[]>
                {
                    Position = 0,
                    Name = "AnyOf",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>>)CollectionSetFilter_Guid,
                    PropertyType = Array_Guid,
                    Getter = static obj => obj.AnyOf,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>).GetProperty("AnyOf", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid[]), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>, global::System.Guid[]>
                {
                    Position = 1,
                    Name = "AllOf",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>>)CollectionSetFilter_Guid,
                    PropertyType = Array_Guid,
                    Getter = static obj => obj.AllOf,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>).GetProperty("AllOf", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid[]), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>, global::System.Guid[]>
                {
                    Position = 2,
                    Name = "NoneOf",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>>)CollectionSetFilter_Guid,
                    PropertyType = Array_Guid,
                    Getter = static obj => obj.NoneOf,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>).GetProperty("NoneOf", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid[]), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>, global::System.Guid[]>
                {
                    Position = 3,
                    Name = "Exactly",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>>)CollectionSetFilter_Guid,
                    PropertyType = Array_Guid,
                    Getter = static obj => obj.Exactly,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>).GetProperty("Exactly", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid[]), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>, global::System.Nullable<bool>>
                {
                    Position = 4,
                    Name = "IsEmpty",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>>)CollectionSetFilter_Guid,
                    PropertyType = Nullable_Boolean,
                    Getter = static obj => obj.IsEmpty,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>).GetProperty("IsEmpty", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<bool>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                },
            };
        }
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_CollectionSetFilter_Guid() => new global::PolyType.SourceGenModel.SourceGenConstructorShape<Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid[], global::System.Guid[], global::System.Guid[], global::System.Guid[], global::System.Nullable<bool>)>>
        {
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>>)CollectionSetFilter_Guid,
            ParametersFactory = __CreateConstructorParameters_CollectionSetFilter_Guid,
            ArgumentStateConstructor = static () => new(default((global::System.Guid[], global::System.Guid[], global::System.Guid[], global::System.Guid[], global::System.Nullable<bool>)), 5, 0UL),
            ParameterizedConstructor = static args => new global::Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>
            {
                AnyOf = args.Arguments.Item1,
                AllOf = args.Arguments.Item2,
                NoneOf = args.Arguments.Item3,
                Exactly = args.Arguments.Item4,
                IsEmpty = args.Arguments.Item5
            },
            MethodBaseFactory = static () => typeof(global::Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
            IsPublic = true,
        };
        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_CollectionSetFilter_Guid()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid[], global::System.Guid[], global::System.Guid[], global::System.Guid[], global::System.Nullable<bool>)>, global::System.Guid[]>
                {
                    Position = 0,
                    Name = "AnyOf",
                    ParameterType = Array_Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::System.Guid[]),
                    Getter = static state => state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>).GetProperty("AnyOf", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid[]), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid[], global::System.Guid[], global::System.Guid[], global::System.Guid[], global::System.Nullable<bool>)>, global::System.Guid[]>
                {
                    Position = 1,
                    Name = "AllOf",
                    ParameterType = Array_Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::System.Guid[]),
                    Getter = static state => state.Arguments.Item2,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>).GetProperty("AllOf", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid[]), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid[], global::System.Guid[], global::System.Guid[], global::System.Guid[], global::System.Nullable<bool>)>, global::System.Guid[]>
                {
                    Position = 2,
                    Name = "NoneOf",
                    ParameterType = Array_Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::System.Guid[]),
                    Getter = static state => state.Arguments.Item3,
                    Setter = static (ref state, value) => state.Arguments.Item3 = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>).GetProperty("NoneOf", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid[]), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid[], global::System.Guid[], global::System.Guid[], global::System.Guid[], global::System.Nullable<bool>)>, global::System.Guid[]>
                {
                    Position = 3,
                    Name = "Exactly",
                    ParameterType = Array_Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::System.Guid[]),
                    Getter = static state => state.Arguments.Item4,
                    Setter = static (ref state, value) => state.Arguments.Item4 = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>).GetProperty("Exactly", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid[]), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid[], global::System.Guid[], global::System.Guid[], global::System.Guid[], global::System.Nullable<bool>)>, global::System.Nullable<bool>>
                {
                    Position = 4,
                    Name = "IsEmpty",
                    ParameterType = Nullable_Boolean,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsPublic = true,
                    Getter = static state => state.Arguments.Item5,
                    Setter = static (ref state, value) => state.Arguments.Item5 = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.CollectionSetFilter<global::System.Guid>).GetProperty("IsEmpty", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<bool>), global::System.Type.EmptyTypes, null),
                },
            };
        }
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060")]
        private static void __SetAccessor_CollectionSetFilter_Guid_AnyOf(Bralebex.Core.Common.CollectionSetFilter<global::System.Guid> obj, global::System.Guid[] value) => (__SetAccessor_CollectionSetFilter_Guid_AnyOf_Delegate ?? (__SetAccessor_CollectionSetFilter_Guid_AnyOf_Delegate = __Create_SetAccessor_CollectionSetFilter_Guid_AnyOf()))(obj, value);
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060")]
        private static void __SetAccessor_CollectionSetFilter_Guid_AllOf(Bralebex.Core.Common.CollectionSetFilter<global::System.Guid> obj, global::System.Guid[] value) => (__SetAccessor_CollectionSetFilter_Guid_AllOf_Delegate ?? (__SetAccessor_CollectionSetFilter_Guid_AllOf_Delegate = __Create_SetAccessor_CollectionSetFilter_Guid_AllOf()))(obj, value);
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060")]
        private static void __SetAccessor_CollectionSetFilter_Guid_NoneOf(Bralebex.Core.Common.CollectionSetFilter<global::System.Guid> obj, global::System.Guid[] value) => (__SetAccessor_CollectionSetFilter_Guid_NoneOf_Delegate ?? (__SetAccessor_CollectionSetFilter_Guid_NoneOf_Delegate = __Create_SetAccessor_CollectionSetFilter_Guid_NoneOf()))(obj, value);
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060")]
        private static void __SetAccessor_CollectionSetFilter_Guid_Exactly(Bralebex.Core.Common.CollectionSetFilter<global::System.Guid> obj, global::System.Guid[] value) => (__SetAccessor_CollectionSetFilter_Guid_Exactly_Delegate ?? (__SetAccessor_CollectionSetFilter_Guid_Exactly_Delegate = __Create_SetAccessor_CollectionSetFilter_Guid_Exactly()))(obj, value);
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060")]
        private static void __SetAccessor_CollectionSetFilter_Guid_IsEmpty(Bralebex.Core.Common.CollectionSetFilter<global::System.Guid> obj, global::System.Nullable<bool> value) => (__SetAccessor_CollectionSetFilter_Guid_IsEmpty_Delegate ?? (__SetAccessor_CollectionSetFilter_Guid_IsEmpty_Delegate = __Create_SetAccessor_CollectionSetFilter_Guid_IsEmpty()))(obj, value);
        public global::PolyType.ITypeShape<Bralebex.Core.Entities.Company> Company
        {
            get => __Company ?? __Init_Singleton(ref __Company, __Create_Company());
        }
        private global::PolyType.ITypeShape<Bralebex.Core.Entities.Company> __Create_Company()
        {
            var objectShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<Bralebex.Core.Entities.Company>
            {
                PropertiesFactory = __CreateProperties_Company,
                ConstructorFactory = __CreateConstructor_Company,
            };
            objectShape.Provider = this;
            return objectShape;
        }
    }
}
