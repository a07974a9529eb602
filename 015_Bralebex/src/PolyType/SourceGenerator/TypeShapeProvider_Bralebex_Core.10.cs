/*
 * Describes the EggGraderType entity to the PolyType library and begins the description of
 * EggProducerSite. __CreateProperties_EggGraderType builds an array of nine property shapes. Each
 * shape pairs a name and position with static getter and setter delegates and a reflection lookup.
 * __CreateConstructor_EggGraderType builds a parameterless constructor shape, and both builders
 * take their declaring type from the EggGraderType shape property. The EggProducerSite property
 * caches its shape in a field, and that shape holds its property and constructor builders as
 * delegates, so they run only when a consumer asks for them.
 */
namespace PolyType.SourceGenerator
{
    using System;

    /// <summary>
    /// A default <see cref="ITypeShapeProvider" /> implementation based on <see cref="SourceGenTypeShapeProvider" />.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds a fresh array and fresh shape objects on every call. Positions run 0 to 8 in
        /// array order. The three string members looked up on EggGraderType come first, followed by
        /// six members whose MemberInfoFactory searches BaseDbEntity instead.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_EggGraderType()
            => new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderType, string>()
                {
                    // The non-nullable flags are metadata for consumers of the shape. The setter
                    // assigns value with the null-forgiving operator and does no null check of its
                    // own. MemberInfoFactory matches Code only as a non-indexed instance property
                    // of type string, public or not, by passing typeof(string) and
                    // Type.EmptyTypes. If the property's type changes, GetProperty finds no match
                    // and returns null.
                    Position = 0,
                    Name = "Code",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGraderType>)EggGraderType,
                    PropertyType = (ITypeShape<string>)String,
                    Getter = static (ref obj) => obj.Code,
                    Setter = static (ref obj, value) => obj.Code = value!,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.EggGraderType).GetProperty("Code", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderType, string>()
                {
                    // Same pattern as Code at position 1. The getter and setter are static lambdas
                    // with no captures, so one delegate instance can serve every EggGraderType
                    // object.
                    Position = 1,
                    Name = "Name",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGraderType>)EggGraderType,
                    PropertyType = (ITypeShape<string>)String,
                    Getter = static (ref obj) => obj.Name,
                    Setter = static (ref obj, value) => obj.Name = value!,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.EggGraderType).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderType, string>()
                {
                    // Description is the last of the three string members. Like the two before it,
                    // it is flagged non-nullable for both reading and writing.
                    Position = 2,
                    Name = "Description",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGraderType>)EggGraderType,
                    PropertyType = (ITypeShape<string>)String,
                    Getter = static (ref obj) => obj.Description,
                    Setter = static (ref obj, value) => obj.Description = value!,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.EggGraderType).GetProperty("Description", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderType, global::System.Guid?>()
                {
                    // Id uses the Nullable_Guid shape and sets no non-nullable flags, so null is a
                    // legal value for both accessors. The reflection lookup runs against
                    // BaseDbEntity and demands exactly Guid?. A plain Guid property there would
                    // not match, and the lookup would return null.
                    Position = 3,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGraderType>)EggGraderType,
                    PropertyType = (ITypeShape<global::System.Guid?>)Nullable_Guid,
                    Getter = static (ref obj) => obj.Id,
                    Setter = static (ref obj, value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderType, global::System.Guid?>()
                {
                    // Follows the Id pattern: a nullable Guid looked up on BaseDbEntity, with
                    // public accessors and no non-nullable flags.
                    Position = 4,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGraderType>)EggGraderType,
                    PropertyType = (ITypeShape<global::System.Guid?>)Nullable_Guid,
                    Getter = static (ref obj) => obj.CreatedByUserId,
                    Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderType, global::System.Guid?>()
                {
                    // Identical to CreatedByUserId apart from the name and Position 5. The
                    // reflection lookup still targets BaseDbEntity.
                    Position = 5,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGraderType>)EggGraderType,
                    PropertyType = (ITypeShape<global::System.Guid?>)Nullable_Guid,
                    Getter = static (ref obj) => obj.UpdatedByUserId,
                    Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderType, global::System.DateTime>()
                {
                    // DateTime is a value type, so both accessors are flagged non-nullable. The
                    // reflection lookup on BaseDbEntity requires the property type to be exactly
                    // DateTime, not DateTime?.
                    Position = 6,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGraderType>)EggGraderType,
                    PropertyType = (ITypeShape<global::System.DateTime>)DateTime,
                    Getter = static (ref obj) => obj.CreatedAt,
                    Setter = static (ref obj, value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderType, global::System.DateTime>()
                {
                    // Mirrors CreatedAt at Position 7. The setter writes straight through the ref
                    // parameter with no validation of the timestamp.
                    Position = 7,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGraderType>)EggGraderType,
                    PropertyType = (ITypeShape<global::System.DateTime>)DateTime,
                    Getter = static (ref obj) => obj.UpdatedAt,
                    Setter = static (ref obj, value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderType, bool>()
                {
                    // IsDeleted holds the last position. A property added after it would take
                    // Position 9 to keep the sequence contiguous with the array order.
                    Position = 8,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGraderType>)EggGraderType,
                    PropertyType = (ITypeShape<bool>)Boolean,
                    Getter = static (ref obj) => obj.IsDeleted,
                    Setter = static (ref obj, value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };

        /// <summary>
        /// EmptyArgumentState is the argument-state type because this shape offers only a
        /// parameterless DefaultConstructor and collects no arguments. MethodBaseFactory looks up
        /// an instance constructor with Type.EmptyTypes, public or not. It returns null if no
        /// parameterless constructor exists.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_EggGraderType()
            => new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Entities.EggGraderType, global::PolyType.SourceGenModel.EmptyArgumentState>()
            {
                // The cast requires the EggGraderType property to return an object-type shape. Any
                // other shape kind would throw InvalidCastException when this method runs.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGraderType>)EggGraderType,
                DefaultConstructor = static () => new global::Bralebex.Core.Entities.EggGraderType(),
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.Entities.EggGraderType).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };

        /// <summary>
        /// Returns the cached __EggProducerSite when it is non-null. Otherwise it builds a new
        /// shape and hands that shape, together with a reference to the field, to __Init_Singleton,
        /// and returns that call's result. The shape is built before __Init_Singleton is entered.
        /// </summary>
        public ITypeShape<global::Bralebex.Core.Entities.EggProducerSite> EggProducerSite
            => __EggProducerSite ?? __Init_Singleton(ref __EggProducerSite, __Create_EggProducerSite());

        /// <summary>
        /// Builds a new shape on every call. Reaching it through the EggProducerSite property is
        /// what keeps the result cached.
        /// </summary>
        private ITypeShape<global::Bralebex.Core.Entities.EggProducerSite> __Create_EggProducerSite()
            => new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Entities.EggProducerSite>()
            {
                // Provider = this ties the shape to this provider instance. The two factories are
                // method groups converted to delegates and are not invoked here, so
                // EggProducerSite's properties and constructor are only built when the shape's
                // consumer requests them.
                Provider = this,
                PropertiesFactory = __CreateProperties_EggProducerSite,
                ConstructorFactory = __CreateConstructor_EggProducerSite
            };
    }
}
