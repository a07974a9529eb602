using System;
using System.Runtime.InteropServices;
using PolyType;
using PolyType.Abstractions;
using PolyType.SourceGenModel;
using PolyType.SourceGenerator;
using PolyType.Utilities;

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : SourceGenTypeShapeProvider
    {
        private static SourceGenAttributeInfo[] __AttributeFactory_OfflineShipment_OfflineShipmentStatus()
        {
            return new SourceGenAttributeInfo[]
            {
                new SourceGenAttributeInfo { Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(), IsInherited = false },
            };
        }

        private IConstructorShape __CreateConstructor_OfflineShipment()
        {
            var ctorShape = new SourceGenConstructorShape<global::Bralebex.Core.Entities.OfflineShipment, EmptyArgumentState>()
            {
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.OfflineShipment>)OfflineShipment,
                DefaultConstructor = static () => new global::Bralebex.Core.Entities.OfflineShipment(),
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.Entities.OfflineShipment).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
            return ctorShape;
        }

        public ITypeShape<global::Bralebex.Core.Filters.OfflineShipmentFilter> OfflineShipmentFilter => __OfflineShipmentFilter ?? __Init_Singleton(ref __OfflineShipmentFilter, __Create_OfflineShipmentFilter());

        private ITypeShape<global::Bralebex.Core.Filters.OfflineShipmentFilter> __Create_OfflineShipmentFilter()
        {
            var objectShape = new SourceGenObjectTypeShape<global::Bralebex.Core.Filters.OfflineShipmentFilter>
            {
                PropertiesFactory = __CreateProperties_OfflineShipmentFilter,
                ConstructorFactory = __CreateConstructor_OfflineShipmentFilter,
            };
            ((SourceGenTypeShape<global::Bralebex.Core.Filters.OfflineShipmentFilter>)objectShape).Provider = this;
            return objectShape;
        }

        private IPropertyShape[] __CreateProperties_OfflineShipmentFilter()
        {
            var properties = new IPropertyShape[]
            {
                new SourceGenPropertyShape<global::Bralebex.Core.Filters.OfflineShipmentFilter, global::System.Collections.Generic.List<global::Bralebex.Core.Enums.OfflineShipmentStatusCode>>
                {
                    Position = 0,
                    Name = "OfflineShipmentStatusCodes",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Filters.OfflineShipmentFilter>)OfflineShipmentFilter,
                    PropertyType = List_OfflineShipmentStatusCode,
                    Getter = static obj => obj.OfflineShipmentStatusCodes,
                    Setter = static (ref obj, value) => obj.OfflineShipmentStatusCodes = value!,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.OfflineShipmentFilter).GetProperty("OfflineShipmentStatusCodes", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Enums.OfflineShipmentStatusCode>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Filters.OfflineShipmentFilter, global::System.Collections.Generic.List<global::System.Guid>>
                {
                    Position = 1,
                    Name = "OriginDocumentIds",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Filters.OfflineShipmentFilter>)OfflineShipmentFilter,
                    PropertyType = List_Guid,
                    Getter = static obj => obj.OriginDocumentIds,
                    Setter = static (ref obj, value) => obj.OriginDocumentIds = value!,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.OfflineShipmentFilter).GetProperty("OriginDocumentIds", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
            };
            return properties;
        }

        private IConstructorShape __CreateConstructor_OfflineShipmentFilter()
        {
            var ctorShape = new SourceGenConstructorShape<global::Bralebex.Core.Filters.OfflineShipmentFilter, EmptyArgumentState>()
            {
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Filters.OfflineShipmentFilter>)OfflineShipmentFilter,
                DefaultConstructor = static () => new global::Bralebex.Core.Filters.OfflineShipmentFilter(),
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.Filters.OfflineShipmentFilter).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
            return ctorShape;
        }

        public ITypeShape<global::Bralebex.Core.Entities.OfflineShipmentLine> OfflineShipmentLine => __OfflineShipmentLine ?? __Init_Singleton(ref __OfflineShipmentLine, __Create_OfflineShipmentLine());

        private ITypeShape<global::Bralebex.Core.Entities.OfflineShipmentLine> __Create_OfflineShipmentLine()
        {
            var objectShape = new SourceGenObjectTypeShape<global::Bralebex.Core.Entities.OfflineShipmentLine>
            {
                PropertiesFactory = __CreateProperties_OfflineShipmentLine,
                ConstructorFactory = __CreateConstructor_OfflineShipmentLine,
            };
            ((SourceGenTypeShape<global::Bralebex.Core.Entities.OfflineShipmentLine>)objectShape).Provider = this;
            return objectShape;
        }
    }
}
