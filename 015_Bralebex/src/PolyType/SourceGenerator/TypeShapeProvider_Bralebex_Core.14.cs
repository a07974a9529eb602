/*
 * Describes seven asynchronous IApiHub operations as PolyType method shapes, so generic code can
 * build arguments and call these methods without reflection at call time. Each method creator
 * returns a SourceGenMethodShape. Its argument-state constructor makes a blank SmallArgumentState,
 * and its invoker reads that state and calls the interface method directly. When a method has two
 * parameters, both values sit in a named value tuple in Arg0. The parameter shapes read and write
 * single tuple fields by ref. Reflection objects are found only when asked for, by static helpers
 * that look up the method by name and exact parameter types.
 */
#nullable enable
#pragma warning disable CS0282

namespace PolyType.SourceGenerator
{
    using global::Bralebex.Core.Entities;
    using global::Bralebex.Core.Interfaces;
    using global::PolyType;
    using global::PolyType.Abstractions;
    using global::PolyType.SourceGenModel;
    using System;
    using System.Collections.Generic;
    using System.Reflection;

    internal sealed partial class TypeShapeProvider_Bralebex_Core : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Shape for the parameterless listing call. No parameter list is needed, so the shared
        /// EmptyArgumentState singleton serves as its state.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_35_BackofficeWorkstation_GetAllAsync()
        {
            // Passing Type.EmptyTypes to GetMethod matches only the overload that takes no
            // parameters, and the invoker ignores the empty state.
            return new SourceGenMethodShape<IApiHub, EmptyArgumentState, List<BackofficeWorkstation>>()
            {
                Name = "BackofficeWorkstation_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_BackofficeWorkstation,
                MethodBaseFactory = static () => typeof(IApiHub).GetMethod("BackofficeWorkstation_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Type.EmptyTypes, modifiers: null),
                ArgumentStateConstructor = static () => EmptyArgumentState.Instance,
                MethodInvoker = static (IApiHub o, ref readonly EmptyArgumentState state) => o.BackofficeWorkstation_GetAllAsync(),
            };
        }

        /// <summary>
        /// Shape for a one-parameter save call. A single argument needs no tuple, so the
        /// workstation is stored directly as Arg0.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_36_BackofficeWorkstation_SaveAsync()
        {
            // The blank state starts with a null-forgiven default workstation and a count of 1.
            // The 1UL has bit 0 set, which lines up with the parameter at position 0 being marked
            // IsRequired.
            return new SourceGenMethodShape<IApiHub, SmallArgumentState<BackofficeWorkstation>, Guid>()
            {
                Name = "BackofficeWorkstation_SaveAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_36,
                MethodBaseFactory = __MethodInfo_IApiHub_36,
                ArgumentStateConstructor = static () => new SmallArgumentState<BackofficeWorkstation>(default!, 1, 1UL),
                MethodInvoker = static (IApiHub o, ref readonly SmallArgumentState<BackofficeWorkstation> state) => o.BackofficeWorkstation_SaveAsync(state.Arg0),
            };
        }

        /// <summary>
        /// Builds the single parameter shape. Callers fill the argument by passing the state by ref
        /// to Setter before the invoker reads Arg0.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_36()
        {
            return [new SourceGenParameterShape<SmallArgumentState<BackofficeWorkstation>, BackofficeWorkstation>()
                {
                    // Position is the index passed to GetParameters below. It has to match the
                    // real declaration order, or the reflection info would describe the wrong
                    // parameter.
                    Position = 0,
                    Name = "workstation",
                    ParameterType = BackofficeWorkstation,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref SmallArgumentState<BackofficeWorkstation> state) => state.Arg0,
                    Setter = static (ref SmallArgumentState<BackofficeWorkstation> state, BackofficeWorkstation value) => state.Arg0 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_36()?.GetParameters()[0],
                }];
        }

