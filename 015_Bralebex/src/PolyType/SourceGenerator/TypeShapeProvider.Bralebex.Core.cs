/*
 * Supplies PolyType with shape descriptions of Bralebex.Core entities, so code working with shapes
 * can read, write and construct those entities through delegates. For PackSpecWarehouse, one
 * method builds the ordered array of property shapes and another builds a constructor shape around
 * the parameterless constructor. Each property shape holds static getter and setter delegates,
 * plus a reflection lookup that runs only when member metadata is requested. Every property shape
 * points back to the PackSpecWarehouse object shape and to its property type's shape through
 * members of this provider. The PackagingMaterialAllocation shape is exposed as a property whose
 * backing field is filled on first read.
 */
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Returns a new array on each call with ten entries. Position equals the array index for
        /// every entry, running from 0 to 9, so inserting an entry shifts the numbers of all later
        /// ones. The first four entries look up their member on PackSpecWarehouse and the last six
        /// look it up on BaseDbEntity.
        /// </summary>
        private PolyType.Abstractions.IPropertyShape[] __CreateProperties_PackSpecWarehouse()
        {
            return new PolyType.Abstractions.IPropertyShape[]
            {
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecWarehouse, System.Nullable<System.Guid>>()
                {
                    // Every entry follows this pattern. The getter and setter are static lambdas
                    // that take the object by ref and cast it to PackSpecWarehouse, so they
                    // capture nothing. GetProperty matches by name, by instance binding of either
                    // visibility, by exact property type and by an empty index list, so here it
                    // finds the non-indexed PackSpecId of type Guid?. If the property's name or
                    // type changed without this call changing, the lookup would return null.
                    Position = 0,
                    Name = "PackSpecId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecWarehouse>)PackSpecWarehouse,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.PackSpecWarehouse)obj).PackSpecId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.PackSpecWarehouse)obj).PackSpecId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.PackSpecWarehouse).GetProperty("PackSpecId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecWarehouse, System.Nullable<System.Guid>>()
                {
                    // LocationId uses the provider's Nullable_Guid member as its property type.
                    // PackSpecId, Id, CreatedByUserId and UpdatedByUserId use it too, so all five
                    // Guid? entries point at the same member.
                    Position = 1,
                    Name = "LocationId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecWarehouse>)PackSpecWarehouse,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.PackSpecWarehouse)obj).LocationId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.PackSpecWarehouse)obj).LocationId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.PackSpecWarehouse).GetProperty("LocationId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecWarehouse, Bralebex.Core.Entities.PackSpec>()
                {
                    // PropertyType = PackSpec reads the provider's PackSpec member, which is a
                    // shape. Inside the getter and setter lambdas, PackSpec is the entity's own
                    // property. The nullability flags are left at their defaults for this
                    // reference-typed entry.
                    Position = 2,
                    Name = "PackSpec",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecWarehouse>)PackSpecWarehouse,
                    PropertyType = PackSpec,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.PackSpecWarehouse)obj).PackSpec,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.PackSpecWarehouse)obj).PackSpec = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.PackSpecWarehouse).GetProperty("PackSpec", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Bralebex.Core.Entities.PackSpec), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecWarehouse, Bralebex.Core.Entities.Location>()
                {
                    // Location mirrors PackSpec: its shape comes from the provider's Location
                    // member, and it sets no nullability flags, unlike the DateTime and bool
                    // entries below.
                    Position = 3,
                    Name = "Location",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecWarehouse>)PackSpecWarehouse,
                    PropertyType = Location,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.PackSpecWarehouse)obj).Location,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.PackSpecWarehouse)obj).Location = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.PackSpecWarehouse).GetProperty("Location", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Bralebex.Core.Entities.Location), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecWarehouse, System.Nullable<System.Guid>>()
                {
                    // From Id onward, MemberInfoFactory searches typeof(BaseDbEntity) instead of
                    // PackSpecWarehouse, so these members must exist on BaseDbEntity for the
                    // lookup to succeed. The getter and setter still go through a
                    // PackSpecWarehouse cast.
                    Position = 4,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecWarehouse>)PackSpecWarehouse,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.PackSpecWarehouse)obj).Id,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.PackSpecWarehouse)obj).Id = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecWarehouse, System.Nullable<System.Guid>>()
                {
                    // CreatedByUserId matches the Id entry except for Name, Position and the
                    // member the lambdas touch. Its reflection lookup also targets BaseDbEntity
                    // with type Guid?.
                    Position = 5,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecWarehouse>)PackSpecWarehouse,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.PackSpecWarehouse)obj).CreatedByUserId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.PackSpecWarehouse)obj).CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecWarehouse, System.Nullable<System.Guid>>()
                {
                    // UpdatedByUserId at Position 6 is the last Guid? entry; the three entries
                    // after it have value types.
                    Position = 6,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecWarehouse>)PackSpecWarehouse,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.PackSpecWarehouse)obj).UpdatedByUserId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.PackSpecWarehouse)obj).UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecWarehouse, System.DateTime>()
                {
                    // CreatedAt is a DateTime, a value type that cannot hold null, and it is the
                    // first entry to set IsGetterNonNullable and IsSetterNonNullable to true. The
                    // Guid? entries leave both flags unset because their values can be null.
                    Position = 7,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecWarehouse>)PackSpecWarehouse,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.PackSpecWarehouse)obj).CreatedAt,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.PackSpecWarehouse)obj).CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecWarehouse, System.DateTime>()
                {
                    // UpdatedAt repeats CreatedAt at Position 8, with the same DateTime shape
                    // member, the same BaseDbEntity lookup and the same non-nullable flags.
                    Position = 8,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecWarehouse>)PackSpecWarehouse,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.PackSpecWarehouse)obj).UpdatedAt,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.PackSpecWarehouse)obj).UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.PackSpecWarehouse, bool>()
                {
                    // IsDeleted is the last entry, at Position 9. Its reflection lookup filters on
                    // typeof(bool), and like the DateTime entries it is marked non-nullable on
                    // both getter and setter.
                    Position = 9,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecWarehouse>)PackSpecWarehouse,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.PackSpecWarehouse)obj).IsDeleted,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.PackSpecWarehouse)obj).IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }
        /// <summary>
        /// Uses EmptyArgumentState as the argument state type because the constructor takes no
        /// parameters. Member values are then reached only through the property setters built
        /// above. A new shape object is returned on each call.
        /// </summary>
        private PolyType.Abstractions.IConstructorShape __CreateConstructor_PackSpecWarehouse()
        {
            return new PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Entities.PackSpecWarehouse, PolyType.SourceGenModel.EmptyArgumentState>()
                {
                    // This cast, like the one in each property entry, requires the provider's
                    // PackSpecWarehouse member to be an object type shape; otherwise it throws
                    // InvalidCastException. DefaultConstructor calls new PackSpecWarehouse()
                    // directly, while MethodBaseFactory looks up the same parameterless instance
                    // constructor, of either visibility, only when asked.
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.PackSpecWarehouse>)PackSpecWarehouse,
                    DefaultConstructor = () => new global::Bralebex.Core.Entities.PackSpecWarehouse(),
                    MethodBaseFactory = static () => typeof(global::Bralebex.Core.Entities.PackSpecWarehouse).GetConstructor(global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    IsPublic = true,
                };
        }
        /// <summary>Gets the <see cref="ITypeShape"/> for the <c>Bralebex.Core.Entities.PackagingMaterialAllocation</c> type.</summary>
        public ITypeShape<global::Bralebex.Core.Entities.PackagingMaterialAllocation> PackagingMaterialAllocation { get => __PackagingMaterialAllocation ?? __Init_Singleton(ref __PackagingMaterialAllocation, __Create_PackagingMaterialAllocation()); }
        /// <summary>
        /// Builds the PackagingMaterialAllocation object shape that the property above stores. The
        /// getter returns the backing field when it is non-null. This method runs only while the
        /// field is still null, because ?? evaluates its right side only in that case.
        /// </summary>
        private ITypeShape<global::Bralebex.Core.Entities.PackagingMaterialAllocation> __Create_PackagingMaterialAllocation() => new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Entities.PackagingMaterialAllocation>()
        {
            // Provider = this ties the shape back to this provider. The two factories are passed
            // as method groups rather than called, so the property and constructor shapes for
            // PackagingMaterialAllocation are not built when this object shape is created.
            Provider = this,
            PropertiesFactory = __CreateProperties_PackagingMaterialAllocation,
            ConstructorFactory = __CreateConstructor_PackagingMaterialAllocation,
        };
    }
}
