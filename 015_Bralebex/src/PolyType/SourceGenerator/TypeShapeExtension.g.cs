namespace PolyType.SourceGenerator
{
    using global::PolyType.Abstractions;
    using global::PolyType.SourceGenModel;
    using global::Bralebex.Core.Common;
    using global::Bralebex.Core.Entities;

    internal sealed partial class TypeShapeProvider_Bralebex_Core : SourceGenTypeShapeProvider
    {
        private IParameterShape[] __CreateConstructorParameters_PaginatedResult_HandlingUnitType()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.HandlingUnitType> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.HandlingUnitType>>
                {
                    Position = 0,
                    Name = "Items",
                    ParameterType = @List_HandlingUnitType,
                    Kind = ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.HandlingUnitType>),
                    Getter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.HandlingUnitType> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)> arg) => arg.State.Items,
                    Setter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.HandlingUnitType> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)> arg, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.HandlingUnitType> value) => arg.State.Items = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.HandlingUnitType>).GetProperty("Items", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.HandlingUnitType>), global::System.Type.EmptyTypes, null),
                },

                new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.HandlingUnitType> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, int>
                {
                    Position = 1,
                    Name = "TotalItems",
                    ParameterType = @Int32,
                    Kind = ParameterKind.MemberInitializer,
                    IsRequired = false,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(int),
                    Getter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.HandlingUnitType> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)> arg) => arg.State.TotalItems,
                    Setter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.HandlingUnitType> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)> arg, int value) => arg.State.TotalItems = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.HandlingUnitType>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                },

                new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.HandlingUnitType> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, int>
                {
                    Position = 2,
                    Name = "PageSize",
                    ParameterType = @Int32,
                    Kind = ParameterKind.MemberInitializer,
                    IsRequired = false,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(int),
                    Getter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.HandlingUnitType> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)> arg) => arg.State.PageSize,
                    Setter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.HandlingUnitType> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)> arg, int value) => arg.State.PageSize = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.HandlingUnitType>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                },

                new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.HandlingUnitType> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, int>
                {
                    Position = 3,
                    Name = "TotalPages",
                    ParameterType = @Int32,
                    Kind = ParameterKind.MemberInitializer,
                    IsRequired = false,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(int),
                    Getter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.HandlingUnitType> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)> arg) => arg.State.TotalPages,
                    Setter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.HandlingUnitType> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)> arg, int value) => arg.State.TotalPages = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.HandlingUnitType>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                },

                new SourceGenParameterShape<SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.HandlingUnitType> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, int>
                {
                    Position = 4,
                    Name = "CurrentPage",
                    ParameterType = @Int32,
                    Kind = ParameterKind.MemberInitializer,
                    IsRequired = false,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(int),
                    Getter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.HandlingUnitType> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)> arg) => arg.State.CurrentPage,
                    Setter = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.HandlingUnitType> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)> arg, int value) => arg.State.CurrentPage = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.HandlingUnitType>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                },
            ];
        }

        private static void __SetAccessor_PaginatedResult_HandlingUnitType_TotalItems(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.HandlingUnitType> obj, int value)
            => (__SetAccessor_PaginatedResult_HandlingUnitType_TotalItems_Delegate ??= __CreateSetAccessor_PaginatedResult_HandlingUnitType_TotalItems())(obj, value);

        private static void __SetAccessor_PaginatedResult_HandlingUnitType_PageSize(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.HandlingUnitType> obj, int value)
            => (__SetAccessor_PaginatedResult_HandlingUnitType_PageSize_Delegate ??= __CreateSetAccessor_PaginatedResult_HandlingUnitType_PageSize())(obj, value);

        private static void __SetAccessor_PaginatedResult_HandlingUnitType_TotalPages(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.HandlingUnitType> obj, int value)
            => (__SetAccessor_PaginatedResult_HandlingUnitType_TotalPages_Delegate ??= __CreateSetAccessor_PaginatedResult_HandlingUnitType_TotalPages())(obj, value);

        private static void __SetAccessor_PaginatedResult_HandlingUnitType_CurrentPage(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.HandlingUnitType> obj, int value)
            => (__SetAccessor_PaginatedResult_HandlingUnitType_CurrentPage_Delegate ??= __CreateSetAccessor_PaginatedResult_HandlingUnitType_CurrentPage())(obj, value);

        private static void __SetAccessor_PaginatedResult_HandlingUnitType_Items(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.HandlingUnitType> obj, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.HandlingUnitType> value)
            => (__SetAccessor_PaginatedResult_HandlingUnitType_Items_Delegate ??= __CreateSetAccessor_PaginatedResult_HandlingUnitType_Items())(obj, value);

        /// <summary>
        /// Gets the shape model for type <see cref="global::Bralebex.Core.Common.PaginatedResult{global::Bralebex.Core.Entities.Location}"/>.
        /// </summary>
        public ITypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Location>> PaginatedResult_Location
        {
            get => __PaginatedResult_Location ?? __Init_Singleton(ref __PaginatedResult_Location, __Create_PaginatedResult_Location());
        }
        private ITypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Location>> __Create_PaginatedResult_Location()
        {
            var result = new SourceGenObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Location>>
            {
                PropertiesFactory = __CreateProperties_PaginatedResult_Location,
                ConstructorFactory = __CreateConstructor_PaginatedResult_Location,
            };

            result.Provider = this;
            return result;
        }

        private IPropertyShape[] __CreateProperties_PaginatedResult_Location()
        {
            return
            [
                new SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Location>, int>
                {
                    Position = 0,
                    Name = "TotalItems",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Location>>)PaginatedResult_Location,
                    PropertyType = Int32,
                    Getter = static (ref global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Location> obj) => obj.TotalItems,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Location>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },

                new SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Location>, int>
                {
                    Position = 1,
                    Name = "PageSize",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Location>>)PaginatedResult_Location,
                    PropertyType = Int32,
                    Getter = static (ref global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Location> obj) => obj.PageSize,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Location>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },

                new SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Location>, int>
                {
                    Position = 2,
                    Name = "TotalPages",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Location>>)PaginatedResult_Location,
                    PropertyType = Int32,
                    Getter = static (ref global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Location> obj) => obj.TotalPages,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Location>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },

                new SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Location>, int>
                {
                    Position = 3,
                    Name = "CurrentPage",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Location>>)PaginatedResult_Location,
                    PropertyType = Int32,
                    Getter = static (ref global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Location> obj) => obj.CurrentPage,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Location>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },

                new SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Location>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Location>>
                {
                    Position = 4,
                    Name = "Items",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Location>>)PaginatedResult_Location,
                    PropertyType = List_Location,
                    Getter = static (ref global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Location> obj) => obj.Items,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Location>).GetProperty("Items", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Location>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
            ];
        }

        private IConstructorShape __CreateConstructor_PaginatedResult_Location()
        {
            return new SourceGenConstructorShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Location>, SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Location> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>>
            {
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Location>>)PaginatedResult_Location,
                ParametersFactory = __CreateConstructorParameters_PaginatedResult_Location,
                ArgumentStateConstructor = () => new SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Location> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>(default, 5, 1UL),
                ParameterizedConstructor = static (ref SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Location> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)> arg) => new global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Location>() { Items = arg.State.Items, TotalItems = arg.State.TotalItems, PageSize = arg.State.PageSize, TotalPages = arg.State.TotalPages, CurrentPage = arg.State.CurrentPage },
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Location>).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }
    }
}
