namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_PaginatedResult_EggSize()
        {
            return new global::PolyType.Abstractions.IParameterShape[]{new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggSize>, int, int, int, int)>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggSize>>
            {
                Position = 0,
                Name = "Items",
                ParameterType = List_EggSize,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = default(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggSize>),
                Getter = DelegateCache.EggSizeItemsArgumentGetter ?? (DelegateCache.EggSizeItemsArgumentGetter = new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggSize>, int, int, int, int)>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggSize>>(DelegateCache.Instance.GetEggSizeItemsArgument)),
                Setter = DelegateCache.EggSizeItemsArgumentSetter ?? (DelegateCache.EggSizeItemsArgumentSetter = new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggSize>, int, int, int, int)>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggSize>>(DelegateCache.Instance.SetEggSizeItemsArgument)),
                ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggSize>).GetProperty("Items", global::System.Reflection.BindingFlags.Public| global::System.Reflection.BindingFlags.NonPublic| global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggSize>), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggSize>, int, int, int, int)>, int>
            {
                Position = 1,
                Name = "TotalItems",
                ParameterType = Int32,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsNonNullable = true,
                IsPublic = true,
                Getter = DelegateCache.EggSizeTotalItemsArgumentGetter ?? (DelegateCache.EggSizeTotalItemsArgumentGetter = new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggSize>, int, int, int, int)>, int>(DelegateCache.Instance.GetEggSizeTotalItemsArgument)),
                Setter = DelegateCache.EggSizeTotalItemsArgumentSetter ?? (DelegateCache.EggSizeTotalItemsArgumentSetter = new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggSize>, int, int, int, int)>, int>(DelegateCache.Instance.SetEggSizeTotalItemsArgument)),
                ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggSize>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Public| global::System.Reflection.BindingFlags.NonPublic| global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggSize>, int, int, int, int)>, int>
            {
                Position = 2,
                Name = "PageSize",
                ParameterType = Int32,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsNonNullable = true,
                IsPublic = true,
                Getter = DelegateCache.EggSizePageSizeArgumentGetter ?? (DelegateCache.EggSizePageSizeArgumentGetter = new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggSize>, int, int, int, int)>, int>(DelegateCache.Instance.GetEggSizePageSizeArgument)),
                Setter = DelegateCache.EggSizePageSizeArgumentSetter ?? (DelegateCache.EggSizePageSizeArgumentSetter = new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggSize>, int, int, int, int)>, int>(DelegateCache.Instance.SetEggSizePageSizeArgument)),
                ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggSize>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Public| global::System.Reflection.BindingFlags.NonPublic| global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggSize>, int, int, int, int)>, int>
            {
                Position = 3,
                Name = "TotalPages",
                ParameterType = Int32,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsNonNullable = true,
                IsPublic = true,
                Getter = DelegateCache.EggSizeTotalPagesArgumentGetter ?? (DelegateCache.EggSizeTotalPagesArgumentGetter = new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggSize>, int, int, int, int)>, int>(DelegateCache.Instance.GetEggSizeTotalPagesArgument)),
                Setter = DelegateCache.EggSizeTotalPagesArgumentSetter ?? (DelegateCache.EggSizeTotalPagesArgumentSetter = new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggSize>, int, int, int, int)>, int>(DelegateCache.Instance.SetEggSizeTotalPagesArgument)),
                ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggSize>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Public| global::System.Reflection.BindingFlags.NonPublic| global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggSize>, int, int, int, int)>, int>
            {
                Position = 4,
                Name = "CurrentPage",
                ParameterType = Int32,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsNonNullable = true,
                IsPublic = true,
                Getter = DelegateCache.EggSizeCurrentPageArgumentGetter ?? (DelegateCache.EggSizeCurrentPageArgumentGetter = new global::PolyType.Abstractions.Getter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggSize>, int, int, int, int)>, int>(DelegateCache.Instance.GetEggSizeCurrentPageArgument)),
                Setter = DelegateCache.EggSizeCurrentPageArgumentSetter ?? (DelegateCache.EggSizeCurrentPageArgumentSetter = new global::PolyType.Abstractions.Setter<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggSize>, int, int, int, int)>, int>(DelegateCache.Instance.SetEggSizeCurrentPageArgument)),
                ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggSize>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Public| global::System.Reflection.BindingFlags.NonPublic| global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
            }};
        }

        private static void __SetAccessor_PaginatedResult_EggSize_TotalItems(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggSize> obj, int value) => (__SetAccessor_PaginatedResult_EggSize_TotalItems_Delegate ?? (__SetAccessor_PaginatedResult_EggSize_TotalItems_Delegate = __CreateSetAccessor_PaginatedResult_EggSize_TotalItems())).Invoke(obj, value);
        private static void __SetAccessor_PaginatedResult_EggSize_PageSize(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggSize> obj, int value) => (__SetAccessor_PaginatedResult_EggSize_PageSize_Delegate ?? (__SetAccessor_PaginatedResult_EggSize_PageSize_Delegate = __CreateSetAccessor_PaginatedResult_EggSize_PageSize())).Invoke(obj, value);
        private static void __SetAccessor_PaginatedResult_EggSize_TotalPages(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggSize> obj, int value) => (__SetAccessor_PaginatedResult_EggSize_TotalPages_Delegate ?? (__SetAccessor_PaginatedResult_EggSize_TotalPages_Delegate = __CreateSetAccessor_PaginatedResult_EggSize_TotalPages())).Invoke(obj, value);
        private static void __SetAccessor_PaginatedResult_EggSize_CurrentPage(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggSize> obj, int value) => (__SetAccessor_PaginatedResult_EggSize_CurrentPage_Delegate ?? (__SetAccessor_PaginatedResult_EggSize_CurrentPage_Delegate = __CreateSetAccessor_PaginatedResult_EggSize_CurrentPage())).Invoke(obj, value);
        private static void __SetAccessor_PaginatedResult_EggSize_Items(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggSize> obj, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggSize> value) => (__SetAccessor_PaginatedResult_EggSize_Items_Delegate ?? (__SetAccessor_PaginatedResult_EggSize_Items_Delegate = __CreateSetAccessor_PaginatedResult_EggSize_Items())).Invoke(obj, value);

        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_PaginatedResult_Employee()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]{new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Employee>, int>
            {
                Position = 0,
                Name = "TotalItems",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Employee>>)PaginatedResult_Employee,
                PropertyType = Int32,
                Getter = DelegateCache.EmployeeTotalItemsGetter ?? (DelegateCache.EmployeeTotalItemsGetter = new global::PolyType.Abstractions.Getter<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Employee>, int>(DelegateCache.Instance.GetEmployeeTotalItems)),
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Employee>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Public| global::System.Reflection.BindingFlags.NonPublic| global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Employee>, int>
            {
                Position = 1,
                Name = "PageSize",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Employee>>)PaginatedResult_Employee,
                PropertyType = Int32,
                Getter = DelegateCache.EmployeePageSizeGetter ?? (DelegateCache.EmployeePageSizeGetter = new global::PolyType.Abstractions.Getter<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Employee>, int>(DelegateCache.Instance.GetEmployeePageSize)),
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Employee>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Public| global::System.Reflection.BindingFlags.NonPublic| global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Employee>, int>
            {
                Position = 2,
                Name = "TotalPages",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Employee>>)PaginatedResult_Employee,
                PropertyType = Int32,
                Getter = DelegateCache.EmployeeTotalPagesGetter ?? (DelegateCache.EmployeeTotalPagesGetter = new global::PolyType.Abstractions.Getter<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Employee>, int>(DelegateCache.Instance.GetEmployeeTotalPages)),
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Employee>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Public| global::System.Reflection.BindingFlags.NonPublic| global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Employee>, int>
            {
                Position = 3,
                Name = "CurrentPage",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Employee>>)PaginatedResult_Employee,
                PropertyType = Int32,
                Getter = DelegateCache.EmployeeCurrentPageGetter ?? (DelegateCache.EmployeeCurrentPageGetter = new global::PolyType.Abstractions.Getter<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Employee>, int>(DelegateCache.Instance.GetEmployeeCurrentPage)),
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Employee>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Public| global::System.Reflection.BindingFlags.NonPublic| global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Employee>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Employee>>
            {
                Position = 4,
                Name = "Items",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Employee>>)PaginatedResult_Employee,
                PropertyType = List_Employee,
                Getter = DelegateCache.EmployeeItemsGetter ?? (DelegateCache.EmployeeItemsGetter = new global::PolyType.Abstractions.Getter<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Employee>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Employee>>(DelegateCache.Instance.GetEmployeeItems)),
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Employee>).GetProperty("Items", global::System.Reflection.BindingFlags.Public| global::System.Reflection.BindingFlags.NonPublic| global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Employee>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            }};
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_PaginatedResult_Employee()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Employee>, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Employee>, int, int, int, int)>>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Employee>>)PaginatedResult_Employee,
                ParametersFactory = __CreateConstructorParameters_PaginatedResult_Employee,
                ArgumentStateConstructor = static () => new (default, 5, 1),
                ParameterizedConstructor = DelegateCache.EmployeeConstructor ?? (DelegateCache.EmployeeConstructor = new global::PolyType.Abstractions.Constructor<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Employee>, int, int, int, int)>, global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Employee>>(DelegateCache.Instance.CreateEmployeePaginatedResult)),
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Employee>).GetConstructor(global::System.Reflection.BindingFlags.Public| global::System.Reflection.BindingFlags.NonPublic| global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Gets a <see cref="global::PolyType.Abstractions.ITypeShape"/> describing the <see cref="global::Bralebex.Core.Common.PaginatedResult{T}"/> type.
        /// </summary>
        public global::PolyType.Abstractions.ITypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Employee>> PaginatedResult_Employee => __PaginatedResult_Employee ?? __Init_Singleton(ref __PaginatedResult_Employee, __Create_PaginatedResult_Employee());
        private global::PolyType.Abstractions.ITypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Employee>> __Create_PaginatedResult_Employee()
        {
            return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Employee>>
            {
                PropertiesFactory = __CreateProperties_PaginatedResult_Employee,
                ConstructorFactory = __CreateConstructor_PaginatedResult_Employee,
                Provider = this,
            };
        }
    }
}
