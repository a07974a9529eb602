#nullable enable annotations

namespace PolyType.SourceGenerator
{
    using global::System.Diagnostics.CodeAnalysis;
    using global::PolyType;
    using global::PolyType.Abstractions;
    using global::PolyType.SourceGenModel;

    internal sealed partial class TypeShapeProvider_Bralebex_Core : SourceGenTypeShapeProvider
    {
        private static void __SetAccessor_PaginatedResult_Role_TotalItems(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Role> obj, int value)
            => (__SetAccessor_PaginatedResult_Role_TotalItems_Delegate ??= __Init_SetAccessor_PaginatedResult_Role_TotalItems_Delegate())(obj, value);
        private static void __SetAccessor_PaginatedResult_Role_PageSize(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Role> obj, int value)
            => (__SetAccessor_PaginatedResult_Role_PageSize_Delegate ??= __Init_SetAccessor_PaginatedResult_Role_PageSize_Delegate())(obj, value);
        private static void __SetAccessor_PaginatedResult_Role_TotalPages(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Role> obj, int value)
            => (__SetAccessor_PaginatedResult_Role_TotalPages_Delegate ??= __Init_SetAccessor_PaginatedResult_Role_TotalPages_Delegate())(obj, value);
        private static void __SetAccessor_PaginatedResult_Role_CurrentPage(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Role> obj, int value)
            => (__SetAccessor_PaginatedResult_Role_CurrentPage_Delegate ??= __Init_SetAccessor_PaginatedResult_Role_CurrentPage_Delegate())(obj, value);
        private static void __SetAccessor_PaginatedResult_Role_Items(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Role> obj, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Role> value)
            => (__SetAccessor_PaginatedResult_Role_Items_Delegate ??= __Init_SetAccessor_PaginatedResult_Role_Items_Delegate())(obj, value);
        #region PaginatedResult<Bralebex.Core.Entities.Role> Type Shape

