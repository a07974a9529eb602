namespace PolyType.SourceGenerator
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Reflection;
    using PolyType;
    using PolyType.Abstractions;
    using PolyType.ReflectionProvider;
    using PolyType.SourceGenModel;

    internal sealed partial class TypeShapeProvider_Bralebex_Core : SourceGenTypeShapeProvider
    {
        private IParameterShape[] __CreateConstructorParameters_PaginatedResult_TradeLot()
        {
            return new IParameterShape[]
            {
                new SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.TradeLot>, int, int, int, int>>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.TradeLot>>
                {
                    Position = 0,
                    Name = "Items",
                    ParameterType = List_TradeLot,
                    Kind = ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.TradeLot>)!,
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value!,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.TradeLot>).GetProperty("Items", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.TradeLot>), global::System.Type.EmptyTypes, null),
                },
                new SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.TradeLot>, int, int, int, int>>, int>
                {
                    Position = 1,
                    Name = "TotalItems",
                    ParameterType = Int32,
                    Kind = ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.TradeLot>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
                },
                new SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.TradeLot>, int, int, int, int>>, int>
                {
                    Position = 2,
                    Name = "PageSize",
                    ParameterType = Int32,
                    Kind = ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item3,
                    Setter = static (ref state, value) => state.Arguments.Item3 = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.TradeLot>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
                },
                new SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.TradeLot>, int, int, int, int>>, int>
                {
                    Position = 3,
                    Name = "TotalPages",
                    ParameterType = Int32,
                    Kind = ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item4,
                    Setter = static (ref state, value) => state.Arguments.Item4 = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.TradeLot>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
                },
                new SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.TradeLot>, int, int, int, int>>, int>
                {
                    Position = 4,
                    Name = "CurrentPage",
                    ParameterType = Int32,
                    Kind = ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item5,
                    Setter = static (ref state, value) => state.Arguments.Item5 = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.TradeLot>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
                },
            };
        }

        private static void __SetAccessor_PaginatedResult_TradeLot_TotalItems(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.TradeLot> obj, int value)
            => (__SetAccessor_PaginatedResult_TradeLot_TotalItems_Delegate ??= __Create_SetAccessor_PaginatedResult_TradeLot_TotalItems())(obj, value);

        private static void __SetAccessor_PaginatedResult_TradeLot_PageSize(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.TradeLot> obj, int value)
            => (__SetAccessor_PaginatedResult_TradeLot_PageSize_Delegate ??= __Create_SetAccessor_PaginatedResult_TradeLot_PageSize())(obj, value);

        private static void __SetAccessor_PaginatedResult_TradeLot_TotalPages(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.TradeLot> obj, int value)
            => (__SetAccessor_PaginatedResult_TradeLot_TotalPages_Delegate ??= __Create_SetAccessor_PaginatedResult_TradeLot_TotalPages())(obj, value);

        private static void __SetAccessor_PaginatedResult_TradeLot_CurrentPage(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.TradeLot> obj, int value)
            => (__SetAccessor_PaginatedResult_TradeLot_CurrentPage_Delegate ??= __Create_SetAccessor_PaginatedResult_TradeLot_CurrentPage())(obj, value);

        private static void __SetAccessor_PaginatedResult_TradeLot_Items(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.TradeLot> obj, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.TradeLot> value)
            => (__SetAccessor_PaginatedResult_TradeLot_Items_Delegate ??= __Create_SetAccessor_PaginatedResult_TradeLot_Items())(obj, value);

        public ITypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.UOM>> PaginatedResult_UOM { get => __PaginatedResult_UOM ?? __Init_Singleton(ref __PaginatedResult_UOM, __Create_PaginatedResult_UOM()); }

        private ITypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.UOM>> __Create_PaginatedResult_UOM() => new SourceGenObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.UOM>>
        {
            Provider = this,
            PropertiesFactory = __CreateProperties_PaginatedResult_UOM,
            ConstructorFactory = __CreateConstructor_PaginatedResult_UOM,
        };

        private IPropertyShape[] __CreateProperties_PaginatedResult_UOM()
        {
            return new IPropertyShape[]
            {
                new SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.UOM>, global::System.Int32>
                {
                    Position = 0,
                    Name = "TotalItems",
                    DeclaringType = PaginatedResult_UOM,
                    PropertyType = Int32,
                    Getter = static (ref obj) => obj.TotalItems,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.UOM>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.UOM>, global::System.Int32>
                {
                    Position = 1,
                    Name = "PageSize",
                    DeclaringType = PaginatedResult_UOM,
                    PropertyType = Int32,
                    Getter = static (ref obj) => obj.PageSize,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.UOM>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.UOM>, global::System.Int32>
                {
                    Position = 2,
                    Name = "TotalPages",
                    DeclaringType = PaginatedResult_UOM,
                    PropertyType = Int32,
                    Getter = static (ref obj) => obj.TotalPages,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.UOM>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.UOM>, global::System.Int32>
                {
                    Position = 3,
                    Name = "CurrentPage",
                    DeclaringType = PaginatedResult_UOM,
                    PropertyType = Int32,
                    Getter = static (ref obj) => obj.CurrentPage,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.UOM>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.UOM>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.UOM>>
                {
                    Position = 4,
                    Name = "Items",
                    DeclaringType = PaginatedResult_UOM,
                    PropertyType = List_UOM,
                    Getter = static (ref obj) => obj.Items,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.UOM>).GetProperty("Items", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.UOM>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
            };
        }

        private IParameterShape[] __CreateConstructorParameters_PaginatedResult_UOM()
        {
            return new IParameterShape[]
            {
                new SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.UOM>, int, int, int, int>>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.UOM>>
                {
                    Position = 0,
                    Name = "Items",
                    ParameterType = List_UOM,
                    Kind = ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.UOM>)!,
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value!,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.UOM>).GetProperty("Items", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.UOM>), global::System.Type.EmptyTypes, null),
                },
                new SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.UOM>, int, int, int, int>>, int>
                {
                    Position = 1,
                    Name = "TotalItems",
                    ParameterType = Int32,
                    Kind = ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.UOM>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
                },
                new SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.UOM>, int, int, int, int>>, int>
                {
                    Position = 2,
                    Name = "PageSize",
                    ParameterType = Int32,
                    Kind = ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item3,
                    Setter = static (ref state, value) => state.Arguments.Item3 = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.UOM>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
                },
                new SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.UOM>, int, int, int, int>>, int>
                {
                    Position = 3,
                    Name = "TotalPages",
                    ParameterType = Int32,
                    Kind = ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item4,
                    Setter = static (ref state, value) => state.Arguments.Item4 = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.UOM>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
                },
                new SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.UOM>, int, int, int, int>>, int>
                {
                    Position = 4,
                    Name = "CurrentPage",
                    ParameterType = Int32,
                    Kind = ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item5,
                    Setter = static (ref state, value) => state.Arguments.Item5 = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.UOM>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
                },
            };
        }

        private IConstructorShape __CreateConstructor_PaginatedResult_UOM() => new SourceGenConstructorShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.UOM>, global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.UOM>, int, int, int, int>>>
        {
            ParameterizedConstructor = static (ref state) => new global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.UOM> { Items = state.Arguments.Item1!, TotalItems = state.Arguments.Item2, PageSize = state.Arguments.Item3, TotalPages = state.Arguments.Item4, CurrentPage = state.Arguments.Item5 },
            DeclaringType = PaginatedResult_UOM,
            ParametersFactory = __CreateConstructorParameters_PaginatedResult_UOM,
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.UOM>, int, int, int, int>>(default, 5, 1UL),
            MethodBaseFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.UOM>).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
            IsPublic = true,
        };
    }
}
