namespace PolyType.SourceGenerator
{
    using global::System;
    using global::PolyType;
    using global::PolyType.Abstractions;
    using global::PolyType.SourceGenModel;

    /// <summary>
    /// A <see cref="ITypeShapeProvider"/> implementation for &quot;Bralebex.Core&quot; assembly,
    /// produced by the PolyType source generator.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Bralebex_Core : SourceGenTypeShapeProvider
    {
        /// <summary>Property shape factory for <see cref="global::Bralebex.Core.Diagnostics.PerfTrace.PerfTraceResult"/>.</summary>
        private IPropertyShape[] __CreateProperties_PerfTraceResult() =>
            new IPropertyShape[]
            {
                new SourceGenPropertyShape<global::Bralebex.Core.Diagnostics.PerfTrace.PerfTraceResult, string>
                {
                    Position = 0,
                    Name = "TraceId",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Diagnostics.PerfTrace.PerfTraceResult>)PerfTraceResult,
                    PropertyType = String,
                    Getter = static obj => obj.TraceId,
                    Setter = static (ref obj, value) => obj.TraceId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Diagnostics.PerfTrace.PerfTraceResult).GetProperty("TraceId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Diagnostics.PerfTrace.PerfTraceResult, string>
                {
                    Position = 1,
                    Name = "Name",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Diagnostics.PerfTrace.PerfTraceResult>)PerfTraceResult,
                    PropertyType = String,
                    Getter = static obj => obj.Name,
                    Setter = static (ref obj, value) => obj.Name = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Diagnostics.PerfTrace.PerfTraceResult).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Diagnostics.PerfTrace.PerfTraceResult, double>
                {
                    Position = 2,
                    Name = "TotalMs",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Diagnostics.PerfTrace.PerfTraceResult>)PerfTraceResult,
                    PropertyType = Double,
                    Getter = static obj => obj.TotalMs,
                    Setter = static (ref obj, value) => obj.TotalMs = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Diagnostics.PerfTrace.PerfTraceResult).GetProperty("TotalMs", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(double), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Diagnostics.PerfTrace.PerfTraceResult, global::System.Collections.Generic.List<global::Bralebex.Core.Diagnostics.PerfTrace.Entry>>
                {
                    Position = 3,
                    Name = "Entries",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Diagnostics.PerfTrace.PerfTraceResult>)PerfTraceResult,
                    PropertyType = List_Entry,
                    Getter = static obj => obj.Entries,
                    Setter = static (ref obj, value) => obj.Entries = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Diagnostics.PerfTrace.PerfTraceResult).GetProperty("Entries", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Diagnostics.PerfTrace.Entry>), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };

        /// <summary>Constructor shape factory for <see cref="global::Bralebex.Core.Diagnostics.PerfTrace.PerfTraceResult"/>.</summary>
        private IConstructorShape __CreateConstructor_PerfTraceResult() =>
            new SourceGenConstructorShape<global::Bralebex.Core.Diagnostics.PerfTrace.PerfTraceResult, EmptyArgumentState>
            {
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Diagnostics.PerfTrace.PerfTraceResult>)PerfTraceResult,
                DefaultConstructor = static () => new global::Bralebex.Core.Diagnostics.PerfTrace.PerfTraceResult(),
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.Diagnostics.PerfTrace.PerfTraceResult).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                IsPublic = true,
            };

        /// <summary>Singleton type shape for <see cref="global::Bralebex.Core.ValueObjects.Permission"/>.</summary>
        public ITypeShape<global::Bralebex.Core.ValueObjects.Permission> Permission => __Permission ?? __Init_Singleton(ref __Permission, __Create_Permission());
        /// <summary>TypeShape initialization method for <see cref="global::Bralebex.Core.ValueObjects.Permission"/>.</summary>
        private ITypeShape<global::Bralebex.Core.ValueObjects.Permission> __Create_Permission()
        {
            var objectShape = new SourceGenObjectTypeShape<global::Bralebex.Core.ValueObjects.Permission>
            {
                PropertiesFactory = __CreateProperties_Permission,
                IsRecordType = true,
            };

            objectShape.Provider = this;
            return objectShape;
        }

        /// <summary>Property shape factory for <see cref="global::Bralebex.Core.ValueObjects.Permission"/>.</summary>
        private IPropertyShape[] __CreateProperties_Permission() =>
            new IPropertyShape[]
            {
                new SourceGenPropertyShape<global::Bralebex.Core.ValueObjects.Permission, string>
                {
                    Position = 0,
                    Name = "Code",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.ValueObjects.Permission>)Permission,
                    PropertyType = String,
                    Getter = static obj => obj.Code,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.ValueObjects.Permission).GetProperty("Code", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.ValueObjects.Permission, global::Bralebex.Core.Enums.PermissionAreaCode>
                {
                    Position = 1,
                    Name = "AreaCode",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.ValueObjects.Permission>)Permission,
                    PropertyType = PermissionAreaCode,
                    Getter = static obj => obj.AreaCode,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.ValueObjects.Permission).GetProperty("AreaCode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Enums.PermissionAreaCode), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.ValueObjects.Permission, string>
                {
                    Position = 2,
                    Name = "Name",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.ValueObjects.Permission>)Permission,
                    PropertyType = String,
                    Getter = static obj => obj.Name,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.ValueObjects.Permission).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.ValueObjects.Permission, string>
                {
                    Position = 3,
                    Name = "Description",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.ValueObjects.Permission>)Permission,
                    PropertyType = String,
                    Getter = static obj => obj.Description,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.ValueObjects.Permission).GetProperty("Description", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.ValueObjects.Permission, string>
                {
                    Position = 4,
                    Name = "Action",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.ValueObjects.Permission>)Permission,
                    PropertyType = String,
                    Getter = static obj => obj.Action,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.ValueObjects.Permission).GetProperty("Action", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.ValueObjects.Permission, int>
                {
                    Position = 5,
                    Name = "SortOrder",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.ValueObjects.Permission>)Permission,
                    PropertyType = Int32,
                    Getter = static obj => obj.SortOrder,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.ValueObjects.Permission).GetProperty("SortOrder", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.ValueObjects.Permission, global::Bralebex.Core.ValueObjects.PermissionArea>
                {
                    Position = 6,
                    Name = "Area",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.ValueObjects.Permission>)Permission,
                    PropertyType = PermissionArea,
                    Getter = static obj => obj.Area,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.ValueObjects.Permission).GetProperty("Area", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.ValueObjects.PermissionArea), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
            };
        /// <summary>Singleton type shape for <see cref="global::Bralebex.Core.ValueObjects.PermissionArea"/>.</summary>
        public ITypeShape<global::Bralebex.Core.ValueObjects.PermissionArea> PermissionArea => __PermissionArea ?? __Init_Singleton(ref __PermissionArea, __Create_PermissionArea());
        /// <summary>TypeShape initialization method for <see cref="global::Bralebex.Core.ValueObjects.PermissionArea"/>.</summary>
        private ITypeShape<global::Bralebex.Core.ValueObjects.PermissionArea> __Create_PermissionArea()
        {
            var objectShape = new SourceGenObjectTypeShape<global::Bralebex.Core.ValueObjects.PermissionArea>
            {
                PropertiesFactory = __CreateProperties_PermissionArea,
                IsRecordType = true,
            };

            objectShape.Provider = this;
            return objectShape;
        }

        /// <summary>Property shape factory for <see cref="global::Bralebex.Core.ValueObjects.PermissionArea"/>.</summary>
        private IPropertyShape[] __CreateProperties_PermissionArea() =>
            new IPropertyShape[]
            {
                new SourceGenPropertyShape<global::Bralebex.Core.ValueObjects.PermissionArea, global::Bralebex.Core.Enums.PermissionAreaCode>
                {
                    Position = 0,
                    Name = "Code",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.ValueObjects.PermissionArea>)PermissionArea,
                    PropertyType = PermissionAreaCode,
                    Getter = static obj => obj.Code,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.ValueObjects.PermissionArea).GetProperty("Code", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Enums.PermissionAreaCode), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.ValueObjects.PermissionArea, string>
                {
                    Position = 1,
                    Name = "Name",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.ValueObjects.PermissionArea>)PermissionArea,
                    PropertyType = String,
                    Getter = static obj => obj.Name,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.ValueObjects.PermissionArea).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
            };
        /// <summary>Singleton type shape for <see cref="global::Bralebex.Core.Enums.PermissionAreaCode"/>.</summary>
        public ITypeShape<global::Bralebex.Core.Enums.PermissionAreaCode> PermissionAreaCode => __PermissionAreaCode ?? __Init_Singleton(ref __PermissionAreaCode, __Create_PermissionAreaCode());
        /// <summary>TypeShape initialization method for <see cref="global::Bralebex.Core.Enums.PermissionAreaCode"/>.</summary>
        private ITypeShape<global::Bralebex.Core.Enums.PermissionAreaCode> __Create_PermissionAreaCode()
        {
            var enumShape = new SourceGenEnumTypeShape<global::Bralebex.Core.Enums.PermissionAreaCode, int>
            {
                UnderlyingTypeFactory = static () => Int32,
                Members = __CreateMemberDictionary_PermissionAreaCode(),
            };

            enumShape.Provider = this;
            return enumShape;
        }
        private static global::System.Collections.Generic.IReadOnlyDictionary<string, int> __CreateMemberDictionary_PermissionAreaCode()
            => new global::System.Collections.Generic.Dictionary<string, int>()
            {
                ["Access"] = 0,
                ["Collection"] = 4,
                ["Configuration"] = 3,
                ["Integrations"] = 12,
                ["Production"] = 8,
                ["Purchasing"] = 6,
                ["Reports"] = 11,
                ["Sales"] = 5,
                ["Security"] = 1,
                ["Shipping"] = 9,
                ["Stocks"] = 7,
                ["System"] = 2,
                ["Traceability"] = 10,
            };

        /// <summary>Singleton type shape for <see cref="global::Bralebex.Core.Entities.Product"/>.</summary>
        public ITypeShape<global::Bralebex.Core.Entities.Product> Product => __Product ?? __Init_Singleton(ref __Product, __Create_Product());
        /// <summary>TypeShape initialization method for <see cref="global::Bralebex.Core.Entities.Product"/>.</summary>
        private ITypeShape<global::Bralebex.Core.Entities.Product> __Create_Product()
        {
            var objectShape = new SourceGenObjectTypeShape<global::Bralebex.Core.Entities.Product>
            {
                PropertiesFactory = __CreateProperties_Product,
                ConstructorFactory = __CreateConstructor_Product,
            };

            objectShape.Provider = this;
            return objectShape;
        }
    }
}
