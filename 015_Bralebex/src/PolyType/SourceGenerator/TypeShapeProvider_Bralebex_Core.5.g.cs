#pragma warning disable
#nullable enable
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_EggGraderProduct()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]{new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderProduct, global::System.Nullable<global::System.Guid>>
            {
                Position = 0,
                Name = @"EggGraderId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGraderProduct>)EggGraderProduct,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.EggGraderId,
                Setter = static (ref obj, value) => obj.EggGraderId = value,
                MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.EggGraderProduct).GetProperty("EggGraderId"
                    , global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance
                    , null
                    , typeof(global::System.Nullable<global::System.Guid>)
                    , global::System.Type.EmptyTypes
                    , null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            }
                        , new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderProduct, global::System.String>
            {
                Position = 1,
                Name = @"Code",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGraderProduct>)EggGraderProduct,
                PropertyType = String,
                Getter = static (ref obj) => obj.Code,
                Setter = static (ref obj, value) => obj.Code = value,
                MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.EggGraderProduct).GetProperty("Code"
                    , global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance
                    , null
                    , typeof(global::System.String)
                    , global::System.Type.EmptyTypes
                    , null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            }
                        , new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderProduct, global::System.String>
            {
                Position = 2,
                Name = @"Name",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGraderProduct>)EggGraderProduct,
                PropertyType = String,
                Getter = static (ref obj) => obj.Name,
                Setter = static (ref obj, value) => obj.Name = value,
                MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.EggGraderProduct).GetProperty("Name"
                    , global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance
                    , null
                    , typeof(global::System.String)
                    , global::System.Type.EmptyTypes
                    , null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            }
                        , new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderProduct, global::System.String>
            {
                Position = 3,
                Name = @"Description",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGraderProduct>)EggGraderProduct,
                PropertyType = String,
                Getter = static (ref obj) => obj.Description,
                Setter = static (ref obj, value) => obj.Description = value,
                MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.EggGraderProduct).GetProperty("Description"
                    , global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance
                    , null
                    , typeof(global::System.String)
                    , global::System.Type.EmptyTypes
                    , null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            }
                        , new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderProduct, global::Bralebex.Core.Entities.EggGrader>
            {
                Position = 4,
                Name = @"EggGrader",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGraderProduct>)EggGraderProduct,
                PropertyType = EggGrader,
                Getter = static (ref obj) => obj.EggGrader,
                Setter = static (ref obj, value) => obj.EggGrader = value,
                MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.EggGraderProduct).GetProperty("EggGrader"
                    , global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance
                    , null
                    , typeof(global::Bralebex.Core.Entities.EggGrader)
                    , global::System.Type.EmptyTypes
                    , null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            }
                        , new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderProduct, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggGraderProductMapping>>
            {
                Position = 5,
                Name = @"EggGraderProductMappings",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGraderProduct>)EggGraderProduct,
                PropertyType = List_EggGraderProductMapping,
                Getter = static (ref obj) => obj.EggGraderProductMappings,
                Setter = static (ref obj, value) => obj.EggGraderProductMappings = value,
                MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.EggGraderProduct).GetProperty("EggGraderProductMappings"
                    , global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance
                    , null
                    , typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.EggGraderProductMapping>)
                    , global::System.Type.EmptyTypes
                    , null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            }
                        , new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderProduct, global::System.Nullable<global::System.Guid>>
            {
                Position = 6,
                Name = @"Id",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGraderProduct>)EggGraderProduct,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.Id,
                Setter = static (ref obj, value) => obj.Id = value,
                MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("Id"
                    , global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance
                    , null
                    , typeof(global::System.Nullable<global::System.Guid>)
                    , global::System.Type.EmptyTypes
                    , null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            }
                        , new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderProduct, global::System.Nullable<global::System.Guid>>
            {
                Position = 7,
                Name = @"CreatedByUserId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGraderProduct>)EggGraderProduct,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.CreatedByUserId,
                Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedByUserId"
                    , global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance
                    , null
                    , typeof(global::System.Nullable<global::System.Guid>)
                    , global::System.Type.EmptyTypes
                    , null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            }
                        , new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderProduct, global::System.Nullable<global::System.Guid>>
            {
                Position = 8,
                Name = @"UpdatedByUserId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGraderProduct>)EggGraderProduct,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => obj.UpdatedByUserId,
                Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedByUserId"
                    , global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance
                    , null
                    , typeof(global::System.Nullable<global::System.Guid>)
                    , global::System.Type.EmptyTypes
                    , null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            }
                        , new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderProduct, global::System.DateTime>
            {
                Position = 9,
                Name = @"CreatedAt",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGraderProduct>)EggGraderProduct,
                PropertyType = DateTime,
                Getter = static (ref obj) => obj.CreatedAt,
                Setter = static (ref obj, value) => obj.CreatedAt = value,
                MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedAt"
                    , global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance
                    , null
                    , typeof(global::System.DateTime)
                    , global::System.Type.EmptyTypes
                    , null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            }
                        , new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderProduct, global::System.DateTime>
            {
                Position = 10,
                Name = @"UpdatedAt",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGraderProduct>)EggGraderProduct,
                PropertyType = DateTime,
                Getter = static (ref obj) => obj.UpdatedAt,
                Setter = static (ref obj, value) => obj.UpdatedAt = value,
                MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedAt"
                    , global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance
                    , null
                    , typeof(global::System.DateTime)
                    , global::System.Type.EmptyTypes
                    , null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            }
                        , new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderProduct, global::System.Boolean>
            {
                Position = 11,
                Name = @"IsDeleted",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGraderProduct>)EggGraderProduct,
                PropertyType = Boolean,
                Getter = static (ref obj) => obj.IsDeleted,
                Setter = static (ref obj, value) => obj.IsDeleted = value,
                MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("IsDeleted"
                    , global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance
                    , null
                    , typeof(global::System.Boolean)
                    , global::System.Type.EmptyTypes
                    , null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            }
            };
        }

        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_EggGraderProduct()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Entities.EggGraderProduct, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGraderProduct>)EggGraderProduct,
                DefaultConstructor = static () => new global::Bralebex.Core.Entities.EggGraderProduct(),
                MethodBaseFactory = () => typeof(global::Bralebex.Core.Entities.EggGraderProduct).GetConstructor(
                    global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance,
                    null,
                    global::System.Type.EmptyTypes,
                    null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Gets the source generated shape model for <c>Bralebex.Core.Entities.EggGraderProductMapping</c>.
        /// </summary>
        public global::PolyType.Abstractions.ITypeShape<global::Bralebex.Core.Entities.EggGraderProductMapping> EggGraderProductMapping => __EggGraderProductMapping ?? this.__Init_Singleton<global::PolyType.Abstractions.ITypeShape<global::Bralebex.Core.Entities.EggGraderProductMapping>>(ref __EggGraderProductMapping, __Create_EggGraderProductMapping());
        private global::PolyType.Abstractions.ITypeShape<global::Bralebex.Core.Entities.EggGraderProductMapping> __Create_EggGraderProductMapping()
        {
            var objectShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Entities.EggGraderProductMapping>()
            {
                PropertiesFactory = __CreateProperties_EggGraderProductMapping,
                ConstructorFactory = __CreateConstructor_EggGraderProductMapping,
            };

            objectShape.Provider = this;
            return objectShape;
        }
    }
}
#pragma warning restore
