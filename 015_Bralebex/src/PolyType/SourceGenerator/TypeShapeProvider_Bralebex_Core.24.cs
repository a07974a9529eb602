/*
 * Source-generated PolyType shape metadata for three Bralebex types, declared as one part of a
 * partial provider class: how to construct PackagingMaterialAllocation, how to read, write and
 * construct PackagingMaterialStockModel, and how the object shape for PackagingMaterialType is put
 * together. Each public shape property returns its backing field if it is already set, and
 * otherwise stores the result of its __Create method through __Init_Singleton. Each __Create
 * method wires in property and constructor factories that run only when a consumer asks for them.
 * Those factories point back to the declaring shape and to the cached shapes of member types such
 * as Product, UOM, Decimal and String.
 */
#pragma warning disable
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the constructor shape for PackagingMaterialAllocation. It takes no arguments, so
        /// it uses EmptyArgumentState and a DefaultConstructor delegate that calls the
        /// parameterless constructor directly instead of filling an argument buffer.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_PackagingMaterialAllocation()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Entities.PackagingMaterialAllocation, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // Reads the shared PackagingMaterialAllocation shape property and casts it to
                // IObjectTypeShape, so this constructor links back to the same cached instance as
                // every other member of that type. The cast throws if that property returns a
                // shape that is not an object shape.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackagingMaterialAllocation>)PackagingMaterialAllocation,
                DefaultConstructor = static () => new global::Bralebex.Core.Entities.PackagingMaterialAllocation(),
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.Entities.PackagingMaterialAllocation).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }
        /// <inheritdoc/>
        public global::PolyType.ITypeShape<global::Bralebex.Core.ValueObjects.PackagingMaterialStockModel> PackagingMaterialStockModel => __PackagingMaterialStockModel ?? __Init_Singleton(ref __PackagingMaterialStockModel, __Create_PackagingMaterialStockModel());
        /// <summary>
        /// Creates the object shape the first time the PackagingMaterialStockModel property is
        /// read. Later reads get the instance stored by __Init_Singleton, so these factories are
        /// wired only once per provider.
        /// </summary>
        private global::PolyType.ITypeShape<global::Bralebex.Core.ValueObjects.PackagingMaterialStockModel> __Create_PackagingMaterialStockModel()
        {
            var objectShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.ValueObjects.PackagingMaterialStockModel>
            {
                // Both factories are method groups, not calls. The property and constructor lists
                // are built only when the shape asks for them, which avoids recursion with the
                // DeclaringType lookups inside those lists.
                PropertiesFactory = __CreateProperties_PackagingMaterialStockModel,
                ConstructorFactory = __CreateConstructor_PackagingMaterialStockModel,
            };

            // Provider is set after the initializer so the shape can resolve other shapes through
            // this same provider instance.
            objectShape.Provider = this;
            return objectShape;
        }
        /// <summary>
        /// Lists the five readable members of PackagingMaterialStockModel in Position order 0 to 4.
        /// Only AvailableQuantity carries a Setter, so a serializer can assign that member after
        /// construction, while the others can only be read back.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_PackagingMaterialStockModel()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.ValueObjects.PackagingMaterialStockModel, global::Bralebex.Core.Entities.Product>
                {
                    // Position gives the member's index in the returned array. It is also the
                    // order a consumer walks when it reads the members, so it must stay in step
                    // with the array layout.
                    Position = 0,
                    Name = "Product",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.ValueObjects.PackagingMaterialStockModel>)PackagingMaterialStockModel,
                    PropertyType = Product,
                    Getter = static (ref obj) => obj.Product,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.ValueObjects.PackagingMaterialStockModel).GetProperty("Product", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Bralebex.Core.Entities.Product), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.ValueObjects.PackagingMaterialStockModel, global::Bralebex.Core.Entities.UOM>
                {
                    // The UOM member reuses the provider's cached UOM shape through PropertyType.
                    // Its Getter is static and takes the object by ref, so reading it does not
                    // capture or copy any state beyond the call.
                    Position = 1,
                    Name = "UOM",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.ValueObjects.PackagingMaterialStockModel>)PackagingMaterialStockModel,
                    PropertyType = UOM,
                    Getter = static (ref obj) => obj.UOM,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.ValueObjects.PackagingMaterialStockModel).GetProperty("UOM", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Bralebex.Core.Entities.UOM), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.ValueObjects.PackagingMaterialStockModel, decimal>
                {
                    // RequiredQuantity and AvailableQuantity both point at the single cached
                    // Decimal shape. Every decimal member shares one element shape instead of each
                    // getting its own.
                    Position = 2,
                    Name = "RequiredQuantity",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.ValueObjects.PackagingMaterialStockModel>)PackagingMaterialStockModel,
                    PropertyType = Decimal,
                    Getter = static (ref obj) => obj.RequiredQuantity,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.ValueObjects.PackagingMaterialStockModel).GetProperty("RequiredQuantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.ValueObjects.PackagingMaterialStockModel, decimal>
                {
                    // AvailableQuantity is the only property here with both a public getter and a
                    // public setter. Its Setter lambda assigns through the ref, so the change
                    // lands on the caller's instance.
                    Position = 3,
                    Name = "AvailableQuantity",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.ValueObjects.PackagingMaterialStockModel>)PackagingMaterialStockModel,
                    PropertyType = Decimal,
                    Getter = static (ref obj) => obj.AvailableQuantity,
                    Setter = static (ref obj, value) => obj.AvailableQuantity = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.ValueObjects.PackagingMaterialStockModel).GetProperty("AvailableQuantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.ValueObjects.PackagingMaterialStockModel, string>
                {
                    // Color is exposed for reading only. It has no Setter and no matching
                    // constructor parameter, so nothing in these shapes can supply a value for it
                    // when an instance is built.
                    Position = 4,
                    Name = "Color",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.ValueObjects.PackagingMaterialStockModel>)PackagingMaterialStockModel,
                    PropertyType = String,
                    Getter = static (ref obj) => obj.Color,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.ValueObjects.PackagingMaterialStockModel).GetProperty("Color", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
            ];
        }
        /// <summary>
        /// Builds the parameterized constructor shape for PackagingMaterialStockModel. Arguments
        /// are collected in a SmallArgumentState that wraps a four-slot tuple (Product, UOM,
        /// decimal, decimal) before the instance is created.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_PackagingMaterialStockModel()
        {
            // The generic argument fixes the tuple layout. Slots _0 to _3 must match the Position
            // values and types of the four parameter shapes built in
            // __CreateConstructorParameters_PackagingMaterialStockModel.
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.ValueObjects.PackagingMaterialStockModel, global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Entities.Product _0, global::Bralebex.Core.Entities.UOM _1, decimal _2, decimal _3)>>
            {
                // The DeclaringType cast ties the constructor to the same cached object shape that
                // the property list uses.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.ValueObjects.PackagingMaterialStockModel>)PackagingMaterialStockModel,
                ParametersFactory = __CreateConstructorParameters_PackagingMaterialStockModel,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Entities.Product _0, global::Bralebex.Core.Entities.UOM _1, decimal _2, decimal _3)>(default, 4, 15UL),
                ParameterizedConstructor = static (ref s) => new(s.Arguments._0, s.Arguments._1, s.Arguments._2, s.Arguments._3),
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.ValueObjects.PackagingMaterialStockModel).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }
        /// <summary>
        /// Describes the four constructor inputs. Every one is marked required and non-nullable
        /// with Kind MemberInitializer, and each one's ReflectionInfoFactory resolves the property
        /// of the same name rather than a constructor parameter.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_PackagingMaterialStockModel() =>
        [
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Entities.Product _0, global::Bralebex.Core.Entities.UOM _1, decimal _2, decimal _3)>, global::Bralebex.Core.Entities.Product>
            {
                // Position 0 maps to tuple slot _0. The Getter and Setter take the state by ref,
                // so a write lands in the state that the ParameterizedConstructor will later read,
                // not in a copy of it.
                Position = 0,
                Name = "Product",
                ParameterType = Product,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = default(global::Bralebex.Core.Entities.Product),
                Getter = static (ref s) => s.Arguments._0,
                Setter = static (ref s, value) => s.Arguments._0 = value,
                ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.ValueObjects.PackagingMaterialStockModel).GetProperty("Product", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Bralebex.Core.Entities.Product), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Entities.Product _0, global::Bralebex.Core.Entities.UOM _1, decimal _2, decimal _3)>, global::Bralebex.Core.Entities.UOM>
            {
                // UOM fills slot _1. As with Product, DefaultValue is the type's default, which is
                // the value the slot already holds in a fresh argument state.
                Position = 1,
                Name = "UOM",
                ParameterType = UOM,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = default(global::Bralebex.Core.Entities.UOM),
                Getter = static (ref s) => s.Arguments._1,
                Setter = static (ref s, value) => s.Arguments._1 = value,
                ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.ValueObjects.PackagingMaterialStockModel).GetProperty("UOM", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Bralebex.Core.Entities.UOM), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Entities.Product _0, global::Bralebex.Core.Entities.UOM _1, decimal _2, decimal _3)>, decimal>
            {
                // RequiredQuantity fills slot _2. No DefaultValue is given for the decimal
                // parameters, unlike the Product and UOM parameters above.
                Position = 2,
                Name = "RequiredQuantity",
                ParameterType = Decimal,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref s) => s.Arguments._2,
                Setter = static (ref s, value) => s.Arguments._2 = value,
                ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.ValueObjects.PackagingMaterialStockModel).GetProperty("RequiredQuantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::Bralebex.Core.Entities.Product _0, global::Bralebex.Core.Entities.UOM _1, decimal _2, decimal _3)>, decimal>
            {
                // AvailableQuantity fills slot _3, the last slot. It is required here even though
                // the same member also has a public property Setter.
                Position = 3,
                Name = "AvailableQuantity",
                ParameterType = Decimal,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref s) => s.Arguments._3,
                Setter = static (ref s, value) => s.Arguments._3 = value,
                ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.ValueObjects.PackagingMaterialStockModel).GetProperty("AvailableQuantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
            },
        ];
        /// <inheritdoc/>
        public global::PolyType.ITypeShape<global::Bralebex.Core.Entities.PackagingMaterialType> PackagingMaterialType => __PackagingMaterialType ?? __Init_Singleton(ref __PackagingMaterialType, __Create_PackagingMaterialType());
        /// <summary>
        /// Applies the same lazy object-shape pattern to PackagingMaterialType. Its property and
        /// constructor lists come from factory methods that are referenced here but run only on
        /// demand.
        /// </summary>
        private global::PolyType.ITypeShape<global::Bralebex.Core.Entities.PackagingMaterialType> __Create_PackagingMaterialType()
        {
            var objectShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Entities.PackagingMaterialType>
            {
                PropertiesFactory = __CreateProperties_PackagingMaterialType,
                ConstructorFactory = __CreateConstructor_PackagingMaterialType,
            };

            // Provider is set after the initializer, as in the other __Create methods, so member
            // shapes can be resolved through this provider.
            objectShape.Provider = this;
            return objectShape;
        }
    }
}
#pragma warning restore
