#nullable enable

using global::PolyType.Abstractions;
using global::PolyType.SourceGenModel;
using global::System;
using global::System.Collections;
using global::System.Diagnostics;
using global::System.Diagnostics.CodeAnalysis;
using global::System.Globalization;
using global::System.Reflection;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.ExceptionServices;
using static global::PolyType.SourceGenModel.SourceGenProviderUtilities;

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private static void __SetAccessor_PaginatedResult_User_TotalItems(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.User> obj, int value) =>
            (__SetAccessor_PaginatedResult_User_TotalItems_Delegate ??= __CreateSetAccessor_PaginatedResult_User_TotalItems())(obj, value);
        private static void __SetAccessor_PaginatedResult_User_PageSize(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.User> obj, int value) =>
            (__SetAccessor_PaginatedResult_User_PageSize_Delegate ??= __CreateSetAccessor_PaginatedResult_User_PageSize())(obj, value);
        private static void __SetAccessor_PaginatedResult_User_TotalPages(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.User> obj, int value) =>
            (__SetAccessor_PaginatedResult_User_TotalPages_Delegate ??= __CreateSetAccessor_PaginatedResult_User_TotalPages())(obj, value);
        private static void __SetAccessor_PaginatedResult_User_CurrentPage(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.User> obj, int value) =>
            (__SetAccessor_PaginatedResult_User_CurrentPage_Delegate ??= __CreateSetAccessor_PaginatedResult_User_CurrentPage())(obj, value);
        private static void __SetAccessor_PaginatedResult_User_Items(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.User> obj, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.User> value) =>
            (__SetAccessor_PaginatedResult_User_Items_Delegate ??= __CreateSetAccessor_PaginatedResult_User_Items())(obj, value);
        public global::PolyType.Abstractions.ITypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Vehicle>> PaginatedResult_Vehicle => __PaginatedResult_Vehicle ?? __Init_Singleton(ref __PaginatedResult_Vehicle, __Create_PaginatedResult_Vehicle());
        private global::PolyType.Abstractions.ITypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Vehicle>> __Create_PaginatedResult_Vehicle()
        {
            var __type = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Vehicle>>
            {
                PropertiesFactory = __CreateProperties_PaginatedResult_Vehicle,
                ConstructorFactory = __CreateConstructor_PaginatedResult_Vehicle,
            };
            __type.Provider = this;
            return __type;
        }
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_PaginatedResult_Vehicle() =>
        [
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Vehicle>, int>()
            {
                Position = 0,
                Name = "TotalItems",
                DeclaringType = PaginatedResult_Vehicle,
                PropertyType = Int32,
                Getter = static (ref obj) => obj.TotalItems,
                MemberInfoFactory = () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Vehicle>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Vehicle>, int>()
            {
                Position = 1,
                Name = "PageSize",
                DeclaringType = PaginatedResult_Vehicle,
                PropertyType = Int32,
                Getter = static (ref obj) => obj.PageSize,
                MemberInfoFactory = () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Vehicle>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Vehicle>, int>()
            {
                Position = 2,
                Name = "TotalPages",
                DeclaringType = PaginatedResult_Vehicle,
                PropertyType = Int32,
                Getter = static (ref obj) => obj.TotalPages,
                MemberInfoFactory = () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Vehicle>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Vehicle>, int>()
            {
                Position = 3,
                Name = "CurrentPage",
                DeclaringType = PaginatedResult_Vehicle,
                PropertyType = Int32,
                Getter = static (ref obj) => obj.CurrentPage,
                MemberInfoFactory = () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Vehicle>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Vehicle>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Vehicle>>()
            {
                Position = 4,
                Name = "Items",
                DeclaringType = PaginatedResult_Vehicle,
                PropertyType = List_Vehicle,
                Getter = static (ref obj) => obj.Items,
                MemberInfoFactory = () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Vehicle>).GetProperty("Items", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Vehicle>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
        ];
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_PaginatedResult_Vehicle() => new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Vehicle>, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Vehicle>, int, int, int, int)>>()
        {
            DeclaringType = PaginatedResult_Vehicle,
            ParametersFactory = __CreateConstructorParameters_PaginatedResult_Vehicle,
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Vehicle>, int, int, int, int)>(default, 5, 1UL),
            ParameterizedConstructor = static (ref args) =>
            {
                var obj = new global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Vehicle>
                {
                    Items = args.Arguments.Item1,
                };
                if (args.IsArgumentSet(1)) __SetAccessor_PaginatedResult_Vehicle_TotalItems(obj, args.Arguments.Item2);
                if (args.IsArgumentSet(2)) __SetAccessor_PaginatedResult_Vehicle_PageSize(obj, args.Arguments.Item3);
                if (args.IsArgumentSet(3)) __SetAccessor_PaginatedResult_Vehicle_TotalPages(obj, args.Arguments.Item4);
                if (args.IsArgumentSet(4)) __SetAccessor_PaginatedResult_Vehicle_CurrentPage(obj, args.Arguments.Item5);
                return obj;
            },
            MethodBaseFactory = () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Vehicle>).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
            IsPublic = true,
        };
        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_PaginatedResult_Vehicle() =>
        [
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Vehicle>, int, int, int, int)>, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Vehicle>>()
            {
                Position = 0,
                Name = "Items",
                ParameterType = List_Vehicle,
                Kind = global::PolyType.Abstractions.ParameterKind.FieldInitializer,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = null,
                Getter = static (ref state) => state.Arguments.Item1,
                Setter = static (ref state, value) => state.Arguments.Item1 = value,
                ReflectionInfoFactory = () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Vehicle>).GetProperty("Items", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Vehicle>), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Vehicle>, int, int, int, int)>, int>()
            {
                Position = 1,
                Name = "TotalItems",
                ParameterType = Int32,
                Kind = global::PolyType.Abstractions.ParameterKind.FieldInitializer,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref state) => state.Arguments.Item2,
                Setter = static (ref state, value) => state.Arguments.Item2 = value,
                ReflectionInfoFactory = () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Vehicle>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Vehicle>, int, int, int, int)>, int>()
            {
                Position = 2,
                Name = "PageSize",
                ParameterType = Int32,
                Kind = global::PolyType.Abstractions.ParameterKind.FieldInitializer,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref state) => state.Arguments.Item3,
                Setter = static (ref state, value) => state.Arguments.Item3 = value,
                ReflectionInfoFactory = () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Vehicle>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Vehicle>, int, int, int, int)>, int>()
            {
                Position = 3,
                Name = "TotalPages",
                ParameterType = Int32,
                Kind = global::PolyType.Abstractions.ParameterKind.FieldInitializer,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref state) => state.Arguments.Item4,
                Setter = static (ref state, value) => state.Arguments.Item4 = value,
                ReflectionInfoFactory = () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Vehicle>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Vehicle>, int, int, int, int)>, int>()
            {
                Position = 4,
                Name = "CurrentPage",
                ParameterType = Int32,
                Kind = global::PolyType.Abstractions.ParameterKind.FieldInitializer,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref state) => state.Arguments.Item5,
                Setter = static (ref state, value) => state.Arguments.Item5 = value,
                ReflectionInfoFactory = () => typeof(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Vehicle>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
            },
        ];
        private static void __SetAccessor_PaginatedResult_Vehicle_TotalItems(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Vehicle> obj, int value) =>
            (__SetAccessor_PaginatedResult_Vehicle_TotalItems_Delegate ??= __CreateSetAccessor_PaginatedResult_Vehicle_TotalItems())(obj, value);
        private static void __SetAccessor_PaginatedResult_Vehicle_PageSize(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Vehicle> obj, int value) =>
            (__SetAccessor_PaginatedResult_Vehicle_PageSize_Delegate ??= __CreateSetAccessor_PaginatedResult_Vehicle_PageSize())(obj, value);
        private static void __SetAccessor_PaginatedResult_Vehicle_TotalPages(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Vehicle> obj, int value) =>
            (__SetAccessor_PaginatedResult_Vehicle_TotalPages_Delegate ??= __CreateSetAccessor_PaginatedResult_Vehicle_TotalPages())(obj, value);
        private static void __SetAccessor_PaginatedResult_Vehicle_CurrentPage(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Vehicle> obj, int value) =>
            (__SetAccessor_PaginatedResult_Vehicle_CurrentPage_Delegate ??= __CreateSetAccessor_PaginatedResult_Vehicle_CurrentPage())(obj, value);
        private static void __SetAccessor_PaginatedResult_Vehicle_Items(global::Bralebex.Core.Common.PaginatedResult<global::Bralebex.Core.Entities.Vehicle> obj, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Vehicle> value) =>
            (__SetAccessor_PaginatedResult_Vehicle_Items_Delegate ??= __CreateSetAccessor_PaginatedResult_Vehicle_Items())(obj, value);
        public global::PolyType.Abstractions.ITypeShape<global::Bralebex.Core.Diagnostics.PerfTrace.PerfTraceResult> PerfTraceResult => __PerfTraceResult ?? __Init_Singleton(ref __PerfTraceResult, __Create_PerfTraceResult());
        private global::PolyType.Abstractions.ITypeShape<global::Bralebex.Core.Diagnostics.PerfTrace.PerfTraceResult> __Create_PerfTraceResult()
        {
            var __type = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Diagnostics.PerfTrace.PerfTraceResult>
            {
                PropertiesFactory = __CreateProperties_PerfTraceResult,
                ConstructorFactory = __CreateConstructor_PerfTraceResult,
            };
            __type.Provider = this;
            return __type;
        }
    }
}
