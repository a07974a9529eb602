#pragma warning disable IL2118, IL2121, IL2124, IL2125, IL2125, IL2026, IL2109, IL3050, IL3053, SYSLIB1104, SYSLIB1224, IL2104, IL2092, IL2094, IL3053, IL2120, SA1502, SA1649, SA1516, SA1623, SA1313, SA1204, RS0016, RS0041, SA1649

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_PaginatedResult_Location() =>
            [
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Location> Items, global::System.Int32 TotalItems, global::System.Int32 TotalPages, global::System.Int32 CurrentPage, global::System.Int32 PageSize)>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Location>>
                {
                    Position = 0,
                    Name = "Items",
                    ParameterType = this.List_Location,
                    Kind = global::PolyType.Abstractions.ParameterKind.InitOnlyProperty,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default!,
                    Getter = static (ref arg) => arg.State.Item1,
                    Setter = static (ref arg, value) => arg.State.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Location>).GetProperty("Items", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Location>), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Location> Items, global::System.Int32 TotalItems, global::System.Int32 TotalPages, global::System.Int32 CurrentPage, global::System.Int32 PageSize)>, global::System.Int32>
                {
                    Position = 1,
                    Name = "TotalItems",
                    ParameterType = this.Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.InitOnlyProperty,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arg) => arg.State.Item2,
                    Setter = static (ref arg, value) => arg.State.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Location>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Location> Items, global::System.Int32 TotalItems, global::System.Int32 TotalPages, global::System.Int32 CurrentPage, global::System.Int32 PageSize)>, global::System.Int32>
                {
                    Position = 2,
                    Name = "PageSize",
                    ParameterType = this.Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.InitOnlyProperty,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arg) => arg.State.Item5,
                    Setter = static (ref arg, value) => arg.State.Item5 = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Location>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Location> Items, global::System.Int32 TotalItems, global::System.Int32 TotalPages, global::System.Int32 CurrentPage, global::System.Int32 PageSize)>, global::System.Int32>
                {
                    Position = 3,
                    Name = "TotalPages",
                    ParameterType = this.Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.InitOnlyProperty,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arg) => arg.State.Item3,
                    Setter = static (ref arg, value) => arg.State.Item3 = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Location>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Location> Items, global::System.Int32 TotalItems, global::System.Int32 TotalPages, global::System.Int32 CurrentPage, global::System.Int32 PageSize)>, global::System.Int32>
                {
                    Position = 4,
                    Name = "CurrentPage",
                    ParameterType = this.Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.InitOnlyProperty,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref arg) => arg.State.Item4,
                    Setter = static (ref arg, value) => arg.State.Item4 = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Location>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
                }
            ];

        private static void __SetAccessor_PaginatedResult_Location_TotalItems(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Location> obj, global::System.Int32 value) => (__SetAccessor_PaginatedResult_Location_TotalItems_Delegate ??= __Create_PaginatedResult_Location_TotalItems_SetterDelegate())(obj, value);
        private static void __SetAccessor_PaginatedResult_Location_PageSize(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Location> obj, global::System.Int32 value) => (__SetAccessor_PaginatedResult_Location_PageSize_Delegate ??= __Create_PaginatedResult_Location_PageSize_SetterDelegate())(obj, value);
        private static void __SetAccessor_PaginatedResult_Location_TotalPages(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Location> obj, global::System.Int32 value) => (__SetAccessor_PaginatedResult_Location_TotalPages_Delegate ??= __Create_PaginatedResult_Location_TotalPages_SetterDelegate())(obj, value);
        private static void __SetAccessor_PaginatedResult_Location_CurrentPage(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Location> obj, global::System.Int32 value) => (__SetAccessor_PaginatedResult_Location_CurrentPage_Delegate ??= __Create_PaginatedResult_Location_CurrentPage_SetterDelegate())(obj, value);
        private static void __SetAccessor_PaginatedResult_Location_Items(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Location> obj, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Location> value) => (__SetAccessor_PaginatedResult_Location_Items_Delegate ??= __Create_PaginatedResult_Location_Items_SetterDelegate())(obj, value);

        public global::PolyType.Abstractions.ITypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Lot>> PaginatedResult_Lot => __PaginatedResult_Lot ?? this.__Init_Singleton(ref __PaginatedResult_Lot, __Create_PaginatedResult_Lot());

        private global::PolyType.Abstractions.ITypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Lot>> __Create_PaginatedResult_Lot() => new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Lot>>
        {
            PropertiesFactory = __CreateProperties_PaginatedResult_Lot,
            ConstructorFactory = __CreateConstructor_PaginatedResult_Lot,
            Provider = this,
        };

        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_PaginatedResult_Lot() =>
            [
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Lot>, global::System.Int32>
                {
                    Position = 0,
                    Name = "TotalItems",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Lot>>)this.PaginatedResult_Lot,
                    PropertyType = this.Int32,
                    Getter = static (ref obj) => obj.TotalItems,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Lot>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Lot>, global::System.Int32>
                {
                    Position = 1,
                    Name = "PageSize",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Lot>>)this.PaginatedResult_Lot,
                    PropertyType = this.Int32,
                    Getter = static (ref obj) => obj.PageSize,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Lot>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Lot>, global::System.Int32>
                {
                    Position = 2,
                    Name = "TotalPages",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Lot>>)this.PaginatedResult_Lot,
                    PropertyType = this.Int32,
                    Getter = static (ref obj) => obj.TotalPages,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Lot>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Lot>, global::System.Int32>
                {
                    Position = 3,
                    Name = "CurrentPage",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Lot>>)this.PaginatedResult_Lot,
                    PropertyType = this.Int32,
                    Getter = static (ref obj) => obj.CurrentPage,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Lot>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Lot>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Lot>>
                {
                    Position = 4,
                    Name = "Items",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Lot>>)this.PaginatedResult_Lot,
                    PropertyType = this.List_Lot,
                    Getter = static (ref obj) => obj.Items,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Lot>).GetProperty("Items", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Lot>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                }
            ];

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_PaginatedResult_Lot() => new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Lot>, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Lot> Items, global::System.Int32 TotalItems, global::System.Int32 TotalPages, global::System.Int32 CurrentPage, global::System.Int32 PageSize)>>
        {
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Lot>>)this.PaginatedResult_Lot,
            ParametersFactory = this.__CreateConstructorParameters_PaginatedResult_Lot,
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Lot> Items, global::System.Int32 TotalItems, global::System.Int32 TotalPages, global::System.Int32 CurrentPage, global::System.Int32 PageSize)>(default, 5, 1ul),
            ParameterizedConstructor = static (ref state) => new global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Lot>
            {
                Items = state.Item1,
                TotalItems = state.Item2,
                TotalPages = state.Item3,
                CurrentPage = state.Item4,
                PageSize = state.Item5,
            },
            MethodBaseFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Lot>).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
            IsPublic = true,
        };
    }
}
