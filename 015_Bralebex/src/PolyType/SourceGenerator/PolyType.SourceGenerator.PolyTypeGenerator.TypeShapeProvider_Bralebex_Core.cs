/*
 * Describes the Bralebex.Core.Entities.EggGraderProductionSystemMapping and EggGraderType entities
 * to PolyType as object type shapes, so values can be read, written and created through static
 * delegates, with reflection used only in lazy member-info factories. For the mapping, one method
 * returns eleven property shapes that pair a name and position with a getter, a setter and
 * nullability flags, and another wraps the parameterless constructor. The EggGraderType shape is
 * built on first access of its property, and it receives method references rather than finished
 * lists, so its properties and constructor are built only when asked for. Every shape points back
 * at this provider, and property types point at sibling shapes on it, which is how one entity's
 * shape leads into another's.
 */
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds a new array on each call. Each entry's Position equals its index, 0 through 10,
        /// so keep the two in step when adding, removing or reordering entries. Entries 0 to 4 are
        /// looked up on the mapping type itself and entries 5 to 10 on BaseDbEntity.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_EggGraderProductionSystemMapping()
        {
            return [
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderProductionSystemMapping, global::System.Guid?>
                {
                    // Getter takes the instance by ref and Setter assigns the property directly,
                    // so no reflection runs on reads or writes. MemberInfoFactory runs only when a
                    // caller asks for the PropertyInfo, and GetProperty returns null unless a
                    // property with this name, these binding flags, the exact type Guid? and no
                    // index parameters exists.
                    Position = 0,
                    Name = "EggGraderId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGraderProductionSystemMapping>)EggGraderProductionSystemMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref o) => o.EggGraderId,
                    Setter = static (ref o, v) => o.EggGraderId = v,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.EggGraderProductionSystemMapping).GetProperty("EggGraderId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderProductionSystemMapping, global::System.Guid?>
                {
                    // Same pattern as EggGraderId: a nullable Guid with neither non-nullable flag
                    // set, so null is an accepted value in both directions.
                    Position = 1,
                    Name = "EggProductionSystemId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGraderProductionSystemMapping>)EggGraderProductionSystemMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref o) => o.EggProductionSystemId,
                    Setter = static (ref o, v) => o.EggProductionSystemId = v,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.EggGraderProductionSystemMapping).GetProperty("EggProductionSystemId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderProductionSystemMapping, string>
                {
                    // This is the only reference-typed entry flagged non-nullable. The v! silences
                    // the nullable warning on assignment but does not stop a null from being
                    // stored at run time, so the two non-nullable flags are what carry that rule
                    // to PolyType consumers.
                    Position = 2,
                    Name = "EggGraderStringId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGraderProductionSystemMapping>)EggGraderProductionSystemMapping,
                    PropertyType = String,
                    Getter = static (ref o) => o.EggGraderStringId,
                    Setter = static (ref o, v) => o.EggGraderStringId = v!,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.EggGraderProductionSystemMapping).GetProperty("EggGraderStringId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderProductionSystemMapping, global::Bralebex.Core.Entities.EggGrader?>
                {
                    // The reflection lookup passes typeof(EggGrader) rather than a nullable form
                    // because a reference type's ? is only an annotation, whereas Guid? above is
                    // the distinct runtime type Nullable<Guid>. The non-nullable flags are left
                    // off, so a null navigation value is allowed.
                    Position = 3,
                    Name = "EggGrader",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGraderProductionSystemMapping>)EggGraderProductionSystemMapping,
                    PropertyType = EggGrader,
                    Getter = static (ref o) => o.EggGrader,
                    Setter = static (ref o, v) => o.EggGrader = v,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.EggGraderProductionSystemMapping).GetProperty("EggGrader", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.EggGrader), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderProductionSystemMapping, global::Bralebex.Core.Entities.EggProductionSystem?>
                {
                    // PropertyType refers to the EggProductionSystem shape on this provider, so
                    // walking this property continues into that entity's own shape instead of
                    // treating it as an opaque value.
                    Position = 4,
                    Name = "EggProductionSystem",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGraderProductionSystemMapping>)EggGraderProductionSystemMapping,
                    PropertyType = EggProductionSystem,
                    Getter = static (ref o) => o.EggProductionSystem,
                    Setter = static (ref o, v) => o.EggProductionSystem = v,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.EggGraderProductionSystemMapping).GetProperty("EggProductionSystem", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.EggProductionSystem), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderProductionSystemMapping, global::System.Guid?>
                {
                    // From here on the getter and setter reach the members through the mapping
                    // type, but MemberInfoFactory looks them up on BaseDbEntity, the type these
                    // lookups name as declaring them; naming the mapping type here would change
                    // which PropertyInfo is found.
                    Position = 5,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGraderProductionSystemMapping>)EggGraderProductionSystemMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref o) => o.Id,
                    Setter = static (ref o, v) => o.Id = v,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderProductionSystemMapping, global::System.Guid?>
                {
                    // Another BaseDbEntity Guid? member, nullable and publicly readable and
                    // writable like Id.
                    Position = 6,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGraderProductionSystemMapping>)EggGraderProductionSystemMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref o) => o.CreatedByUserId,
                    Setter = static (ref o, v) => o.CreatedByUserId = v,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderProductionSystemMapping, global::System.Guid?>
                {
                    Position = 7,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGraderProductionSystemMapping>)EggGraderProductionSystemMapping,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref o) => o.UpdatedByUserId,
                    Setter = static (ref o, v) => o.UpdatedByUserId = v,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderProductionSystemMapping, global::System.DateTime>
                {
                    // DateTime and bool are value types, so v! has no effect here and the
                    // non-nullable flags simply reflect that these values can never be null. The
                    // reflection lookup uses typeof(DateTime) exactly, so changing the property to
                    // DateTime? would make MemberInfoFactory return null.
                    Position = 8,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGraderProductionSystemMapping>)EggGraderProductionSystemMapping,
                    PropertyType = DateTime,
                    Getter = static (ref o) => o.CreatedAt,
                    Setter = static (ref o, v) => o.CreatedAt = v!,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderProductionSystemMapping, global::System.DateTime>
                {
                    // Same as CreatedAt: a non-nullable DateTime resolved on BaseDbEntity through
                    // the DateTime shape.
                    Position = 9,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGraderProductionSystemMapping>)EggGraderProductionSystemMapping,
                    PropertyType = DateTime,
                    Getter = static (ref o) => o.UpdatedAt,
                    Setter = static (ref o, v) => o.UpdatedAt = v!,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGraderProductionSystemMapping, bool>
                {
                    // Last entry; its Position of 10 must stay the array's final index. It follows
                    // the value-type pattern of the timestamps, using the Boolean shape and a
                    // typeof(bool) lookup on BaseDbEntity.
                    Position = 10,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGraderProductionSystemMapping>)EggGraderProductionSystemMapping,
                    PropertyType = Boolean,
                    Getter = static (ref o) => o.IsDeleted,
                    Setter = static (ref o, v) => o.IsDeleted = v!,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            ];
        }

        /// <summary>
        /// Describes creating the mapping with no arguments: EmptyArgumentState marks that there
        /// are no constructor parameters to collect, and DefaultConstructor is the only creation
        /// delegate given, so values are then assigned through the property setters.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_EggGraderProductionSystemMapping()
        {
            // MethodBaseFactory resolves the same parameterless constructor by reflection,
            // including a non-public one, only when requested, and yields null if the type has no
            // parameterless instance constructor.
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Entities.EggGraderProductionSystemMapping, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // Uses the same cast as the property shapes, so an
                // EggGraderProductionSystemMapping shape of the wrong kind fails with
                // InvalidCastException when this constructor shape is built.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGraderProductionSystemMapping>)EggGraderProductionSystemMapping,
                DefaultConstructor = static () => new global::Bralebex.Core.Entities.EggGraderProductionSystemMapping(),
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.Entities.EggGraderProductionSystemMapping).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true
            };
        }

        /// <summary>
        /// Gets a <see cref="ITypeShape{EggGraderType}"/> instance representing the type <see cref="EggGraderType"/>.
        /// </summary>
        public ITypeShape<global::Bralebex.Core.Entities.EggGraderType> EggGraderType => __EggGraderType ?? __Init_Singleton(ref __EggGraderType, __Create_EggGraderType());

        /// <summary>
        /// Reached only from the EggGraderType property when __EggGraderType is null; the getter
        /// then hands the new shape to __Init_Singleton together with a ref to that field.
        /// </summary>
        private ITypeShape<global::Bralebex.Core.Entities.EggGraderType> __Create_EggGraderType()
        {
            // PropertiesFactory and ConstructorFactory receive method groups, not calls, so
            // neither list is built while this shape is created; each is produced only when its
            // delegate is invoked.
            return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Entities.EggGraderType>
            {
                // Ties the shape to this provider instance, so shapes it refers to are taken from
                // the same provider.
                Provider = this,
                PropertiesFactory = __CreateProperties_EggGraderType,
                ConstructorFactory = __CreateConstructor_EggGraderType,
            };
        }
    }
}
