/*
 * Describes, for the PolyType shape model, the members and constructor of the DocumentStatusChange
 * entity, and exposes a lazily built shape for DocumentType. The two factory methods build plain
 * descriptor objects whose accessors are static lambdas, so reading or writing a property through
 * a shape is a direct member access rather than reflection. Every descriptor points back to the
 * provider's DocumentStatusChange shape through a cast to an object shape, so that member must
 * produce an object shape or each factory throws when run. Reflection runs only through the
 * deferred MemberInfoFactory and MethodBaseFactory delegates, when a consumer asks for the
 * underlying member.
 */
#nullable enable
#pragma warning disable 1591 // Missing XML comment for publicly visible type or member
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds one property shape for each of the thirteen exposed members of
        /// DocumentStatusChange, with positions 0 to 12 matching their order in the array. Each
        /// call returns a new array of new descriptors, so any caching belongs to the caller. The
        /// property types reuse the provider's own shape members (Nullable_Guid, DateTime,
        /// DocumentStatus, Boolean), so those members are read when this method runs.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_DocumentStatusChange()
        {
            // The array order and the Position values agree, from 0 through 12. Adding, removing
            // or reordering an entry means renumbering every Position after it so the two stay in
            // step.
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.DocumentStatusChange, global::System.Nullable<global::System.Guid>>
                {
                    // The getter and setter lambdas are static, so they cannot capture state and
                    // need no closure allocation. The setter takes the instance by ref, which lets
                    // the same delegate form write into a value type in place; here it assigns
                    // through that reference.
                    Position = 0,
                    Name = "DocumentId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.DocumentStatusChange>)DocumentStatusChange,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.DocumentId,
                    Setter = static (ref obj, value) => obj.DocumentId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.DocumentStatusChange).GetProperty("DocumentId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.DocumentStatusChange, global::System.Nullable<global::System.Guid>>
                {
                    // Same pattern as DocumentId. The reflection lookup asks for a property named
                    // OldDocumentStatusId of type Nullable<Guid> with no index parameters, across
                    // public and non-public instance members. If the name or type ever changes,
                    // the lookup returns null instead of throwing.
                    Position = 1,
                    Name = "OldDocumentStatusId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.DocumentStatusChange>)DocumentStatusChange,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.OldDocumentStatusId,
                    Setter = static (ref obj, value) => obj.OldDocumentStatusId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.DocumentStatusChange).GetProperty("OldDocumentStatusId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.DocumentStatusChange, global::System.Nullable<global::System.Guid>>
                {
                    // NewDocumentStatusId mirrors OldDocumentStatusId. The GetProperty call
                    // matches on the name and on the exact return type, so a property whose type
                    // no longer matches Nullable<Guid> is not found.
                    Position = 2,
                    Name = "NewDocumentStatusId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.DocumentStatusChange>)DocumentStatusChange,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.NewDocumentStatusId,
                    Setter = static (ref obj, value) => obj.NewDocumentStatusId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.DocumentStatusChange).GetProperty("NewDocumentStatusId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.DocumentStatusChange, global::System.DateTime>
                {
                    // ChangedAt is the first non-nullable value here, so both IsGetterNonNullable
                    // and IsSetterNonNullable are set. The Nullable<Guid> and DocumentStatus
                    // entries leave these flags unset.
                    Position = 3,
                    Name = "ChangedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.DocumentStatusChange>)DocumentStatusChange,
                    PropertyType = DateTime,
                    Getter = static obj => obj.ChangedAt,
                    Setter = static (ref obj, value) => obj.ChangedAt = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.DocumentStatusChange).GetProperty("ChangedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.DocumentStatusChange, global::System.Nullable<global::System.Guid>>
                {
                    // ChangedByUserId follows the same Nullable<Guid> pattern as the other
                    // identifier properties. Its null-state flags are left unset, since a null
                    // value is legal for the property.
                    Position = 4,
                    Name = "ChangedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.DocumentStatusChange>)DocumentStatusChange,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.ChangedByUserId,
                    Setter = static (ref obj, value) => obj.ChangedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.DocumentStatusChange).GetProperty("ChangedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.DocumentStatusChange, global::Bralebex.Core.Entities.DocumentStatus>
                {
                    // The property type is the provider's DocumentStatus shape rather than a
                    // primitive, so handling this member leads into that shape's own properties.
                    // No nullability flags are set for it.
                    Position = 5,
                    Name = "OldDocumentStatus",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.DocumentStatusChange>)DocumentStatusChange,
                    PropertyType = DocumentStatus,
                    Getter = static obj => obj.OldDocumentStatus,
                    Setter = static (ref obj, value) => obj.OldDocumentStatus = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.DocumentStatusChange).GetProperty("OldDocumentStatus", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::Bralebex.Core.Entities.DocumentStatus), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.DocumentStatusChange, global::Bralebex.Core.Entities.DocumentStatus>
                {
                    // NewDocumentStatus is shaped exactly like OldDocumentStatus. Both read and
                    // write directly through the public accessors, as the two Is*Public flags
                    // record.
                    Position = 6,
                    Name = "NewDocumentStatus",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.DocumentStatusChange>)DocumentStatusChange,
                    PropertyType = DocumentStatus,
                    Getter = static obj => obj.NewDocumentStatus,
                    Setter = static (ref obj, value) => obj.NewDocumentStatus = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.DocumentStatusChange).GetProperty("NewDocumentStatus", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::Bralebex.Core.Entities.DocumentStatus), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.DocumentStatusChange, global::System.Nullable<global::System.Guid>>
                {
                    // From this entry through position 12, MemberInfoFactory looks the property up
                    // on BaseDbEntity, not on DocumentStatusChange. The getter and setter still
                    // access it through a DocumentStatusChange instance, so the typed accessors
                    // and the reflected MemberInfo name different declaring types.
                    Position = 7,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.DocumentStatusChange>)DocumentStatusChange,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.Id,
                    Setter = static (ref obj, value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.DocumentStatusChange, global::System.Nullable<global::System.Guid>>
                {
                    // Like Id, CreatedByUserId is resolved by reflection on BaseDbEntity. Its
                    // value type stays Nullable<Guid>, and no nullability flags are set.
                    Position = 8,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.DocumentStatusChange>)DocumentStatusChange,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.CreatedByUserId,
                    Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.DocumentStatusChange, global::System.Nullable<global::System.Guid>>
                {
                    // UpdatedByUserId pairs with CreatedByUserId. It is resolved on BaseDbEntity
                    // with the same binding flags and the same exact-type match.
                    Position = 9,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.DocumentStatusChange>)DocumentStatusChange,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.UpdatedByUserId,
                    Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.DocumentStatusChange, global::System.DateTime>
                {
                    // CreatedAt is a DateTime resolved on BaseDbEntity. Like ChangedAt, it carries
                    // both non-nullable flags because the type cannot hold null.
                    Position = 10,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.DocumentStatusChange>)DocumentStatusChange,
                    PropertyType = DateTime,
                    Getter = static obj => obj.CreatedAt,
                    Setter = static (ref obj, value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.DocumentStatusChange, global::System.DateTime>
                {
                    // UpdatedAt repeats the CreatedAt setup. For example, a consumer that reads
                    // this shape gets obj.UpdatedAt directly through the static getter, with no
                    // reflection involved.
                    Position = 11,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.DocumentStatusChange>)DocumentStatusChange,
                    PropertyType = DateTime,
                    Getter = static obj => obj.UpdatedAt,
                    Setter = static (ref obj, value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.DocumentStatusChange, bool>
                {
                    // IsDeleted is the last entry, at Position 12, and uses the provider's Boolean
                    // shape. Its reflection lookup passes typeof(bool), which must match the
                    // property's declared type exactly.
                    Position = 12,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.DocumentStatusChange>)DocumentStatusChange,
                    PropertyType = Boolean,
                    Getter = static obj => obj.IsDeleted,
                    Setter = static (ref obj, value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        /// <summary>
        /// Describes how to create a DocumentStatusChange: only through its parameterless
        /// constructor. EmptyArgumentState as the state type means no constructor arguments are
        /// gathered before creation, so property values are applied after the object exists.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_DocumentStatusChange()
        {
            // A new constructor shape is returned on each call. Like the property factory, this
            // method is meant to be supplied as a deferred factory rather than called eagerly.
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Entities.DocumentStatusChange, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // DefaultConstructor calls new directly, so creating an instance needs no
                // reflection. MethodBaseFactory looks up the parameterless instance constructor,
                // including non-public ones, only when someone asks for it; it returns null if no
                // such constructor exists.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.DocumentStatusChange>)DocumentStatusChange,
                DefaultConstructor = static () => new global::Bralebex.Core.Entities.DocumentStatusChange(),
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.Entities.DocumentStatusChange).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>Gets the <see cref="ITypeShape{T}" /> corresponding to <see cref="global::Bralebex.Core.Entities.DocumentType" />.</summary>
        public ITypeShape<global::Bralebex.Core.Entities.DocumentType> DocumentType => __DocumentType ?? __Init_Singleton(ref __DocumentType, __Create_DocumentType());
        /// <summary>
        /// Builds the DocumentType object shape and passes the property and constructor factories
        /// as method groups, so neither runs until the shape asks for them. Provider = this ties
        /// the shape to this provider for resolving related shapes. The DocumentType property just
        /// above returns the backing field once it is set; on first access it builds the shape here
        /// and then hands the result, with a reference to the field, to __Init_Singleton.
        /// </summary>
        private ITypeShape<global::Bralebex.Core.Entities.DocumentType> __Create_DocumentType() => new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Entities.DocumentType> { PropertiesFactory = __CreateProperties_DocumentType, ConstructorFactory = __CreateConstructor_DocumentType, Provider = this };
    }
}
