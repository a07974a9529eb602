/*
 * Describes methods of the IApiHub interface as PolyType method shapes, so they can be invoked
 * through generic shape machinery rather than by direct calls. For each method, a create method
 * builds a SourceGenMethodShape. It holds the method's name and return shape, a factory for a
 * fresh SmallArgumentState tuple, and a static invoker that reads that tuple and calls the method
 * on the target. A companion method builds one parameter shape per argument; its getter and setter
 * read and write the matching tuple slot and mark that position as set. A static helper finds the
 * real MethodBase by name and exact parameter types, and is reached only through factory
 * delegates.
 */
#pragma warning disable RS0016, RS0041, RS0057
using PolyType;
using PolyType.Abstractions;
using PolyType.SourceGenModel;
using PolyType.SourceGenerator;
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the two parameter shapes for a method taking a string array and a flag. The state
        /// tuple here has no element names, so the accessors use Item1 and Item2. Tuple element
        /// names exist only at compile time, so this is the same runtime type as the named
        /// (includes, includeDeleted) tuple used by the other methods.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_240()
        {
            // A new array and new shape objects are built on each call, and nothing here caches
            // them.
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(string[], bool)>, string[]>
                {
                    // Position, the tuple slot the accessors touch, the index passed to
                    // MarkArgumentSet and the GetParameters index must all agree. Changing one
                    // without the others would bind a value to the wrong argument.
                    Position = 0,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.Item1,
                    Setter = static (ref state, value) => { state.Arguments.Item1 = value; state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_240()?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(string[], bool)>, bool>
                {
                    // The setter marks bit 1 after writing the slot, so an explicitly supplied
                    // false can be told apart from a slot that was never written.
                    Position = 1,
                    Name = "includeDeleted",
                    ParameterType = this.Boolean,
                    Kind = ParameterKind.Parameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref state) => state.Arguments.Item2,
                    Setter = static (ref state, value) => { state.Arguments.Item2 = value; state.MarkArgumentSet(1); },
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_240()?.GetParameters()[1],
                },
            };
        }

        /// <summary>
        /// Resolves the reflection handle for PackSpecLevel_GetAllAsync on IApiHub. It is reached
        /// only through the ReflectionInfoFactory lambdas above, so the lookup runs only when
        /// parameter reflection info is asked for.
        /// </summary>
        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_240()
        {
            #pragma warning disable CS8974 
            // Passing the exact parameter types selects one overload by signature, and the flags
            // widen the search to public, non-public, instance and static members. GetMethod
            // returns null when nothing matches, which is why callers use the null-conditional
            // operator before GetParameters.
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("PackSpecLevel_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[] { typeof(global::System.String[]), typeof(global::System.Boolean) });
            #pragma warning restore CS8974 
        }
    
        /// <summary>
        /// Builds the PackSpecMaterial_GetAllAsync shape. Its state starts as (default, default)
        /// with count 2 and 0ul; that last value has no bits set, matching that neither parameter
        /// is marked IsRequired. Parameters and MethodBase are passed as delegates, so neither the
        /// parameter array nor the reflection lookup is built while this shape is created.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_241_PackSpecMaterial_GetAllAsync()
        {
            // The generic arguments fix the target type, the argument-state type and the result
            // type. The state type must be the same tuple the parameter shapes are declared over,
            // or their getters and setters would not apply to it.
            return new SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpecMaterial>>
            {
                // This literal must match the name given to GetMethod in __MethodInfo_IApiHub_241
                // and the method the invoker calls, so a rename in IApiHub has to change all
                // three.
                Name = "PackSpecMaterial_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.List_PackSpecMaterial,
                ParametersFactory = __CreateMethodParameters_IApiHub_241,
                MethodBaseFactory = __MethodInfo_IApiHub_241,
                ArgumentStateConstructor = () => new SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)>((default, default), 2, 0ul),
                MethodInvoker = static (ref target, ref args) =>
                    new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpecMaterial>>(
                        target!.PackSpecMaterial_GetAllAsync(args.Arguments.includes, args.Arguments.includeDeleted)),
            };
        }

        /// <summary>
        /// Parameter shapes for PackSpecMaterial_GetAllAsync. The layout is the same as the
        /// unnamed-tuple version above, but the accessors go through the named elements, which
        /// compile to the same fields.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_241()
        {
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.String[]>
                {
                    // includes is a reference array without IsNonNullable, so null is an accepted
                    // value. Its DefaultValue of null equals the value the state tuple starts
                    // with, so an unset slot and the declared default agree.
                    Position = 0,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.includes,
                    Setter = static (ref state, value) => { state.Arguments.includes = value; state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_241()?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.Boolean>
                {
                    // The setter writes the slot and then calls MarkArgumentSet(1). Without the
                    // mark, the state would treat this argument as never supplied even though its
                    // value changed.
                    Position = 1,
                    Name = "includeDeleted",
                    ParameterType = this.Boolean,
                    Kind = ParameterKind.Parameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref state) => state.Arguments.includeDeleted,
                    Setter = static (ref state, value) => { state.Arguments.includeDeleted = value; state.MarkArgumentSet(1); },
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_241()?.GetParameters()[1],
                },
            };
        }

        /// <summary>
        /// Being static, it can be referenced from the factory lambdas without capturing the
        /// provider instance. Each call performs a fresh GetMethod lookup, and no result is cached
        /// in this file.
        /// </summary>
        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_241()
        {
            #pragma warning disable CS8974 
            // The Type array mirrors the tuple order, string array then bool. If the interface
            // signature changes, this array must change with it; otherwise the lookup yields null
            // and the parameter reflection factories return null too.
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("PackSpecMaterial_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[] { typeof(global::System.String[]), typeof(global::System.Boolean) });
            #pragma warning restore CS8974 
        }

        /// <summary>
        /// Builds the PackSpecProduct_GetByProductIdAsync shape. Its state is created with count 2
        /// and 1ul, a value whose only set bit is bit 0. That matches productId at position 0, the
        /// single parameter marked IsRequired; includes at bit 1 stays optional.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_242_PackSpecProduct_GetByProductIdAsync()
        {
            // ReturnType refers to the List_PackSpecProduct shape, shared with the other product
            // list methods, while the generic result argument names the same list type statically.
            return new SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid productId, global::System.String[] includes)>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpecProduct>>
            {
                Name = "PackSpecProduct_GetByProductIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.List_PackSpecProduct,
                ParametersFactory = __CreateMethodParameters_IApiHub_242,
                MethodBaseFactory = __MethodInfo_IApiHub_242,
                ArgumentStateConstructor = () => new SmallArgumentState<(global::System.Guid productId, global::System.String[] includes)>((default, default), 2, 1ul),
                MethodInvoker = static (ref target, ref args) =>
                    new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpecProduct>>(
                        target!.PackSpecProduct_GetByProductIdAsync(args.Arguments.productId, args.Arguments.includes)),
            };
        }

        /// <summary>
        /// These tuple type arguments mix a global-qualified Guid with a bare string[]. Both
        /// spellings name the same types, so the shapes still fit the state created by the method
        /// shape.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_242()
        {
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid productId, string[] includes)>, global::System.Guid>
                {
                    // productId has no HasDefaultValue entry. Its IsRequired flag lines up with
                    // bit 0 of the 1ul value given when the state is constructed.
                    Position = 0,
                    Name = "productId",
                    ParameterType = this.Guid,
                    Kind = ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.productId,
                    Setter = static (ref state, value) => { state.Arguments.productId = value; state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_242()?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid productId, string[] includes)>, global::System.String[]>
                {
                    // The optional includes sits at position 1 here, so its slot, mark index and
                    // GetParameters index are all 1, not 0 as in the GetAll methods.
                    Position = 1,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.includes,
                    Setter = static (ref state, value) => { state.Arguments.includes = value; state.MarkArgumentSet(1); },
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_242()?.GetParameters()[1],
                },
            };
        }

        /// <summary>
        /// Looks up PackSpecProduct_GetByProductIdAsync by Guid then string array; the Type array
        /// must follow the interface declaration's parameter order exactly.
        /// </summary>
        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_242()
        {
            #pragma warning disable CS8974 
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("PackSpecProduct_GetByProductIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.String[]) });
            #pragma warning restore CS8974 
        }
    
        /// <summary>
        /// Builds the PackSpecProduct_GetAllAsync shape. It shares its tuple layout and zero
        /// required bits with the material variant, and differs only in name, return list type and
        /// the method invoked.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_243_PackSpecProduct_GetAllAsync()
        {
            // MethodInvoker is static and receives the target and argument state by ref. It reads
            // both tuple slots in declaration order and wraps the call's result in a ValueTask, so
            // every shape exposes the same awaitable form.
            return new SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpecProduct>>
            {
                Name = "PackSpecProduct_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.List_PackSpecProduct,
                ParametersFactory = __CreateMethodParameters_IApiHub_243,
                MethodBaseFactory = __MethodInfo_IApiHub_243,
                ArgumentStateConstructor = () => new SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)>((default, default), 2, 0ul),
                MethodInvoker = static (ref target, ref args) =>
                    new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpecProduct>>(
                        target!.PackSpecProduct_GetAllAsync(args.Arguments.includes, args.Arguments.includeDeleted)),
            };
        }

        /// <summary>
        /// Parameter shapes for PackSpecProduct_GetAllAsync, built fresh on each call. Each
        /// ReflectionInfoFactory calls __MethodInfo_IApiHub_243 separately, so every parameter's
        /// reflection info triggers its own method lookup.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_243()
        {
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.String[]>
                {
                    Position = 0,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.includes,
                    Setter = static (ref state, value) => { state.Arguments.includes = value; state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_243()?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.Boolean>
                {
                    // The bool carries IsNonNullable because a value type cannot hold null;
                    // includes, a reference array, does not carry it.
                    Position = 1,
                    Name = "includeDeleted",
                    ParameterType = this.Boolean,
                    Kind = ParameterKind.Parameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref state) => state.Arguments.includeDeleted,
                    Setter = static (ref state, value) => { state.Arguments.includeDeleted = value; state.MarkArgumentSet(1); },
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_243()?.GetParameters()[1],
                },
            };
        }

        /// <summary>
        /// Performs the same name-and-signature lookup as the other helpers, for
        /// PackSpecProduct_GetAllAsync.
        /// </summary>
        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_243()
        {
            #pragma warning disable CS8974 
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("PackSpecProduct_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[] { typeof(global::System.String[]), typeof(global::System.Boolean) });
            #pragma warning restore CS8974 
        }

        /// <summary>
        /// Builds the three-argument PackSpecProduct_GetUpdatedSinceAsync shape. The state starts
        /// as (default, default, default) with count 3 and 1ul, which is binary 001. Only dateTime
        /// at position 0 matches a set bit, while includes and includeDeleted at bits 1 and 2 stay
        /// clear.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_244_PackSpecProduct_GetUpdatedSinceAsync()
        {
            // All three tuple elements have distinct types, so passing them to the interface
            // method in the wrong order would not compile. The Position values, however, are plain
            // numbers and must be kept in step by hand.
            return new SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime dateTime, global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpecProduct>>
            {
                Name = "PackSpecProduct_GetUpdatedSinceAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.List_PackSpecProduct,
                ParametersFactory = __CreateMethodParameters_IApiHub_244,
                MethodBaseFactory = __MethodInfo_IApiHub_244,
                ArgumentStateConstructor = () => new SmallArgumentState<(global::System.DateTime dateTime, global::System.String[] includes, global::System.Boolean includeDeleted)>((default, default, default), 3, 1ul),
                MethodInvoker = static (ref target, ref args) =>
                    new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.PackSpecProduct>>(
                        target!.PackSpecProduct_GetUpdatedSinceAsync(args.Arguments.dateTime, args.Arguments.includes, args.Arguments.includeDeleted)),
            };
        }

        /// <summary>
        /// Parameter shapes for the updated-since method. Position runs 0, 1, 2 and each setter
        /// marks the same index, so the count of 3 given to the state constructor covers every bit
        /// used.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_244()
        {
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(global::System.DateTime dateTime, global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.DateTime>
                {
                    // dateTime is the required argument, so it alone has no HasDefaultValue entry;
                    // setting it marks bit 0, the bit set in 1ul.
                    Position = 0,
                    Name = "dateTime",
                    ParameterType = this.DateTime,
                    Kind = ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.dateTime,
                    Setter = static (ref state, value) => { state.Arguments.dateTime = value; state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_244()?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.DateTime dateTime, global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.String[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.includes,
                    Setter = static (ref state, value) => { state.Arguments.includes = value; state.MarkArgumentSet(1); },
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_244()?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.DateTime dateTime, global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.Boolean>
                {
                    // Position 2 is the highest bit this state uses. GetParameters()[2] relies on
                    // the found method having three parameters, which the three-type lookup
                    // ensures whenever it succeeds.
                    Position = 2,
                    Name = "includeDeleted",
                    ParameterType = this.Boolean,
                    Kind = ParameterKind.Parameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref state) => state.Arguments.includeDeleted,
                    Setter = static (ref state, value) => { state.Arguments.includeDeleted = value; state.MarkArgumentSet(2); },
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_244()?.GetParameters()[2],
                },
            };
        }

        /// <summary>
        /// Resolves PackSpecProduct_GetUpdatedSinceAsync by DateTime, string array and bool,
        /// matching the tuple order.
        /// </summary>
        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_244()
        {
            #pragma warning disable CS8974 
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("PackSpecProduct_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[] { typeof(global::System.DateTime), typeof(global::System.String[]), typeof(global::System.Boolean) });
            #pragma warning restore CS8974 
        }
    
        /// <summary>
        /// Builds the Product_FindByIdAsync shape, which returns a single Product shape rather than
        /// a list. Its two-slot state uses 1ul, whose only set bit covers the required id at
        /// position 0.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_245_Product_FindByIdAsync()
        {
            // The result type argument is the entity itself, so the invoker wraps the call's
            // result in ValueTask<Product>.
            return new SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid id, global::System.String[] includes)>, global::Bralebex.Core.Entities.Product>
            {
                Name = "Product_FindByIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.Product,
                ParametersFactory = __CreateMethodParameters_IApiHub_245,
                MethodBaseFactory = __MethodInfo_IApiHub_245,
                ArgumentStateConstructor = () => new SmallArgumentState<(global::System.Guid id, global::System.String[] includes)>((default, default), 2, 1ul),
                MethodInvoker = static (ref target, ref args) =>
                    new global::System.Threading.Tasks.ValueTask<global::Bralebex.Core.Entities.Product>(
                        target!.Product_FindByIdAsync(args.Arguments.id, args.Arguments.includes)),
            };
        }

        /// <summary>
        /// Parameter shapes for Product_FindByIdAsync: the required id first and the optional
        /// includes second, mirroring the product-id lookup above but with the element named id.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_245()
        {
            return new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid id, global::System.String[] includes)>, global::System.Guid>
                {
                    // The getter and setter use the tuple element name id. Renaming it in the
                    // state type would require the same rename in every accessor and in the
                    // invoker.
                    Position = 0,
                    Name = "id",
                    ParameterType = this.Guid,
                    Kind = ParameterKind.Parameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Arguments.id,
                    Setter = static (ref state, value) => { state.Arguments.id = value; state.MarkArgumentSet(0); },
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_245()?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid id, global::System.String[] includes)>, global::System.String[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = ParameterKind.Parameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref state) => state.Arguments.includes,
                    Setter = static (ref state, value) => { state.Arguments.includes = value; state.MarkArgumentSet(1); },
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_245()?.GetParameters()[1],
                },
            };
        }

        /// <summary>
        /// Looks up Product_FindByIdAsync by Guid and string array. A null result makes both
        /// parameter reflection factories return null.
        /// </summary>
        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_245()
        {
            #pragma warning disable CS8974 
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Product_FindByIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static, new global::System.Type[] { typeof(global::System.Guid), typeof(global::System.String[]) });
            #pragma warning restore CS8974 
        }
    
        /// <summary>
        /// Builds the Product_FindByReferenceAsync shape. It mirrors Product_FindByIdAsync with a
        /// string reference in place of the id, and its 1ul again has only bit 0 set, the reference
        /// slot.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_246_Product_FindByReferenceAsync()
        {
            // reference is a string, so unlike the Guid id its slot in the default tuple holds
            // null until a setter writes it.
            return new SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.String reference, global::System.String[] includes)>, global::Bralebex.Core.Entities.Product>
            {
                Name = "Product_FindByReferenceAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.Product,
                ParametersFactory = __CreateMethodParameters_IApiHub_246,
                MethodBaseFactory = __MethodInfo_IApiHub_246,
                ArgumentStateConstructor = () => new SmallArgumentState<(global::System.String reference, global::System.String[] includes)>((default, default), 2, 1ul),
                MethodInvoker = static (ref target, ref args) =>
                    new global::System.Threading.Tasks.ValueTask<global::Bralebex.Core.Entities.Product>(
                        target!.Product_FindByReferenceAsync(args.Arguments.reference, args.Arguments.includes)),
            };
        }
    }
}