        /// <summary>
        /// Looks up the interface method by name, with the parameter type array fixing the
        /// overload. The binding flags take public, non-public, static and instance members, so
        /// only the name and the types narrow the match. The same helper serves as the method's
        /// MethodBaseFactory and as the source for its ParameterInfo.
        /// </summary>
        private static MethodBase __MethodInfo_IApiHub_36() => typeof(IApiHub).GetMethod("BackofficeWorkstation_SaveAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, [typeof(BackofficeWorkstation)], modifiers: null)!;

        /// <summary>
        /// Shape for a lookup by ISO code with an optional includes list. The nullable Country
        /// result is exposed through the Country shape.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_37_Country_FindByIso2Async()
        {
            // Both arguments travel as one (Iso2, Includes) tuple in Arg0, so this single type
            // argument is repeated in every getter, setter and invoker below.
            return new SourceGenMethodShape<IApiHub, SmallArgumentState<(string Iso2, string[]? Includes)>, Country?>()
            {
                Name = "Country_FindByIso2Async",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Country,
                ParametersFactory = __CreateMethodParameters_IApiHub_37,
                MethodBaseFactory = __MethodInfo_IApiHub_37,
                ArgumentStateConstructor = static () => new SmallArgumentState<(string Iso2, string[]? Includes)>((null!, null!), 2, 1UL),
                MethodInvoker = static (IApiHub o, ref readonly SmallArgumentState<(string Iso2, string[]? Includes)> state) => o.Country_FindByIso2Async(state.Arg0.Iso2, state.Arg0.Includes),
            };
        }

        /// <summary>
        /// Builds two parameter shapes over the shared tuple. Only position 0 is required, and
        /// position 1 has a null default.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_37()
        {
            // Setting iso2 writes only state.Arg0.Iso2 through the ref. Includes stays null unless
            // its own setter runs, which matches its declared default.
            return
                [new SourceGenParameterShape<SmallArgumentState<(string Iso2, string[]? Includes)>, string>()
                {
                    // Required and non-nullable: the blank state holds null! here, so the call
                    // gets null unless a caller sets a value.
                    Position = 0,
                    Name = "iso2",
                    ParameterType = String,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref SmallArgumentState<(string Iso2, string[]? Includes)> state) => state.Arg0.Iso2,
                    Setter = static (ref SmallArgumentState<(string Iso2, string[]? Includes)> state, string value) => state.Arg0.Iso2 = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_37()?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(string Iso2, string[]? Includes)>, string[]>()
                {
                    // No IsRequired or IsNonNullable flag is set here, which marks includes as
                    // optional and nullable. HasDefaultValue with a DefaultValue of null describes
                    // the null default that the blank state already holds.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref SmallArgumentState<(string Iso2, string[]? Includes)> state) => state.Arg0.Includes,
                    Setter = static (ref SmallArgumentState<(string Iso2, string[]? Includes)> state, string[] value) => state.Arg0.Includes = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_37()?.GetParameters()[1],
                }];
        }

        /// <summary>
        /// Uses the types string and string[], in declaration order, to pick this exact overload.
        /// GetParameters()[1] on the result yields the includes parameter.
        /// </summary>
        private static MethodBase __MethodInfo_IApiHub_37() => typeof(IApiHub).GetMethod("Country_FindByIso2Async", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, [typeof(string), typeof(string[])], modifiers: null)!;

        /// <summary>
        /// Shape for listing countries. Both parameters have defaults, so a blank state can be
        /// invoked as it is.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_38_Country_GetAllAsync()
        {
            // The tuple begins as (null, false), the same values that the two parameter shapes
            // give as defaults.
            return new SourceGenMethodShape<IApiHub, SmallArgumentState<(string[]? Includes, bool IncludeDeleted)>, List<Country>>()
            {
                // Unlike the lookups above, the third constructor argument for this shape is 0UL,
                // and neither parameter below carries IsRequired.
                Name = "Country_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_Country,
                ParametersFactory = __CreateMethodParameters_IApiHub_38,
                MethodBaseFactory = __MethodInfo_IApiHub_38,
                ArgumentStateConstructor = static () => new SmallArgumentState<(string[]? Includes, bool IncludeDeleted)>((null!, false), 2, 0UL),
                MethodInvoker = static (IApiHub o, ref readonly SmallArgumentState<(string[]? Includes, bool IncludeDeleted)> state) => o.Country_GetAllAsync(state.Arg0.Includes, state.Arg0.IncludeDeleted),
            };
        }

        /// <summary>
        /// Two optional parameters. includes is nullable, and includeDeleted is a non-nullable
        /// bool.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_38()
        {
            return
                [new SourceGenParameterShape<SmallArgumentState<(string[]? Includes, bool IncludeDeleted)>, string[]>()
                {
                    // Position 0 is optional here, unlike the lookups, so includes leads the
                    // parameter list.
                    Position = 0,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref SmallArgumentState<(string[]? Includes, bool IncludeDeleted)> state) => state.Arg0.Includes,
                    Setter = static (ref SmallArgumentState<(string[]? Includes, bool IncludeDeleted)> state, string[] value) => state.Arg0.Includes = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_38()?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(string[]? Includes, bool IncludeDeleted)>, bool>()
                {
                    // IsNonNullable holds because bool is a value type. HasDefaultValue is set
                    // with no DefaultValue given.
                    Position = 1,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = ParameterKind.MethodParameter,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref SmallArgumentState<(string[]? Includes, bool IncludeDeleted)> state) => state.Arg0.IncludeDeleted,
                    Setter = static (ref SmallArgumentState<(string[]? Includes, bool IncludeDeleted)> state, bool value) => state.Arg0.IncludeDeleted = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_38()?.GetParameters()[1],
                }];
        }

