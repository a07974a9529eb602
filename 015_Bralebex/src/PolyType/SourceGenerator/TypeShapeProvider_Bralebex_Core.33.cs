/*
 * Describes the TerminalPrinter entity and the TerminalQuickLocation entity to PolyType, as part
 * of one shape provider class. For TerminalPrinter, one method builds the property shapes, with
 * their ref-based getters and setters, and another builds the parameterless constructor shape.
 * Both methods read the cached TerminalPrinter object shape for DeclaringType. For
 * TerminalQuickLocation, a lazily cached property returns an object shape. That shape holds
 * delegates to the property and constructor factories, so those parts are built only when a
 * consumer asks for them. The shape types of members, such as Nullable_Guid, String and DateTime,
 * are taken from other properties of this same provider.
 */
#pragma warning disable SA1202
#pragma warning disable SA1204
#pragma warning disable MA0048
#pragma warning disable MA0051
#pragma warning disable MA0133
#pragma warning disable MA0069
#pragma warning disable SA1403
#pragma warning disable MA0016
#pragma warning disable MA0127
#pragma warning disable MA0068

#nullable enable
#nullable disable warnings

namespace PolyType.SourceGenerator;

using global::PolyType;
using global::PolyType.Abstractions;
using global::PolyType.SourceGenModel;
using global::System;
using global::System.Collections.Generic;

