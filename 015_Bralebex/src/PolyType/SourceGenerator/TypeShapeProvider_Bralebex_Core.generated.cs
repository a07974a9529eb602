/*
 * Adds PolyType shape metadata for the generic PaginatedResult type over two element types,
 * PackSpec and Product, to the generated provider class. For PackSpec it builds constructor
 * parameter shapes that read and write a five-slot value tuple held in a SmallArgumentState. It
 * also adds static setter helpers that reach each PackSpec property through reflection and cache
 * the resulting delegate in a field. For Product it builds a full object shape: a lazily cached
 * shape property whose factory wires in read-only property shapes and a constructor shape, which
 * turns a filled argument state into a new instance through an object initializer. Shapes point at
 * one another through provider members such as Int32, List_Product and PaginatedResult_Product, so
 * touching one shape can set off the lazy creation of others.
 */
#nullable enable annotations
namespace PolyType.SourceGenerator;

#pragma warning disable CS0219, CS1591
#pragma warning disable SA1001, SA1009, SA1118, SA1137, SA1200, SA1202, SA1204, SA1208, SA1210, SA1214, SA1307, SA1311, SA1312, SA1402, SA1407, SA1413, SA1649, SA1505, SA1507, SA1508, SA1515, SA1611, SA1615, SA1623, SA1629, SA1636, SA1649
internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
{
    /// <summary>
    /// Builds the parameter shapes through which PaginatedResult&lt;PackSpec&gt; is filled via an
    /// argument state rather than by setting properties on a live object. Each entry ties a
    /// Position to one tuple slot: position 0 is Item1 (the list) and positions 1 to 4 are Item2 to
    /// Item5. Kind is MemberInitializer, so these stand for init-style members, not arguments of a
    /// real constructor. Every call allocates a new array and new shape objects, so callers that
    /// need the same instances must cache the result.
    /// </summary>
    private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_PaginatedResult_PackSpec()
    {
        // The array order matches the Position values and the tuple slot order; keeping all three
        // aligned matters, because each Getter and Setter is hard-wired to one ItemN.
        return
        [
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpec>, int, int, int, int>>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpec>>
            {
                // Items is the only parameter in this list with IsRequired set, and the only one
                // given an explicit DefaultValue, which for this list type is null. Getter and
                // Setter take the state by ref, so a write goes into the state the caller holds.
                // The null-forgiving operator in the Setter only quiets nullable warnings; a null
                // value is still stored. ReflectionInfoFactory is a lambda, so the GetProperty
                // lookup runs only when someone asks for the PropertyInfo.
                Position = 0,
                Name = "Items",
                ParameterType = List_PackSpec,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = default(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpec>),
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpec>, int, int, int, int>> state) => state.Arguments.Item1,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpec>, int, int, int, int>> state, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpec> value) => state.Arguments.Item1 = value!,
                ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.PackSpec>).GetProperty("Items", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpec>), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpec>, int, int, int, int>>, int>
            {
                // TotalItems maps to Item2. It is not flagged as required, so if nothing ever sets
                // it, the slot keeps default(int), which is 0.
                Position = 1,
                Name = "TotalItems",
                ParameterType = Int32,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpec>, int, int, int, int>> state) => state.Arguments.Item2,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpec>, int, int, int, int>> state, int value) => state.Arguments.Item2 = value,
                ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.PackSpec>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpec>, int, int, int, int>>, int>
            {
                // PageSize maps to Item3. The GetProperty call passes typeof(int) as the return
                // type and Type.EmptyTypes to select the non-indexed property. If the model's
                // property type changed, this lookup would return null.
                Position = 2,
                Name = "PageSize",
                ParameterType = Int32,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpec>, int, int, int, int>> state) => state.Arguments.Item3,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpec>, int, int, int, int>> state, int value) => state.Arguments.Item3 = value,
                ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.PackSpec>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpec>, int, int, int, int>>, int>
            {
                // TotalPages maps to Item4 and, like the other int members, has no IsRequired flag
                // and no explicit DefaultValue.
                Position = 3,
                Name = "TotalPages",
                ParameterType = Int32,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpec>, int, int, int, int>> state) => state.Arguments.Item4,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpec>, int, int, int, int>> state, int value) => state.Arguments.Item4 = value,
                ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.PackSpec>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpec>, int, int, int, int>>, int>
            {
                // CurrentPage maps to Item5, the last tuple slot. Adding a sixth member would mean
                // widening the ValueTuple type in every Getter, Setter and state type argument in
                // this list.
                Position = 4,
                Name = "CurrentPage",
                ParameterType = Int32,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpec>, int, int, int, int>> state) => state.Arguments.Item5,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpec>, int, int, int, int>> state, int value) => state.Arguments.Item5 = value,
                ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.PackSpec>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
            },
        ];
    }

    /// <summary>
    /// Sets TotalItems on an existing instance through reflection. The ??= stores the lambda in a
    /// static delegate field on the first call, and later calls reuse it. Only the delegate is
    /// cached: the lambda still repeats the GetProperty lookup and SetMethod read on every
    /// invocation.
    /// </summary>
    private static void __SetAccessor_PaginatedResult_PackSpec_TotalItems(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.PackSpec> obj, int value) 
    {
        (__SetAccessor_PaginatedResult_PackSpec_TotalItems_Delegate ??= static (global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.PackSpec> o, int v) =>  
        {
            // The ! asserts that GetProperty found the property. If it did not, reading SetMethod
            // throws NullReferenceException. The binding flags include NonPublic, so a non-public
            // property or setter is also found.
            var setter = typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.PackSpec>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null)!.SetMethod;
            // SetMethod is null when the property has no setter at all, and the ?. then turns the
            // call into a no-op. MethodInfo.Invoke boxes the int into the argument array and wraps
            // any exception the setter throws in a TargetInvocationException.
            setter?.Invoke(o, [v]);
        
        }).Invoke(obj, value);
    }

    /// <summary>
    /// Same lazy delegate caching as the TotalItems helper, with its own static field, aimed at
    /// PageSize.
    /// </summary>
    private static void __SetAccessor_PaginatedResult_PackSpec_PageSize(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.PackSpec> obj, int value) 
    {
        (__SetAccessor_PaginatedResult_PackSpec_PageSize_Delegate ??= static (global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.PackSpec> o, int v) =>  
        {
            // The lookup is by name plus int return type, so renaming the property or changing its
            // type makes the ! dereference throw.
            var setter = typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.PackSpec>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null)!.SetMethod;
            setter?.Invoke(o, [v]);
        
        }).Invoke(obj, value);
    }

    /// <summary>
    /// TotalPages counterpart of the reflection-based setter helpers, with its own cached delegate
    /// field.
    /// </summary>
    private static void __SetAccessor_PaginatedResult_PackSpec_TotalPages(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.PackSpec> obj, int value) 
    {
        (__SetAccessor_PaginatedResult_PackSpec_TotalPages_Delegate ??= static (global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.PackSpec> o, int v) =>  
        {
            // As with the other helpers, the PropertyInfo is fetched again on every call, not
            // stored next to the delegate.
            var setter = typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.PackSpec>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null)!.SetMethod;
            setter?.Invoke(o, [v]);
        
        }).Invoke(obj, value);
    }

    /// <summary>
    /// CurrentPage counterpart of the reflection-based setter helpers, with its own cached delegate
    /// field.
    /// </summary>
    private static void __SetAccessor_PaginatedResult_PackSpec_CurrentPage(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.PackSpec> obj, int value) 
    {
        (__SetAccessor_PaginatedResult_PackSpec_CurrentPage_Delegate ??= static (global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.PackSpec> o, int v) =>  
        {
            var setter = typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.PackSpec>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null)!.SetMethod;
            // If CurrentPage has no setter, nothing is written and no error is raised.
            setter?.Invoke(o, [v]);
        
        }).Invoke(obj, value);
    }

    /// <summary>
    /// Items counterpart. It takes the list rather than an int, so no boxing occurs when it is
    /// placed in the Invoke argument array.
    /// </summary>
    private static void __SetAccessor_PaginatedResult_PackSpec_Items(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.PackSpec> obj, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpec> value) 
    {
        (__SetAccessor_PaginatedResult_PackSpec_Items_Delegate ??= static (global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.PackSpec> o, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpec> v) =>  
        {
            // The lookup passes the closed List<PackSpec> type as the property type; a property
            // declared with any other collection type would not match.
            var setter = typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.PackSpec>).GetProperty("Items", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpec>), global::System.Type.EmptyTypes, null)!.SetMethod;
            setter?.Invoke(o, [v]);
        
        }).Invoke(obj, value);
    }

    /// <summary>
    /// Describes the readable members of PaginatedResult&lt;Product&gt;. Unlike the constructor
    /// state tuple, where the list sits in Item1, this list puts Items last at position 4 after the
    /// four ints. Code that pairs these shapes with tuple slots therefore cannot go by Position. No
    /// entry has a Setter, so these shapes only read; building a new value goes through the
    /// constructor shape.
    /// </summary>
    private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_PaginatedResult_Product()
    {
        // A fresh array of new shape objects is returned each time the factory is invoked.
        return
        [
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product>, int>
            {
                // DeclaringType reads the PaginatedResult_Product property, which by now returns
                // the cached shape. The cast to IObjectTypeShape succeeds because
                // __Create_PaginatedResult_Product builds a SourceGenObjectTypeShape. The Getter
                // takes the instance by ref, which for a class passes the reference variable, not
                // a copy of the object.
                Position = 0,
                Name = "TotalItems",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product>>)PaginatedResult_Product,
                PropertyType = Int32,
                Getter = static (ref global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product> o) => o.TotalItems,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product>, int>
            {
                // PageSize is exposed only through its getter. MemberInfoFactory defers the
                // reflection lookup until a caller asks for the PropertyInfo.
                Position = 1,
                Name = "PageSize",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product>>)PaginatedResult_Product,
                PropertyType = Int32,
                Getter = static (ref global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product> o) => o.PageSize,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product>, int>
            {
                // TotalPages follows the same getter-only pattern, with PropertyType resolved
                // through the shared Int32 shape.
                Position = 2,
                Name = "TotalPages",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product>>)PaginatedResult_Product,
                PropertyType = Int32,
                Getter = static (ref global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product> o) => o.TotalPages,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product>, int>
            {
                // CurrentPage is the last int property in this list, at position 3, just before
                // Items.
                Position = 3,
                Name = "CurrentPage",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product>>)PaginatedResult_Product,
                PropertyType = Int32,
                Getter = static (ref global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product> o) => o.CurrentPage,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Product>>
            {
                // PropertyType comes from List_Product, so reading this entry's type pulls in the
                // list shape. IsGetterNonNullable is only a flag: the getter returns whatever the
                // instance holds without checking it for null.
                Position = 4,
                Name = "Items",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product>>)PaginatedResult_Product,
                PropertyType = List_Product,
                Getter = static (ref global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product> o) => o.Items,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product>).GetProperty("Items", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Product>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
        ];
    }

    /// <summary>
    /// Describes how a new PaginatedResult&lt;Product&gt; is built from collected values. An empty
    /// argument state is created first, parameter setters then fill its tuple slots, and finally
    /// the parameterized delegate copies the slots into an object initializer.
    /// </summary>
    private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_PaginatedResult_Product()
    {
        // The state type's five-slot tuple must match the five members set in the initializer; its
        // slot order sets which ItemN feeds which property.
        return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product>, global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Product>, int, int, int, int>>>
        {
            // ParametersFactory is a method group, so parameter shapes are built only on demand.
            // ArgumentStateConstructor starts from a default tuple (null list, four zeros) with an
            // argument count of 5 and a mask of 1UL, which has only bit 0 set, the list's slot.
            // ParameterizedConstructor assigns all five slots, so unset ints become 0 and an unset
            // list becomes null despite the ! operators. MethodBaseFactory looks up the
            // parameterless constructor that the object initializer relies on.
            DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product>>)PaginatedResult_Product,
            ParametersFactory = __CreateConstructorParameters_PaginatedResult_Product,
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Product>, int, int, int, int>>(default(global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Product>, int, int, int, int>), 5, 1UL),
            ParameterizedConstructor = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Product>, int, int, int, int>> state) => new global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product> { Items = state.Arguments.Item1!, TotalItems = state.Arguments.Item2!, PageSize = state.Arguments.Item3!, TotalPages = state.Arguments.Item4!, CurrentPage = state.Arguments.Item5! },
            MethodBaseFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product>).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
            IsPublic = true,
        };
    }

    /// <summary>Provides a cached, lazily created <see cref="global::PolyType.ITypeShape{T}"/> instance representing <see cref="global::Bralebex.Core.Common.PaginatedResult{Bralebex.Core.Entities.Product}"/>.</summary>
    public global::PolyType.ITypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product>> PaginatedResult_Product => __PaginatedResult_Product ?? __Init_Singleton<global::PolyType.ITypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product>>>(ref __PaginatedResult_Product!, __Create_PaginatedResult_Product());

    /// <summary>
    /// Builds the object shape whenever the PaginatedResult_Product cache is empty. Properties and
    /// constructor are passed as method-group factories, not built here. That deferral avoids
    /// unbounded recursion: both factories read PaginatedResult_Product, whose field is still unset
    /// while this method runs, so calling them eagerly would call back into this method.
    /// </summary>
    private global::PolyType.ITypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product>> __Create_PaginatedResult_Product()
    {
        // The concrete SourceGenObjectTypeShape is what the DeclaringType casts elsewhere in this
        // class depend on.
        return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Product>>
        {
            // Provider = this records which provider owns the shape, alongside the two deferred
            // factories.
            PropertiesFactory = __CreateProperties_PaginatedResult_Product,
            ConstructorFactory = __CreateConstructor_PaginatedResult_Product,
            Provider = this,
        };
    }
}