        /// <summary>
        /// Looks up the overload taking string[] then bool. Reordering the interface parameters
        /// would make this lookup fail.
        /// </summary>
        private static MethodBase __MethodInfo_IApiHub_38() => typeof(IApiHub).GetMethod("Country_GetAllAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, [typeof(string[]), typeof(bool)], modifiers: null)!;

        /// <summary>
        /// Shape for a customer lookup by Guid with optional includes. The result is a nullable
        /// Customer.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_39_Customer_FindByIdAsync()
        {
            // The blank tuple is (default, null!), so Id starts as Guid.Empty until the setter for
            // position 0 writes it.
            return new SourceGenMethodShape<IApiHub, SmallArgumentState<(Guid Id, string[]? Includes)>, Customer?>()
            {
                Name = "Customer_FindByIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Customer,
                ParametersFactory = __CreateMethodParameters_IApiHub_39,
                MethodBaseFactory = __MethodInfo_IApiHub_39,
                ArgumentStateConstructor = static () => new SmallArgumentState<(Guid Id, string[]? Includes)>((default, null!), 2, 1UL),
                MethodInvoker = static (IApiHub o, ref readonly SmallArgumentState<(Guid Id, string[]? Includes)> state) => o.Customer_FindByIdAsync(state.Arg0.Id, state.Arg0.Includes),
            };
        }

        /// <summary>
        /// Builds the id and includes parameter shapes over one (Id, Includes) tuple.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_39()
        {
            return [new SourceGenParameterShape<SmallArgumentState<(Guid Id, string[]? Includes)>, Guid>()
                {
                    // Guid is a value type, so this shape sets no DefaultValue. It is marked
                    // required, matching bit 0 in the 1UL of the state constructor.
                    Position = 0,
                    Name = "id",
                    ParameterType = Guid,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref SmallArgumentState<(Guid Id, string[]? Includes)> state) => state.Arg0.Id,
                    Setter = static (ref SmallArgumentState<(Guid Id, string[]? Includes)> state, Guid value) => state.Arg0.Id = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_39()?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(Guid Id, string[]? Includes)>, string[]>()
                {
                    // Has the same optional, null-default form as every other includes parameter
                    // in this provider.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref SmallArgumentState<(Guid Id, string[]? Includes)> state) => state.Arg0.Includes,
                    Setter = static (ref SmallArgumentState<(Guid Id, string[]? Includes)> state, string[] value) => state.Arg0.Includes = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_39()?.GetParameters()[1],
                }];
        }

        /// <summary>
        /// Looks up the overload taking Guid and string[], for this method shape and its
        /// ParameterInfo factories.
        /// </summary>
        private static MethodBase __MethodInfo_IApiHub_39() => typeof(IApiHub).GetMethod("Customer_FindByIdAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, [typeof(Guid), typeof(string[])], modifiers: null)!;

        /// <summary>
        /// Shape for a customer lookup by code. It follows the same tuple pattern as the ISO lookup
        /// and returns a nullable Customer.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_40_Customer_FindByCodeAsync()
        {
            // Both tuple fields start as null!. The required code field must be set before
            // invocation for a non-null argument to reach the interface.
            return new SourceGenMethodShape<IApiHub, SmallArgumentState<(string Code, string[]? Includes)>, Customer?>()
            {
                Name = "Customer_FindByCodeAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Customer,
                ParametersFactory = __CreateMethodParameters_IApiHub_40,
                MethodBaseFactory = __MethodInfo_IApiHub_40,
                ArgumentStateConstructor = static () => new SmallArgumentState<(string Code, string[]? Includes)>((null!, null!), 2, 1UL),
                MethodInvoker = static (IApiHub o, ref readonly SmallArgumentState<(string Code, string[]? Includes)> state) => o.Customer_FindByCodeAsync(state.Arg0.Code, state.Arg0.Includes),
            };
        }

        /// <summary>
        /// Two parameter shapes, a required code and an optional includes, that read and write the
        /// fields of Arg0.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_40()
        {
            return
                [new SourceGenParameterShape<SmallArgumentState<(string Code, string[]? Includes)>, string>()
                {
                    // Getter and Setter touch only the Code field, so setting it leaves Includes
                    // as it was.
                    Position = 0,
                    Name = "code",
                    ParameterType = String,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref SmallArgumentState<(string Code, string[]? Includes)> state) => state.Arg0.Code,
                    Setter = static (ref SmallArgumentState<(string Code, string[]? Includes)> state, string value) => state.Arg0.Code = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_40()?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(string Code, string[]? Includes)>, string[]>()
                {
                    // Optional includes at index 1. Its ParameterInfo comes from
                    // GetParameters()[1] of the looked-up method.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref SmallArgumentState<(string Code, string[]? Includes)> state) => state.Arg0.Includes,
                    Setter = static (ref SmallArgumentState<(string Code, string[]? Includes)> state, string[] value) => state.Arg0.Includes = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_40()?.GetParameters()[1],
                }];
        }

        /// <summary>
        /// Finds the code lookup by name with (string, string[]) as its parameter types.
        /// </summary>
        private static MethodBase __MethodInfo_IApiHub_40() => typeof(IApiHub).GetMethod("Customer_FindByCodeAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, [typeof(string), typeof(string[])], modifiers: null)!;

        /// <summary>
        /// Shape for a customer lookup by VAT number. Its structure matches the code lookup, with
        /// VatNumber as the tuple field.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_41_Customer_FindByVatNumberAsync()
        {
            // Returns a nullable Customer, shown through the Customer shape. IsAsync marks the
            // interface call as asynchronous.
            return new SourceGenMethodShape<IApiHub, SmallArgumentState<(string VatNumber, string[]? Includes)>, Customer?>()
            {
                Name = "Customer_FindByVatNumberAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Customer,
                ParametersFactory = __CreateMethodParameters_IApiHub_41,
                MethodBaseFactory = __MethodInfo_IApiHub_41,
                ArgumentStateConstructor = static () => new SmallArgumentState<(string VatNumber, string[]? Includes)>((null!, null!), 2, 1UL),
                MethodInvoker = static (IApiHub o, ref readonly SmallArgumentState<(string VatNumber, string[]? Includes)> state) => o.Customer_FindByVatNumberAsync(state.Arg0.VatNumber, state.Arg0.Includes),
            };
        }

        /// <summary>
        /// Builds the vatNumber and includes shapes. Both refer to the same tuple-typed
        /// SmallArgumentState as the method shape.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_41()
        {
            return
                [new SourceGenParameterShape<SmallArgumentState<(string VatNumber, string[]? Includes)>, string>()
                {
                    // Required, non-nullable string at position 0. The blank state leaves it null
                    // until it is set.
                    Position = 0,
                    Name = "vatNumber",
                    ParameterType = String,
                    Kind = ParameterKind.MethodParameter,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref SmallArgumentState<(string VatNumber, string[]? Includes)> state) => state.Arg0.VatNumber,
                    Setter = static (ref SmallArgumentState<(string VatNumber, string[]? Includes)> state, string value) => state.Arg0.VatNumber = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_41()?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(string VatNumber, string[]? Includes)>, string[]>()
                {
                    // Optional includes list at position 1 with a null default.
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.MethodParameter,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref SmallArgumentState<(string VatNumber, string[]? Includes)> state) => state.Arg0.Includes,
                    Setter = static (ref SmallArgumentState<(string VatNumber, string[]? Includes)> state, string[] value) => state.Arg0.Includes = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_41()?.GetParameters()[1],
                }];
        }

        /// <summary>
        /// Looks up the VAT number lookup by name, with (string, string[]) fixing the overload.
        /// Other members of the provider use the same name-and-types approach.
        /// </summary>
        private static MethodBase __MethodInfo_IApiHub_41() => typeof(IApiHub).GetMethod("Customer_FindByVatNumberAsync", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Instance, binder: null, [typeof(string), typeof(string[])], modifiers: null)!;
    }
}
