/*
 * Describes methods of the IApiHub interface to PolyType as source-generated shapes, so a consumer
 * can read each method's name, parameters and result type and call it without reflection. For each
 * method, a __CreateMethod_ factory builds a SourceGenMethodShape whose ParametersFactory points
 * at the matching __CreateMethodParameters_ method and whose MethodBaseFactory points at the
 * matching __MethodInfo_ lookup; the shared numeric suffix ties the three together. Arguments
 * travel in a SmallArgumentState holding a tuple: the state constructor makes an empty one,
 * parameter setters fill slots by position, and MethodInvoker reads the slots in order to call the
 * target. Reflection runs only when a consumer asks for a MethodBase or ParameterInfo.
 */
namespace PolyType.SourceGenerator
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using PolyType;
    using PolyType.Abstractions;
    using PolyType.ReflectionProvider;
    using PolyType.SourceGenModel;
    
    internal sealed partial class TypeShapeProvider_Bralebex_Core : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the single parameter shape for Driver_DeleteAsync(Driver driver), whose
        /// reflection lookup is __MethodInfo_IApiHub_105 below. It is an instance method because it
        /// reads type-shape properties such as this.Driver from the provider. It returns a new
        /// array on every call, so repeated calls yield distinct arrays.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_105()
        {
            // There is one element per parameter, in declaration order. The array position, the
            // Position value, the state slot and the index passed to GetParameters must all agree.
            return new IParameterShape[]
            {
                new SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.Driver>, global::Bralebex.Core.Entities.Driver>
                {
                    // Position 0 maps to Arg0 in both Getter and Setter and to GetParameters()[0].
                    // IsRequired and IsNonNullable mark that a caller must supply a non-null
                    // Driver. DefaultValue is null here because HasDefaultValue is left unset, not
                    // because null is an accepted argument.
                    Position = 0,
                    Name = "driver",
                    ParameterType = this.Driver,
                    Kind = ParameterKind.Regular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.Driver> state) => state.Arg0,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::Bralebex.Core.Entities.Driver> state, global::Bralebex.Core.Entities.Driver value) => state.Arg0 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_105()?.GetParameters()[0],
                },
            };
        }
        
        /// <summary>
        /// Finds Driver_DeleteAsync on IApiHub by name and by a parameter list of one Driver. The
        /// search covers public and non-public, instance and static members. It is static because
        /// it needs nothing from the provider. GetMethod returns null when nothing matches, which
        /// is why every ReflectionInfoFactory applies ?. before calling GetParameters.
        /// </summary>
        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_105()
        {
            // The type array must list the parameter types in declaration order; it is what
            // separates this method from any other overload sharing the name.
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Driver_DeleteAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]
            {
                typeof(global::Bralebex.Core.Entities.Driver),
            }, null);
        }
        
        /// <summary>
        /// Shape for Driver_SaveManyAsync(List&lt;Driver&gt; drivers), which yields SaveManyResult.
        /// The generic arguments are, in order: the declaring interface, the argument-state type
        /// with one List&lt;Driver&gt; slot, and the result type.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_106_Driver_SaveManyAsync()
        {
            // ReturnType names SaveManyResult itself rather than a task type, and IsAsync = true
            // records that the call is asynchronous and produces that value.
            return new SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Driver>>, global::Bralebex.Core.Interfaces.SaveManyResult>
            {
                // The parameter and reflection factories are stored as delegates, so no parameter
                // array is built and no reflection runs until a consumer invokes them.
                // ArgumentStateConstructor makes an empty state with a count of 1 and a third
                // value of 1, matching the one required parameter. MethodInvoker passes Arg0
                // straight to the interface call on the target. The lambdas are static, so they
                // capture nothing.
                Name = "Driver_SaveManyAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.SaveManyResult,
                ParametersFactory = this.__CreateMethodParameters_IApiHub_106,
                MethodBaseFactory = __MethodInfo_IApiHub_106,
                ArgumentStateConstructor = static () => new PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Driver>>(default, 1, 1),
                MethodInvoker = static (global::Bralebex.Core.Interfaces.IApiHub target, ref PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Driver>> state) => target.Driver_SaveManyAsync(state.Arg0),
            };
        }
        
        /// <summary>
        /// Single parameter shape for the drivers list. It follows the Driver_DeleteAsync parameter
        /// layout, with List_Driver as its type shape and this method's reflection lookup as its
        /// ParameterInfo source.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_106()
        {
            // Getter and Setter take the state by ref, so a setter's write lands in the caller's
            // own state variable that MethodInvoker later reads.
            return new IParameterShape[]
            {
                new SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Driver>>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Driver>>
                {
                    // The list is marked required and non-nullable, so a null list falls outside
                    // this parameter's declared contract. ReflectionInfoFactory indexes 0 to match
                    // Position.
                    Position = 0,
                    Name = "drivers",
                    ParameterType = this.List_Driver,
                    Kind = ParameterKind.Regular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Driver>> state) => state.Arg0,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Driver>> state, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Driver> value) => state.Arg0 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_106()?.GetParameters()[0],
                },
            };
        }
        
        /// <summary>
        /// Resolves Driver_SaveManyAsync by name plus the single parameter type List&lt;Driver&gt;,
        /// across instance, static, public and non-public members. It returns null when nothing
        /// matches.
        /// </summary>
        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_106()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Driver_SaveManyAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]
            {
                typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Driver>),
            }, null);
        }
        
        /// <summary>
        /// Shape for EggGraderType_GetAllAsync(string[] includes, bool includeDeleted), returning
        /// List&lt;EggGraderType&gt;. Neither parameter is required, so the state constructor's
        /// third value is 0, unlike the 1 used where position 0 is required.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_107_EggGraderType_GetAllAsync()
        {
            // ValueTuple<string[], bool> is the same type as the (string[], bool) tuple syntax
            // used by later shapes. Its elements become Arg0 and Arg1 in declaration order.
            return new SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<string[], bool>>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggGraderType>>
            {
                // MethodInvoker forwards Arg0 and Arg1 by position. If the setters never ran, a
                // fresh state therefore passes null and false, the default of each tuple element.
                Name = "EggGraderType_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.List_EggGraderType,
                ParametersFactory = this.__CreateMethodParameters_IApiHub_107,
                MethodBaseFactory = __MethodInfo_IApiHub_107,
                ArgumentStateConstructor = static () => new PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<string[], bool>>(default, 2, 0),
                MethodInvoker = static (global::Bralebex.Core.Interfaces.IApiHub target, ref PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<string[], bool>> state) => target.EggGraderType_GetAllAsync(state.Arg0, state.Arg1),
            };
        }
        
        /// <summary>
        /// Returns two parameter shapes in the order includes, includeDeleted. Each Getter and
        /// Setter pair and each GetParameters index uses the same slot as its Position.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_107()
        {
            return new IParameterShape[]
            {
                new SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<string[], bool>>, string[]>
                {
                    // includes is optional with a null default. Unlike the bool, it is not marked
                    // IsNonNullable, so a null array is within its declared contract. IsRequired
                    // is left unset.
                    Position = 0,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = ParameterKind.Regular,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<string[], bool>> state) => state.Arg0,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<string[], bool>> state, string[] value) => state.Arg0 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_107()?.GetParameters()[0],
                },
                new SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<string[], bool>>, bool>
                {
                    // A bool can never be null, hence IsNonNullable. This parameter reads and
                    // writes slot Arg1 and takes its ParameterInfo from GetParameters()[1].
                    Position = 1,
                    Name = "includeDeleted",
                    ParameterType = this.Boolean,
                    Kind = ParameterKind.Regular,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<string[], bool>> state) => state.Arg1,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<string[], bool>> state, bool value) => state.Arg1 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_107()?.GetParameters()[1],
                },
            };
        }
        
        /// <summary>
        /// Looks up EggGraderType_GetAllAsync by its two parameter types in declaration order,
        /// string[] then bool. Each call performs a fresh GetMethod lookup.
        /// </summary>
        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_107()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("EggGraderType_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]
            {
                typeof(string[]),
                typeof(bool),
            }, null);
        }
        
        /// <summary>
        /// Shape for EggGraderType_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool
        /// includeDeleted). Only dateTime is required, so the state constructor passes a count of 3
        /// and a third value of 1. That is the same value used for FindByIdAsync, where only the
        /// first of two parameters is required.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_108_EggGraderType_GetUpdatedSinceAsync()
        {
            // The three-slot tuple (DateTime, string[], bool) maps to Arg0, Arg1 and Arg2. The
            // result shape is the same List_EggGraderType used by GetAllAsync.
            return new SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggGraderType>>
            {
                // MethodInvoker passes all three slots by position. An unset DateTime slot holds
                // default(DateTime), and the invoker forwards that value unchanged.
                Name = "EggGraderType_GetUpdatedSinceAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.List_EggGraderType,
                ParametersFactory = this.__CreateMethodParameters_IApiHub_108,
                MethodBaseFactory = __MethodInfo_IApiHub_108,
                ArgumentStateConstructor = static () => new PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)>(default, 3, 1),
                MethodInvoker = static (global::Bralebex.Core.Interfaces.IApiHub target, ref PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)> state) => target.EggGraderType_GetUpdatedSinceAsync(state.Arg0, state.Arg1, state.Arg2),
            };
        }
        
        /// <summary>
        /// Returns three parameter shapes. Positions 1 and 2 repeat the includes and includeDeleted
        /// pattern of GetAllAsync, shifted one slot to the right behind the required dateTime.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_108()
        {
            return new IParameterShape[]
            {
                new SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)>, global::System.DateTime>
                {
                    // dateTime is required and non-nullable, with no default, and it lives in
                    // Arg0.
                    Position = 0,
                    Name = "dateTime",
                    ParameterType = this.DateTime,
                    Kind = ParameterKind.Regular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)> state) => state.Arg0,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)> state, global::System.DateTime value) => state.Arg0 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_108()?.GetParameters()[0],
                },
                new SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)>, string[]>
                {
                    // includes now occupies Arg1 and GetParameters()[1]. Keeping these in step
                    // lets the shape view and the reflection view describe the same parameter.
                    Position = 1,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = ParameterKind.Regular,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)> state) => state.Arg1,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)> state, string[] value) => state.Arg1 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_108()?.GetParameters()[1],
                },
                new SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)>, bool>
                {
                    // includeDeleted moves to Arg2 and index 2, with the same flags as in
                    // GetAllAsync.
                    Position = 2,
                    Name = "includeDeleted",
                    ParameterType = this.Boolean,
                    Kind = ParameterKind.Regular,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)> state) => state.Arg2,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)> state, bool value) => state.Arg2 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_108()?.GetParameters()[2],
                },
            };
        }
        
        /// <summary>
        /// The lookup uses DateTime, string[] and bool in declaration order. If it returns null,
        /// each ReflectionInfoFactory for this method returns null instead of throwing, because of
        /// the ?. before GetParameters.
        /// </summary>
        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_108()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("EggGraderType_GetUpdatedSinceAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]
            {
                typeof(global::System.DateTime),
                typeof(string[]),
                typeof(bool),
            }, null);
        }
        
        /// <summary>
        /// Shape for EggGraderType_FindByIdAsync(Guid id, string[] includes), whose result is a
        /// single EggGraderType rather than a list. The state has 2 slots and a third value of 1,
        /// since only id is required.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_109_EggGraderType_FindByIdAsync()
        {
            return new SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])>, global::Bralebex.Core.Entities.EggGraderType>
            {
                // MethodInvoker forwards id from Arg0 and includes from Arg1 by position to the
                // target.
                Name = "EggGraderType_FindByIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.EggGraderType,
                ParametersFactory = this.__CreateMethodParameters_IApiHub_109,
                MethodBaseFactory = __MethodInfo_IApiHub_109,
                ArgumentStateConstructor = static () => new PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])>(default, 2, 1),
                MethodInvoker = static (global::Bralebex.Core.Interfaces.IApiHub target, ref PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])> state) => target.EggGraderType_FindByIdAsync(state.Arg0, state.Arg1),
            };
        }
        
        /// <summary>
        /// Builds two shapes: the required, non-nullable id in Arg0 and the optional includes, with
        /// a null default, in Arg1.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_109()
        {
            return new IParameterShape[]
            {
                new SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])>, global::System.Guid>
                {
                    Position = 0,
                    Name = "id",
                    ParameterType = this.Guid,
                    Kind = ParameterKind.Regular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])> state) => state.Arg0,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])> state, global::System.Guid value) => state.Arg0 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_109()?.GetParameters()[0],
                },
                new SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])>, string[]>
                {
                    // Like the other includes parameters, this one is not marked non-nullable, so
                    // a lookup without includes can pass null.
                    Position = 1,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = ParameterKind.Regular,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])> state) => state.Arg1,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, string[])> state, string[] value) => state.Arg1 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_109()?.GetParameters()[1],
                },
            };
        }
        
        /// <summary>
        /// Looks up FindByIdAsync by (Guid, string[]) in declaration order, returning null when
        /// nothing matches.
        /// </summary>
        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_109()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("EggGraderType_FindByIdAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]
            {
                typeof(global::System.Guid),
                typeof(string[]),
            }, null);
        }
        
        /// <summary>
        /// Shape for EggGraderProductionSystemMapping_GetAllAsync. It is built like
        /// EggGraderType_GetAllAsync, with the same two optional parameters and the same state
        /// layout (2, 0). It differs only in name, in invoked member and in the result shape
        /// List_EggGraderProductionSystemMapping.
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_110_EggGraderProductionSystemMapping_GetAllAsync()
        {
            return new SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<string[], bool>>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggGraderProductionSystemMapping>>
            {
                Name = "EggGraderProductionSystemMapping_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.List_EggGraderProductionSystemMapping,
                ParametersFactory = this.__CreateMethodParameters_IApiHub_110,
                MethodBaseFactory = __MethodInfo_IApiHub_110,
                ArgumentStateConstructor = static () => new PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<string[], bool>>(default, 2, 0),
                MethodInvoker = static (global::Bralebex.Core.Interfaces.IApiHub target, ref PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<string[], bool>> state) => target.EggGraderProductionSystemMapping_GetAllAsync(state.Arg0, state.Arg1),
            };
        }
        
        /// <summary>
        /// Returns the same includes and includeDeleted pair as
        /// __CreateMethodParameters_IApiHub_107. It is bound to __MethodInfo_IApiHub_110, so each
        /// ParameterInfo comes from the mapping method rather than the grader-type method.
        /// </summary>
        private IParameterShape[] __CreateMethodParameters_IApiHub_110()
        {
            return new IParameterShape[]
            {
                new SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<string[], bool>>, string[]>
                {
                    Position = 0,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = ParameterKind.Regular,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = null,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<string[], bool>> state) => state.Arg0,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<string[], bool>> state, string[] value) => state.Arg0 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_110()?.GetParameters()[0],
                },
                new SourceGenParameterShape<PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<string[], bool>>, bool>
                {
                    // Arg1 and GetParameters()[1] must stay paired with Position 1, as in the
                    // other includeDeleted shapes.
                    Position = 1,
                    Name = "includeDeleted",
                    ParameterType = this.Boolean,
                    Kind = ParameterKind.Regular,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<string[], bool>> state) => state.Arg1,
                    Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<string[], bool>> state, bool value) => state.Arg1 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_110()?.GetParameters()[1],
                },
            };
        }
        
        /// <summary>
        /// The name plus (string[], bool) selects the mapping GetAllAsync method on IApiHub.
        /// </summary>
        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_110()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("EggGraderProductionSystemMapping_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]
            {
                typeof(string[]),
                typeof(bool),
            }, null);
        }
        
        /// <summary>
        /// Shape for EggGraderProductionSystemMapping_GetUpdatedSinceAsync, with the same
        /// three-slot layout as the EggGraderType variant. The required DateTime sits in Arg0 and
        /// the optional includes and includeDeleted sit in Arg1 and Arg2, giving a state of (3, 1).
        /// </summary>
        private IMethodShape __CreateMethod_IApiHub_111_EggGraderProductionSystemMapping_GetUpdatedSinceAsync()
        {
            return new SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggGraderProductionSystemMapping>>
            {
                // Parameters and MethodBase come from __CreateMethodParameters_IApiHub_111 and
                // __MethodInfo_IApiHub_111 through delegates, so they are resolved only when a
                // consumer asks. MethodInvoker forwards Arg0, Arg1 and Arg2 in order.
                Name = "EggGraderProductionSystemMapping_GetUpdatedSinceAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.List_EggGraderProductionSystemMapping,
                ParametersFactory = this.__CreateMethodParameters_IApiHub_111,
                MethodBaseFactory = __MethodInfo_IApiHub_111,
                ArgumentStateConstructor = static () => new PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)>(default, 3, 1),
                MethodInvoker = static (global::Bralebex.Core.Interfaces.IApiHub target, ref PolyType.SourceGenModel.SmallArgumentState<(global::System.DateTime, string[], bool)> state) => target.EggGraderProductionSystemMapping_GetUpdatedSinceAsync(state.Arg0, state.Arg1, state.Arg2),
            };
        }
    }
}