internal sealed partial class TypeShapeProvider_Bralebex_Core : SourceGenTypeShapeProvider
{
    /// <summary>
    /// Builds a fresh array of nine property shapes on every call, with Position running 0 through
    /// 8 in array order. The first three belong to TerminalPrinter itself. The remaining six are
    /// resolved through reflection on BaseDbEntity. The getter and setter lambdas are static and
    /// take the instance by ref, as the delegate signature requires. They read and write the
    /// property directly, without reflection.
    /// </summary>
    private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_TerminalPrinter() => new IPropertyShape[]
    {
        new SourceGenPropertyShape<global::Bralebex.Core.Entities.TerminalPrinter, global::System.Nullable<global::System.Guid>>
        {
            // TerminalId has a nullable Guid type, so neither non-nullable flag is set: null is a
            // legal value when reading or writing it. The DeclaringType cast throws
            // InvalidCastException if the TerminalPrinter shape is not an object shape.
            Position = 0,
            Name = @"TerminalId",
            DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.TerminalPrinter>)TerminalPrinter,
            PropertyType = Nullable_Guid,
            Getter = static (ref global::Bralebex.Core.Entities.TerminalPrinter obj) => obj.TerminalId,
            Setter = static (ref global::Bralebex.Core.Entities.TerminalPrinter obj, global::System.Nullable<global::System.Guid> value) => obj.TerminalId = value,
            MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.TerminalPrinter).GetProperty("TerminalId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
            IsGetterPublic = true,
            IsSetterPublic = true,
        },
        new SourceGenPropertyShape<global::Bralebex.Core.Entities.TerminalPrinter, string>
        {
            // Name is the only reference-typed property here marked non-nullable on both getter
            // and setter. Consumers may therefore treat a null Name as a contract violation, even
            // though the setter lambda itself accepts any string.
            Position = 1,
            Name = @"Name",
            DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.TerminalPrinter>)TerminalPrinter,
            PropertyType = String,
            Getter = static (ref global::Bralebex.Core.Entities.TerminalPrinter obj) => obj.Name,
            Setter = static (ref global::Bralebex.Core.Entities.TerminalPrinter obj, string value) => obj.Name = value,
            MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.TerminalPrinter).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Type.EmptyTypes, null),
            IsGetterPublic = true,
            IsSetterPublic = true,
            IsGetterNonNullable = true,
            IsSetterNonNullable = true,
        },
        new SourceGenPropertyShape<global::Bralebex.Core.Entities.TerminalPrinter, global::Bralebex.Core.Entities.Terminal>
        {
            // Terminal links to another entity through the Terminal shape. The setter's parameter
            // is annotated Terminal?, and no non-nullable flag is set, so a printer without a
            // terminal reads and writes as null.
            Position = 2,
            Name = @"Terminal",
            DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.TerminalPrinter>)TerminalPrinter,
            PropertyType = Terminal,
            Getter = static (ref global::Bralebex.Core.Entities.TerminalPrinter obj) => obj.Terminal,
            Setter = static (ref global::Bralebex.Core.Entities.TerminalPrinter obj, global::Bralebex.Core.Entities.Terminal? value) => obj.Terminal = value,
            MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.TerminalPrinter).GetProperty("Terminal", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Bralebex.Core.Entities.Terminal), global::System.Type.EmptyTypes, null),
            IsGetterPublic = true,
            IsSetterPublic = true,
        },
        new SourceGenPropertyShape<global::Bralebex.Core.Entities.TerminalPrinter, global::System.Nullable<global::System.Guid>>
        {
            // From here on, MemberInfoFactory queries typeof(BaseDbEntity) instead of
            // TerminalPrinter. The reflection member for Id and the following audit fields is
            // therefore looked up on that type. The Getter and Setter still go through a
            // TerminalPrinter reference.
            Position = 3,
            Name = @"Id",
            DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.TerminalPrinter>)TerminalPrinter,
            PropertyType = Nullable_Guid,
            Getter = static (ref global::Bralebex.Core.Entities.TerminalPrinter obj) => obj.Id,
            Setter = static (ref global::Bralebex.Core.Entities.TerminalPrinter obj, global::System.Nullable<global::System.Guid> value) => obj.Id = value,
            MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
            IsGetterPublic = true,
            IsSetterPublic = true,
        },
        new SourceGenPropertyShape<global::Bralebex.Core.Entities.TerminalPrinter, global::System.Nullable<global::System.Guid>>
        {
            // MemberInfoFactory runs only when called, so reflection costs nothing until someone
            // asks for the member. The GetProperty call passes both the return type and
            // Type.EmptyTypes. This selects the non-indexed property whose type is exactly
            // Nullable<Guid>; a property with the same name and another type yields null.
            Position = 4,
            Name = @"CreatedByUserId",
            DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.TerminalPrinter>)TerminalPrinter,
            PropertyType = Nullable_Guid,
            Getter = static (ref global::Bralebex.Core.Entities.TerminalPrinter obj) => obj.CreatedByUserId,
            Setter = static (ref global::Bralebex.Core.Entities.TerminalPrinter obj, global::System.Nullable<global::System.Guid> value) => obj.CreatedByUserId = value,
            MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
            IsGetterPublic = true,
            IsSetterPublic = true,
        },
        new SourceGenPropertyShape<global::Bralebex.Core.Entities.TerminalPrinter, global::System.Nullable<global::System.Guid>>
        {
            // Like CreatedByUserId, this is a nullable Guid, so both "no user recorded" (null) and
            // a concrete id round-trip through the setter unchanged.
            Position = 5,
            Name = @"UpdatedByUserId",
            DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.TerminalPrinter>)TerminalPrinter,
            PropertyType = Nullable_Guid,
            Getter = static (ref global::Bralebex.Core.Entities.TerminalPrinter obj) => obj.UpdatedByUserId,
            Setter = static (ref global::Bralebex.Core.Entities.TerminalPrinter obj, global::System.Nullable<global::System.Guid> value) => obj.UpdatedByUserId = value,
            MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
            IsGetterPublic = true,
            IsSetterPublic = true,
        },
        new SourceGenPropertyShape<global::Bralebex.Core.Entities.TerminalPrinter, global::System.DateTime>
        {
            // CreatedAt is a DateTime value type, so the getter can never produce null. Both
            // non-nullable flags are set accordingly, matching the same flags on the other
            // value-typed members.
            Position = 6,
            Name = @"CreatedAt",
            DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.TerminalPrinter>)TerminalPrinter,
            PropertyType = DateTime,
            Getter = static (ref global::Bralebex.Core.Entities.TerminalPrinter obj) => obj.CreatedAt,
            Setter = static (ref global::Bralebex.Core.Entities.TerminalPrinter obj, global::System.DateTime value) => obj.CreatedAt = value,
            MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
            IsGetterPublic = true,
            IsSetterPublic = true,
            IsGetterNonNullable = true,
            IsSetterNonNullable = true,
        },
        new SourceGenPropertyShape<global::Bralebex.Core.Entities.TerminalPrinter, global::System.DateTime>
        {
            // UpdatedAt mirrors CreatedAt: same shape type, same BaseDbEntity lookup, same
            // non-nullable flags. Only its position and name differ.
            Position = 7,
            Name = @"UpdatedAt",
            DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.TerminalPrinter>)TerminalPrinter,
            PropertyType = DateTime,
            Getter = static (ref global::Bralebex.Core.Entities.TerminalPrinter obj) => obj.UpdatedAt,
            Setter = static (ref global::Bralebex.Core.Entities.TerminalPrinter obj, global::System.DateTime value) => obj.UpdatedAt = value,
            MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
            IsGetterPublic = true,
            IsSetterPublic = true,
            IsGetterNonNullable = true,
            IsSetterNonNullable = true,
        },
        new SourceGenPropertyShape<global::Bralebex.Core.Entities.TerminalPrinter, bool>
        {
            // IsDeleted is the last member, with Position 8. A plain bool always has a value, so a
            // deserializer that omits it leaves the default false set by the constructor path.
            Position = 8,
            Name = @"IsDeleted",
            DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.TerminalPrinter>)TerminalPrinter,
            PropertyType = Boolean,
            Getter = static (ref global::Bralebex.Core.Entities.TerminalPrinter obj) => obj.IsDeleted,
            Setter = static (ref global::Bralebex.Core.Entities.TerminalPrinter obj, bool value) => obj.IsDeleted = value,
            MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Type.EmptyTypes, null),
            IsGetterPublic = true,
            IsSetterPublic = true,
            IsGetterNonNullable = true,
            IsSetterNonNullable = true,
        },
    };

    /// <summary>
    /// Describes construction through the parameterless constructor. EmptyArgumentState signals
    /// that no arguments are collected before the instance is created.
    /// </summary>
    private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_TerminalPrinter() => new SourceGenConstructorShape<global::Bralebex.Core.Entities.TerminalPrinter, EmptyArgumentState>
    {
        // DefaultConstructor calls new directly. MethodBaseFactory separately looks up the
        // parameterless instance constructor, public or non-public, through reflection, and does
        // so only on demand.
        DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.TerminalPrinter>)TerminalPrinter,
        DefaultConstructor = static () => new global::Bralebex.Core.Entities.TerminalPrinter(),
        MethodBaseFactory = static () => typeof(global::Bralebex.Core.Entities.TerminalPrinter).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Type.EmptyTypes, null),
        IsPublic = true,
    };

    /// <summary>
    /// Returns the cached TerminalQuickLocation shape when the backing field is already set.
    /// Otherwise it builds a new shape and passes it, along with the field by ref, to
    /// __Init_Singleton, returning that call's result. The shape is created before __Init_Singleton
    /// runs, so callers that arrive together while the field is null may each build one.
    /// </summary>
    public ITypeShape<global::Bralebex.Core.Entities.TerminalQuickLocation> TerminalQuickLocation => __TerminalQuickLocation ?? __Init_Singleton(ref __TerminalQuickLocation, __Create_TerminalQuickLocation());

    /// <summary>
    /// Creates the object shape without building its members: the property and constructor
    /// factories are stored as method group delegates, not invoked. The member shapes read the
    /// parent shape back through DeclaringType, so deferring them keeps building the parent from
    /// depending on its own, still unfinished, property getter.
    /// </summary>
    private ITypeShape<global::Bralebex.Core.Entities.TerminalQuickLocation> __Create_TerminalQuickLocation() => new SourceGenObjectTypeShape<global::Bralebex.Core.Entities.TerminalQuickLocation>
    {
        // The factory methods named here follow the same pattern as the TerminalPrinter ones
        // above. Provider = this ties the shape to this provider instance, so lookups for related
        // types resolve against the same cache of shapes.
        PropertiesFactory = __CreateProperties_TerminalQuickLocation,
        ConstructorFactory = __CreateConstructor_TerminalQuickLocation,
        Provider = this,
    };
}
