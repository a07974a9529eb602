#pragma warning disable CS1591

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_PaginatedResult_Product()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Product>, int, int, int, int)>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Product>>()
                {
                    Position = 0,
                    Name = "Items",
                    ParameterType = List_Product,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref arguments) => arguments.Arguments.Item1,
                    Setter = static (ref arguments, value) => arguments.Arguments.Item1 = value!,
                    ReflectionInfoFactory = () =>
                    {
                        return typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product>).GetProperty("Items", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Product>), global::System.Type.EmptyTypes, null);
                    },
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Product>, int, int, int, int)>, global::System.Int32>()
                {
                    Position = 1,
                    Name = "TotalItems",
                    ParameterType = Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arguments) => arguments.Arguments.Item2,
                    Setter = static (ref arguments, value) => arguments.Arguments.Item2 = value!,
                    ReflectionInfoFactory = () =>
                    {
                        return typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null);
                    },
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Product>, int, int, int, int)>, global::System.Int32>()
                {
                    Position = 2,
                    Name = "PageSize",
                    ParameterType = Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arguments) => arguments.Arguments.Item3,
                    Setter = static (ref arguments, value) => arguments.Arguments.Item3 = value!,
                    ReflectionInfoFactory = () =>
                    {
                        return typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null);
                    },
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Product>, int, int, int, int)>, global::System.Int32>()
                {
                    Position = 3,
                    Name = "TotalPages",
                    ParameterType = Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arguments) => arguments.Arguments.Item4,
                    Setter = static (ref arguments, value) => arguments.Arguments.Item4 = value!,
                    ReflectionInfoFactory = () =>
                    {
                        return typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null);
                    },
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Product>, int, int, int, int)>, global::System.Int32>()
                {
                    Position = 4,
                    Name = "CurrentPage",
                    ParameterType = Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arguments) => arguments.Arguments.Item5,
                    Setter = static (ref arguments, value) => arguments.Arguments.Item5 = value!,
                    ReflectionInfoFactory = () =>
                    {
                        return typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null);
                    },
                },
            };
        }

        // Used for PaginatedResult<Product>.TotalItems property set accessor.
        static void __SetAccessor_PaginatedResult_Product_TotalItems(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product> obj, global::System.Int32 value)
            => (__SetAccessor_PaginatedResult_Product_TotalItems_Delegate ??= __ReflectionHelpers.CreateStaticFieldPropertySetter<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product>?, global::System.Int32>(typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null)!))(obj, value);

        // Used for PaginatedResult<Product>.PageSize property set accessor.
        static void __SetAccessor_PaginatedResult_Product_PageSize(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product> obj, global::System.Int32 value)
            => (__SetAccessor_PaginatedResult_Product_PageSize_Delegate ??= __ReflectionHelpers.CreateStaticFieldPropertySetter<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product>?, global::System.Int32>(typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null)!))(obj, value);

        // Used for PaginatedResult<Product>.TotalPages property set accessor.
        static void __SetAccessor_PaginatedResult_Product_TotalPages(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product> obj, global::System.Int32 value)
            => (__SetAccessor_PaginatedResult_Product_TotalPages_Delegate ??= __ReflectionHelpers.CreateStaticFieldPropertySetter<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product>?, global::System.Int32>(typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null)!))(obj, value);

        // Used for PaginatedResult<Product>.CurrentPage property set accessor.
        static void __SetAccessor_PaginatedResult_Product_CurrentPage(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product> obj, global::System.Int32 value)
            => (__SetAccessor_PaginatedResult_Product_CurrentPage_Delegate ??= __ReflectionHelpers.CreateStaticFieldPropertySetter<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product>?, global::System.Int32>(typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null)!))(obj, value);

        // Used for PaginatedResult<Product>.Items property set accessor.
        static void __SetAccessor_PaginatedResult_Product_Items(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product> obj, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Product> value)
            => (__SetAccessor_PaginatedResult_Product_Items_Delegate ??= __ReflectionHelpers.CreateStaticFieldPropertySetter<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product>?, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Product>>(typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product>).GetProperty("Items", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Product>), global::System.Type.EmptyTypes, null)!))(obj, value);

        public global::PolyType.ITypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>> PaginatedResult_ProductHandlingUnitTypeMapping => __PaginatedResult_ProductHandlingUnitTypeMapping ?? __Init_Singleton<global::PolyType.ITypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>>>(ref __PaginatedResult_ProductHandlingUnitTypeMapping, __Create_PaginatedResult_ProductHandlingUnitTypeMapping());
        private global::PolyType.ITypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>> __Create_PaginatedResult_ProductHandlingUnitTypeMapping()
        {
            var result = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>>()
            {
                PropertiesFactory = __CreateProperties_PaginatedResult_ProductHandlingUnitTypeMapping,
                ConstructorFactory = __CreateConstructor_PaginatedResult_ProductHandlingUnitTypeMapping,
            };
            result.Provider = this;
            return result;
        }

        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_PaginatedResult_ProductHandlingUnitTypeMapping()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>, global::System.Int32>()
                {
                    Position = 0,
                    Name = "TotalItems",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>>)PaginatedResult_ProductHandlingUnitTypeMapping,
                    PropertyType = Int32,
                    Getter = static (ref obj) => obj.TotalItems,
                    MemberInfoFactory = () =>
                    {
                        return typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null);
                    },
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>, global::System.Int32>()
                {
                    Position = 1,
                    Name = "PageSize",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>>)PaginatedResult_ProductHandlingUnitTypeMapping,
                    PropertyType = Int32,
                    Getter = static (ref obj) => obj.PageSize,
                    MemberInfoFactory = () =>
                    {
                        return typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null);
                    },
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>, global::System.Int32>()
                {
                    Position = 2,
                    Name = "TotalPages",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>>)PaginatedResult_ProductHandlingUnitTypeMapping,
                    PropertyType = Int32,
                    Getter = static (ref obj) => obj.TotalPages,
                    MemberInfoFactory = () =>
                    {
                        return typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null);
                    },
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>, global::System.Int32>()
                {
                    Position = 3,
                    Name = "CurrentPage",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>>)PaginatedResult_ProductHandlingUnitTypeMapping,
                    PropertyType = Int32,
                    Getter = static (ref obj) => obj.CurrentPage,
                    MemberInfoFactory = () =>
                    {
                        return typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null);
                    },
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>>()
                {
                    Position = 4,
                    Name = "Items",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>>)PaginatedResult_ProductHandlingUnitTypeMapping,
                    PropertyType = List_ProductHandlingUnitTypeMapping,
                    Getter = static (ref obj) => obj.Items,
                    MemberInfoFactory = () =>
                    {
                        return typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>).GetProperty("Items", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>), global::System.Type.EmptyTypes, null);
                    },
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
            };
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_PaginatedResult_ProductHandlingUnitTypeMapping()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>, int, int, int, int)>>()
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>>)PaginatedResult_ProductHandlingUnitTypeMapping,
                ParametersFactory = __CreateConstructorParameters_PaginatedResult_ProductHandlingUnitTypeMapping,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>, int, int, int, int)>(default, 5, 1UL),
                ParameterizedConstructor = static (ref args) => new global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>() { Items = args.Arguments.Item1, TotalItems = args.Arguments.Item2, PageSize = args.Arguments.Item3, TotalPages = args.Arguments.Item4, CurrentPage = args.Arguments.Item5 },
                MethodBaseFactory = () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.ProductHandlingUnitTypeMapping>).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }
    }
}
#pragma warning restore CS1591
