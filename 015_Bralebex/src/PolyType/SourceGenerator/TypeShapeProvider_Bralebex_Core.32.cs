/*
 * Describes the Role and RoleFilter types, plus the constructor of ReportFile, to PolyType as
 * source-generated shapes. The Role and RoleFilter properties cache an object shape that holds its
 * property and constructor factories as delegates, so those lists are built only when the shape
 * asks for them. Each property shape pairs a position and name with typed getter and setter
 * lambdas and a reflection lookup. Each one links back to its declaring type through the cached
 * shape properties and to its value type through sibling shapes such as String, Boolean or
 * List_UserRole, so this provider is the shared registry. The four Role properties marked
 * NotMapped get no setter and carry an attribute factory.
 */
#nullable enable

namespace PolyType.SourceGenerator
{
    /// <summary>
    /// Provides <see cref="global::PolyType.ITypeShape" /> and
    /// <see cref="global::PolyType.ITypeShape{T}" /> instances for types
    /// marked with the <see cref="global::PolyType.GenerateShapeAttribute" />
    /// in <see cref="global::PolyType.ITypeShapeProvider" /> form.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Bralebex_Core :
        global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the constructor shape for ReportFile around its parameterless constructor.
        /// EmptyArgumentState means construction needs no argument buffer, so callers create an
        /// instance directly through DefaultConstructor.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_ReportFile()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Entities.ReportFile, global::PolyType.SourceGenModel.EmptyArgumentState>()
            {
                // Reads the provider's ReportFile property and narrows it to the object-shape
                // interface. The cast holds as long as that property yields an object type shape.
                // It runs when this method is called, not when the type shape is created, so it
                // does not re-enter shape creation.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ReportFile>)ReportFile,
                DefaultConstructor = () => new global::Bralebex.Core.Entities.ReportFile(),
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.Entities.ReportFile).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Provides a <see cref="global::PolyType.ITypeShape{T}" /> instance for
        /// <see cref="global::Bralebex.Core.Entities.Role" />.
        /// </summary>
        public global::PolyType.ITypeShape<global::Bralebex.Core.Entities.Role> Role => __Role ?? __Init_Singleton(ref __Role, __Create_Role());
        /// <summary>
        /// Runs when the Role property finds its cache field empty. It is evaluated as an argument
        /// before __Init_Singleton, so anything here that read Role again would find the field
        /// still unset and recurse back into this method.
        /// </summary>
        private global::PolyType.ITypeShape<global::Bralebex.Core.Entities.Role> __Create_Role()
        {
            var typeShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Entities.Role>
            {
                // These are method groups stored as delegates, not calls. Property and constructor
                // shapes cast Role for DeclaringType, and running them here, before the cache
                // field is assigned, would recurse endlessly.
                PropertiesFactory = __CreateProperties_Role,
                ConstructorFactory = __CreateConstructor_Role,
            };

            // Ties the new shape to this provider instance before it is handed back to be cached.
            typeShape.Provider = this;
            return typeShape;
        }
        /// <summary>
        /// Returns a new array on every call, listing Role's sixteen properties in Position order 0
        /// to 15, which matches their index in the array. Evaluating the initializers reads the
        /// Role, String, Boolean, Int32, DateTime, Nullable_Guid and list shape properties, so
        /// building this list also obtains those sibling shapes.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_Role()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Role, string>
                {
                    // Name is a non-nullable string, so both nullability flags are set. The
                    // setter's null-forgiving operator only silences the compiler warning; it does
                    // not stop a null from being stored at run time.
                    Position = 0,
                    Name = "Name",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Role>)Role,
                    PropertyType = String,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Role)obj).Name,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Role)obj).Name = value!,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Role).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Role, bool>
                {
                    // Value-type bool properties such as IsActive and IsSystemRole cannot hold
                    // null, so both non-null flags are set and the setter needs no null-forgiving
                    // operator.
                    Position = 1,
                    Name = "IsActive",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Role>)Role,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Role)obj).IsActive,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Role)obj).IsActive = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Role).GetProperty("IsActive", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Role, bool>
                {
                    Position = 2,
                    Name = "IsSystemRole",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Role>)Role,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Role)obj).IsSystemRole,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Role)obj).IsSystemRole = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Role).GetProperty("IsSystemRole", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Role, bool>
                {
                    // HasAllPermissions follows the same bool pattern, with a public getter and
                    // setter. The getter and setter lambdas are static and cast the by-ref object
                    // to Role on every access.
                    Position = 3,
                    Name = "HasAllPermissions",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Role>)Role,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Role)obj).HasAllPermissions,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Role)obj).HasAllPermissions = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Role).GetProperty("HasAllPermissions", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Role, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.UserRole>>
                {
                    // Unlike the scalar properties, UserRoles sets neither non-null flag, so the
                    // shape does not promise a non-null list on read or write. It still has a
                    // public getter and setter, so a deserializer can replace the whole list.
                    Position = 4,
                    Name = "UserRoles",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Role>)Role,
                    PropertyType = List_UserRole,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Role)obj).UserRoles,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Role)obj).UserRoles = value!,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Role).GetProperty("UserRoles", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.UserRole>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Role, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.RolePermission>>
                {
                    // RolePermissions mirrors UserRoles: both are writable list properties. Their
                    // element shapes come from the List_RolePermission and List_UserRole sibling
                    // properties.
                    Position = 5,
                    Name = "RolePermissions",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Role>)Role,
                    PropertyType = List_RolePermission,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Role)obj).RolePermissions,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Role)obj).RolePermissions = value!,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Role).GetProperty("RolePermissions", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.RolePermission>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Role, global::System.Collections.Generic.List<global::Bralebex.Core.ValueObjects.Permission>>
                {
                    // Permissions has a getter but no setter, so consumers of this shape can read
                    // it but never assign it. Its AttributeFactory reports a NotMapped attribute
                    // declared on the property itself.
                    Position = 6,
                    Name = "Permissions",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Role>)Role,
                    PropertyType = List_Permission,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Role)obj).Permissions,
                    AttributeFactory = __AttributeFactory_Role_Permissions,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Role).GetProperty("Permissions", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.ValueObjects.Permission>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Role, int>
                {
                    // PermissionCount is read-only like Permissions and also carries NotMapped.
                    // Because it is an int, its getter is flagged non-nullable.
                    Position = 7,
                    Name = "PermissionCount",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Role>)Role,
                    PropertyType = Int32,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Role)obj).PermissionCount,
                    AttributeFactory = __AttributeFactory_Role_PermissionCount,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Role).GetProperty("PermissionCount", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Role, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.User>>
                {
                    // Users is another getter-only NotMapped list property. It resolves its
                    // element shape through List_User and sets no non-null flag.
                    Position = 8,
                    Name = "Users",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Role>)Role,
                    PropertyType = List_User,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Role)obj).Users,
                    AttributeFactory = __AttributeFactory_Role_Users,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Role).GetProperty("Users", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.User>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Role, string>
                {
                    // UsersStr is a getter-only NotMapped string, and its getter is flagged
                    // non-nullable. With no setter, any value read from it cannot be written back
                    // through this shape.
                    Position = 9,
                    Name = "UsersStr",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Role>)Role,
                    PropertyType = String,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Role)obj).UsersStr,
                    AttributeFactory = __AttributeFactory_Role_UsersStr,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.Role).GetProperty("UsersStr", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Role, global::System.Guid?>
                {
                    // From Id on, the properties are looked up by reflection on BaseDbEntity
                    // rather than Role. They are treated as declared there, while the getter and
                    // setter still cast the instance to Role. Id is a Guid?, so neither non-null
                    // flag is set.
                    Position = 10,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Role>)Role,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Role)obj).Id,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Role)obj).Id = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Role, global::System.Guid?>
                {
                    // CreatedByUserId and UpdatedByUserId share the Nullable_Guid shape and are
                    // writable. Being nullable, they carry no non-null flags.
                    Position = 11,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Role>)Role,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Role)obj).CreatedByUserId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Role)obj).CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Role, global::System.Guid?>
                {
                    Position = 12,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Role>)Role,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Role)obj).UpdatedByUserId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Role)obj).UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Role, global::System.DateTime>
                {
                    // CreatedAt and UpdatedAt are DateTime values from BaseDbEntity, so both
                    // nullability flags are set and the setters assign the value without a
                    // null-forgiving operator.
                    Position = 13,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Role>)Role,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Role)obj).CreatedAt,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Role)obj).CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Role, global::System.DateTime>
                {
                    Position = 14,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Role>)Role,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Role)obj).UpdatedAt,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Role)obj).UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.Role, bool>
                {
                    // IsDeleted is the last entry, at Position 15. Adding a property means
                    // extending the positions in sequence so they keep matching the array order.
                    Position = 15,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Role>)Role,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.Role)obj).IsDeleted,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.Role)obj).IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }

        /// <summary>
        /// Builds the attribute list for Role.Permissions as a fresh array on each call. It holds a
        /// single new NotMappedAttribute, and IsInherited false marks it as declared directly on
        /// the property rather than inherited.
        /// </summary>
        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_Role_Permissions()
        {
            return new global::PolyType.SourceGenModel.SourceGenAttributeInfo[]
            {
                new global::PolyType.SourceGenModel.SourceGenAttributeInfo{Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(), IsInherited = false},
            };
        }

        /// <summary>
        /// Same single NotMapped entry, built for PermissionCount. Each call allocates its own
        /// array and attribute instance, so callers cannot share state through the result.
        /// </summary>
        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_Role_PermissionCount()
        {
            return new global::PolyType.SourceGenModel.SourceGenAttributeInfo[]
            {
                new global::PolyType.SourceGenModel.SourceGenAttributeInfo{Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(), IsInherited = false},
            };
        }

        /// <summary>
        /// Attribute list for Role.Users, again a single non-inherited NotMappedAttribute.
        /// </summary>
        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_Role_Users()
        {
            return new global::PolyType.SourceGenModel.SourceGenAttributeInfo[]
            {
                new global::PolyType.SourceGenModel.SourceGenAttributeInfo{Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(), IsInherited = false},
            };
        }

        /// <summary>
        /// Attribute list for Role.UsersStr, the last of the four getter-only NotMapped properties
        /// on Role.
        /// </summary>
        private static global::PolyType.SourceGenModel.SourceGenAttributeInfo[] __AttributeFactory_Role_UsersStr()
        {
            return new global::PolyType.SourceGenModel.SourceGenAttributeInfo[]
            {
                new global::PolyType.SourceGenModel.SourceGenAttributeInfo{Attribute = new global::System.ComponentModel.DataAnnotations.Schema.NotMappedAttribute(), IsInherited = false},
            };
        }
        /// <summary>
        /// Builds Role's constructor shape, invoked through the ConstructorFactory delegate set in
        /// __Create_Role. The Role cast below is evaluated only when this runs, which is after the
        /// cached shape exists.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_Role()
        {
            // The reflection lookup asks for a constructor with no parameters, public or not.
            // GetConstructor returns null when no such constructor matches, while
            // DefaultConstructor calls the constructor directly.
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Entities.Role, global::PolyType.SourceGenModel.EmptyArgumentState>()
            {
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.Role>)Role,
                DefaultConstructor = () => new global::Bralebex.Core.Entities.Role(),
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.Entities.Role).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Provides a <see cref="global::PolyType.ITypeShape{T}" /> instance for
        /// <see cref="global::Bralebex.Core.Filters.RoleFilter" />.
        /// </summary>
        public global::PolyType.ITypeShape<global::Bralebex.Core.Filters.RoleFilter> RoleFilter => __RoleFilter ?? __Init_Singleton(ref __RoleFilter, __Create_RoleFilter());
        /// <summary>
        /// Creates the RoleFilter object shape on first access of the RoleFilter property. Its
        /// factories are deferred delegates for the same recursion reason as in __Create_Role.
        /// </summary>
        private global::PolyType.ITypeShape<global::Bralebex.Core.Filters.RoleFilter> __Create_RoleFilter()
        {
            var typeShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Filters.RoleFilter>
            {
                PropertiesFactory = __CreateProperties_RoleFilter,
                ConstructorFactory = __CreateConstructor_RoleFilter,
            };

            // Links the RoleFilter shape to this provider before it is returned for caching.
            typeShape.Provider = this;
            return typeShape;
        }
        /// <summary>
        /// RoleFilter exposes a single property, so this array has one entry at Position 0.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_RoleFilter()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Filters.RoleFilter, bool?>
                {
                    // IsActive here is a bool?, resolved through the Nullable_Boolean shape, so
                    // neither non-null flag is set. Assigning null through the setter is allowed
                    // and leaves the filter value unset.
                    Position = 0,
                    Name = "IsActive",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Filters.RoleFilter>)RoleFilter,
                    PropertyType = Nullable_Boolean,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Filters.RoleFilter)obj).IsActive,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Filters.RoleFilter)obj).IsActive = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Filters.RoleFilter).GetProperty("IsActive", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
            };
        }
    }
}
#nullable disable
