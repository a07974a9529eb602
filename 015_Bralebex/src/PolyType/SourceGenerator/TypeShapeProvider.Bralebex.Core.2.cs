/*
 * Describes PaginatedResult types to PolyType so that shape consumers can read and create these
 * objects. For PaginatedResult of EggProducerSite it supplies the five constructor parameter
 * shapes and static setter wrappers that cache a delegate on first use. For PaginatedResult of
 * EggSize it builds the whole object shape as a cached singleton whose property list and
 * constructor shape come from factory methods run only on request. Both constructor paths collect
 * values into a five-slot tuple held in argument state. The object is then created with a
 * parameterless constructor and an object initializer.
 */
#nullable disable

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the parameter list for creating a PaginatedResult of EggProducerSite. Each
        /// entry's Position is also the tuple slot it reads and writes and the bit index it passes
        /// to MarkArgumentSet, so these three must change together. For example, Position 2 uses
        /// Item3 and calls MarkArgumentSet(2).
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_PaginatedResult_EggProducerSite()
        {
            // A new array is returned on each call, with entries in Position order 0 through 4,
            // and Items comes first to match Item1 of the tuple.
            return new global::PolyType.Abstractions.IParameterShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggProducerSite>, int, int, int, int)>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggProducerSite>>
                {
                    // Items is the only parameter in this list marked IsRequired. Its DefaultValue
                    // is the default of a List, which is null, while the int parameters below set
                    // no DefaultValue at all.
                    Position = 0,
                    Name = "Items",
                    ParameterType = List_EggProducerSite,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggProducerSite>),
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => { state.Arguments.Item1 = value; state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = static () =>
                    {
                        // Finds the public or non-public instance property named Items whose type
                        // is exactly the List of EggProducerSite; the empty index-parameter list
                        // rules out indexers. GetProperty returns null when nothing matches, and
                        // the static lambda only runs when the factory is invoked.
                        return typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggProducerSite>).GetProperty("Items", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggProducerSite>), global::System.Type.EmptyTypes, null);
                    },
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggProducerSite>, int, int, int, int)>, int>
                {
                    // Kind MemberInitializer means the value is applied by assigning the
                    // TotalItems property rather than passed as a constructor argument. Until then
                    // it waits in slot Item2, and setting it flags bit 1.
                    Position = 1,
                    Name = "TotalItems",
                    ParameterType = Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => { state.Arguments.Item2 = value; state.MarkArgumentSet(1); },
                    ReflectionInfoFactory = static () =>
                    {
                        // Same name-and-type lookup as for Items, here matching an int property
                        // called TotalItems.
                        return typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggProducerSite>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null);
                    },
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggProducerSite>, int, int, int, int)>, int>
                {
                    // PageSize lives in Item3 and flags bit 2. It carries no IsRequired flag, so
                    // leaving it unset is allowed.
                    Position = 2,
                    Name = "PageSize",
                    ParameterType = Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item3,
                    Setter = static (ref state, value) => { state.Arguments.Item3 = value; state.MarkArgumentSet(2); },
                    ReflectionInfoFactory = static () =>
                    {
                        // Matches PageSize by name and int type among public and non-public
                        // instance properties.
                        return typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggProducerSite>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null);
                    },
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggProducerSite>, int, int, int, int)>, int>
                {
                    // TotalPages lives in Item4 and flags bit 3, following the same position, slot
                    // and bit pattern as the entries before it.
                    Position = 3,
                    Name = "TotalPages",
                    ParameterType = Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item4,
                    Setter = static (ref state, value) => { state.Arguments.Item4 = value; state.MarkArgumentSet(3); },
                    ReflectionInfoFactory = static () =>
                    {
                        // Matches TotalPages by name and int type, with no index parameters.
                        return typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggProducerSite>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null);
                    },
                },
                new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggProducerSite>, int, int, int, int)>, int>
                {
                    // CurrentPage is the last of the five slots: Item5 and bit 4, matching the
                    // tuple's fourth int.
                    Position = 4,
                    Name = "CurrentPage",
                    ParameterType = Int32,
                    Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.Item5,
                    Setter = static (ref state, value) => { state.Arguments.Item5 = value; state.MarkArgumentSet(4); },
                    ReflectionInfoFactory = static () =>
                    {
                        // Matches CurrentPage by name and int type; the result is null if the
                        // property is absent.
                        return typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggProducerSite>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null);
                    },
                },
            };
        }
        /// <summary>
        /// Each wrapper fetches its setter delegate from a static field. The create method runs
        /// only while that field is null, because ??= skips the call once it holds a value, and
        /// every later call just invokes the cached delegate with the object and value.
        /// </summary>
        private static void __SetAccessor_PaginatedResult_EggProducerSite_TotalItems(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggProducerSite> obj, int value) => (__SetAccessor_PaginatedResult_EggProducerSite_TotalItems_Delegate ??= __CreateSetAccessor_PaginatedResult_EggProducerSite_TotalItems()).Invoke(obj, value);
        private static void __SetAccessor_PaginatedResult_EggProducerSite_PageSize(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggProducerSite> obj, int value) => (__SetAccessor_PaginatedResult_EggProducerSite_PageSize_Delegate ??= __CreateSetAccessor_PaginatedResult_EggProducerSite_PageSize()).Invoke(obj, value);
        private static void __SetAccessor_PaginatedResult_EggProducerSite_TotalPages(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggProducerSite> obj, int value) => (__SetAccessor_PaginatedResult_EggProducerSite_TotalPages_Delegate ??= __CreateSetAccessor_PaginatedResult_EggProducerSite_TotalPages()).Invoke(obj, value);
        private static void __SetAccessor_PaginatedResult_EggProducerSite_CurrentPage(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggProducerSite> obj, int value) => (__SetAccessor_PaginatedResult_EggProducerSite_CurrentPage_Delegate ??= __CreateSetAccessor_PaginatedResult_EggProducerSite_CurrentPage()).Invoke(obj, value);
        /// <summary>
        /// Items takes the List of EggProducerSite instead of an int, but otherwise follows the
        /// same cache-then-invoke pattern as the four int wrappers.
        /// </summary>
        private static void __SetAccessor_PaginatedResult_EggProducerSite_Items(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggProducerSite> obj, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggProducerSite> value) => (__SetAccessor_PaginatedResult_EggProducerSite_Items_Delegate ??= __CreateSetAccessor_PaginatedResult_EggProducerSite_Items()).Invoke(obj, value);
        /// <summary>
        /// Returns the backing field as soon as it is set. Otherwise it first builds a fresh shape
        /// and then passes it, together with the field by reference, to __Init_Singleton, whose
        /// result is returned. Because the build happens before that call, any read made while the
        /// field is still null builds a shape.
        /// </summary>
        public global::PolyType.ITypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggSize>> PaginatedResult_EggSize => __PaginatedResult_EggSize ?? __Init_Singleton(ref __PaginatedResult_EggSize, __Create_PaginatedResult_EggSize());
        private global::PolyType.ITypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggSize>> __Create_PaginatedResult_EggSize()
        {
            // The two factory methods are passed as delegates and not called here, so building
            // this shape does not yet build its properties or constructor shape.
            var objectShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggSize>>
            {
                PropertiesFactory = __CreateProperties_PaginatedResult_EggSize,
                ConstructorFactory = __CreateConstructor_PaginatedResult_EggSize,
            };
            // Provider is assigned after the initializer. This links the shape back to this
            // provider instance, whose Int32 and List_EggSize shapes its members refer to.
            objectShape.Provider = this;
            return objectShape;
        }
        /// <summary>
        /// Lists the readable members of PaginatedResult of EggSize. These property shapes define
        /// getters only, and values are supplied through the constructor shape's parameters
        /// instead. Here Items is last (Position 4), while the constructor tuple holds Items first
        /// (Item1), so a property Position cannot be used as a tuple slot.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_PaginatedResult_EggSize()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggSize>, int>
                {
                    // DeclaringType reads the PaginatedResult_EggSize property, which returns the
                    // cached shape once the field is set, so properties built after that all point
                    // at one owner instance. The cast holds because
                    // __Create_PaginatedResult_EggSize builds a SourceGenObjectTypeShape.
                    Position = 0,
                    Name = "TotalItems",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggSize>>)PaginatedResult_EggSize,
                    PropertyType = Int32,
                    Getter = static (ref obj) => obj.TotalItems,
                    MemberInfoFactory = static () =>
                    {
                        // Looks up the int property TotalItems by name and type across public and
                        // non-public instance members, with no index parameters.
                        return typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggSize>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null);
                    },
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggSize>, int>
                {
                    // PageSize follows the same pattern at Position 1, read directly through
                    // obj.PageSize.
                    Position = 1,
                    Name = "PageSize",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggSize>>)PaginatedResult_EggSize,
                    PropertyType = Int32,
                    Getter = static (ref obj) => obj.PageSize,
                    MemberInfoFactory = static () =>
                    {
                        // Same lookup, matching PageSize as an int property.
                        return typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggSize>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null);
                    },
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggSize>, int>
                {
                    // TotalPages at Position 2 uses the same DeclaringType cast and the same Int32
                    // shape.
                    Position = 2,
                    Name = "TotalPages",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggSize>>)PaginatedResult_EggSize,
                    PropertyType = Int32,
                    Getter = static (ref obj) => obj.TotalPages,
                    MemberInfoFactory = static () =>
                    {
                        // Same lookup, matching TotalPages as an int property.
                        return typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggSize>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null);
                    },
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggSize>, int>
                {
                    // CurrentPage at Position 3 is the last int member in this list.
                    Position = 3,
                    Name = "CurrentPage",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggSize>>)PaginatedResult_EggSize,
                    PropertyType = Int32,
                    Getter = static (ref obj) => obj.CurrentPage,
                    MemberInfoFactory = static () =>
                    {
                        // Same lookup, matching CurrentPage as an int property.
                        return typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggSize>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null);
                    },
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggSize>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggSize>>
                {
                    // Items uses the List_EggSize shape as its type. It is also marked
                    // IsGetterNonNullable, the same flag every int property in this list carries.
                    Position = 4,
                    Name = "Items",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggSize>>)PaginatedResult_EggSize,
                    PropertyType = List_EggSize,
                    Getter = static (ref obj) => obj.Items,
                    MemberInfoFactory = static () =>
                    {
                        // Matches Items only if its declared type is exactly the List of EggSize;
                        // a property of any other collection type would not be found.
                        return typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggSize>).GetProperty("Items", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggSize>), global::System.Type.EmptyTypes, null);
                    },
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
            };
        }
        /// <summary>
        /// Describes how to create a PaginatedResult of EggSize. Values are first gathered one at a
        /// time into argument state and then copied onto a new object in a single step.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_PaginatedResult_EggSize()
        {
            // The argument state pairs a tuple of one List and four ints with the bookkeeping of
            // which slots have been set.
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggSize>, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggSize>, int, int, int, int)>>
            {
                // ArgumentStateConstructor starts each build with a defaulted tuple (null list,
                // zero ints), a count of 5 and the mask 1UL, which has only bit 0 set; bit 0 is
                // the bit that MarkArgumentSet(0) sets for Items at position 0.
                // ParameterizedConstructor then calls the parameterless constructor and assigns
                // all five properties from Item1 to Item5. As a result, unset int slots arrive as
                // 0 and an unset Items arrives as null.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggSize>>)PaginatedResult_EggSize,
                ParametersFactory = __CreateConstructorParameters_PaginatedResult_EggSize,
                ArgumentStateConstructor = () => new(default, 5, 1UL),
                ParameterizedConstructor = static (ref state) => new()
                {
                    Items = state.Arguments.Item1,
                    TotalItems = state.Arguments.Item2,
                    PageSize = state.Arguments.Item3,
                    TotalPages = state.Arguments.Item4,
                    CurrentPage = state.Arguments.Item5,
                },
                MethodBaseFactory = static () =>
                {
                    // Reports the parameterless instance constructor, matching the new() call
                    // above. Passing Type.EmptyTypes selects the overload with no parameters, and
                    // GetConstructor returns null if no such constructor exists.
                    return typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.EggSize>).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null);
                },
                IsPublic = true,
            };
        }
    }
}
