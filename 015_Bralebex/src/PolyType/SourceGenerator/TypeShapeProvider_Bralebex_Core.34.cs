/*
 * Describes the TerminalScreen entity to PolyType as compile-time shape metadata. It builds one
 * property shape per member, each with static getter and setter delegates and a lazy reflection
 * lookup. It also builds a parameterless-constructor shape, and defines the shape for
 * TerminalState. Every shape links back to its owner through DeclaringType or Provider, so
 * consumers can walk from a type to its members and back. Nothing here reads or writes entity
 * state until a serializer or other consumer invokes the delegates.
 */
namespace PolyType.SourceGenerator
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Collections.Immutable;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Reflection;

    using PolyType;
    using PolyType.Abstractions;
    using PolyType.SourceGenModel;

    /// <summary>
    /// A type shape provider for all reachable types originating in the <see cref="Bralebex.Core" /> assembly.
    /// </summary>
    internal sealed partial class TypeShapeProvider_Bralebex_Core : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Returns a new array of nine property shapes for TerminalScreen. The first three are
        /// declared on TerminalScreen itself. The last six are resolved through BaseDbEntity in
        /// their MemberInfoFactory lookups. Position runs from 0 to 8 and matches each shape's
        /// array index, so a consumer sorting by Position keeps this order.
        /// </summary>
        IPropertyShape[] __CreateProperties_TerminalScreen()
        {
            // A fresh array is allocated on every call, so callers that need it more than once
            // should cache the result rather than call this repeatedly.
            return new IPropertyShape[]
            {
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.TerminalScreen, string>
                {
                    // The getter and setter are static lambdas, so they capture nothing and
                    // allocate no closure per call. The setter takes the instance by ref, matching
                    // the delegate shape PolyType uses for both classes and structs. Both
                    // non-nullable flags are true for this string, so the property is treated as
                    // never holding null.
                    Position = 0,
                    Name = "Name",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.TerminalScreen>)TerminalScreen,
                    PropertyType = String,
                    Getter = static obj => obj.Name,
                    Setter = static (ref obj, value) => obj.Name = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.TerminalScreen).GetProperty("Name", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.TerminalScreen, string>
                {
                    // Same pattern as Name. The reflection lookup passes typeof(string) and
                    // Type.EmptyTypes, so it matches only a non-indexed Code property of type
                    // string. If the property's type or name changes, MemberInfoFactory returns
                    // null.
                    Position = 1,
                    Name = "Code",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.TerminalScreen>)TerminalScreen,
                    PropertyType = String,
                    Getter = static obj => obj.Code,
                    Setter = static (ref obj, value) => obj.Code = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.TerminalScreen).GetProperty("Code", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.TerminalScreen, bool>
                {
                    // IsActive is a bool, a value type, so it can never be null. Both non-nullable
                    // flags are true here for that reason.
                    Position = 2,
                    Name = "IsActive",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.TerminalScreen>)TerminalScreen,
                    PropertyType = Boolean,
                    Getter = static obj => obj.IsActive,
                    Setter = static (ref obj, value) => obj.IsActive = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.TerminalScreen).GetProperty("IsActive", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.TerminalScreen, global::System.Nullable<global::System.Guid>>
                {
                    // Id is Nullable<Guid>, so both non-nullable flags are false and a null value
                    // is accepted on read and write. MemberInfoFactory searches BaseDbEntity
                    // rather than TerminalScreen, while the typed getter and setter still act on a
                    // TerminalScreen instance.
                    Position = 3,
                    Name = "Id",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.TerminalScreen>)TerminalScreen,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.Id,
                    Setter = static (ref obj, value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("Id", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = false,
                    IsSetterNonNullable = false,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.TerminalScreen, global::System.Nullable<global::System.Guid>>
                {
                    // Identical in form to Id: a nullable Guid found on BaseDbEntity, with both
                    // non-nullable flags false.
                    Position = 4,
                    Name = "CreatedByUserId",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.TerminalScreen>)TerminalScreen,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.CreatedByUserId,
                    Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedByUserId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = false,
                    IsSetterNonNullable = false,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.TerminalScreen, global::System.Nullable<global::System.Guid>>
                {
                    // Same as CreatedByUserId. The exact return type passed to GetProperty must
                    // remain Nullable<Guid>, otherwise the lookup finds nothing.
                    Position = 5,
                    Name = "UpdatedByUserId",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.TerminalScreen>)TerminalScreen,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.UpdatedByUserId,
                    Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = false,
                    IsSetterNonNullable = false,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.TerminalScreen, global::System.DateTime>
                {
                    // CreatedAt is a DateTime value type, so it is non-nullable even though it
                    // comes from BaseDbEntity. A default instance holds DateTime's default value
                    // until something sets it.
                    Position = 6,
                    Name = "CreatedAt",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.TerminalScreen>)TerminalScreen,
                    PropertyType = DateTime,
                    Getter = static obj => obj.CreatedAt,
                    Setter = static (ref obj, value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedAt", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.TerminalScreen, global::System.DateTime>
                {
                    // UpdatedAt mirrors CreatedAt, with the same BaseDbEntity lookup and the same
                    // non-nullable flags.
                    Position = 7,
                    Name = "UpdatedAt",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.TerminalScreen>)TerminalScreen,
                    PropertyType = DateTime,
                    Getter = static obj => obj.UpdatedAt,
                    Setter = static (ref obj, value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedAt", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.TerminalScreen, bool>
                {
                    // IsDeleted closes the list at Position 8. Adding a property means assigning
                    // the next Position and keeping the array order in step with it.
                    Position = 8,
                    Name = "IsDeleted",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.TerminalScreen>)TerminalScreen,
                    PropertyType = Boolean,
                    Getter = static obj => obj.IsDeleted,
                    Setter = static (ref obj, value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("IsDeleted", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }
        /// <summary>
        /// Returns a constructor shape that builds TerminalScreen with no arguments.
        /// EmptyArgumentState means there is no parameter state to fill before construction.
        /// </summary>
        IConstructorShape __CreateConstructor_TerminalScreen()
        {
            // The shape is generic over the entity and EmptyArgumentState. Consumers therefore use
            // DefaultConstructor directly rather than collecting arguments first.
            return new SourceGenConstructorShape<global::Bralebex.Core.Entities.TerminalScreen, EmptyArgumentState>
            {
                // DefaultConstructor calls the parameterless constructor directly, without
                // reflection. MethodBaseFactory only looks that constructor up when asked, using
                // Type.EmptyTypes, and it would return null if the constructor took parameters.
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.TerminalScreen>)TerminalScreen,
                DefaultConstructor = static () => new global::Bralebex.Core.Entities.TerminalScreen(),
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.Entities.TerminalScreen).GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <inheritdoc/>
        public ITypeShape<global::Bralebex.Core.Entities.TerminalState> TerminalState => __TerminalState ?? __Init_Singleton(ref __TerminalState, __Create_TerminalState());
        /// <summary>
        /// Builds the TerminalState object shape. The TerminalState property above returns the
        /// cached __TerminalState field when it is non-null. Otherwise it creates a shape here and
        /// passes it, along with a ref to that field, to __Init_Singleton, whose result is
        /// returned.
        /// </summary>
        ITypeShape<global::Bralebex.Core.Entities.TerminalState> __Create_TerminalState() => new SourceGenObjectTypeShape<global::Bralebex.Core.Entities.TerminalState>
        {
            // The factories are assigned as method groups rather than called. Property and
            // constructor shapes are therefore built only when the object shape asks for them.
            // Provider = this ties the shape back to this provider, so shapes it resolves for
            // member types come from the same provider.
            PropertiesFactory = __CreateProperties_TerminalState,
            ConstructorFactory = __CreateConstructor_TerminalState,
            Provider = this,
        };
    }
}
