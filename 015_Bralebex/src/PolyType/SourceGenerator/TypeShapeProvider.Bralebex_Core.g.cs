namespace PolyType.SourceGenerator
{
    /// <summary>
    /// Provides a <see cref="global::PolyType.ITypeShapeProvider"/> implementation for types in the <c>Bralebex.Core</c> assembly.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_224_OfflineShipment_SaveAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.OfflineShipment>, global::System.Guid>
        {
            Name = "OfflineShipment_SaveAsync",
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = Guid,
            IsPublic = true,
            ParametersFactory = __CreateMethodParameters_IApiHub_224,
            MethodBaseFactory = __MethodInfo_IApiHub_224,
            ArgumentStateConstructor = () => new(default, argumentCount: 1, requiredOrInitMask: 1UL),
            MethodInvoker = (__this, ref state) => __this.OfflineShipment_SaveAsync(
                offlineShipping: state.Arg0!),
        };

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_224() => new global::PolyType.Abstractions.IParameterShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.OfflineShipment>, global::Bralebex.Core.Entities.OfflineShipment>
            {
                Position = 0,
                Name = "offlineShipping",
                ParameterType = OfflineShipment,
                Kind = global::PolyType.Abstractions.ParameterKind.RegularParameter,
                DefaultValue = null,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = (ref state) => state.Arg0!,
                Setter = (ref state, value) => state.Arg0 = value!,
                ReflectionInfoFactory = () => __MethodInfo_IApiHub_224()?.GetParameters()[0],
            },
        };

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_224() => typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("OfflineShipment_SaveAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::Bralebex.Core.Entities.OfflineShipment) }, null);

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_225_PackagingMaterial_GetPackagingMaterialStockAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Entities.PackSpecProduct, global::System.Decimal, global::System.Guid)>, global::System.Collections.Generic.List<global::Bralebex.Core.ValueObjects.PackagingMaterialStockModel>>
        {
            Name = "PackagingMaterial_GetPackagingMaterialStockAsync",
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = List_PackagingMaterialStockModel,
            IsPublic = true,
            ParametersFactory = __CreateMethodParameters_IApiHub_225,
            MethodBaseFactory = __MethodInfo_IApiHub_225,
            ArgumentStateConstructor = () => new(default, argumentCount: 3, requiredOrInitMask: 7UL),
            MethodInvoker = (__this, ref state) => __this.PackagingMaterial_GetPackagingMaterialStockAsync(
                packSpecProduct: state.Arg0!,
                quantity: state.Arg1,
                locationId: state.Arg2),
        };

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_225() => new global::PolyType.Abstractions.IParameterShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Entities.PackSpecProduct, global::System.Decimal, global::System.Guid)>, global::Bralebex.Core.Entities.PackSpecProduct>
            {
                Position = 0,
                Name = "packSpecProduct",
                ParameterType = PackSpecProduct,
                Kind = global::PolyType.Abstractions.ParameterKind.RegularParameter,
                DefaultValue = null,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = (ref state) => state.Arg0!,
                Setter = (ref state, value) => state.Arg0 = value!,
                ReflectionInfoFactory = () => __MethodInfo_IApiHub_225()?.GetParameters()[0],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Entities.PackSpecProduct, global::System.Decimal, global::System.Guid)>, global::System.Decimal>
            {
                Position = 1,
                Name = "quantity",
                ParameterType = Decimal,
                Kind = global::PolyType.Abstractions.ParameterKind.RegularParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = (ref state) => state.Arg1,
                Setter = (ref state, value) => state.Arg1 = value,
                ReflectionInfoFactory = () => __MethodInfo_IApiHub_225()?.GetParameters()[1],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Entities.PackSpecProduct, global::System.Decimal, global::System.Guid)>, global::System.Guid>
            {
                Position = 2,
                Name = "locationId",
                ParameterType = Guid,
                Kind = global::PolyType.Abstractions.ParameterKind.RegularParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = (ref state) => state.Arg2,
                Setter = (ref state, value) => state.Arg2 = value,
                ReflectionInfoFactory = () => __MethodInfo_IApiHub_225()?.GetParameters()[2],
            }
        };

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_225() => typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("PackagingMaterial_GetPackagingMaterialStockAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::Bralebex.Core.Entities.PackSpecProduct), typeof(global::System.Decimal), typeof(global::System.Guid) }, null);

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_226_PackagingMaterialType_FindByIdAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::Bralebex.Core.Entities.PackagingMaterialType>
        {
            Name = "PackagingMaterialType_FindByIdAsync",
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = PackagingMaterialType,
            IsPublic = true,
            ParametersFactory = __CreateMethodParameters_IApiHub_226,
            MethodBaseFactory = __MethodInfo_IApiHub_226,
            ArgumentStateConstructor = () => new(default, argumentCount: 2, requiredOrInitMask: 1UL),
            MethodInvoker = (__this, ref state) => __this.PackagingMaterialType_FindByIdAsync(
                id: state.Arg0,
                includes: state.Arg1),
        };

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_226() => new global::PolyType.Abstractions.IParameterShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::System.Guid>
            {
                Position = 0,
                Name = "id",
                ParameterType = Guid,
                Kind = global::PolyType.Abstractions.ParameterKind.RegularParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = (ref state) => state.Arg0,
                Setter = (ref state, value) => state.Arg0 = value,
                ReflectionInfoFactory = () => __MethodInfo_IApiHub_226()?.GetParameters()[0],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::System.String[]>
            {
                Position = 1,
                Name = "includes",
                ParameterType = Array_String,
                Kind = global::PolyType.Abstractions.ParameterKind.RegularParameter,
                DefaultValue = null,
                IsPublic = true,
                HasDefaultValue = true,
                Getter = (ref state) => state.Arg1!,
                Setter = (ref state, value) => state.Arg1 = value!,
                ReflectionInfoFactory = () => __MethodInfo_IApiHub_226()?.GetParameters()[1],
            }
        };

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_226() => typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("PackagingMaterialType_FindByIdAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.String[]) }, null);

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_227_PackagingMaterialType_GetAllAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[], global::System.Boolean)>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackagingMaterialType>>
        {
            Name = "PackagingMaterialType_GetAllAsync",
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = List_PackagingMaterialType,
            IsPublic = true,
            ParametersFactory = __CreateMethodParameters_IApiHub_227,
            MethodBaseFactory = __MethodInfo_IApiHub_227,
            ArgumentStateConstructor = () => new(default, argumentCount: 2, requiredOrInitMask: 0UL),
            MethodInvoker = (__this, ref state) => __this.PackagingMaterialType_GetAllAsync(
                includes: state.Arg0,
                includeDeleted: state.Arg1),
        };

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_227() => new global::PolyType.Abstractions.IParameterShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[], global::System.Boolean)>, global::System.String[]>
            {
                Position = 0,
                Name = "includes",
                ParameterType = Array_String,
                Kind = global::PolyType.Abstractions.ParameterKind.RegularParameter,
                DefaultValue = null,
                IsPublic = true,
                HasDefaultValue = true,
                Getter = (ref state) => state.Arg0!,
                Setter = (ref state, value) => state.Arg0 = value!,
                ReflectionInfoFactory = () => __MethodInfo_IApiHub_227()?.GetParameters()[0],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[], global::System.Boolean)>, global::System.Boolean>
            {
                Position = 1,
                Name = "includeDeleted",
                ParameterType = Boolean,
                Kind = global::PolyType.Abstractions.ParameterKind.RegularParameter,
                IsNonNullable = true,
                IsPublic = true,
                HasDefaultValue = true,
                Getter = (ref state) => state.Arg1,
                Setter = (ref state, value) => state.Arg1 = value,
                ReflectionInfoFactory = () => __MethodInfo_IApiHub_227()?.GetParameters()[1],
            }
        };

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_227() => typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("PackagingMaterialType_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.String[]), typeof(global::System.Boolean) }, null);

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_228_PackSpec_FindByIdAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::Bralebex.Core.Entities.PackSpec>
        {
            Name = "PackSpec_FindByIdAsync",
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = PackSpec,
            IsPublic = true,
            ParametersFactory = __CreateMethodParameters_IApiHub_228,
            MethodBaseFactory = __MethodInfo_IApiHub_228,
            ArgumentStateConstructor = () => new(default, argumentCount: 2, requiredOrInitMask: 1UL),
            MethodInvoker = (__this, ref state) => __this.PackSpec_FindByIdAsync(
                id: state.Arg0,
                includes: state.Arg1),
        };

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_228() => new global::PolyType.Abstractions.IParameterShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::System.Guid>
            {
                Position = 0,
                Name = "id",
                ParameterType = Guid,
                Kind = global::PolyType.Abstractions.ParameterKind.RegularParameter,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = (ref state) => state.Arg0,
                Setter = (ref state, value) => state.Arg0 = value,
                ReflectionInfoFactory = () => __MethodInfo_IApiHub_228()?.GetParameters()[0],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.String[])>, global::System.String[]>
            {
                Position = 1,
                Name = "includes",
                ParameterType = Array_String,
                Kind = global::PolyType.Abstractions.ParameterKind.RegularParameter,
                DefaultValue = null,
                IsPublic = true,
                HasDefaultValue = true,
                Getter = (ref state) => state.Arg1!,
                Setter = (ref state, value) => state.Arg1 = value!,
                ReflectionInfoFactory = () => __MethodInfo_IApiHub_228()?.GetParameters()[1],
            }
        };

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_228() => typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("PackSpec_FindByIdAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.String[]) }, null);

        private global::PolyType.Abstractions.IMethodShape __CreateMethod_IApiHub_229_PackSpec_FindByCodeAsync() => new global::PolyType.SourceGenModel.SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String, global::System.String[])>, global::Bralebex.Core.Entities.PackSpec>
        {
            Name = "PackSpec_FindByCodeAsync",
            IsAsync = true,
            DeclaringType = IApiHub,
            ReturnType = PackSpec,
            IsPublic = true,
            ParametersFactory = __CreateMethodParameters_IApiHub_229,
            MethodBaseFactory = __MethodInfo_IApiHub_229,
            ArgumentStateConstructor = () => new(default, argumentCount: 2, requiredOrInitMask: 1UL),
            MethodInvoker = (__this, ref state) => __this.PackSpec_FindByCodeAsync(
                code: state.Arg0!,
                includes: state.Arg1),
        };

        private global::PolyType.Abstractions.IParameterShape[] __CreateMethodParameters_IApiHub_229() => new global::PolyType.Abstractions.IParameterShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String, global::System.String[])>, global::System.String>
            {
                Position = 0,
                Name = "code",
                ParameterType = String,
                Kind = global::PolyType.Abstractions.ParameterKind.RegularParameter,
                DefaultValue = null,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = (ref state) => state.Arg0!,
                Setter = (ref state, value) => state.Arg0 = value!,
                ReflectionInfoFactory = () => __MethodInfo_IApiHub_229()?.GetParameters()[0],
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String, global::System.String[])>, global::System.String[]>
            {
                Position = 1,
                Name = "includes",
                ParameterType = Array_String,
                Kind = global::PolyType.Abstractions.ParameterKind.RegularParameter,
                DefaultValue = null,
                IsPublic = true,
                HasDefaultValue = true,
                Getter = (ref state) => state.Arg1!,
                Setter = (ref state, value) => state.Arg1 = value!,
                ReflectionInfoFactory = () => __MethodInfo_IApiHub_229()?.GetParameters()[1],
            }
        };

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_229() => typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("PackSpec_FindByCodeAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[] { typeof(global::System.String), typeof(global::System.String[]) }, null);
    }
}
