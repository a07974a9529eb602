#pragma warning disable MA0048 // File name must match type name
#pragma warning disable MA0051 // Method is too long
#pragma warning disable SA1118 // Parameter should not span multiple lines
namespace PolyType.SourceGenerator
{
    [System.CodeDom.Compiler.GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.4.1+d5aa19cbd1"), System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_Bralebex_Core : PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_PaginatedResult_EggGrader()
        {
            return new PolyType.Abstractions.IParameterShape[]
            {
                new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(System.Collections.Generic.List<Bralebex.Core.Entities.EggGrader> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, System.Collections.Generic.List<Bralebex.Core.Entities.EggGrader>>
                {
                    Position = 0,
                    Name = "Items",
                    ParameterType = List_EggGrader,
                    Kind = (PolyType.Abstractions.ParameterKind)1,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(System.Collections.Generic.List<Bralebex.Core.Entities.EggGrader>),
                    Getter = static (ref state) => state.Result.Items,
                    Setter = static (ref state, value) => state.Result.Items = value,
                    ReflectionInfoFactory = static () => typeof(Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggGrader>).GetProperty("Items", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, typeof(System.Collections.Generic.List<Bralebex.Core.Entities.EggGrader>), System.Type.EmptyTypes, null),
                },
                new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(System.Collections.Generic.List<Bralebex.Core.Entities.EggGrader> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, int>
                {
                    Position = 1,
                    Name = "TotalItems",
                    ParameterType = Int32,
                    Kind = (PolyType.Abstractions.ParameterKind)1,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Result.TotalItems,
                    Setter = static (ref state, value) => state.Result.TotalItems = value,
                    ReflectionInfoFactory = static () => typeof(Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggGrader>).GetProperty("TotalItems", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, typeof(int), System.Type.EmptyTypes, null),
                },
                new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(System.Collections.Generic.List<Bralebex.Core.Entities.EggGrader> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, int>
                {
                    Position = 2,
                    Name = "PageSize",
                    ParameterType = Int32,
                    Kind = (PolyType.Abstractions.ParameterKind)1,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Result.PageSize,
                    Setter = static (ref state, value) => state.Result.PageSize = value,
                    ReflectionInfoFactory = static () => typeof(Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggGrader>).GetProperty("PageSize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, typeof(int), System.Type.EmptyTypes, null),
                },
                new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(System.Collections.Generic.List<Bralebex.Core.Entities.EggGrader> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, int>
                {
                    Position = 3,
                    Name = "TotalPages",
                    ParameterType = Int32,
                    Kind = (PolyType.Abstractions.ParameterKind)1,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Result.TotalPages,
                    Setter = static (ref state, value) => state.Result.TotalPages = value,
                    ReflectionInfoFactory = static () => typeof(Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggGrader>).GetProperty("TotalPages", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, typeof(int), System.Type.EmptyTypes, null),
                },
                new PolyType.SourceGenModel.SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(System.Collections.Generic.List<Bralebex.Core.Entities.EggGrader> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>, int>
                {
                    Position = 4,
                    Name = "CurrentPage",
                    ParameterType = Int32,
                    Kind = (PolyType.Abstractions.ParameterKind)1,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Result.CurrentPage,
                    Setter = static (ref state, value) => state.Result.CurrentPage = value,
                    ReflectionInfoFactory = static () => typeof(Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggGrader>).GetProperty("CurrentPage", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, typeof(int), System.Type.EmptyTypes, null),
                },
            };
        }
        private static void __SetAccessor_PaginatedResult_EggGrader_TotalItems(Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggGrader> obj, int value) =>
            (__SetAccessor_PaginatedResult_EggGrader_TotalItems_Delegate ??= (Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggGrader> obj, int value) => obj.TotalItems = value)(obj, value);
        private static void __SetAccessor_PaginatedResult_EggGrader_PageSize(Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggGrader> obj, int value) =>
            (__SetAccessor_PaginatedResult_EggGrader_PageSize_Delegate ??= (Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggGrader> obj, int value) => obj.PageSize = value)(obj, value);
        private static void __SetAccessor_PaginatedResult_EggGrader_TotalPages(Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggGrader> obj, int value) =>
            (__SetAccessor_PaginatedResult_EggGrader_TotalPages_Delegate ??= (Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggGrader> obj, int value) => obj.TotalPages = value)(obj, value);
        private static void __SetAccessor_PaginatedResult_EggGrader_CurrentPage(Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggGrader> obj, int value) =>
            (__SetAccessor_PaginatedResult_EggGrader_CurrentPage_Delegate ??= (Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggGrader> obj, int value) => obj.CurrentPage = value)(obj, value);
        private static void __SetAccessor_PaginatedResult_EggGrader_Items(Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggGrader> obj, System.Collections.Generic.List<Bralebex.Core.Entities.EggGrader> value) =>
            (__SetAccessor_PaginatedResult_EggGrader_Items_Delegate ??= (Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggGrader> obj, System.Collections.Generic.List<Bralebex.Core.Entities.EggGrader> value) => obj.Items = value)(obj, value);
        public ITypeShape<Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggProducerSite>> PaginatedResult_EggProducerSite => __PaginatedResult_EggProducerSite ?? __Init_Singleton(ref __PaginatedResult_EggProducerSite, __Create_PaginatedResult_EggProducerSite());
        private ITypeShape<Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggProducerSite>> __Create_PaginatedResult_EggProducerSite()
        {
            var typeShape = new PolyType.SourceGenModel.SourceGenObjectTypeShape<Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggProducerSite>>()
            {
                PropertiesFactory = __CreateProperties_PaginatedResult_EggProducerSite,
                ConstructorFactory = __CreateConstructor_PaginatedResult_EggProducerSite,
            };

            typeShape.Provider = this;
            return typeShape;
        }
        private PolyType.Abstractions.IPropertyShape[] __CreateProperties_PaginatedResult_EggProducerSite()
        {
            return new PolyType.Abstractions.IPropertyShape[]
            {
                new PolyType.SourceGenModel.SourceGenPropertyShape<Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggProducerSite>, int>
                {
                    Position = 0,
                    Name = "TotalItems",
                    DeclaringType = PaginatedResult_EggProducerSite,
                    PropertyType = Int32,
                    Getter = static (ref obj) => ((Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggProducerSite>)obj).TotalItems,
                    MemberInfoFactory = static () => typeof(Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggProducerSite>).GetProperty("TotalItems", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, typeof(int), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggProducerSite>, int>
                {
                    Position = 1,
                    Name = "PageSize",
                    DeclaringType = PaginatedResult_EggProducerSite,
                    PropertyType = Int32,
                    Getter = static (ref obj) => ((Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggProducerSite>)obj).PageSize,
                    MemberInfoFactory = static () => typeof(Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggProducerSite>).GetProperty("PageSize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, typeof(int), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggProducerSite>, int>
                {
                    Position = 2,
                    Name = "TotalPages",
                    DeclaringType = PaginatedResult_EggProducerSite,
                    PropertyType = Int32,
                    Getter = static (ref obj) => ((Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggProducerSite>)obj).TotalPages,
                    MemberInfoFactory = static () => typeof(Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggProducerSite>).GetProperty("TotalPages", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, typeof(int), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggProducerSite>, int>
                {
                    Position = 3,
                    Name = "CurrentPage",
                    DeclaringType = PaginatedResult_EggProducerSite,
                    PropertyType = Int32,
                    Getter = static (ref obj) => ((Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggProducerSite>)obj).CurrentPage,
                    MemberInfoFactory = static () => typeof(Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggProducerSite>).GetProperty("CurrentPage", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, typeof(int), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new PolyType.SourceGenModel.SourceGenPropertyShape<Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggProducerSite>, System.Collections.Generic.List<Bralebex.Core.Entities.EggProducerSite>>
                {
                    Position = 4,
                    Name = "Items",
                    DeclaringType = PaginatedResult_EggProducerSite,
                    PropertyType = List_EggProducerSite,
                    Getter = static (ref obj) => ((Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggProducerSite>)obj).Items,
                    MemberInfoFactory = static () => typeof(Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggProducerSite>).GetProperty("Items", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, typeof(System.Collections.Generic.List<Bralebex.Core.Entities.EggProducerSite>), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
            };
        }
        private PolyType.Abstractions.IConstructorShape __CreateConstructor_PaginatedResult_EggProducerSite()
        {
            return new PolyType.SourceGenModel.SourceGenConstructorShape<Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggProducerSite>, PolyType.SourceGenModel.SmallArgumentState<(System.Collections.Generic.List<Bralebex.Core.Entities.EggProducerSite> Items, int TotalItems, int PageSize, int TotalPages, int CurrentPage)>>
            {
                DeclaringType = PaginatedResult_EggProducerSite,
                ParametersFactory = __CreateConstructorParameters_PaginatedResult_EggProducerSite,
                ArgumentStateConstructor = static () => new(default, 5, 1ul),
                ParameterizedConstructor = static (ref state) => new Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggProducerSite>()
                {
                    Items = state.Result.Items,
                    TotalItems = state.Result.TotalItems,
                    PageSize = state.Result.PageSize,
                    TotalPages = state.Result.TotalPages,
                    CurrentPage = state.Result.CurrentPage,
                },
                MethodBaseFactory = static () => typeof(Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.EggProducerSite>).GetConstructor(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, null, System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }
    }
}
