/*
 * Describes to the PolyType library how to read, write and create TerminalTemplate objects, and
 * declares the lazily built shape of TerminalTemplateScreen. The property builder returns eight
 * property shapes, which hold the TerminalTemplate shape as their declaring type and use shared
 * shapes such as String, DateTime and Nullable_Guid as their value types. The constructor builder
 * lets PolyType create an empty instance through the parameterless constructor.
 * TerminalTemplateScreen's shape receives only its builder methods as delegates, so its members
 * are described only when PolyType asks for them.
 */
#pragma warning disable // To suppress compiler warnings in auto-generated code.

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds a new array on every call and does not cache it. The getters and setters in the
        /// array are static lambdas that cast the untyped instance to TerminalTemplate, so passing
        /// any other object type throws InvalidCastException.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_TerminalTemplate()
        {
            // The entries keep a strict order: Position matches each entry's index, from 0 to 7.
            // The two properties declared on TerminalTemplate come first, and the six that are
            // looked up on BaseDbEntity follow.
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.TerminalTemplate, string>
                {
                    // Name is the only string property, and it is flagged non-nullable for both
                    // reading and writing. Its reflection lookup asks for an instance property
                    // named Name whose type is string and that takes no index parameters. If no
                    // such property exists, GetProperty returns null and no exception is thrown.
                    Position = 0,
                    Name = "Name",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.TerminalTemplate>)(object)TerminalTemplate,
                    PropertyType = String,
                    Getter = static obj => ((global::Bralebex.Core.Entities.TerminalTemplate)obj).Name,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.TerminalTemplate)obj).Name = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.TerminalTemplate).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.TerminalTemplate, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.TerminalTemplateScreen>>
                {
                    // The value is the List object itself, so a shaper that reads this property
                    // shares the list held by the instance. The nullability flags are not set on
                    // this entry, unlike on Name, so the list is not declared non-null.
                    Position = 1,
                    Name = "TerminalTemplateScreens",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.TerminalTemplate>)(object)TerminalTemplate,
                    PropertyType = List_TerminalTemplateScreen,
                    Getter = static obj => ((global::Bralebex.Core.Entities.TerminalTemplate)obj).TerminalTemplateScreens,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.TerminalTemplate)obj).TerminalTemplateScreens = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.TerminalTemplate).GetProperty("TerminalTemplateScreens", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.TerminalTemplateScreen>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.TerminalTemplate, global::System.Nullable<global::System.Guid>>
                {
                    // The getter and setter are still typed against TerminalTemplate, but
                    // MemberInfoFactory searches BaseDbEntity, where the property is found. This
                    // pattern holds for every entry from Position 2 through 7. Because the lookup
                    // also matches the return type Guid?, a property named Id of any other type
                    // would make the lookup return null.
                    Position = 2,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.TerminalTemplate>)(object)TerminalTemplate,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Bralebex.Core.Entities.TerminalTemplate)obj).Id,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.TerminalTemplate)obj).Id = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.TerminalTemplate, global::System.Nullable<global::System.Guid>>
                {
                    // Like Id, the value is a Guid?, so the nullability flags are left unset. A
                    // value read from an instance may be null.
                    Position = 3,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.TerminalTemplate>)(object)TerminalTemplate,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Bralebex.Core.Entities.TerminalTemplate)obj).CreatedByUserId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.TerminalTemplate)obj).CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.TerminalTemplate, global::System.Nullable<global::System.Guid>>
                {
                    // Same form as CreatedByUserId: the value shape is Nullable_Guid, and the
                    // reflection lookup runs against BaseDbEntity.
                    Position = 4,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.TerminalTemplate>)(object)TerminalTemplate,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => ((global::Bralebex.Core.Entities.TerminalTemplate)obj).UpdatedByUserId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.TerminalTemplate)obj).UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.TerminalTemplate, global::System.DateTime>
                {
                    // DateTime is a value type, so reading this property never yields null, and
                    // the entry marks both accessors as non-nullable. The value shape is the
                    // provider's shared DateTime shape.
                    Position = 5,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.TerminalTemplate>)(object)TerminalTemplate,
                    PropertyType = DateTime,
                    Getter = static obj => ((global::Bralebex.Core.Entities.TerminalTemplate)obj).CreatedAt,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.TerminalTemplate)obj).CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.TerminalTemplate, global::System.DateTime>
                {
                    // Matches CreatedAt except for the name and Position 6. The lookup passes
                    // typeof(DateTime), so the property's declared type must be exactly DateTime.
                    Position = 6,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.TerminalTemplate>)(object)TerminalTemplate,
                    PropertyType = DateTime,
                    Getter = static obj => ((global::Bralebex.Core.Entities.TerminalTemplate)obj).UpdatedAt,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.TerminalTemplate)obj).UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.TerminalTemplate, bool>
                {
                    // The last entry, Position 7. The bool value uses the shared Boolean shape,
                    // and both accessors are flagged non-nullable because bool cannot hold null.
                    Position = 7,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.TerminalTemplate>)(object)TerminalTemplate,
                    PropertyType = Boolean,
                    Getter = static obj => ((global::Bralebex.Core.Entities.TerminalTemplate)obj).IsDeleted,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.TerminalTemplate)obj).IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        /// <summary>
        /// Describes construction through the parameterless constructor only. EmptyArgumentState
        /// means no constructor arguments are collected, so an instance is created first and then
        /// filled through the property setters above.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_TerminalTemplate()
        {
            // A single constructor shape is returned rather than an array or null, so
            // TerminalTemplate always has exactly one way to be created.
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Entities.TerminalTemplate, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // The (object) cast is checked when the code runs. If the TerminalTemplate shape
                // is not an object shape, an InvalidCastException is thrown when this builder
                // runs.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.TerminalTemplate>)(object)TerminalTemplate,
                DefaultConstructor = static () => new global::Bralebex.Core.Entities.TerminalTemplate(),
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.Entities.TerminalTemplate).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// On the first read the field is null, so __Create_TerminalTemplateScreen runs. The new
        /// shape and the field, passed by reference, go to __Init_Singleton, and whatever that call
        /// returns is the result. Once the field is non-null, later reads return it directly and
        /// build nothing.
        /// </summary>
        public global::PolyType.ITypeShape<global::Bralebex.Core.Entities.TerminalTemplateScreen> TerminalTemplateScreen
            => __TerminalTemplateScreen ?? __Init_Singleton(ref __TerminalTemplateScreen, __Create_TerminalTemplateScreen());
        /// <summary>
        /// Builds the object shape for TerminalTemplateScreen, which the property just above
        /// caches.
        /// </summary>
        private global::PolyType.ITypeShape<global::Bralebex.Core.Entities.TerminalTemplateScreen> __Create_TerminalTemplateScreen()
        {
            // The initializer sets only the provider and two factories, so creating this object
            // runs no reflection and touches no other shapes.
            var result = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Entities.TerminalTemplateScreen>
            {
                // Pointing Provider at this instance lets the shape be matched back to the same
                // provider that hands out String, DateTime and the other shared shapes.
                Provider = this,
                PropertiesFactory = __CreateProperties_TerminalTemplateScreen,
                ConstructorFactory = __CreateConstructor_TerminalTemplateScreen,
            };

            // The result is returned as the ITypeShape interface, so callers see only the generic
            // type shape and not the generated object shape.
            return result;
        }
    }
}