        private IParameterShape[] __CreateConstructorParameters_PaginatedResult_Role()
        {
            return [new SourceGenParameterShape<SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Role>, int, int, int, int>>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Role>>
                {
                    Position = 0,
                    Name = "Items",
                    ParameterType = List_Role,
                    Kind = ParameterKind.FromMember,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Role>),
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Role>).GetProperty("Items", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Role>), global::System.Type.EmptyTypes, null),
                }, new SourceGenParameterShape<SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Role>, int, int, int, int>>, int>
                {
                    Position = 1,
                    Name = "TotalItems",
                    ParameterType = Int32,
                    Kind = ParameterKind.FromMember,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Role>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(int), global::System.Type.EmptyTypes, null),
                }, new SourceGenParameterShape<SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Role>, int, int, int, int>>, int>
                {
                    Position = 2,
                    Name = "PageSize",
                    ParameterType = Int32,
                    Kind = ParameterKind.FromMember,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item3,
                    Setter = static (ref state, value) => state.Arguments.Item3 = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Role>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(int), global::System.Type.EmptyTypes, null),
                }, new SourceGenParameterShape<SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Role>, int, int, int, int>>, int>
                {
                    Position = 3,
                    Name = "TotalPages",
                    ParameterType = Int32,
                    Kind = ParameterKind.FromMember,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item4,
                    Setter = static (ref state, value) => state.Arguments.Item4 = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Role>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(int), global::System.Type.EmptyTypes, null),
                }, new SourceGenParameterShape<SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Role>, int, int, int, int>>, int>
                {
                    Position = 4,
                    Name = "CurrentPage",
                    ParameterType = Int32,
                    Kind = ParameterKind.FromMember,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item5,
                    Setter = static (ref state, value) => state.Arguments.Item5 = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Role>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(int), global::System.Type.EmptyTypes, null),
                }];
        }
        #endregion
        #region PaginatedResult<Bralebex.Core.Entities.Series> Type Shape

        public ITypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Series>> PaginatedResult_Series => __PaginatedResult_Series ?? __Init_Singleton(ref __PaginatedResult_Series, __Create_PaginatedResult_Series());

        private ITypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Series>> __Create_PaginatedResult_Series()
        {
            var objectShape = new SourceGenObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Series>>
            {
                PropertiesFactory = __CreateProperties_PaginatedResult_Series,
                ConstructorFactory = __CreateConstructor_PaginatedResult_Series,
            };

            objectShape.Provider = this;
            return objectShape;
        }

        private IPropertyShape[] __CreateProperties_PaginatedResult_Series()
            => [
                new SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Series>, int>
                {
                    Position = 0,
                    Name = "TotalItems",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Series>>)PaginatedResult_Series,
                    PropertyType = Int32,
                    Getter = static (ref obj) => obj.TotalItems,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Series>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Series>, int>
                {
                    Position = 1,
                    Name = "PageSize",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Series>>)PaginatedResult_Series,
                    PropertyType = Int32,
                    Getter = static (ref obj) => obj.PageSize,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Series>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Series>, int>
                {
                    Position = 2,
                    Name = "TotalPages",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Series>>)PaginatedResult_Series,
                    PropertyType = Int32,
                    Getter = static (ref obj) => obj.TotalPages,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Series>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Series>, int>
                {
                    Position = 3,
                    Name = "CurrentPage",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Series>>)PaginatedResult_Series,
                    PropertyType = Int32,
                    Getter = static (ref obj) => obj.CurrentPage,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Series>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Series>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Series>>
                {
                    Position = 4,
                    Name = "Items",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Series>>)PaginatedResult_Series,
                    PropertyType = List_Series,
                    Getter = static (ref obj) => obj.Items,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Series>).GetProperty("Items", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Series>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                ];

        private IConstructorShape __CreateConstructor_PaginatedResult_Series()
            => new SourceGenConstructorShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Series>, SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Series>, int, int, int, int>>>
            {
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Series>>)PaginatedResult_Series,
                ParametersFactory = __CreateConstructorParameters_PaginatedResult_Series,
                ArgumentStateConstructor = static () => new SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Series>, int, int, int, int>>(default, 5, 1),
                ParameterizedConstructor = (ref state) => new global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Series>(
                        state.Arguments.Item1,
                        state.Arguments.Item2,
                        state.Arguments.Item3,
                        state.Arguments.Item4,
                        state.Arguments.Item5
                        ),
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Series>).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, default),
                IsPublic = true,
            };

        private IParameterShape[] __CreateConstructorParameters_PaginatedResult_Series()
        {
            return [new SourceGenParameterShape<SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Series>, int, int, int, int>>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Series>>
                {
                    Position = 0,
                    Name = "Items",
                    ParameterType = List_Series,
                    Kind = ParameterKind.FromMember,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Series>),
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => state.Arguments.Item1 = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Series>).GetProperty("Items", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Series>), global::System.Type.EmptyTypes, null),
                }, new SourceGenParameterShape<SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Series>, int, int, int, int>>, int>
                {
                    Position = 1,
                    Name = "TotalItems",
                    ParameterType = Int32,
                    Kind = ParameterKind.FromMember,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => state.Arguments.Item2 = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Series>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(int), global::System.Type.EmptyTypes, null),
                }, new SourceGenParameterShape<SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Series>, int, int, int, int>>, int>
                {
                    Position = 2,
                    Name = "PageSize",
                    ParameterType = Int32,
                    Kind = ParameterKind.FromMember,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item3,
                    Setter = static (ref state, value) => state.Arguments.Item3 = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Series>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(int), global::System.Type.EmptyTypes, null),
                }, new SourceGenParameterShape<SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Series>, int, int, int, int>>, int>
                {
                    Position = 3,
                    Name = "TotalPages",
                    ParameterType = Int32,
                    Kind = ParameterKind.FromMember,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item4,
                    Setter = static (ref state, value) => state.Arguments.Item4 = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Series>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(int), global::System.Type.EmptyTypes, null),
                }, new SourceGenParameterShape<SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Series>, int, int, int, int>>, int>
                {
                    Position = 4,
                    Name = "CurrentPage",
                    ParameterType = Int32,
                    Kind = ParameterKind.FromMember,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item5,
                    Setter = static (ref state, value) => state.Arguments.Item5 = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Series>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(int), global::System.Type.EmptyTypes, null),
                }];
        }
        #endregion
    }
}
