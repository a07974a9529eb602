/*
 * Describes the shape of the ProductUom entity for the PolyType provider, and exposes a lazily
 * built shape for ProductionBatch. __CreateProperties_ProductUom returns one property shape per
 * member. Each shape carries a name, a position, static getter and setter delegates, and a
 * deferred reflection lookup, and points back to the ProductUom object shape and to the shape of
 * its value type through the provider's own members. __CreateConstructor_ProductUom describes
 * building an instance through the parameterless constructor. The ProductionBatch property caches
 * its shape in a private field, and that shape's properties and constructor are supplied as
 * factory delegates rather than built at once.
 */
#pragma warning disable 1591
#pragma warning disable 8669 // Disable nullable context warning from generated partial class

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Backing store for the ProductionBatch property. It stays null until the first read of
        /// that property, and after that it is the value that property returns.
        /// </summary>
        private global::PolyType.ITypeShape<global::Bralebex.Core.Entities.ProductionBatch> __ProductionBatch;

        /// <summary>
        /// Builds a fresh array of fifteen property shapes on each call, at positions 0 through 14.
        /// Entries 0 to 8 are ProductUom's own members, and entries 9 to 14 are members whose
        /// reflection lookup targets BaseDbEntity. Each entry's Position equals its index in the
        /// array, so inserting or reordering entries means renumbering every Position that follows.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_ProductUom()
        {
            // Collection expression converted to the IPropertyShape[] return type. Each element is
            // a concrete SourceGenPropertyShape whose second type argument is the exact CLR type
            // of the member it reads and writes.
            return
            [
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductUom, global::System.Nullable<global::System.Guid>>
                {
                    // Nullable Guid, so the shape omits the non-nullable getter and setter flags.
                    // Its PropertyType is the provider's Nullable_Guid member, a single shape that
                    // every Guid? property in this list reuses.
                    Name = "ProductId",
                    Position = 0,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductUom>)ProductUom,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.ProductUom obj) => obj.ProductId,
                    Setter = static (ref global::Bralebex.Core.Entities.ProductUom obj, global::System.Nullable<global::System.Guid> value) => obj.ProductId = value,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductUom).GetProperty("ProductId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductUom, global::System.Nullable<global::System.Guid>>
                {
                    // The name string and the one passed to GetProperty must match the member's
                    // exact casing, "UOMId". The binding flags lack IgnoreCase, so a mismatch
                    // makes the lookup return null.
                    Name = "UOMId",
                    Position = 1,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductUom>)ProductUom,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.ProductUom obj) => obj.UOMId,
                    Setter = static (ref global::Bralebex.Core.Entities.ProductUom obj, global::System.Nullable<global::System.Guid> value) => obj.UOMId = value,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductUom).GetProperty("UOMId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductUom, global::System.Decimal>
                {
                    // A decimal value type, so the getter and setter are flagged non-nullable.
                    // Getter and Setter are static lambdas that take the instance by ref, which
                    // means they capture no state and can be shared by every instance.
                    Name = "ToBaseFactor",
                    Position = 2,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductUom>)ProductUom,
                    PropertyType = Decimal,
                    Getter = static (ref global::Bralebex.Core.Entities.ProductUom obj) => obj.ToBaseFactor,
                    Setter = static (ref global::Bralebex.Core.Entities.ProductUom obj, global::System.Decimal value) => obj.ToBaseFactor = value,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductUom).GetProperty("ToBaseFactor", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Decimal), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductUom, global::System.Boolean>
                {
                    // First of four Boolean members that share the provider's Boolean shape. Like
                    // the decimal entry, each sets both non-nullable flags because a bool cannot
                    // hold null.
                    Name = "UseInCollection",
                    Position = 3,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductUom>)ProductUom,
                    PropertyType = Boolean,
                    Getter = static (ref global::Bralebex.Core.Entities.ProductUom obj) => obj.UseInCollection,
                    Setter = static (ref global::Bralebex.Core.Entities.ProductUom obj, global::System.Boolean value) => obj.UseInCollection = value,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductUom).GetProperty("UseInCollection", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductUom, global::System.Boolean>
                {
                    // Same pattern as UseInCollection, at position 4. Only the name, the accessed
                    // member and the lookup string differ.
                    Name = "UseInSales",
                    Position = 4,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductUom>)ProductUom,
                    PropertyType = Boolean,
                    Getter = static (ref global::Bralebex.Core.Entities.ProductUom obj) => obj.UseInSales,
                    Setter = static (ref global::Bralebex.Core.Entities.ProductUom obj, global::System.Boolean value) => obj.UseInSales = value,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductUom).GetProperty("UseInSales", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductUom, global::System.Boolean>
                {
                    // Position 5. The MemberInfoFactory lambda runs the reflection lookup only
                    // when something asks for the member info, not when the shape is built.
                    Name = "UseInPurchase",
                    Position = 5,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductUom>)ProductUom,
                    PropertyType = Boolean,
                    Getter = static (ref global::Bralebex.Core.Entities.ProductUom obj) => obj.UseInPurchase,
                    Setter = static (ref global::Bralebex.Core.Entities.ProductUom obj, global::System.Boolean value) => obj.UseInPurchase = value,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductUom).GetProperty("UseInPurchase", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductUom, global::System.Boolean>
                {
                    // Last Boolean of the ProductUom-declared group at position 6. The properties
                    // after it are reference-typed navigation members.
                    Name = "AutoPack",
                    Position = 6,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductUom>)ProductUom,
                    PropertyType = Boolean,
                    Getter = static (ref global::Bralebex.Core.Entities.ProductUom obj) => obj.AutoPack,
                    Setter = static (ref global::Bralebex.Core.Entities.ProductUom obj, global::System.Boolean value) => obj.AutoPack = value,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductUom).GetProperty("AutoPack", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductUom, global::Bralebex.Core.Entities.Product>
                {
                    // Reference-typed member whose PropertyType is the provider's Product shape,
                    // so one object shape links to another through the provider. Unlike the
                    // value-type entries, no non-nullable flags are set here.
                    Name = "Product",
                    Position = 7,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductUom>)ProductUom,
                    PropertyType = Product,
                    Getter = static (ref global::Bralebex.Core.Entities.ProductUom obj) => obj.Product,
                    Setter = static (ref global::Bralebex.Core.Entities.ProductUom obj, global::Bralebex.Core.Entities.Product value) => obj.Product = value,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductUom).GetProperty("Product", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.Product), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductUom, global::Bralebex.Core.Entities.UOM>
                {
                    // The member, its type and the provider's shape member all share the name UOM.
                    // The fully qualified global:: type names in the type arguments and in typeof
                    // keep the type apart from the provider member that PropertyType refers to.
                    Name = "UOM",
                    Position = 8,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductUom>)ProductUom,
                    PropertyType = UOM,
                    Getter = static (ref global::Bralebex.Core.Entities.ProductUom obj) => obj.UOM,
                    Setter = static (ref global::Bralebex.Core.Entities.ProductUom obj, global::Bralebex.Core.Entities.UOM value) => obj.UOM = value,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductUom).GetProperty("UOM", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.UOM), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductUom, global::System.Nullable<global::System.Guid>>
                {
                    // From here on, MemberInfoFactory calls GetProperty on BaseDbEntity instead of
                    // ProductUom. The Getter and Setter still access the member through a
                    // ProductUom reference.
                    Name = "Id",
                    Position = 9,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductUom>)ProductUom,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.ProductUom obj) => obj.Id,
                    Setter = static (ref global::Bralebex.Core.Entities.ProductUom obj, global::System.Nullable<global::System.Guid> value) => obj.Id = value,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductUom, global::System.Nullable<global::System.Guid>>
                {
                    // Nullable Guid member looked up on BaseDbEntity. It reuses the Nullable_Guid
                    // shape and, like the other Guid? entries, sets no non-nullable flags.
                    Name = "CreatedByUserId",
                    Position = 10,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductUom>)ProductUom,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.ProductUom obj) => obj.CreatedByUserId,
                    Setter = static (ref global::Bralebex.Core.Entities.ProductUom obj, global::System.Nullable<global::System.Guid> value) => obj.CreatedByUserId = value,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductUom, global::System.Nullable<global::System.Guid>>
                {
                    // Mirrors CreatedByUserId at the next position. Both use the same nullable
                    // Guid shape and the same base-type lookup.
                    Name = "UpdatedByUserId",
                    Position = 11,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductUom>)ProductUom,
                    PropertyType = Nullable_Guid,
                    Getter = static (ref global::Bralebex.Core.Entities.ProductUom obj) => obj.UpdatedByUserId,
                    Setter = static (ref global::Bralebex.Core.Entities.ProductUom obj, global::System.Nullable<global::System.Guid> value) => obj.UpdatedByUserId = value,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductUom, global::System.DateTime>
                {
                    // DateTime is a value type, so both non-nullable flags are set. The reflection
                    // lookup passes typeof(DateTime) as the return type, so a member of another
                    // type with this name would not match.
                    Name = "CreatedAt",
                    Position = 12,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductUom>)ProductUom,
                    PropertyType = DateTime,
                    Getter = static (ref global::Bralebex.Core.Entities.ProductUom obj) => obj.CreatedAt,
                    Setter = static (ref global::Bralebex.Core.Entities.ProductUom obj, global::System.DateTime value) => obj.CreatedAt = value,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductUom, global::System.DateTime>
                {
                    // Same shape as CreatedAt at position 13. The lookup again passes
                    // Type.EmptyTypes for the index parameters, which limits the match to a
                    // non-indexed property.
                    Name = "UpdatedAt",
                    Position = 13,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductUom>)ProductUom,
                    PropertyType = DateTime,
                    Getter = static (ref global::Bralebex.Core.Entities.ProductUom obj) => obj.UpdatedAt,
                    Setter = static (ref global::Bralebex.Core.Entities.ProductUom obj, global::System.DateTime value) => obj.UpdatedAt = value,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductUom, global::System.Boolean>
                {
                    // Final entry, at position 14. It is a Boolean looked up on BaseDbEntity and
                    // is the highest Position in the array.
                    Name = "IsDeleted",
                    Position = 14,
                    DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductUom>)ProductUom,
                    PropertyType = Boolean,
                    Getter = static (ref global::Bralebex.Core.Entities.ProductUom obj) => obj.IsDeleted,
                    Setter = static (ref global::Bralebex.Core.Entities.ProductUom obj, global::System.Boolean value) => obj.IsDeleted = value,
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null),
                },
            ];
        }

        /// <summary>
        /// Describes how to build a ProductUom with no arguments. EmptyArgumentState as the
        /// argument-state type means no parameter values are collected before construction.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_ProductUom()
        {
            // The object initializer sets only DeclaringType, DefaultConstructor,
            // MethodBaseFactory and IsPublic, and supplies no parameter-based construction
            // delegate.
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Entities.ProductUom, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // Casting the provider's ProductUom member to IObjectTypeShape<ProductUom> throws
                // InvalidCastException if that member is not an object shape for this type.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Entities.ProductUom>)ProductUom,
                DefaultConstructor = static () => new global::Bralebex.Core.Entities.ProductUom(),
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.Entities.ProductUom).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Public entry point for the ProductionBatch shape. Each read after the first returns the
        /// cached field without building anything.
        /// </summary>
        public global::PolyType.ITypeShape<global::Bralebex.Core.Entities.ProductionBatch> ProductionBatch
        {
            // When the field is null, __Create_ProductionBatch runs first, and its result is
            // passed to __Init_Singleton together with the field by ref, and the getter returns
            // whatever that call yields. Because the shape is built before that call, two threads
            // that both see null may each build one.
            get => __ProductionBatch == null ? __Init_Singleton<global::PolyType.ITypeShape<global::Bralebex.Core.Entities.ProductionBatch>>(ref __ProductionBatch, __Create_ProductionBatch()) : __ProductionBatch;
        }

        /// <summary>
        /// Builds the object shape without creating any property or constructor shapes yet. Those
        /// are made only when the factories below are invoked.
        /// </summary>
        private global::PolyType.ITypeShape<global::Bralebex.Core.Entities.ProductionBatch> __Create_ProductionBatch()
        {
            // SourceGenObjectTypeShape for ProductionBatch. It is the concrete type behind the
            // ITypeShape value that the ProductionBatch property stores.
            return new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Entities.ProductionBatch>
            {
                // Method groups, not calls, so __CreateProperties_ProductionBatch and
                // __CreateConstructor_ProductionBatch run only when the shape's consumer invokes
                // them. Provider = this ties the shape back to this provider, whose members the
                // property shapes use to reach other shapes.
                PropertiesFactory = __CreateProperties_ProductionBatch,
                ConstructorFactory = __CreateConstructor_ProductionBatch,
                Provider = this,
            };
        }
    }
}

#pragma warning restore 8669
#pragma warning restore 1591
