namespace PolyType.SourceGenerator
{
    using PolyType;
    using PolyType.Abstractions;
    using PolyType.SourceGenModel;

    /// <summary>
    /// Provides a <see cref="PolyType.Abstractions.ITypeShapeProvider" /> implementation that uses source-generated metadata.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Bralebex_Core : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Gets the generated shape of the paginated terminal template result.
        /// </summary>
        public global::PolyType.Abstractions.ITypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.TerminalTemplate>> PaginatedResult_TerminalTemplate => __PaginatedResult_TerminalTemplate ?? this.__Init_Singleton(ref __PaginatedResult_TerminalTemplate, __Create_PaginatedResult_TerminalTemplate());

        private global::PolyType.Abstractions.ITypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.TerminalTemplate>> __Create_PaginatedResult_TerminalTemplate()
        {
            return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.TerminalTemplate>>()
            {
                PropertiesFactory = __CreateProperties_PaginatedResult_TerminalTemplate,
                ConstructorFactory = __CreateConstructor_PaginatedResult_TerminalTemplate,
                Provider = this,
            };
        }

        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_PaginatedResult_Terminal()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Terminal>, int>()
                {
                    Position = 0,
                    Name = "TotalItems",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Terminal>>)PaginatedResult_Terminal,
                    PropertyType = Int32,
                    Getter = static (ref global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Terminal> obj) => obj.TotalItems,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Terminal>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Terminal>, int>()
                {
                    Position = 1,
                    Name = "PageSize",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Terminal>>)PaginatedResult_Terminal,
                    PropertyType = Int32,
                    Getter = static (ref global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Terminal> obj) => obj.PageSize,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Terminal>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Terminal>, int>()
                {
                    Position = 2,
                    Name = "TotalPages",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Terminal>>)PaginatedResult_Terminal,
                    PropertyType = Int32,
                    Getter = static (ref global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Terminal> obj) => obj.TotalPages,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Terminal>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Terminal>, int>()
                {
                    Position = 3,
                    Name = "CurrentPage",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Terminal>>)PaginatedResult_Terminal,
                    PropertyType = Int32,
                    Getter = static (ref global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Terminal> obj) => obj.CurrentPage,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Terminal>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Terminal>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Terminal>>()
                {
                    Position = 4,
                    Name = "Items",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Terminal>>)PaginatedResult_Terminal,
                    PropertyType = List_Terminal,
                    Getter = static (ref global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Terminal> obj) => obj.Items,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Terminal>).GetProperty("Items", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Terminal>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
            };
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_PaginatedResult_Terminal()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Terminal>, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Terminal>, int, int, int, int)>>()
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Terminal>>)PaginatedResult_Terminal,
                ParametersFactory = __CreateConstructorParameters_PaginatedResult_Terminal,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Terminal>, int, int, int, int)>(default, 5, 1ul),
                ParameterizedConstructor = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Terminal>, int, int, int, int)> state) =>
                {
                    var obj = new global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Terminal>
                    {
                        Items = state.Arguments.Item1,
                    };

                    if (state.IsArgumentSet(1))
                    {
                        __SetAccessor_PaginatedResult_Terminal_TotalItems(obj, state.Arguments.Item2);
                    }

                    if (state.IsArgumentSet(2))
                    {
                        __SetAccessor_PaginatedResult_Terminal_PageSize(obj, state.Arguments.Item3);
                    }

                    if (state.IsArgumentSet(3))
                    {
                        __SetAccessor_PaginatedResult_Terminal_TotalPages(obj, state.Arguments.Item4);
                    }

                    if (state.IsArgumentSet(4))
                    {
                        __SetAccessor_PaginatedResult_Terminal_CurrentPage(obj, state.Arguments.Item5);
                    }

                    return obj;
                },
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Terminal>).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_PaginatedResult_Terminal()
        {
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Terminal>, int, int, int, int)>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Terminal>>()
                {
                    Position = 0,
                    Name = "Items",
                    ParameterType = List_Terminal,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Terminal>, int, int, int, int)> state) => state.Arguments.Item1,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Terminal>, int, int, int, int)> state, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Terminal> value) =>
                    {
                        state.Arguments.Item1 = value;
                        state.MarkArgumentSet(0);
                    },

                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Terminal>).GetProperty("Items", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Terminal>), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Terminal>, int, int, int, int)>, int>()
                {
                    Position = 1,
                    Name = "TotalItems",
                    ParameterType = Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Terminal>, int, int, int, int)> state) => state.Arguments.Item2,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Terminal>, int, int, int, int)> state, int value) =>
                    {
                        state.Arguments.Item2 = value;
                        state.MarkArgumentSet(1);
                    },

                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Terminal>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Terminal>, int, int, int, int)>, int>()
                {
                    Position = 2,
                    Name = "PageSize",
                    ParameterType = Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Terminal>, int, int, int, int)> state) => state.Arguments.Item3,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Terminal>, int, int, int, int)> state, int value) =>
                    {
                        state.Arguments.Item3 = value;
                        state.MarkArgumentSet(2);
                    },

                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Terminal>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Terminal>, int, int, int, int)>, int>()
                {
                    Position = 3,
                    Name = "TotalPages",
                    ParameterType = Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Terminal>, int, int, int, int)> state) => state.Arguments.Item4,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Terminal>, int, int, int, int)> state, int value) =>
                    {
                        state.Arguments.Item4 = value;
                        state.MarkArgumentSet(3);
                    },

                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Terminal>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Terminal>, int, int, int, int)>, int>()
                {
                    Position = 4,
                    Name = "CurrentPage",
                    ParameterType = Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Terminal>, int, int, int, int)> state) => state.Arguments.Item5,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Terminal>, int, int, int, int)> state, int value) =>
                    {
                        state.Arguments.Item5 = value;
                        state.MarkArgumentSet(4);
                    },

                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Terminal>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                },
            };
        }

        private static void __SetAccessor_PaginatedResult_Terminal_TotalItems(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Terminal> obj, int value)
        {
            (__SetAccessor_PaginatedResult_Terminal_TotalItems_Delegate ??= __CreateSetAccessor_PaginatedResult_Terminal_TotalItems())(obj, value);
        }

        private static void __SetAccessor_PaginatedResult_Terminal_PageSize(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Terminal> obj, int value)
        {
            (__SetAccessor_PaginatedResult_Terminal_PageSize_Delegate ??= __CreateSetAccessor_PaginatedResult_Terminal_PageSize())(obj, value);
        }

        private static void __SetAccessor_PaginatedResult_Terminal_TotalPages(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Terminal> obj, int value)
        {
            (__SetAccessor_PaginatedResult_Terminal_TotalPages_Delegate ??= __CreateSetAccessor_PaginatedResult_Terminal_TotalPages())(obj, value);
        }

        private static void __SetAccessor_PaginatedResult_Terminal_CurrentPage(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Terminal> obj, int value)
        {
            (__SetAccessor_PaginatedResult_Terminal_CurrentPage_Delegate ??= __CreateSetAccessor_PaginatedResult_Terminal_CurrentPage())(obj, value);
        }

        private static void __SetAccessor_PaginatedResult_Terminal_Items(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Terminal> obj, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Terminal> value)
        {
            (__SetAccessor_PaginatedResult_Terminal_Items_Delegate ??= __CreateSetAccessor_PaginatedResult_Terminal_Items())(obj, value);
        }

        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_PaginatedResult_TerminalTemplate()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.TerminalTemplate>, int>()
                {
                    Position = 0,
                    Name = "TotalItems",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.TerminalTemplate>>)PaginatedResult_TerminalTemplate,
                    PropertyType = Int32,
                    Getter = static (ref global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.TerminalTemplate> obj) => obj.TotalItems,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.TerminalTemplate>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.TerminalTemplate>, int>()
                {
                    Position = 1,
                    Name = "PageSize",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.TerminalTemplate>>)PaginatedResult_TerminalTemplate,
                    PropertyType = Int32,
                    Getter = static (ref global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.TerminalTemplate> obj) => obj.PageSize,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.TerminalTemplate>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.TerminalTemplate>, int>()
                {
                    Position = 2,
                    Name = "TotalPages",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.TerminalTemplate>>)PaginatedResult_TerminalTemplate,
                    PropertyType = Int32,
                    Getter = static (ref global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.TerminalTemplate> obj) => obj.TotalPages,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.TerminalTemplate>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.TerminalTemplate>, int>()
                {
                    Position = 3,
                    Name = "CurrentPage",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.TerminalTemplate>>)PaginatedResult_TerminalTemplate,
                    PropertyType = Int32,
                    Getter = static (ref global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.TerminalTemplate> obj) => obj.CurrentPage,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.TerminalTemplate>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.TerminalTemplate>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.TerminalTemplate>>()
                {
                    Position = 4,
                    Name = "Items",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.TerminalTemplate>>)PaginatedResult_TerminalTemplate,
                    PropertyType = List_TerminalTemplate,
                    Getter = static (ref global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.TerminalTemplate> obj) => obj.Items,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.TerminalTemplate>).GetProperty("Items", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.TerminalTemplate>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
            };
        }
    }
}
