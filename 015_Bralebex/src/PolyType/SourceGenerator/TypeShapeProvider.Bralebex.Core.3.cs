/*
 * Builds PolyType shape metadata for PaginatedResult closed over Employee and over
 * HandlingUnitType. For Employee it supplies the constructor parameter list and lazily cached
 * property setters. For HandlingUnitType it supplies the public shape property, the object shape,
 * five read-only property shapes and a constructor shape. Construction goes through a
 * SmallArgumentState holding a five-slot tuple: parameter setters write the slots by position, and
 * the constructor delegate copies them into a new instance through an object initializer. Shapes
 * are built lazily from factories passed as method groups, and each reflection lookup is deferred
 * behind a static lambda.
 */
using System;
using System.Collections.Generic;
using PolyType;
using PolyType.Abstractions;
using PolyType.SourceGenModel;
using Bralebex.Core.Entities;
using PaginatedResult1 = Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Employee>;
using PaginatedResult0 = Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.HandlingUnitType>;

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Returns one parameter shape per settable member, in tuple order: Position n reads and
        /// writes tuple item n+1, so Items is Item1 and CurrentPage is Item5. Kind is
        /// MemberInitializer because the values are assigned through an object initializer after a
        /// parameterless constructor, not passed as constructor arguments. A new array and new
        /// shape objects are made on every call.
        /// </summary>
        private IParameterShape[] __CreateConstructorParameters_PaginatedResult_Employee() =>
        [
            new SourceGenParameterShape<SmallArgumentState<(List<Employee>, int, int, int, int)>, List<Employee>>
            {
                // Items is the only parameter here marked IsRequired, and its null DefaultValue
                // means there is no fallback list. The setter's null-forgiving operator only
                // silences the nullable warning when storing into the tuple slot. The reflection
                // factory matches the property by name, by the exact type List<Employee> and by an
                // empty index list, and runs only when something asks for the PropertyInfo.
                Position = 0,
                Name = "Items",
                ParameterType = List_Employee,
                Kind = ParameterKind.MemberInitializer,
                IsRequired = true,
                IsPublic = true,
                DefaultValue = null,
                Getter = (ref state) => state.Value.Item1,
                Setter = (ref state, value) => state.Value.Item1 = value!,
                IsNonNullable = true,
                ReflectionInfoFactory = static () => typeof(PaginatedResult1).GetProperty("Items", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<Employee>), global::System.Type.EmptyTypes, null),
            },

            new SourceGenParameterShape<SmallArgumentState<(List<Employee>, int, int, int, int)>, global::System.Int32>
            {
                // Unlike Items, TotalItems carries no IsRequired flag, so a caller can leave this
                // slot unset. An untouched int slot keeps its default of 0.
                Position = 1,
                Name = "TotalItems",
                ParameterType = Int32,
                Kind = ParameterKind.MemberInitializer,
                IsPublic = true,
                Getter = (ref state) => state.Value.Item2,
                Setter = (ref state, value) => state.Value.Item2 = value,
                IsNonNullable = true,
                ReflectionInfoFactory = static () => typeof(PaginatedResult1).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
            },

            new SourceGenParameterShape<SmallArgumentState<(List<Employee>, int, int, int, int)>, global::System.Int32>
            {
                // PageSize follows the same pattern as TotalItems, but at Position 2 and tuple
                // slot Item3. Changing one without the other would make the parameter read or
                // write a different member's value.
                Position = 2,
                Name = "PageSize",
                ParameterType = Int32,
                Kind = ParameterKind.MemberInitializer,
                IsPublic = true,
                Getter = (ref state) => state.Value.Item3,
                Setter = (ref state, value) => state.Value.Item3 = value,
                IsNonNullable = true,
                ReflectionInfoFactory = static () => typeof(PaginatedResult1).GetProperty("PageSize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
            },

            new SourceGenParameterShape<SmallArgumentState<(List<Employee>, int, int, int, int)>, global::System.Int32>
            {
                // TotalPages maps to Item4. The four int parameters share one shape type, so only
                // Position, Name and the tuple item tell them apart.
                Position = 3,
                Name = "TotalPages",
                ParameterType = Int32,
                Kind = ParameterKind.MemberInitializer,
                IsPublic = true,
                Getter = (ref state) => state.Value.Item4,
                Setter = (ref state, value) => state.Value.Item4 = value,
                IsNonNullable = true,
                ReflectionInfoFactory = static () => typeof(PaginatedResult1).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
            },

            new SourceGenParameterShape<SmallArgumentState<(List<Employee>, int, int, int, int)>, global::System.Int32>
            {
                // CurrentPage is the last slot, Item5, so the tuple must keep exactly five items
                // for this index to exist.
                Position = 4,
                Name = "CurrentPage",
                ParameterType = Int32,
                Kind = ParameterKind.MemberInitializer,
                IsPublic = true,
                Getter = (ref state) => state.Value.Item5,
                Setter = (ref state, value) => state.Value.Item5 = value,
                IsNonNullable = true,
                ReflectionInfoFactory = static () => typeof(PaginatedResult1).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
            },
        ];

        /// <summary>
        /// Each of these static helpers creates its setter delegate on the first call, stores it in
        /// the matching _Delegate field through ??=, and reuses that stored delegate on every later
        /// call.
        /// </summary>
        private static void __SetAccessor_PaginatedResult_Employee_TotalItems(PaginatedResult1 obj, int value)
        {
                (__SetAccessor_PaginatedResult_Employee_TotalItems_Delegate ??= __CreateSetAccessor_PaginatedResult_Employee_TotalItems())(obj, value);
        }

        /// <summary>
        /// Same lazy pattern as the TotalItems helper, writing PageSize on the given instance.
        /// </summary>
        private static void __SetAccessor_PaginatedResult_Employee_PageSize(PaginatedResult1 obj, int value)
        {
                (__SetAccessor_PaginatedResult_Employee_PageSize_Delegate ??= __CreateSetAccessor_PaginatedResult_Employee_PageSize())(obj, value);
        }

        /// <summary>
        /// Same lazy pattern, writing TotalPages.
        /// </summary>
        private static void __SetAccessor_PaginatedResult_Employee_TotalPages(PaginatedResult1 obj, int value)
        {
                (__SetAccessor_PaginatedResult_Employee_TotalPages_Delegate ??= __CreateSetAccessor_PaginatedResult_Employee_TotalPages())(obj, value);
        }

        /// <summary>
        /// Same lazy pattern, writing CurrentPage.
        /// </summary>
        private static void __SetAccessor_PaginatedResult_Employee_CurrentPage(PaginatedResult1 obj, int value)
        {
                (__SetAccessor_PaginatedResult_Employee_CurrentPage_Delegate ??= __CreateSetAccessor_PaginatedResult_Employee_CurrentPage())(obj, value);
        }

        /// <summary>
        /// The Items helper differs only in value type: it takes the employee list instead of an
        /// int.
        /// </summary>
        private static void __SetAccessor_PaginatedResult_Employee_Items(PaginatedResult1 obj, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Employee> value)
        {
                (__SetAccessor_PaginatedResult_Employee_Items_Delegate ??= __CreateSetAccessor_PaginatedResult_Employee_Items())(obj, value);
        }

        /// <summary>Gets the source-generated <see cref="ITypeShape"/> representation of <see cref="global::Bralebex.Core.Common.PaginatedResult{T}"/>.</summary>
        public ITypeShape<PaginatedResult0> PaginatedResult_HandlingUnitType { get => __PaginatedResult_HandlingUnitType ?? this.__Init_Singleton(ref __PaginatedResult_HandlingUnitType, __Create_PaginatedResult_HandlingUnitType()); }

        /// <summary>
        /// PropertiesFactory and ConstructorFactory are assigned as method groups and are not
        /// called here. Both of those methods read PaginatedResult_HandlingUnitType. The cache
        /// field is only set after this method returns, so calling them now would re-enter the
        /// getter while the field is still null, and it would recurse.
        /// </summary>
        private ITypeShape<PaginatedResult0> __Create_PaginatedResult_HandlingUnitType()
        {
            SourceGenObjectTypeShape<PaginatedResult0> shape = new()
            {
                PropertiesFactory = __CreateProperties_PaginatedResult_HandlingUnitType,
                ConstructorFactory = __CreateConstructor_PaginatedResult_HandlingUnitType,
            };

            // Links the finished shape back to this provider instance before it is handed to the
            // singleton cache.
            shape.Provider = this;

            return shape;
        }

        /// <summary>
        /// Property shapes list TotalItems first and Items last, so Position here does not match
        /// the parameter order, where Items is 0. For example, Items is property Position 4 but
        /// sits in tuple slot Item1. Each entry has only a Getter, so these shapes are read-only.
        /// </summary>
        private IPropertyShape[] __CreateProperties_PaginatedResult_HandlingUnitType() =>
        [
            new SourceGenPropertyShape<PaginatedResult0, global::System.Int32>
            {
                // The cast of PaginatedResult_HandlingUnitType to IObjectTypeShape holds because
                // __Create_PaginatedResult_HandlingUnitType builds a SourceGenObjectTypeShape. The
                // static getter takes the instance by ref and reads the property directly.
                Position = 0,
                Name = "TotalItems",
                DeclaringType = (IObjectTypeShape<PaginatedResult0>)PaginatedResult_HandlingUnitType,
                PropertyType = Int32,
                Getter = static (ref PaginatedResult0 obj) => obj.TotalItems,
                MemberInfoFactory = static () => typeof(PaginatedResult0).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },

            new SourceGenPropertyShape<PaginatedResult0, global::System.Int32>
            {
                // PageSize at Position 1: same getter and reflection pattern as TotalItems.
                Position = 1,
                Name = "PageSize",
                DeclaringType = (IObjectTypeShape<PaginatedResult0>)PaginatedResult_HandlingUnitType,
                PropertyType = Int32,
                Getter = static (ref PaginatedResult0 obj) => obj.PageSize,
                MemberInfoFactory = static () => typeof(PaginatedResult0).GetProperty("PageSize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },

            new SourceGenPropertyShape<PaginatedResult0, global::System.Int32>
            {
                // TotalPages at Position 2: it is looked up by name together with an exact Int32
                // return type.
                Position = 2,
                Name = "TotalPages",
                DeclaringType = (IObjectTypeShape<PaginatedResult0>)PaginatedResult_HandlingUnitType,
                PropertyType = Int32,
                Getter = static (ref PaginatedResult0 obj) => obj.TotalPages,
                MemberInfoFactory = static () => typeof(PaginatedResult0).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },

            new SourceGenPropertyShape<PaginatedResult0, global::System.Int32>
            {
                // CurrentPage at Position 3 is the last of the four int properties.
                Position = 3,
                Name = "CurrentPage",
                DeclaringType = (IObjectTypeShape<PaginatedResult0>)PaginatedResult_HandlingUnitType,
                PropertyType = Int32,
                Getter = static (ref PaginatedResult0 obj) => obj.CurrentPage,
                MemberInfoFactory = static () => typeof(PaginatedResult0).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },

            new SourceGenPropertyShape<PaginatedResult0, global::System.Collections.Generic.List<HandlingUnitType>>
            {
                // Items uses the provider's List_HandlingUnitType shape as its PropertyType, so
                // consumers walk into the element shapes through that list shape.
                Position = 4,
                Name = "Items",
                DeclaringType = (IObjectTypeShape<PaginatedResult0>)PaginatedResult_HandlingUnitType,
                PropertyType = List_HandlingUnitType,
                Getter = static (ref PaginatedResult0 obj) => obj.Items,
                MemberInfoFactory = static () => typeof(PaginatedResult0).GetProperty("Items", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<HandlingUnitType>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
        ];

        /// <summary>
        /// MethodBaseFactory looks up the parameterless constructor (Type.EmptyTypes), because
        /// every value arrives through the object initializer instead of constructor arguments.
        /// </summary>
        private IConstructorShape __CreateConstructor_PaginatedResult_HandlingUnitType() =>
            new SourceGenConstructorShape<PaginatedResult0, SmallArgumentState<(List<HandlingUnitType>, int, int, int, int)>>
            {
                // The argument state starts from a default tuple: a null list and zeros. Its count
                // of 5 matches the five tuple slots. The 1ul sets only bit 0; in the Employee list
                // above, position 0 is Items, the one parameter marked IsRequired. The constructor
                // delegate assigns all five slots, so any slot never set still lands on the
                // instance, for example TotalItems as 0.
                DeclaringType = (IObjectTypeShape<PaginatedResult0>)PaginatedResult_HandlingUnitType,
                ParametersFactory = __CreateConstructorParameters_PaginatedResult_HandlingUnitType,
                ArgumentStateConstructor = () => new SmallArgumentState<(List<HandlingUnitType>, int, int, int, int)>(default, 5, 1ul),
                ParameterizedConstructor = static (ref args) => new PaginatedResult0()
                {
                    Items = args.Value.Item1,
                    TotalItems = args.Value.Item2,
                    PageSize = args.Value.Item3,
                    TotalPages = args.Value.Item4,
                    CurrentPage = args.Value.Item5,
                },
                MethodBaseFactory = static () => typeof(PaginatedResult0).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
    }
}
