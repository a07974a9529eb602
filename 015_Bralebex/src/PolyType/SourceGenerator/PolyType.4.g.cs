#if NET
#nullable enable

namespace PolyType.SourceGenerator
{
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.4.1+d5aa19cbd1")]
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider 
    {
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_StockLevelReference()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.ValueObjects.StockLevelReference, global::System.Guid>
                {
                    Position = 0,
                    Name = "ProductId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.ValueObjects.StockLevelReference>)StockLevelReference,
                    PropertyType = Guid,
                    Getter = static (ref global::Bralebex.Core.ValueObjects.StockLevelReference obj) => obj.ProductId,
                    Setter = static (ref global::Bralebex.Core.ValueObjects.StockLevelReference obj, global::System.Guid value) => __Unsafe.AsRef(in obj).ProductId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.ValueObjects.StockLevelReference).GetProperty("ProductId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.ValueObjects.StockLevelReference, global::System.Nullable<global::System.Guid>>
                {
                    Position = 1,
                    Name = "ProductPackagingId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.ValueObjects.StockLevelReference>)StockLevelReference,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.ValueObjects.StockLevelReference obj) => obj.ProductPackagingId,
                    Setter = static (ref global::Bralebex.Core.ValueObjects.StockLevelReference obj, global::System.Nullable<global::System.Guid> value) => __Unsafe.AsRef(in obj).ProductPackagingId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.ValueObjects.StockLevelReference).GetProperty("ProductPackagingId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.ValueObjects.StockLevelReference, global::System.Guid>
                {
                    Position = 2,
                    Name = "LocationId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.ValueObjects.StockLevelReference>)StockLevelReference,
                    PropertyType = Guid,
                    Getter = static (ref global::Bralebex.Core.ValueObjects.StockLevelReference obj) => obj.LocationId,
                    Setter = static (ref global::Bralebex.Core.ValueObjects.StockLevelReference obj, global::System.Guid value) => __Unsafe.AsRef(in obj).LocationId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.ValueObjects.StockLevelReference).GetProperty("LocationId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.ValueObjects.StockLevelReference, global::System.Nullable<global::System.Guid>>
                {
                    Position = 3,
                    Name = "HandlingUnitId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.ValueObjects.StockLevelReference>)StockLevelReference,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.ValueObjects.StockLevelReference obj) => obj.HandlingUnitId,
                    Setter = static (ref global::Bralebex.Core.ValueObjects.StockLevelReference obj, global::System.Nullable<global::System.Guid> value) => __Unsafe.AsRef(in obj).HandlingUnitId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.ValueObjects.StockLevelReference).GetProperty("HandlingUnitId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.ValueObjects.StockLevelReference, global::System.Nullable<global::System.Guid>>
                {
                    Position = 4,
                    Name = "LotId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.ValueObjects.StockLevelReference>)StockLevelReference,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.ValueObjects.StockLevelReference obj) => obj.LotId,
                    Setter = static (ref global::Bralebex.Core.ValueObjects.StockLevelReference obj, global::System.Nullable<global::System.Guid> value) => __Unsafe.AsRef(in obj).LotId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.ValueObjects.StockLevelReference).GetProperty("LotId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.ValueObjects.StockLevelReference, global::System.Guid>
                {
                    Position = 5,
                    Name = "UOMId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.ValueObjects.StockLevelReference>)StockLevelReference,
                    PropertyType = Guid,
                    Getter = static (ref global::Bralebex.Core.ValueObjects.StockLevelReference obj) => obj.UOMId,
                    Setter = static (ref global::Bralebex.Core.ValueObjects.StockLevelReference obj, global::System.Guid value) => __Unsafe.AsRef(in obj).UOMId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.ValueObjects.StockLevelReference).GetProperty("UOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.ValueObjects.StockLevelReference, global::System.Guid>
                {
                    Position = 6,
                    Name = "BaseUOMId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.ValueObjects.StockLevelReference>)StockLevelReference,
                    PropertyType = Guid,
                    Getter = static (ref global::Bralebex.Core.ValueObjects.StockLevelReference obj) => obj.BaseUOMId,
                    Setter = static (ref global::Bralebex.Core.ValueObjects.StockLevelReference obj, global::System.Guid value) => __Unsafe.AsRef(in obj).BaseUOMId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.ValueObjects.StockLevelReference).GetProperty("BaseUOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_StockLevelReference()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.ValueObjects.StockLevelReference, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Guid)>>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.ValueObjects.StockLevelReference>)StockLevelReference,
                ParametersFactory = __CreateConstructorParameters_StockLevelReference,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Guid)>(default, 7, 127UL),
                ParameterizedConstructor = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Guid)> state) => new global::Bralebex.Core.ValueObjects.StockLevelReference()
                {
                    ProductId = state.Arguments.Item1,
                    ProductPackagingId = state.Arguments.Item2,
                    LocationId = state.Arguments.Item3,
                    HandlingUnitId = state.Arguments.Item4,
                    LotId = state.Arguments.Item5,
                    UOMId = state.Arguments.Item6,
                    BaseUOMId = state.Arguments.Item7
                },
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.ValueObjects.StockLevelReference).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_StockLevelReference()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Guid)>, global::System.Guid>
                {
                    Position = 0,
                    Name = "ProductId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Guid)> state) => state.Arguments.Item1,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Guid)> state, global::System.Guid value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.ValueObjects.StockLevelReference).GetProperty("ProductId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Guid)>, global::System.Nullable<global::System.Guid>>
                {
                    Position = 1,
                    Name = "ProductPackagingId",
                    ParameterType = Nullable_Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsPublic = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Guid)> state) => state.Arguments.Item2,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Guid)> state, global::System.Nullable<global::System.Guid> value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.ValueObjects.StockLevelReference).GetProperty("ProductPackagingId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Guid)>, global::System.Guid>
                {
                    Position = 2,
                    Name = "LocationId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Guid)> state) => state.Arguments.Item3,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Guid)> state, global::System.Guid value) => state.Arguments.Item3 = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.ValueObjects.StockLevelReference).GetProperty("LocationId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Guid)>, global::System.Nullable<global::System.Guid>>
                {
                    Position = 3,
                    Name = "HandlingUnitId",
                    ParameterType = Nullable_Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsPublic = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Guid)> state) => state.Arguments.Item4,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Guid)> state, global::System.Nullable<global::System.Guid> value) => state.Arguments.Item4 = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.ValueObjects.StockLevelReference).GetProperty("HandlingUnitId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Guid)>, global::System.Nullable<global::System.Guid>>
                {
                    Position = 4,
                    Name = "LotId",
                    ParameterType = Nullable_Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsPublic = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Guid)> state) => state.Arguments.Item5,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Guid)> state, global::System.Nullable<global::System.Guid> value) => state.Arguments.Item5 = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.ValueObjects.StockLevelReference).GetProperty("LotId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Guid)>, global::System.Guid>
                {
                    Position = 5,
                    Name = "UOMId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Guid)> state) => state.Arguments.Item6,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Guid)> state, global::System.Guid value) => state.Arguments.Item6 = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.ValueObjects.StockLevelReference).GetProperty("UOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Guid)>, global::System.Guid>
                {
                    Position = 6,
                    Name = "BaseUOMId",
                    ParameterType = Guid,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Guid)> state) => state.Arguments.Item7,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Nullable<global::System.Guid>, global::System.Nullable<global::System.Guid>, global::System.Guid, global::System.Guid)> state, global::System.Guid value) => state.Arguments.Item7 = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.ValueObjects.StockLevelReference).GetProperty("BaseUOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid), global::System.Type.EmptyTypes, null),
                },
            };
        }

        public global::PolyType.ITypeShape<global::Bralebex.Core.ValueObjects.StockMovement> StockMovement
        {
            get => __StockMovement ?? __Init_Singleton(ref __StockMovement, __Create_StockMovement());
        }

        private global::PolyType.ITypeShape<global::Bralebex.Core.ValueObjects.StockMovement> __Create_StockMovement()
        {
            return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.ValueObjects.StockMovement>
            {
                PropertiesFactory = __CreateProperties_StockMovement,
                ConstructorFactory = __CreateConstructor_StockMovement,
                Provider = this,
            };
        }
    }
}
#endif
