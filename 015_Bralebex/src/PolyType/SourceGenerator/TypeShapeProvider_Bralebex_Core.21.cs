/*
 * Supplies PolyType shape metadata for a LocationPatch request value, the LocationType entity, the
 * logging LogLevel enum and the Lot entity. Each public shape property first checks its backing
 * field. If the field is null, it builds a new shape and passes it, together with the field by
 * reference, to __Init_Singleton, and returns that call's result. Object shapes receive their
 * property and constructor builders as delegates rather than as results, so those builders run
 * only when the shape invokes its factories. Property and parameter shapes carry static getter and
 * setter lambdas that work through a ref. They also carry reflection factories that look up the
 * matching member only on demand.
 */
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Describes how a LocationPatch is built. Values are gathered into a SmallArgumentState
        /// whose single argument is a (Guid, string) tuple, then copied into a new instance through
        /// an object initializer rather than through constructor arguments.
        /// __CreateConstructorParameters_LocationPatch supplies the parameter shapes whose setters
        /// fill that tuple.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_LocationPatch()
        {
            // The argument state starts from a default tuple, so LocationId holds default(Guid)
            // and PackingCentreAltCode is null until a setter writes them. The two integer
            // arguments are passed to SmallArgumentState as they stand. MethodBaseFactory asks for
            // a parameterless instance constructor of any visibility, and GetConstructor yields
            // null if no such constructor exists.
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch, global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, string>>>
            {
                // The cast assumes the shape returned by the LocationPatch property is an object
                // shape. If it is not, InvalidCastException is thrown when this constructor shape
                // is created, not later when it is used.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch>)LocationPatch,
                ParametersFactory = __CreateConstructorParameters_LocationPatch,
                ArgumentStateConstructor = () => new global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, string>>(default, 2, 3),
                ParameterizedConstructor = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, string>> ctx) => new global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch { LocationId = ctx.Arg0Item0, PackingCentreAltCode = ctx.Arg0Item1 },
                MethodBaseFactory = () => typeof(global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, [], null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Builds the two parameter shapes in tuple order: Position 0 binds to Arg0Item0 (Guid) and
        /// Position 1 to Arg0Item1 (string). Reordering either shape without changing the tuple
        /// would pair a position with the wrong item type. Both are MemberInitializer parameters,
        /// matching the object initializer in ParameterizedConstructor, and a new array is
        /// allocated on each call.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_LocationPatch() => new global::PolyType.Abstractions.IParameterShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, string>>, global::System.Guid>
            {
                // Getter and Setter are static lambdas over the ref argument state, so they
                // capture nothing and write into the caller's state in place. Calling the setter
                // with a Guid g sets Arg0Item0 to g and leaves Arg0Item1 untouched.
                // ReflectionInfoFactory matches only a non-indexed LocationId property whose type
                // is exactly Guid.
                Position = 0,
                Name = "LocationId",
                ParameterType = Guid,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, string>> ctx) => ctx.Arg0Item0,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, string>> ctx, global::System.Guid value) => ctx.Arg0Item0 = value,
                ReflectionInfoFactory = () => typeof(global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch).GetProperty("LocationId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Guid), [], null),
            },

            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, string>>, string>
            {
                // Same layout as the Guid parameter, but bound to Arg0Item1. Its reflection lookup
                // requires PackingCentreAltCode to be a non-indexed property of type string; with
                // any other type, GetProperty returns null.
                Position = 1,
                Name = "PackingCentreAltCode",
                ParameterType = String,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = null,
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, string>> ctx) => ctx.Arg0Item1,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<global::System.ValueTuple<global::System.Guid, string>> ctx, string value) => ctx.Arg0Item1 = value,
                ReflectionInfoFactory = () => typeof(global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.LocationPatch).GetProperty("PackingCentreAltCode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), [], null),
            },
        };

        /// <inheritdoc/>
        public ITypeShape<global::Bralebex.Core.Entities.LocationType> LocationType => __LocationType ?? __Init_Singleton(ref __LocationType, __Create_LocationType());
        /// <summary>
        /// Object shape for LocationType. PropertiesFactory and ConstructorFactory are method
        /// groups, not calls, so building this shape creates neither the thirteen property shapes
        /// nor the constructor shape.
        /// </summary>
        private ITypeShape<global::Bralebex.Core.Entities.LocationType> __Create_LocationType() => new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Entities.LocationType>
        {
            // Provider = this links the shape to this provider instance, whose String, Boolean,
            // DateTime, List_Location and Nullable_Guid properties the builders below read for
            // their member types.
            Provider = this,
            PropertiesFactory = __CreateProperties_LocationType,
            ConstructorFactory = __CreateConstructor_LocationType,
        };

        /// <summary>
        /// Returns thirteen property shapes at consecutive positions 0 through 12, building a new
        /// array on each call. Positions 0 to 6 are looked up on LocationType and 7 to 12 on
        /// BaseDbEntity. Each DeclaringType reads the LocationType property again, which does not
        /// loop back into this method, because __Create_LocationType only stores a reference to it
        /// and never calls it.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_LocationType() =>
        [
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.LocationType, string>
            {
                // Name is a string property whose getter and setter are both marked public and
                // non-nullable. The setter assigns straight through the ref it is given, so the
                // object the caller passes in is the one changed.
                Position = 0, Name = "Name",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.LocationType>)LocationType,
                PropertyType = String,
                Getter = static (ref global::Bralebex.Core.Entities.LocationType obj) => obj.Name,
                Setter = static (ref global::Bralebex.Core.Entities.LocationType obj, string value) => obj.Name = value,
                MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.LocationType).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), [], null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.LocationType, string>
            {
                // Code mirrors Name. Its reflection lookup matches only a non-indexed string
                // property named Code, so changing the property's type would make
                // MemberInfoFactory return null.
                Position = 1, Name = "Code",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.LocationType>)LocationType,
                PropertyType = String,
                Getter = static (ref global::Bralebex.Core.Entities.LocationType obj) => obj.Code,
                Setter = static (ref global::Bralebex.Core.Entities.LocationType obj, string value) => obj.Code = value,
                MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.LocationType).GetProperty("Code", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), [], null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.LocationType, bool>
            {
                // From here the bool members use the Boolean shape. Because bool cannot hold null,
                // both non-nullable flags are set.
                Position = 2, Name = "IsSystem",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.LocationType>)LocationType,
                PropertyType = Boolean,
                Getter = static (ref global::Bralebex.Core.Entities.LocationType obj) => obj.IsSystem,
                Setter = static (ref global::Bralebex.Core.Entities.LocationType obj, bool value) => obj.IsSystem = value,
                MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.LocationType).GetProperty("IsSystem", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), [], null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.LocationType, bool>
            {
                // Position 3 follows IsSystem. Inserting a property anywhere in this list means
                // renumbering every later Position so the sequence stays 0 to 12 without gaps or
                // repeats.
                Position = 3, Name = "IsRoot",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.LocationType>)LocationType,
                PropertyType = Boolean,
                Getter = static (ref global::Bralebex.Core.Entities.LocationType obj) => obj.IsRoot,
                Setter = static (ref global::Bralebex.Core.Entities.LocationType obj, bool value) => obj.IsRoot = value,
                MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.LocationType).GetProperty("IsRoot", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), [], null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.LocationType, bool>
            {
                // For an instance whose ProducesEggs is true, Getter returns true, and Setter(ref
                // obj, false) clears the flag on that same instance.
                Position = 4, Name = "ProducesEggs",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.LocationType>)LocationType,
                PropertyType = Boolean,
                Getter = static (ref global::Bralebex.Core.Entities.LocationType obj) => obj.ProducesEggs,
                Setter = static (ref global::Bralebex.Core.Entities.LocationType obj, bool value) => obj.ProducesEggs = value,
                MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.LocationType).GetProperty("ProducesEggs", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), [], null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.LocationType, bool>
            {
                // HasStock is the last bool flag declared on LocationType itself. Only Locations
                // follows before the inherited members.
                Position = 5, Name = "HasStock",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.LocationType>)LocationType,
                PropertyType = Boolean,
                Getter = static (ref global::Bralebex.Core.Entities.LocationType obj) => obj.HasStock,
                Setter = static (ref global::Bralebex.Core.Entities.LocationType obj, bool value) => obj.HasStock = value,
                MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.LocationType).GetProperty("HasStock", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), [], null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.LocationType, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Location>>
            {
                // Locations uses the List_Location shape and, unlike the entries above it, sets
                // neither non-nullable flag. The setter replaces the whole list reference rather
                // than changing its items.
                Position = 6, Name = "Locations",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.LocationType>)LocationType,
                PropertyType = List_Location,
                Getter = static (ref global::Bralebex.Core.Entities.LocationType obj) => obj.Locations,
                Setter = static (ref global::Bralebex.Core.Entities.LocationType obj, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Location> value) => obj.Locations = value,
                MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.LocationType).GetProperty("Locations", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Location>), [], null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.LocationType, global::System.Nullable<global::System.Guid>>
            {
                // From Id onward, MemberInfoFactory calls GetProperty on BaseDbEntity rather than
                // LocationType, while Getter and Setter still go through a LocationType reference.
                // Nullable<Guid> is why no non-nullable flags appear here.
                Position = 7, Name = "Id",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.LocationType>)LocationType,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Bralebex.Core.Entities.LocationType obj) => obj.Id,
                Setter = static (ref global::Bralebex.Core.Entities.LocationType obj, global::System.Nullable<global::System.Guid> value) => obj.Id = value,
                MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), [], null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.LocationType, global::System.Nullable<global::System.Guid>>
            {
                // Same nullable Guid layout as Id. A null passed to the setter is stored as is,
                // since nothing here checks the value.
                Position = 8, Name = "CreatedByUserId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.LocationType>)LocationType,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Bralebex.Core.Entities.LocationType obj) => obj.CreatedByUserId,
                Setter = static (ref global::Bralebex.Core.Entities.LocationType obj, global::System.Nullable<global::System.Guid> value) => obj.CreatedByUserId = value,
                MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), [], null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.LocationType, global::System.Nullable<global::System.Guid>>
            {
                // UpdatedByUserId repeats the CreatedByUserId layout at the next position and is
                // also found by reflection on BaseDbEntity.
                Position = 9, Name = "UpdatedByUserId",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.LocationType>)LocationType,
                PropertyType = Nullable_Guid,
                Getter = static (ref global::Bralebex.Core.Entities.LocationType obj) => obj.UpdatedByUserId,
                Setter = static (ref global::Bralebex.Core.Entities.LocationType obj, global::System.Nullable<global::System.Guid> value) => obj.UpdatedByUserId = value,
                MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), [], null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.LocationType, global::System.DateTime>
            {
                // CreatedAt is a DateTime, a value type, so both non-nullable flags are set,
                // unlike the nullable Guid entries just above.
                Position = 10, Name = "CreatedAt",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.LocationType>)LocationType,
                PropertyType = DateTime,
                Getter = static (ref global::Bralebex.Core.Entities.LocationType obj) => obj.CreatedAt,
                Setter = static (ref global::Bralebex.Core.Entities.LocationType obj, global::System.DateTime value) => obj.CreatedAt = value,
                MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), [], null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.LocationType, global::System.DateTime>
            {
                // UpdatedAt follows CreatedAt with the same DateTime shape, flags and BaseDbEntity
                // lookup.
                Position = 11, Name = "UpdatedAt",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.LocationType>)LocationType,
                PropertyType = DateTime,
                Getter = static (ref global::Bralebex.Core.Entities.LocationType obj) => obj.UpdatedAt,
                Setter = static (ref global::Bralebex.Core.Entities.LocationType obj, global::System.DateTime value) => obj.UpdatedAt = value,
                MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), [], null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.LocationType, bool>
            {
                // IsDeleted is the final shape at Position 12. It is reflected from BaseDbEntity
                // like the other inherited members.
                Position = 12, Name = "IsDeleted",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.LocationType>)LocationType,
                PropertyType = Boolean,
                Getter = static (ref global::Bralebex.Core.Entities.LocationType obj) => obj.IsDeleted,
                Setter = static (ref global::Bralebex.Core.Entities.LocationType obj, bool value) => obj.IsDeleted = value,
                MemberInfoFactory = () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), [], null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
        ];
        /// <summary>
        /// The constructor shape for LocationType uses EmptyArgumentState because no arguments are
        /// gathered. DefaultConstructor just calls the parameterless constructor, and
        /// MethodBaseFactory looks that constructor up by reflection with an empty parameter list.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_LocationType()
        {
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Entities.LocationType, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // The same cast as for LocationPatch. Here the target is known to be an object
                // shape, because __Create_LocationType builds a SourceGenObjectTypeShape.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.LocationType>)LocationType,
                DefaultConstructor = static () => new global::Bralebex.Core.Entities.LocationType(),
                MethodBaseFactory = () => typeof(global::Bralebex.Core.Entities.LocationType).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, [], null),
                IsPublic = true,
            };
        }

        /// <inheritdoc/>
        public ITypeShape<global::Microsoft.Extensions.Logging.LogLevel> LogLevel => __LogLevel ?? __Init_Singleton(ref __LogLevel, __Create_LogLevel());
        /// <summary>
        /// Enum shape for LogLevel with an int underlying type. Unlike the object shapes, Members
        /// is filled by calling __CreateMemberDictionary_LogLevel right away, so the name table is
        /// built whenever this shape is built.
        /// </summary>
        private ITypeShape<global::Microsoft.Extensions.Logging.LogLevel> __Create_LogLevel() => new global::PolyType.SourceGenModel.SourceGenEnumTypeShape<global::Microsoft.Extensions.Logging.LogLevel, int>
        {
            // UnderlyingTypeFactory is a lambda, so the Int32 shape is read only when that factory
            // is invoked.
            Provider = this,
            UnderlyingTypeFactory = () => Int32,
            Members = __CreateMemberDictionary_LogLevel(),
        };

        /// <summary>
        /// Static because it reads no instance state. It returns a fresh Dictionary on each call,
        /// with entries written in alphabetical order of name rather than by value. Lookups use the
        /// default string comparer, which is ordinal and case-sensitive, so "debug" does not find
        /// Debug.
        /// </summary>
        private static global::System.Collections.Generic.IReadOnlyDictionary<string, int> __CreateMemberDictionary_LogLevel() => new global::System.Collections.Generic.Dictionary<string, int>
        {
            // Values cover 0 to 6: Trace is 0, Debug 1, Information 2, and so on up to None at 6.
            // The entries use indexer initializers, so a repeated name would silently overwrite
            // the earlier value instead of throwing.
            ["Critical"] = 5,
            ["Debug"] = 1,
            ["Error"] = 4,
            ["Information"] = 2,
            ["None"] = 6,
            ["Trace"] = 0,
            ["Warning"] = 3,
        };

        /// <inheritdoc/>
        public ITypeShape<global::Bralebex.Core.Entities.Lot> Lot => __Lot ?? __Init_Singleton(ref __Lot, __Create_Lot());
        /// <summary>
        /// The Lot object shape follows the LocationType pattern. Its property and constructor
        /// builders are passed as method groups, so they run only when the shape invokes those
        /// factories.
        /// </summary>
        private ITypeShape<global::Bralebex.Core.Entities.Lot> __Create_Lot() => new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Entities.Lot>
        {
            // As with LocationType, Provider = this lets Lot's member shapes be resolved through
            // this same provider instance.
            Provider = this,
            PropertiesFactory = __CreateProperties_Lot,
            ConstructorFactory = __CreateConstructor_Lot,
        };
    }
}
