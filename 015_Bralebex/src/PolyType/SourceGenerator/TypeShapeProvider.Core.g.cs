namespace PolyType.SourceGenerator
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Text.Json;
    using global::Bralebex.Core.Entities;
    using global::Bralebex.Core.Interfaces;
    using global::Bralebex.Core.Common;
    using global::PolyType;
    using global::PolyType.Abstractions;
    using global::PolyType.ReflectionProvider;
    using global::PolyType.SourceGenModel;

#pragma warning disable 162 // Unreachable code
#pragma warning disable 219 // Unused variable

    internal sealed partial class TypeShapeProvider_Bralebex_Core : SourceGenTypeShapeProvider
    {
        private IMethodShape __CreateMethod_IApiHub_162_Employee_GetNextAsync()
        {
            return new SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, SmallArgumentState<(global::System.Guid, List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, global::Bralebex.Core.Entities.Employee>
            {
                Name = "Employee_GetNextAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.Employee,
                ParametersFactory = __CreateMethodParameters_IApiHub_162,
                MethodBaseFactory = __MethodInfo_IApiHub_162,
                ArgumentStateConstructor = () => new(default, 3, 1ul),
                MethodInvoker = static (ref arg, target, ct) => arg.JoinAsync(target.Employee_GetNextAsync(arg.Arg0, arg.Arg1, arg.Arg2)),
            };
        }

        private IParameterShape[] __CreateMethodParameters_IApiHub_162()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, global::System.Guid>
                {
                    Position = 0,
                    Name = "currentId",
                    ParameterType = this.Guid,
                    Kind = ParameterKind.Regular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref s) => s.Arg0,
                    Setter = static (ref s, value) => s.Arg0 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_162()?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, List<global::Bralebex.Core.Common.SerializableOrderCriterion>>
                {
                    Position = 1,
                    Name = "orderCriteria",
                    ParameterType = this.List_SerializableOrderCriterion,
                    Kind = ParameterKind.Regular,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(List<global::Bralebex.Core.Common.SerializableOrderCriterion>),
                    Getter = static (ref s) => s.Arg1,
                    Setter = static (ref s, value) => s.Arg1 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_162()?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, string[]>
                {
                    Position = 2,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = ParameterKind.Regular,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = static (ref s) => s.Arg2,
                    Setter = static (ref s, value) => s.Arg2 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_162()?.GetParameters()[2],
                },
            ];
        }

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_162()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub)
                .GetMethod("Employee_GetNextAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new Type[] { typeof(global::System.Guid), typeof(List<global::Bralebex.Core.Common.SerializableOrderCriterion>), typeof(string[]) }, null);
        }

        private IMethodShape __CreateMethod_IApiHub_163_Employee_GetPreviousAsync()
        {
            return new SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, SmallArgumentState<(global::System.Guid, List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, global::Bralebex.Core.Entities.Employee>
            {
                Name = "Employee_GetPreviousAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.Employee,
                ParametersFactory = __CreateMethodParameters_IApiHub_163,
                MethodBaseFactory = __MethodInfo_IApiHub_163,
                ArgumentStateConstructor = () => new(default, 3, 1ul),
                MethodInvoker = static (ref arg, target, ct) => arg.JoinAsync(target.Employee_GetPreviousAsync(arg.Arg0, arg.Arg1, arg.Arg2)),
            };
        }

        private IParameterShape[] __CreateMethodParameters_IApiHub_163()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, global::System.Guid>
                {
                    Position = 0,
                    Name = "currentId",
                    ParameterType = this.Guid,
                    Kind = ParameterKind.Regular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref s) => s.Arg0,
                    Setter = static (ref s, value) => s.Arg0 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_163()?.GetParameters()[0],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, List<global::Bralebex.Core.Common.SerializableOrderCriterion>>
                {
                    Position = 1,
                    Name = "orderCriteria",
                    ParameterType = this.List_SerializableOrderCriterion,
                    Kind = ParameterKind.Regular,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(List<global::Bralebex.Core.Common.SerializableOrderCriterion>),
                    Getter = static (ref s) => s.Arg1,
                    Setter = static (ref s, value) => s.Arg1 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_163()?.GetParameters()[1],
                },
                new SourceGenParameterShape<SmallArgumentState<(global::System.Guid, List<global::Bralebex.Core.Common.SerializableOrderCriterion>, string[])>, string[]>
                {
                    Position = 2,
                    Name = "includes",
                    ParameterType = this.Array_String,
                    Kind = ParameterKind.Regular,
                    IsPublic = true,
                    HasDefaultValue = true,
                    DefaultValue = default(string[]),
                    Getter = static (ref s) => s.Arg2,
                    Setter = static (ref s, value) => s.Arg2 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_163()?.GetParameters()[2],
                },
            ];
        }

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_163()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub)
                .GetMethod("Employee_GetPreviousAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new Type[] { typeof(global::System.Guid), typeof(List<global::Bralebex.Core.Common.SerializableOrderCriterion>), typeof(string[]) }, null);
        }

        private IMethodShape __CreateMethod_IApiHub_164_Employee_AddAsync()
        {
            return new SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, SmallArgumentState<global::Bralebex.Core.Entities.Employee>, global::System.Guid>
            {
                Name = "Employee_AddAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_164,
                MethodBaseFactory = __MethodInfo_IApiHub_164,
                ArgumentStateConstructor = () => new(null, 1, 1ul),
                MethodInvoker = static (ref arg, target, ct) => arg.JoinAsync(target.Employee_AddAsync(arg.Arg0)),
            };
        }

        private IParameterShape[] __CreateMethodParameters_IApiHub_164()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<global::Bralebex.Core.Entities.Employee>, global::Bralebex.Core.Entities.Employee>
                {
                    Position = 0,
                    Name = "employee",
                    ParameterType = this.Employee,
                    Kind = ParameterKind.Regular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::Bralebex.Core.Entities.Employee),
                    Getter = static (ref s) => s.Arg0,
                    Setter = static (ref s, value) => s.Arg0 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_164()?.GetParameters()[0],
                },
            ];
        }

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_164()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub)
                .GetMethod("Employee_AddAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new Type[] { typeof(global::Bralebex.Core.Entities.Employee) }, null);
        }

        private IMethodShape __CreateMethod_IApiHub_165_Employee_UpdateAsync()
        {
            return new SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, SmallArgumentState<global::Bralebex.Core.Entities.Employee>, global::System.Guid>
            {
                Name = "Employee_UpdateAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.Guid,
                ParametersFactory = __CreateMethodParameters_IApiHub_165,
                MethodBaseFactory = __MethodInfo_IApiHub_165,
                ArgumentStateConstructor = () => new(null, 1, 1ul),
                MethodInvoker = static (ref arg, target, ct) => arg.JoinAsync(target.Employee_UpdateAsync(arg.Arg0)),
            };
        }

        private IParameterShape[] __CreateMethodParameters_IApiHub_165()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<global::Bralebex.Core.Entities.Employee>, global::Bralebex.Core.Entities.Employee>
                {
                    Position = 0,
                    Name = "employee",
                    ParameterType = this.Employee,
                    Kind = ParameterKind.Regular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::Bralebex.Core.Entities.Employee),
                    Getter = static (ref s) => s.Arg0,
                    Setter = static (ref s, value) => s.Arg0 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_165()?.GetParameters()[0],
                },
            ];
        }

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_165()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub)
                .GetMethod("Employee_UpdateAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new Type[] { typeof(global::Bralebex.Core.Entities.Employee) }, null);
        }

        private IMethodShape __CreateMethod_IApiHub_166_Employee_DeleteAsync()
        {
            return new SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, SmallArgumentState<global::Bralebex.Core.Entities.Employee>, bool>
            {
                Name = "Employee_DeleteAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.Boolean,
                ParametersFactory = __CreateMethodParameters_IApiHub_166,
                MethodBaseFactory = __MethodInfo_IApiHub_166,
                ArgumentStateConstructor = () => new(null, 1, 1ul),
                MethodInvoker = static (ref arg, target, ct) => arg.JoinAsync(target.Employee_DeleteAsync(arg.Arg0)),
            };
        }

        private IParameterShape[] __CreateMethodParameters_IApiHub_166()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<global::Bralebex.Core.Entities.Employee>, global::Bralebex.Core.Entities.Employee>
                {
                    Position = 0,
                    Name = "employee",
                    ParameterType = this.Employee,
                    Kind = ParameterKind.Regular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(global::Bralebex.Core.Entities.Employee),
                    Getter = static (ref s) => s.Arg0,
                    Setter = static (ref s, value) => s.Arg0 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_166()?.GetParameters()[0],
                },
            ];
        }

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_166()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub)
                .GetMethod("Employee_DeleteAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new Type[] { typeof(global::Bralebex.Core.Entities.Employee) }, null);
        }

        private IMethodShape __CreateMethod_IApiHub_167_Employee_SaveManyAsync()
        {
            return new SourceGenMethodShape<global::Bralebex.Core.Interfaces.IApiHub, SmallArgumentState<List<global::Bralebex.Core.Entities.Employee>>, global::Bralebex.Core.Interfaces.SaveManyResult>
            {
                Name = "Employee_SaveManyAsync",
                IsPublic = true,
                IsAsync = true,
                DeclaringType = this.IApiHub,
                ReturnType = this.SaveManyResult,
                ParametersFactory = __CreateMethodParameters_IApiHub_167,
                MethodBaseFactory = __MethodInfo_IApiHub_167,
                ArgumentStateConstructor = () => new(null, 1, 1ul),
                MethodInvoker = static (ref arg, target, ct) => arg.JoinAsync(target.Employee_SaveManyAsync(arg.Arg0)),
            };
        }

        private IParameterShape[] __CreateMethodParameters_IApiHub_167()
        {
            return
            [
                new SourceGenParameterShape<SmallArgumentState<List<global::Bralebex.Core.Entities.Employee>>, List<global::Bralebex.Core.Entities.Employee>>
                {
                    Position = 0,
                    Name = "employee",
                    ParameterType = this.List_Employee,
                    Kind = ParameterKind.Regular,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = default(List<global::Bralebex.Core.Entities.Employee>),
                    Getter = static (ref s) => s.Arg0,
                    Setter = static (ref s, value) => s.Arg0 = value,
                    ReflectionInfoFactory = () => __MethodInfo_IApiHub_167()?.GetParameters()[0],
                },
            ];
        }

        private static global::System.Reflection.MethodBase __MethodInfo_IApiHub_167()
        {
            return typeof(global::Bralebex.Core.Interfaces.IApiHub)
                .GetMethod("Employee_SaveManyAsync", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Static | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new Type[] { typeof(List<global::Bralebex.Core.Entities.Employee>) }, null);
        }
    }

#pragma warning restore 162
#pragma warning restore 219
}
