namespace PolyType.SourceGenerator
{
    using global::PolyType.Abstractions;
    using global::PolyType.SourceGenModel;
#pragma warning disable CS0162 // Unreachable code
#pragma warning disable CS0219 // Unused variable

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("PolyType.SourceGenerator.PolyTypeGenerator", "1.4.1+d5aa19cbd1")]
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_Bralebex_Core : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Gets the <see cref="ITypeShape"/> describing the <c>global::Bralebex.Core.Entities.EggGraderEquipment</c> type.
        /// </summary>
        public ITypeShape<global::Bralebex.Core.Entities.EggGraderEquipment> EggGraderEquipment => __EggGraderEquipment ?? __Init_Singleton(ref __EggGraderEquipment, __Create_EggGraderEquipment());
        private ITypeShape<global::Bralebex.Core.Entities.EggGraderEquipment> __Create_EggGraderEquipment()
        {
            var obj = new SourceGenObjectTypeShape<global::Bralebex.Core.Entities.EggGraderEquipment>
            {
                PropertiesFactory = __CreateProperties_EggGraderEquipment,
                ConstructorFactory = __CreateConstructor_EggGraderEquipment,
            };

            obj.Provider = this;
            return obj;
        }

        private IPropertyShape[] __CreateProperties_EggGraderEquipment() =>
        [
            new SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderEquipment, global::System.Guid?>
            {
                Position = 0,
                Name = "EggGraderId",
                DeclaringType = EggGraderEquipment,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.EggGraderId,
                Setter = static (ref obj, value) => obj.EggGraderId = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.EggGraderEquipment).GetProperty("EggGraderId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true
            },
            new SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderEquipment, string>
            {
                Position = 1,
                Name = "Name",
                DeclaringType = EggGraderEquipment,
                PropertyType = String,
                Getter = static obj => obj.Name,
                Setter = static (ref obj, value) => obj.Name = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.EggGraderEquipment).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true
            },
            new SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderEquipment, int>
            {
                Position = 2,
                Name = "EggGraderTrack",
                DeclaringType = EggGraderEquipment,
                PropertyType = Int32,
                Getter = static obj => obj.EggGraderTrack,
                Setter = static (ref obj, value) => obj.EggGraderTrack = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.EggGraderEquipment).GetProperty("EggGraderTrack", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true
            },
            new SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderEquipment, global::Bralebex.Core.Entities.EggGrader?>
            {
                Position = 3,
                Name = "EggGrader",
                DeclaringType = EggGraderEquipment,
                PropertyType = EggGrader,
                Getter = static obj => obj.EggGrader,
                Setter = static (ref obj, value) => obj.EggGrader = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.EggGraderEquipment).GetProperty("EggGrader", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Bralebex.Core.Entities.EggGrader), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true
            },
            new SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderEquipment, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggGraderEquipmentConsumable>?>
            {
                Position = 4,
                Name = "EggGraderEquipmentConsumables",
                DeclaringType = EggGraderEquipment,
                PropertyType = List_EggGraderEquipmentConsumable,
                Getter = static obj => obj.EggGraderEquipmentConsumables,
                Setter = static (ref obj, value) => obj.EggGraderEquipmentConsumables = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.EggGraderEquipment).GetProperty("EggGraderEquipmentConsumables", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggGraderEquipmentConsumable>), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true
            },
            new SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderEquipment, global::System.Guid?>
            {
                Position = 5,
                Name = "Id",
                DeclaringType = EggGraderEquipment,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.Id,
                Setter = static (ref obj, value) => obj.Id = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true
            },
            new SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderEquipment, global::System.Guid?>
            {
                Position = 6,
                Name = "CreatedByUserId",
                DeclaringType = EggGraderEquipment,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.CreatedByUserId,
                Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true
            },
            new SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderEquipment, global::System.Guid?>
            {
                Position = 7,
                Name = "UpdatedByUserId",
                DeclaringType = EggGraderEquipment,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.UpdatedByUserId,
                Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true
            },
            new SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderEquipment, global::System.DateTime>
            {
                Position = 8,
                Name = "CreatedAt",
                DeclaringType = EggGraderEquipment,
                PropertyType = DateTime,
                Getter = static obj => obj.CreatedAt,
                Setter = static (ref obj, value) => obj.CreatedAt = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true
            },
            new SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderEquipment, global::System.DateTime>
            {
                Position = 9,
                Name = "UpdatedAt",
                DeclaringType = EggGraderEquipment,
                PropertyType = DateTime,
                Getter = static obj => obj.UpdatedAt,
                Setter = static (ref obj, value) => obj.UpdatedAt = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true
            },
            new SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderEquipment, bool>
            {
                Position = 10,
                Name = "IsDeleted",
                DeclaringType = EggGraderEquipment,
                PropertyType = Boolean,
                Getter = static obj => obj.IsDeleted,
                Setter = static (ref obj, value) => obj.IsDeleted = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true
            },
        ];

        private IConstructorShape __CreateConstructor_EggGraderEquipment() => new SourceGenConstructorShape<global::Bralebex.Core.Entities.EggGraderEquipment, EmptyArgumentState>
        {
            DeclaringType = EggGraderEquipment,
            DefaultConstructor = static () => new global::Bralebex.Core.Entities.EggGraderEquipment(),
            MethodBaseFactory = static () => typeof(global::Bralebex.Core.Entities.EggGraderEquipment).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
            IsPublic = true,
        };

        /// <summary>
        /// Gets the <see cref="ITypeShape"/> describing the <c>global::Bralebex.Core.Entities.EggGraderEquipmentConsumable</c> type.
        /// </summary>
        public ITypeShape<global::Bralebex.Core.Entities.EggGraderEquipmentConsumable> EggGraderEquipmentConsumable => __EggGraderEquipmentConsumable ?? __Init_Singleton(ref __EggGraderEquipmentConsumable, __Create_EggGraderEquipmentConsumable());
        private ITypeShape<global::Bralebex.Core.Entities.EggGraderEquipmentConsumable> __Create_EggGraderEquipmentConsumable()
        {
            var obj = new SourceGenObjectTypeShape<global::Bralebex.Core.Entities.EggGraderEquipmentConsumable>
            {
                PropertiesFactory = __CreateProperties_EggGraderEquipmentConsumable,
                ConstructorFactory = __CreateConstructor_EggGraderEquipmentConsumable,
            };

            obj.Provider = this;
            return obj;
        }

        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_EggGrader_NumZones()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenAttributeInfo()
                {
                    Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(),
                    IsInherited = false,
                },
            ];
        }

        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_EggGrader_NumLanes()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenAttributeInfo()
                {
                    Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(),
                    IsInherited = false,
                },
            ];
        }

        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_EggGrader_HasManualLanes()
        {
            return
            [
                new global::PolyType.SourceGenModel.SourceGenAttributeInfo()
                {
                    Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(),
                    IsInherited = false,
                },
            ];
        }

        private IConstructorShape __CreateConstructor_EggGrader() => new SourceGenConstructorShape<global::Bralebex.Core.Entities.EggGrader, EmptyArgumentState>
        {
            DeclaringType = EggGrader,
            DefaultConstructor = static () => new global::Bralebex.Core.Entities.EggGrader(),
            MethodBaseFactory = static () => typeof(global::Bralebex.Core.Entities.EggGrader).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
            IsPublic = true,
        };
    }
}
