/*
 * Describes the EggDefect and EggGrade entity classes to PolyType as object shapes. Each member
 * gets an ordered property shape with typed getter and setter delegates, nullability flags and a
 * deferred reflection lookup, and each type gets a constructor shape that calls its parameterless
 * constructor. For EggGrade, the public EggGrade property keeps the object shape in __EggGrade and
 * builds it through __Create_EggGrade. That method wires in __CreateProperties_EggGrade and
 * __CreateConstructor_EggGrade as factories instead of running them. Those factories read EggGrade
 * back to fill DeclaringType, and the EggDefect builders follow the same pattern against the
 * EggDefect property.
 */
using PolyType;

namespace PolyType.SourceGenerator
{
    /// <summary>
    /// Provides generated shapes for all public or accessible types marked with the <see cref="global::PolyType.GenerateShapeAttribute"/>.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Starts out null. The EggGrade getter returns this field directly whenever it is
        /// non-null, and only otherwise calls __Create_EggGrade and passes the result with this
        /// field by ref to __Init_Singleton.
        /// </summary>
        private ITypeShape<global::Bralebex.Core.Entities.EggGrade>? __EggGrade;
        /// <summary>
        /// Builds the eight property shapes of EggDefect: Code and Name first, then Id, the two
        /// user ids, the two timestamps and IsDeleted, which the reflection lookups resolve on
        /// BaseDbEntity. A new array and new shape objects are made on every call, so any caching
        /// has to happen outside this method.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_EggDefect()
        {
            // Array order matches each entry's Position, 0 through 7. Inserting or removing an
            // entry means renumbering every later Position so that index and Position stay equal.
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggDefect, string>
                {
                    // Code is a string with both non-null flags set. The null-forgiving operator
                    // in the setter only silences the compiler's nullable warning and adds no null
                    // check of its own.
                    Position = 0,
                    Name = "Code",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggDefect>)EggDefect,
                    PropertyType = String,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.EggDefect)obj).Code,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.EggDefect)obj).Code = value!,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.EggDefect).GetProperty("Code", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggDefect, string>
                {
                    // Name is shaped exactly like Code. Its reflection lookup demands a string
                    // return type, so if the property's type on EggDefect changes, GetProperty
                    // finds no match and MemberInfoFactory returns null.
                    Position = 1,
                    Name = "Name",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggDefect>)EggDefect,
                    PropertyType = String,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.EggDefect)obj).Name,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.EggDefect)obj).Name = value!,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.EggDefect).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggDefect, global::System.Guid?>
                {
                    // Id is a nullable Guid, so neither non-null flag is set and the setter
                    // assigns value without the null-forgiving operator. Its MemberInfoFactory
                    // searches BaseDbEntity rather than EggDefect.
                    Position = 2,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggDefect>)EggDefect,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.EggDefect)obj).Id,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.EggDefect)obj).Id = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggDefect, global::System.Guid?>
                {
                    // CreatedByUserId follows the Id pattern: nullable Guid, no non-null flags,
                    // and a lookup on BaseDbEntity. The Instance, Public and NonPublic flags mean
                    // a non-public property of that name and type would still match.
                    Position = 3,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggDefect>)EggDefect,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.EggDefect)obj).CreatedByUserId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.EggDefect)obj).CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggDefect, global::System.Guid?>
                {
                    // UpdatedByUserId is shaped like CreatedByUserId at the next Position. The
                    // lambdas are static and capture nothing; each one only casts obj and reads or
                    // writes the one member.
                    Position = 4,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggDefect>)EggDefect,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.EggDefect)obj).UpdatedByUserId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.EggDefect)obj).UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggDefect, global::System.DateTime>
                {
                    // CreatedAt is a DateTime, a value type that cannot hold null, so both
                    // non-null flags are set. The lookup passes typeof(DateTime) as the required
                    // return type.
                    Position = 5,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggDefect>)EggDefect,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.EggDefect)obj).CreatedAt,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.EggDefect)obj).CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggDefect, global::System.DateTime>
                {
                    // UpdatedAt repeats the CreatedAt pattern at Position 6 and is also resolved
                    // on BaseDbEntity.
                    Position = 6,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggDefect>)EggDefect,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.EggDefect)obj).UpdatedAt,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.EggDefect)obj).UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggDefect, bool>
                {
                    // IsDeleted is the last entry, and its Position 7 equals the array's final
                    // index. Like DateTime, bool gets both non-null flags.
                    Position = 7,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggDefect>)EggDefect,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.EggDefect)obj).IsDeleted,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.EggDefect)obj).IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                }
            };
        }

        /// <summary>
        /// Builds the constructor shape for EggDefect. The EmptyArgumentState type argument goes
        /// with the parameterless DefaultConstructor delegate, which simply calls new EggDefect().
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_EggDefect()
        {
            // A fresh shape object is returned on each call; nothing in this method stores it.
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Entities.EggDefect, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // Reads the EggDefect property and casts its shape to IObjectTypeShape<EggDefect>.
                // That cast throws InvalidCastException if the property yields a shape that does
                // not implement that interface.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggDefect>)EggDefect,
                DefaultConstructor = static () => new global::Bralebex.Core.Entities.EggDefect(),
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.Entities.EggDefect).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Gets an instance of the source-generated <see cref="global::Bralebex.Core.Entities.EggGrade"/> type shape.
        /// </summary>
        public ITypeShape<global::Bralebex.Core.Entities.EggGrade> EggGrade => __EggGrade ?? __Init_Singleton<ITypeShape<global::Bralebex.Core.Entities.EggGrade>>(ref __EggGrade, __Create_EggGrade());
        /// <summary>
        /// Builds the EggGrade object shape that the EggGrade getter hands to __Init_Singleton.
        /// Only the type shape itself is created here; its property and constructor shapes come
        /// later from the two factories it is given.
        /// </summary>
        private ITypeShape<global::Bralebex.Core.Entities.EggGrade> __Create_EggGrade()
        {
            // The initializer stores only the two factory delegates, so no property or constructor
            // shapes exist at this point.
            var typeShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Entities.EggGrade>
            {
                // These are method groups assigned, not invoked. Both factories read EggGrade for
                // DeclaringType, and calling them here would re-enter the getter while __EggGrade
                // is still null, starting another __Create_EggGrade call each time.
                PropertiesFactory = __CreateProperties_EggGrade,
                ConstructorFactory = __CreateConstructor_EggGrade,
            };

            // Provider is set after the object initializer, linking the shape to this provider
            // instance before anything else can see it.
            typeShape.Provider = this;
            // This return value is what the EggGrade getter passes to __Init_Singleton together
            // with the __EggGrade field.
            return typeShape;
        }

        /// <summary>
        /// Builds the ten EggGrade property shapes: Code, Name, Description and Products looked up
        /// on EggGrade, then the six members looked up on BaseDbEntity. The BaseDbEntity members
        /// have the same order, types and flags as in the EggDefect list; a new array is made on
        /// each call.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_EggGrade()
        {
            // Positions run 0 through 9 and equal each entry's array index. Four EggGrade members
            // come first, so every BaseDbEntity member sits two places later than in EggDefect;
            // for example, Id is 4 here and 2 there.
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGrade, string>
                {
                    // Code resolves its reflection info on EggGrade itself, unlike the later
                    // members. It is a string with both non-null flags set.
                    Position = 0,
                    Name = "Code",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGrade>)EggGrade,
                    PropertyType = String,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.EggGrade)obj).Code,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.EggGrade)obj).Code = value!,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.EggGrade).GetProperty("Code", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGrade, string>
                {
                    // Name, like Code, is a string read and written through a cast of obj to
                    // EggGrade, with both non-null flags.
                    Position = 1,
                    Name = "Name",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGrade>)EggGrade,
                    PropertyType = String,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.EggGrade)obj).Name,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.EggGrade)obj).Name = value!,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.EggGrade).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGrade, string>
                {
                    // Description is the one string member that EggDefect lacks. It carries the
                    // same non-null flags as Code and Name.
                    Position = 2,
                    Name = "Description",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGrade>)EggGrade,
                    PropertyType = String,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.EggGrade)obj).Description,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.EggGrade)obj).Description = value!,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.EggGrade).GetProperty("Description", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGrade, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Product>>
                {
                    // Products holds a List<Product>, and its type shape comes from List_Product.
                    // Unlike the strings it carries neither non-null flag, and its reflection
                    // lookup requires the exact List<Product> return type.
                    Position = 3,
                    Name = "Products",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGrade>)EggGrade,
                    PropertyType = List_Product,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.EggGrade)obj).Products,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.EggGrade)obj).Products = value!,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.EggGrade).GetProperty("Products", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Product>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGrade, global::System.Guid?>
                {
                    // From here on, members are resolved on BaseDbEntity and match the EggDefect
                    // entries apart from Position. Id is a nullable Guid with no non-null flags.
                    Position = 4,
                    Name = "Id",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGrade>)EggGrade,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.EggGrade)obj).Id,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.EggGrade)obj).Id = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGrade, global::System.Guid?>
                {
                    // CreatedByUserId, at Position 5, is a nullable Guid shaped through
                    // Nullable_Guid, like Id.
                    Position = 5,
                    Name = "CreatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGrade>)EggGrade,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.EggGrade)obj).CreatedByUserId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.EggGrade)obj).CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGrade, global::System.Guid?>
                {
                    // UpdatedByUserId is at Position 6. Its static lambdas capture no state and
                    // only cast obj before reading or assigning the member.
                    Position = 6,
                    Name = "UpdatedByUserId",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGrade>)EggGrade,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.EggGrade)obj).UpdatedByUserId,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.EggGrade)obj).UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.Guid?), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGrade, global::System.DateTime>
                {
                    // CreatedAt is a DateTime, which can never be null, hence both non-null flags.
                    Position = 7,
                    Name = "CreatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGrade>)EggGrade,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.EggGrade)obj).CreatedAt,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.EggGrade)obj).CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGrade, global::System.DateTime>
                {
                    // UpdatedAt, at Position 8, matches CreatedAt in type, flags and reflection
                    // lookup.
                    Position = 8,
                    Name = "UpdatedAt",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGrade>)EggGrade,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.EggGrade)obj).UpdatedAt,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.EggGrade)obj).UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.EggGrade, bool>
                {
                    // IsDeleted closes the array at Position 9, the last index of the ten entries.
                    Position = 9,
                    Name = "IsDeleted",
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGrade>)EggGrade,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => ((global::Bralebex.Core.Entities.EggGrade)obj).IsDeleted,
                    Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.EggGrade)obj).IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                }
            };
        }

        /// <summary>
        /// Builds the EggGrade constructor shape the same way as for EggDefect. The
        /// EmptyArgumentState type argument goes with a constructor that takes no arguments.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_EggGrade()
        {
            // MethodBaseFactory defers reflection until it is called and searches public and
            // non-public instance constructors for a parameterless one. GetConstructor returns
            // null when none matches.
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Entities.EggGrade, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // Reads the EggGrade getter, which runs __Create_EggGrade first if __EggGrade is
                // still null. The cast needs the resulting shape to implement
                // IObjectTypeShape<EggGrade>; otherwise it throws InvalidCastException.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.EggGrade>)EggGrade,
                DefaultConstructor = static () => new global::Bralebex.Core.Entities.EggGrade(),
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.Entities.EggGrade).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }
    }
}
