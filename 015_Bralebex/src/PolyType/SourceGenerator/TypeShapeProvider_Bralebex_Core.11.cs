/*
 * Describes the shape of the EggSize entity and begins the shape of the Employee entity for a
 * source-generated type shape provider, so PolyType-based code can read, write and build these
 * objects without reflecting over members at runtime. EggSize gets twelve property shapes and a
 * parameterless constructor shape, each pointing back to the provider's EggSize shape through
 * DeclaringType. The Employee accessor caches its shape in a backing field on first use. Its
 * properties and constructor are supplied as factory delegates, so they are only built when the
 * shape asks for them.
 */
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds a new array of twelve property shapes on each call, ordered by Position 0 through
        /// 11. The first six are EggSize's own properties and the last six are inherited from
        /// BaseDbEntity. Getter and setter lambdas are static and take the instance by ref, so they
        /// capture no state. They read or assign the member directly and leave any null handling to
        /// the property itself.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_EggSize()
            => new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggSize, string>
                {
                    // Position matches the entry's index in this array. Keep the two in step if
                    // you add, remove or reorder entries. The cast on DeclaringType throws
                    // InvalidCastException if this.EggSize is not an object type shape.
                    Position = 0,
                    Name = "Code",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggSize>)this.EggSize,
                    PropertyType = this.String,
                    Getter = static (ref obj) => obj.Code,
                    Setter = static (ref obj, value) => obj.Code = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.EggSize).GetProperty("Code", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggSize, string>
                {
                    // Same pattern as Code, but bound to Name. The non-nullable flags tell
                    // consumers that both reading and writing are expected to carry a non-null
                    // string.
                    Position = 1,
                    Name = "Name",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggSize>)this.EggSize,
                    PropertyType = this.String,
                    Getter = static (ref obj) => obj.Name,
                    Setter = static (ref obj, value) => obj.Name = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.EggSize).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggSize, string>
                {
                    // Description follows the same non-nullable read and write flags as Code and
                    // Name, with position 2.
                    Position = 2,
                    Name = "Description",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggSize>)this.EggSize,
                    PropertyType = this.String,
                    Getter = static (ref obj) => obj.Description,
                    Setter = static (ref obj, value) => obj.Description = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.EggSize).GetProperty("Description", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggSize, decimal>
                {
                    // MinWeight is a plain decimal value type, so the non-nullable flags hold
                    // trivially. The MemberInfoFactory looks up the property by name, by exact
                    // return type typeof(decimal) and by an empty index-parameter list, and it
                    // only runs when the delegate is invoked.
                    Position = 3,
                    Name = "MinWeight",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggSize>)this.EggSize,
                    PropertyType = this.Decimal,
                    Getter = static (ref obj) => obj.MinWeight,
                    Setter = static (ref obj, value) => obj.MinWeight = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.EggSize).GetProperty("MinWeight", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggSize, decimal?>
                {
                    // MaxWeight is decimal? and sets no nullability flags, so they keep their
                    // default values. A null here is a legitimate value, not a broken invariant.
                    Position = 4,
                    Name = "MaxWeight",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggSize>)this.EggSize,
                    PropertyType = this.Nullable_Decimal,
                    Getter = static (ref obj) => obj.MaxWeight,
                    Setter = static (ref obj, value) => obj.MaxWeight = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.EggSize).GetProperty("MaxWeight", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggSize, string>
                {
                    // Label has a Getter but no Setter and no setter flags, so consumers of this
                    // shape can read Label but have no way to assign it. Deserializing an EggSize
                    // through this shape leaves Label to whatever the object computes or
                    // initialises itself.
                    Position = 5,
                    Name = "Label",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggSize>)this.EggSize,
                    PropertyType = this.String,
                    Getter = static (ref obj) => obj.Label,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.EggSize).GetProperty("Label", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggSize, global::System.Guid?>
                {
                    // From here on, MemberInfoFactory reflects on BaseDbEntity rather than
                    // EggSize, because these properties are declared on the base class. The Getter
                    // and Setter still go through an EggSize reference. Id is Guid? with no
                    // nullability flags, so null is allowed in both directions.
                    Position = 6,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggSize>)this.EggSize,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => obj.Id,
                    Setter = static (ref obj, value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggSize, global::System.Guid?>
                {
                    // CreatedByUserId, like Id, is a nullable Guid resolved on BaseDbEntity, with
                    // position 7 and no nullability flags.
                    Position = 7,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggSize>)this.EggSize,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => obj.CreatedByUserId,
                    Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggSize, global::System.Guid?>
                {
                    // UpdatedByUserId mirrors CreatedByUserId at position 8. Both are read and
                    // write, and both can hold null.
                    Position = 8,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggSize>)this.EggSize,
                    PropertyType = this.Nullable_Guid,
                    Getter = static (ref obj) => obj.UpdatedByUserId,
                    Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggSize, global::System.DateTime>
                {
                    // CreatedAt is a non-nullable DateTime, so a missing value cannot be written
                    // as null. Any DateTimeKind or default value handling is left to the property
                    // itself.
                    Position = 9,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggSize>)this.EggSize,
                    PropertyType = this.DateTime,
                    Getter = static (ref obj) => obj.CreatedAt,
                    Setter = static (ref obj, value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggSize, global::System.DateTime>
                {
                    // UpdatedAt has the same DateTime type and non-nullable flags as CreatedAt. It
                    // is the tenth entry, at index 10.
                    Position = 10,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggSize>)this.EggSize,
                    PropertyType = this.DateTime,
                    Getter = static (ref obj) => obj.UpdatedAt,
                    Setter = static (ref obj, value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggSize, bool>
                {
                    // IsDeleted is the last entry, so the array length is 12. It is a bool with
                    // public get and set, resolved through BaseDbEntity.
                    Position = 11,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggSize>)this.EggSize,
                    PropertyType = this.Boolean,
                    Getter = static (ref obj) => obj.IsDeleted,
                    Setter = static (ref obj, value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true
                },
            };
        /// <summary>
        /// Describes how to create an EggSize with no arguments. EmptyArgumentState means no
        /// constructor parameters are collected. Callers obtain an instance from DefaultConstructor
        /// and then fill it through the property setters above.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_EggSize()
            => new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Entities.EggSize, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // DefaultConstructor calls new EggSize() directly. MethodBaseFactory reflects the
                // parameterless instance constructor, public or non-public, only when asked.
                // IsPublic records that this constructor is public.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggSize>)this.EggSize,
                DefaultConstructor = static () => new global::Bralebex.Core.Entities.EggSize(),
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.Entities.EggSize).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        /// <summary>
        /// Returns the cached shape when __Employee is already set. Otherwise it builds a fresh
        /// shape with __Create_Employee and passes it, together with a ref to the field, to
        /// __Init_Singleton, and returns that call's result. Because __Create_Employee is evaluated
        /// before __Init_Singleton runs, concurrent first calls may each build a shape. Which
        /// instance ends up stored is decided by __Init_Singleton.
        /// </summary>
        public global::PolyType.Abstractions.ITypeShape<global::Bralebex.Core.Entities.Employee> Employee => this.__Employee ?? this.__Init_Singleton<global::PolyType.Abstractions.ITypeShape<global::Bralebex.Core.Entities.Employee>>(ref this.__Employee, this.__Create_Employee());
        /// <summary>
        /// Creates the object shape for Employee with this provider as its owner. Only method-group
        /// delegates are stored for properties and the constructor, so creating this shape does not
        /// yet run __CreateProperties_Employee or __CreateConstructor_Employee.
        /// </summary>
        private global::PolyType.Abstractions.ITypeShape<global::Bralebex.Core.Entities.Employee> __Create_Employee()
            => new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Entities.Employee>
            {
                // Provider = this links the shape back to this provider instance. Passing the
                // factories as delegates rather than their results defers building the member
                // shapes. Those members reach back to the provider for their DeclaringType, so
                // building them eagerly here would need the Employee shape before its accessor has
                // finished storing it.
                Provider = this,
                PropertiesFactory = this.__CreateProperties_Employee,
                ConstructorFactory = this.__CreateConstructor_Employee,
            };
    }
}
