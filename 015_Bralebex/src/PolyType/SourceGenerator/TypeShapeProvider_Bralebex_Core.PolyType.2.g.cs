using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;
using Bralebex;
using PolyType;
using PolyType.Abstractions;
using PolyType.SourceGenModel;

#pragma warning disable CS0108 // hides inherited member
#pragma warning disable CA1810 // Initialize all static fields in 'TypeShapeProvider_Bralebex_Core' when declared
#pragma warning disable CA1825 // Avoid unnecessary zero-length array allocations
#pragma warning disable CA1863 // Cache and reuse 'CompositeFormat'

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private IParameterShape[] __CreateMethodParameters_IApiHub_202()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> orderCriteria, global::System.String[] includes)>, global::System.Guid>
                {
                    Position = 0,
                    Name = "currentId",
                    ParameterType = Guid,
                    Kind = ParameterKind.Input,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> orderCriteria, global::System.String[] includes)> state) => state.Arguments.currentId,
                    Setter = static (ref SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> orderCriteria, global::System.String[] includes)> state, global::System.Guid value) => state.Arguments.currentId = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_202()?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> orderCriteria, global::System.String[] includes)>, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>>
                {
                    Position = 1,
                    Name = "orderCriteria",
                    ParameterType = List_SerializableOrderCriterion,
                    Kind = ParameterKind.Input,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = (global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>)null,
                    Getter = static (ref SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> orderCriteria, global::System.String[] includes)> state) => state.Arguments.orderCriteria,
                    Setter = static (ref SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> orderCriteria, global::System.String[] includes)> state, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> value) => state.Arguments.orderCriteria = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_202()?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> orderCriteria, global::System.String[] includes)>, global::System.String[]>
                {
                    Position = 2,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.Input,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = (global::System.String[])null,
                    Getter = static (ref SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> orderCriteria, global::System.String[] includes)> state) => state.Arguments.includes,
                    Setter = static (ref SmallArgumentState<(global::System.Guid currentId, global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> orderCriteria, global::System.String[] includes)> state, global::System.String[] value) => state.Arguments.includes = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_202()?.GetParameters()[2],
                },
            ];
        }

        private static MethodBase? __MethodInfo_IApiHub_202()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Location_GetPreviousAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, [typeof(global::System.Guid), typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>), typeof(global::System.String[])], null);
        }

        private IMethodShape __CreateMethod_IApiHub_203_Location_AddAsync()
        {
            return new SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, SmallArgumentState<global::Bralebex.Core.Entities.Location>, global::System.Guid>
            {
                Name = "Location_AddAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_203,
                MethodBaseFactory = __MethodInfo_IApiHub_203,
                ArgumentStateConstructor = static () => new SmallArgumentState<global::Bralebex.Core.Entities.Location>(default(global::Bralebex.Core.Entities.Location), 1, 1UL),
                MethodInvoker = static (ref global::Bralebex.Core.Interfaces.IApiHub? target, ref SmallArgumentState<global::Bralebex.Core.Entities.Location> state) => new global::System.Threading.Tasks.ValueTask<global::System.Guid>(target!.Location_AddAsync(state.Arguments)),
            };
        }

        private IParameterShape[] __CreateMethodParameters_IApiHub_203()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<global::Bralebex.Core.Entities.Location>, global::Bralebex.Core.Entities.Location>
                {
                    Position = 0,
                    Name = "location",
                    ParameterType = Location,
                    Kind = ParameterKind.Input,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = (global::Bralebex.Core.Entities.Location)null,
                    Getter = static (ref SmallArgumentState<global::Bralebex.Core.Entities.Location> state) => state.Arguments,
                    Setter = static (ref SmallArgumentState<global::Bralebex.Core.Entities.Location> state, global::Bralebex.Core.Entities.Location value) => state.Arguments = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_203()?.GetParameters()[0],
                },
            ];
        }

        private static MethodBase? __MethodInfo_IApiHub_203()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Location_AddAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, [typeof(global::Bralebex.Core.Entities.Location)], null);
        }

        private IMethodShape __CreateMethod_IApiHub_204_Location_UpdateAsync()
        {
            return new SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, SmallArgumentState<global::Bralebex.Core.Entities.Location>, global::System.Guid>
            {
                Name = "Location_UpdateAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_204,
                MethodBaseFactory = __MethodInfo_IApiHub_204,
                ArgumentStateConstructor = static () => new SmallArgumentState<global::Bralebex.Core.Entities.Location>(default(global::Bralebex.Core.Entities.Location), 1, 1UL),
                MethodInvoker = static (ref global::Bralebex.Core.Interfaces.IApiHub? target, ref SmallArgumentState<global::Bralebex.Core.Entities.Location> state) => new global::System.Threading.Tasks.ValueTask<global::System.Guid>(target!.Location_UpdateAsync(state.Arguments)),
            };
        }

        private IParameterShape[] __CreateMethodParameters_IApiHub_204()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<global::Bralebex.Core.Entities.Location>, global::Bralebex.Core.Entities.Location>
                {
                    Position = 0,
                    Name = "location",
                    ParameterType = Location,
                    Kind = ParameterKind.Input,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = (global::Bralebex.Core.Entities.Location)null,
                    Getter = static (ref SmallArgumentState<global::Bralebex.Core.Entities.Location> state) => state.Arguments,
                    Setter = static (ref SmallArgumentState<global::Bralebex.Core.Entities.Location> state, global::Bralebex.Core.Entities.Location value) => state.Arguments = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_204()?.GetParameters()[0],
                },
            ];
        }

        private static MethodBase? __MethodInfo_IApiHub_204()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Location_UpdateAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, [typeof(global::Bralebex.Core.Entities.Location)], null);
        }

        private IMethodShape __CreateMethod_IApiHub_205_Location_DeleteAsync()
        {
            return new SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, SmallArgumentState<global::Bralebex.Core.Entities.Location>, global::System.Boolean>
            {
                Name = "Location_DeleteAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = Boolean,
                ParametersFactory = __CreateMethodParameters_IApiHub_205,
                MethodBaseFactory = __MethodInfo_IApiHub_205,
                ArgumentStateConstructor = static () => new SmallArgumentState<global::Bralebex.Core.Entities.Location>(default(global::Bralebex.Core.Entities.Location), 1, 1UL),
                MethodInvoker = static (ref global::Bralebex.Core.Interfaces.IApiHub? target, ref SmallArgumentState<global::Bralebex.Core.Entities.Location> state) => new global::System.Threading.Tasks.ValueTask<global::System.Boolean>(target!.Location_DeleteAsync(state.Arguments)),
            };
        }

        private IParameterShape[] __CreateMethodParameters_IApiHub_205()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<global::Bralebex.Core.Entities.Location>, global::Bralebex.Core.Entities.Location>
                {
                    Position = 0,
                    Name = "location",
                    ParameterType = Location,
                    Kind = ParameterKind.Input,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = (global::Bralebex.Core.Entities.Location)null,
                    Getter = static (ref SmallArgumentState<global::Bralebex.Core.Entities.Location> state) => state.Arguments,
                    Setter = static (ref SmallArgumentState<global::Bralebex.Core.Entities.Location> state, global::Bralebex.Core.Entities.Location value) => state.Arguments = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_205()?.GetParameters()[0],
                },
            ];
        }

        private static MethodBase? __MethodInfo_IApiHub_205()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("Location_DeleteAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, [typeof(global::Bralebex.Core.Entities.Location)], null);
        }

        private IMethodShape __CreateMethod_IApiHub_206_LocationType_FindByIdAsync()
        {
            return new SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, SmallArgumentState<(global::System.Guid id, global::System.String[] includes)>, global::Bralebex.Core.Entities.LocationType>
            {
                Name = "LocationType_FindByIdAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = LocationType,
                ParametersFactory = __CreateMethodParameters_IApiHub_206,
                MethodBaseFactory = __MethodInfo_IApiHub_206,
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.Guid id, global::System.String[] includes)>(default((global::System.Guid id, global::System.String[] includes)), 2, 1UL),
                MethodInvoker = static (ref global::Bralebex.Core.Interfaces.IApiHub? target, ref SmallArgumentState<(global::System.Guid id, global::System.String[] includes)> state) => new global::System.Threading.Tasks.ValueTask<global::Bralebex.Core.Entities.LocationType>(target!.LocationType_FindByIdAsync(state.Arguments.id, state.Arguments.includes)),
            };
        }

        private IParameterShape[] __CreateMethodParameters_IApiHub_206()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid id, global::System.String[] includes)>, global::System.Guid>
                {
                    Position = 0,
                    Name = "id",
                    ParameterType = Guid,
                    Kind = ParameterKind.Input,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref SmallArgumentState<(global::System.Guid id, global::System.String[] includes)> state) => state.Arguments.id,
                    Setter = static (ref SmallArgumentState<(global::System.Guid id, global::System.String[] includes)> state, global::System.Guid value) => state.Arguments.id = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_206()?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid id, global::System.String[] includes)>, global::System.String[]>
                {
                    Position = 1,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.Input,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = (global::System.String[])null,
                    Getter = static (ref SmallArgumentState<(global::System.Guid id, global::System.String[] includes)> state) => state.Arguments.includes,
                    Setter = static (ref SmallArgumentState<(global::System.Guid id, global::System.String[] includes)> state, global::System.String[] value) => state.Arguments.includes = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_206()?.GetParameters()[1],
                },
            ];
        }

        private static MethodBase? __MethodInfo_IApiHub_206()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("LocationType_FindByIdAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, [typeof(global::System.Guid), typeof(global::System.String[])], null);
        }

        private IMethodShape __CreateMethod_IApiHub_207_LocationType_GetAllAsync()
        {
            return new SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.LocationType>>
            {
                Name = "LocationType_GetAllAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_LocationType,
                ParametersFactory = __CreateMethodParameters_IApiHub_207,
                MethodBaseFactory = __MethodInfo_IApiHub_207,
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)>(default((global::System.String[] includes, global::System.Boolean includeDeleted)), 2, 0UL),
                MethodInvoker = static (ref global::Bralebex.Core.Interfaces.IApiHub? target, ref SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)> state) => new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.LocationType>>(target!.LocationType_GetAllAsync(state.Arguments.includes, state.Arguments.includeDeleted)),
            };
        }

        private IParameterShape[] __CreateMethodParameters_IApiHub_207()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.String[]>
                {
                    Position = 0,
                    Name = "includes",
                    ParameterType = Array_String,
                    Kind = ParameterKind.Input,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = (global::System.String[])null,
                    Getter = static (ref SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)> state) => state.Arguments.includes,
                    Setter = static (ref SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)> state, global::System.String[] value) => state.Arguments.includes = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_207()?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.Boolean>
                {
                    Position = 1,
                    Name = "includeDeleted",
                    ParameterType = Boolean,
                    Kind = ParameterKind.Input,
                    IsNonNullable = true,
                    IsPublic = true,
                    HasDefaultValue = true,
                    Getter = static (ref SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)> state) => state.Arguments.includeDeleted,
                    Setter = static (ref SmallArgumentState<(global::System.String[] includes, global::System.Boolean includeDeleted)> state, global::System.Boolean value) => state.Arguments.includeDeleted = value,
                    ReflectionInfoFactory = static () => __MethodInfo_IApiHub_207()?.GetParameters()[1],
                },
            ];
        }

        private static MethodBase? __MethodInfo_IApiHub_207()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub).GetMethod("LocationType_GetAllAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, [typeof(global::System.String[]), typeof(global::System.Boolean)], null);
        }

        private IMethodShape __CreateMethod_IApiHub_208_LocationType_GetUpdatedSinceAsync()
        {
            return new SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, SmallArgumentState<(global::System.DateTime time, global::System.String[] includes, global::System.Boolean includeDeleted)>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.LocationType>>
            {
                Name = "LocationType_GetUpdatedSinceAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = IApiHub,
                ReturnType = List_LocationType,
                ParametersFactory = __CreateMethodParameters_IApiHub_208,
                MethodBaseFactory = __MethodInfo_IApiHub_208,
                ArgumentStateConstructor = static () => new SmallArgumentState<(global::System.DateTime time, global::System.String[] includes, global::System.Boolean includeDeleted)>(default((global::System.DateTime time, global::System.String[] includes, global::System.Boolean includeDeleted)), 3, 1UL),
                MethodInvoker = static (ref global::Bralebex.Core.Interfaces.IApiHub? target, ref SmallArgumentState<(global::System.DateTime time, global::System.String[] includes, global::System.Boolean includeDeleted)> state) => new global::System.Threading.Tasks.ValueTask<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.LocationType>>(target!.LocationType_GetUpdatedSinceAsync(state.Arguments.time, state.Arguments.includes, state.Arguments.includeDeleted)),
            };
        }
    }
}
