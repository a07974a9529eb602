/*
 * Describes a group of .NET types through PolyType shapes: each public shape property returns a
 * cached ITypeShape, built on first read by its matching __Create_ method. __Init_Singleton stores
 * that shape in a backing field, so later reads take the left side of the ?? and skip
 * construction. Object shapes reach their members through factory delegates, not eager lists, so
 * TradeLot's property array and constructor shape are built only when PropertiesFactory or
 * ConstructorFactory is invoked. Property and constructor shapes refer back to their owner through
 * the cached shape properties, and member shapes reuse the shared shapes for String, DateTime,
 * Nullable_Guid and the like.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using PolyType;
using PolyType.Abstractions;
using PolyType.SourceGenModel;
using PolyType.SourceGenerator;

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Describes TerminalType's parameterless constructor, which is why the argument state is
        /// EmptyArgumentState. DefaultConstructor builds instances directly, without reflection.
        /// MethodBaseFactory looks up the same parameterless instance constructor by reflection,
        /// public or not, and runs only when invoked. The DeclaringType cast needs the TerminalType
        /// shape to implement IObjectTypeShape; otherwise this method throws InvalidCastException
        /// when it runs.
        /// </summary>
        private IConstructorShape __CreateConstructor_TerminalType() => new SourceGenConstructorShape<Bralebex.Core.Entities.TerminalType, EmptyArgumentState>
        {
            DeclaringType = (IObjectTypeShape<Bralebex.Core.Entities.TerminalType>)TerminalType,
            DefaultConstructor = static () => new Bralebex.Core.Entities.TerminalType(),
            MethodBaseFactory = static () => typeof(Bralebex.Core.Entities.TerminalType).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Type.EmptyTypes, modifiers: null),
            IsPublic = true,
        };
        /// <summary>The shape for <see cref="TimeSpan"/>.</summary>
        public ITypeShape<TimeSpan> TimeSpan => __TimeSpan ?? this.__Init_Singleton<ITypeShape<global::System.TimeSpan>>(ref __TimeSpan, __Create_TimeSpan());
        /// <summary>
        /// Sets only Provider, so the TimeSpan shape is an object shape with no PropertiesFactory
        /// or ConstructorFactory. It exposes no members or construction path of its own here.
        /// </summary>
        private ITypeShape<global::System.TimeSpan> __Create_TimeSpan() => new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::System.TimeSpan>
        {
            // Ties the shape to this provider instance, the same link every shape in this class
            // sets.
            Provider = this,
        };
        /// <summary>The shape for <see cref="Bralebex.Core.Entities.TradeLot"/>.</summary>
        public ITypeShape<Bralebex.Core.Entities.TradeLot> TradeLot => __TradeLot ?? this.__Init_Singleton<ITypeShape<global::Bralebex.Core.Entities.TradeLot>>(ref __TradeLot, __Create_TradeLot());
        /// <summary>
        /// The TradeLot shape wires in both factories as method groups. The properties array and
        /// constructor shape are created each time a factory is called, and this cached shape holds
        /// the delegates rather than the results.
        /// </summary>
        private ITypeShape<global::Bralebex.Core.Entities.TradeLot> __Create_TradeLot() => new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Entities.TradeLot>
        {
            // Points back to this provider, which the member shapes need because they resolve
            // their property types through its shape properties such as String and Nullable_Guid.
            Provider = this,
            PropertiesFactory = __CreateProperties_TradeLot,
            ConstructorFactory = __CreateConstructor_TradeLot,
        };
        /// <summary>
        /// Builds TradeLot's property list in Position order 0 to 9. Positions 0 to 3 come from
        /// TradeLot itself. Positions 4 to 9 are inherited, so their MemberInfoFactory looks them
        /// up on BaseDbEntity. Each getter and setter is a static lambda that reads or writes the
        /// property directly, with no reflection involved.
        /// </summary>
        private IPropertyShape[] __CreateProperties_TradeLot() =>
        [
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.TradeLot, global::System.String>
            {
                // Code is a string with IsGetterNonNullable and IsSetterNonNullable both set,
                // marking null as unexpected for this property when it is read or written.
                Position = 0,
                Name = "Code",
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.TradeLot>)TradeLot,
                PropertyType = String,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.TradeLot)obj).Code,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.TradeLot)obj).Code = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.TradeLot).GetProperty("Code", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.String), global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.TradeLot, global::System.DateTime>
            {
                // ProductionDate is a DateTime value type, so both non-nullable flags are set and
                // the shared DateTime shape is reused.
                Position = 1,
                Name = "ProductionDate",
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.TradeLot>)TradeLot,
                PropertyType = DateTime,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.TradeLot)obj).ProductionDate,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.TradeLot)obj).ProductionDate = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.TradeLot).GetProperty("ProductionDate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.TradeLot, global::Bralebex.Core.Enums.EggProducerTypeCode>
            {
                // EggProducerTypeCode is typed by an enum, described through this provider's
                // EggProducerTypeCode shape. Like the other writable members, it has a public
                // getter and setter with both non-nullable flags.
                Position = 2,
                Name = "EggProducerTypeCode",
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.TradeLot>)TradeLot,
                PropertyType = EggProducerTypeCode,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.TradeLot)obj).EggProducerTypeCode,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.TradeLot)obj).EggProducerTypeCode = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.TradeLot).GetProperty("EggProducerTypeCode", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Bralebex.Core.Enums.EggProducerTypeCode), global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.TradeLot, global::Bralebex.Core.ValueObjects.EggProducerType>
            {
                // EggProducerType has a Getter but no Setter and no setter flags, so it is
                // read-only in this shape. A TradeLot created through the parameterless
                // constructor has no delegate here to populate this property.
                Position = 3,
                Name = "EggProducerType",
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.TradeLot>)TradeLot,
                PropertyType = EggProducerType,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.TradeLot)obj).EggProducerType,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.TradeLot).GetProperty("EggProducerType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::Bralebex.Core.ValueObjects.EggProducerType), global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.TradeLot, global::System.Guid?>
            {
                // Id is a Guid? declared on BaseDbEntity. It uses the shared Nullable_Guid shape
                // and sets no non-nullable flags, because null is a valid value for it. The
                // reflection lookup passes typeof(Nullable<Guid>) as the return type, so it
                // matches only a property of that exact type.
                Position = 4,
                Name = "Id",
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.TradeLot>)TradeLot,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.TradeLot)obj).Id,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.TradeLot)obj).Id = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.TradeLot, global::System.Guid?>
            {
                // CreatedByUserId follows the same pattern as Id: it is an inherited Guid? with
                // public accessors, no non-nullable flags and a BaseDbEntity lookup.
                Position = 5,
                Name = "CreatedByUserId",
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.TradeLot>)TradeLot,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.TradeLot)obj).CreatedByUserId,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.TradeLot)obj).CreatedByUserId = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.TradeLot, global::System.Guid?>
            {
                // UpdatedByUserId is another inherited Guid?, again with no non-nullable flags and
                // the shared Nullable_Guid shape.
                Position = 6,
                Name = "UpdatedByUserId",
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.TradeLot>)TradeLot,
                PropertyType = Nullable_Guid,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.TradeLot)obj).UpdatedByUserId,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.TradeLot)obj).UpdatedByUserId = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.TradeLot, global::System.DateTime>
            {
                // CreatedAt is an inherited DateTime, so unlike the Guid? members it carries both
                // non-nullable flags while still being resolved against BaseDbEntity.
                Position = 7,
                Name = "CreatedAt",
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.TradeLot>)TradeLot,
                PropertyType = DateTime,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.TradeLot)obj).CreatedAt,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.TradeLot)obj).CreatedAt = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.TradeLot, global::System.DateTime>
            {
                // UpdatedAt mirrors CreatedAt: an inherited DateTime with public accessors and
                // non-nullable flags.
                Position = 8,
                Name = "UpdatedAt",
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.TradeLot>)TradeLot,
                PropertyType = DateTime,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.TradeLot)obj).UpdatedAt,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.TradeLot)obj).UpdatedAt = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.TradeLot, global::System.Boolean>
            {
                // IsDeleted is the last entry, at Position 9. It is an inherited bool, a value
                // type, so it is non-nullable in both directions.
                Position = 9,
                Name = "IsDeleted",
                DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.TradeLot>)TradeLot,
                PropertyType = Boolean,
                Getter = static (ref obj) => ((global::Bralebex.Core.Entities.TradeLot)obj).IsDeleted,
                Setter = static (ref obj, value) => ((global::Bralebex.Core.Entities.TradeLot)obj).IsDeleted = value!,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, modifiers: null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
        ];
        /// <summary>
        /// TradeLot is built through its public parameterless constructor with EmptyArgumentState.
        /// Any member values therefore have to be applied afterwards through the Setter delegates
        /// in the property array, which is why EggProducerType, having no setter, cannot be filled
        /// on this path. MethodBaseFactory resolves that constructor by reflection only when it is
        /// called.
        /// </summary>
        private IConstructorShape __CreateConstructor_TradeLot() => new SourceGenConstructorShape<Bralebex.Core.Entities.TradeLot, EmptyArgumentState>
        {
            DeclaringType = (IObjectTypeShape<Bralebex.Core.Entities.TradeLot>)TradeLot,
            DefaultConstructor = static () => new Bralebex.Core.Entities.TradeLot(),
            MethodBaseFactory = static () => typeof(Bralebex.Core.Entities.TradeLot).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Type.EmptyTypes, modifiers: null),
            IsPublic = true,
        };
        /// <summary>The shape for <see cref="UInt64"/>.</summary>
        public ITypeShape<ulong> UInt64 => __UInt64 ?? this.__Init_Singleton<ITypeShape<global::System.UInt64>>(ref __UInt64, __Create_UInt64());
        /// <summary>
        /// Like TimeSpan, UInt64 gets a bare object shape with only Provider set and no property or
        /// constructor factories.
        /// </summary>
        private ITypeShape<global::System.UInt64> __Create_UInt64() => new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::System.UInt64>
        {
            // Links the UInt64 shape to this provider, as every shape here does.
            Provider = this,
        };
        /// <summary>The shape for <see cref="Bralebex.Core.Entities.UOM"/>.</summary>
        public ITypeShape<Bralebex.Core.Entities.UOM> UOM => __UOM ?? this.__Init_Singleton<ITypeShape<global::Bralebex.Core.Entities.UOM>>(ref __UOM, __Create_UOM());
        /// <summary>
        /// UOM follows the same structure as TradeLot: a cached object shape whose members and
        /// constructor come from factory delegates named after the type.
        /// </summary>
        private ITypeShape<global::Bralebex.Core.Entities.UOM> __Create_UOM() => new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Entities.UOM>
        {
            // Keeps the UOM shape tied to this provider so its member shapes resolve against the
            // same instance.
            Provider = this,
            PropertiesFactory = __CreateProperties_UOM,
            ConstructorFactory = __CreateConstructor_UOM,
        };
    }
}
