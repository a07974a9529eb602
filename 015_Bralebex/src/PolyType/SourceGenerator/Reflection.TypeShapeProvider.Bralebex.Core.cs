/*
 * Supplies PolyType shape metadata for several Bralebex.Core entity types, so that code working
 * only with ITypeShape can create, read and write these entities without reflection on the hot
 * path. Each public shape property reads a private cache field and, when that field is null,
 * builds an object shape and hands both to __Init_Singleton. The object shape holds delegates to a
 * property-list factory and a constructor factory; these are only referenced here, not called.
 * Reflection is used only inside the MemberInfoFactory and MethodBaseFactory lambdas, which run
 * only if a consumer asks for the underlying PropertyInfo or ConstructorInfo.
 */
using System;
using System.Reflection;
using PolyType;
using PolyType.Abstractions;
using PolyType.ReflectionProvider;
using PolyType.SourceGenModel;

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the constructor shape for ProductionRunSupply, in the same form as
        /// __CreateConstructor_ProductionRunSupplyBatch further down: a parameterless public
        /// constructor with no argument state.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_ProductionRunSupply()
        {
            // EmptyArgumentState is the argument-state type because the constructor takes no
            // parameters, so there are no arguments to collect before the object is created.
            var ctorInfo = new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Entities.ProductionRunSupply, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                // DeclaringType reads the provider's lazily cached ProductionRunSupply shape, so
                // building this constructor shape may itself trigger creation of that shape on
                // first use.
                DeclaringType = ProductionRunSupply,
                IsPublic = true,
                DefaultConstructor = static () => new global::Bralebex.Core.Entities.ProductionRunSupply(),
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.Entities.ProductionRunSupply).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Type.EmptyTypes, modifiers: null),
            };
            
            // A new instance is returned on each call, so any caching of the constructor shape is
            // left to whoever calls this factory.
            return ctorInfo;
        }
        
        /// <summary>
        /// The ?? returns the cached shape once the field is set; otherwise
        /// __Create_ProductionRunSupplyBatch() runs before __Init_Singleton is called, so every
        /// read that finds the field null builds a fresh shape, and the value returned is whatever
        /// __Init_Singleton yields for that field.
        /// </summary>
        public ITypeShape<global::Bralebex.Core.Entities.ProductionRunSupplyBatch> ProductionRunSupplyBatch => __ProductionRunSupplyBatch ?? __Init_Singleton<ITypeShape<global::Bralebex.Core.Entities.ProductionRunSupplyBatch>>(ref __ProductionRunSupplyBatch, __Create_ProductionRunSupplyBatch());
        /// <summary>
        /// Cache for the ProductionRunSupplyBatch shape; it is null until the first read of the
        /// property above and is filled through the ref passed to __Init_Singleton.
        /// </summary>
        private ITypeShape<global::Bralebex.Core.Entities.ProductionRunSupplyBatch>? __ProductionRunSupplyBatch;
        /// <summary>
        /// Creates the object shape only; the property list and constructor are supplied as
        /// method-group delegates, so the twelve property shapes and the constructor shape are not
        /// built here.
        /// </summary>
        private ITypeShape<global::Bralebex.Core.Entities.ProductionRunSupplyBatch> __Create_ProductionRunSupplyBatch()
        {
            var objectInfo = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Entities.ProductionRunSupplyBatch>
            {
                // Provider links the shape back to this provider, which is where shapes for the
                // property types such as Nullable_Guid and Decimal are resolved.
                Provider = this,
                PropertiesFactory = __CreateProperties_ProductionRunSupplyBatch,
                ConstructorFactory = __CreateConstructor_ProductionRunSupplyBatch,
            };
            
            return objectInfo;
        }
        /// <summary>
        /// Returns one property shape per member, with Position equal to the array index, from 0
        /// for ProductionRunSupplyId to 11 for IsDeleted. The first six members are looked up on
        /// ProductionRunSupplyBatch itself; the last six are looked up on BaseDbEntity. Every entry
        /// has a public getter and a public setter.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_ProductionRunSupplyBatch()
        {
            // A new array and new shape objects are allocated on each call.
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductionRunSupplyBatch, global::System.Nullable<global::System.Guid>>
                {
                    // Position is the member's index in this list; consumers that rely on order
                    // see the entity's own members at 0 to 5 before the BaseDbEntity members at 6
                    // to 11.
                    Position = 0,
                    Name = "ProductionRunSupplyId",
                    DeclaringType = ProductionRunSupplyBatch,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.ProductionRunSupplyId,
                    Setter = static (ref obj, value) => obj.ProductionRunSupplyId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductionRunSupplyBatch).GetProperty("ProductionRunSupplyId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductionRunSupplyBatch, global::System.Nullable<global::System.Guid>>
                {
                    // Nullable<Guid> members such as ProductionBatchId carry no
                    // IsGetterNonNullable or IsSetterNonNullable flags, because null is a valid
                    // value.
                    Position = 1,
                    Name = "ProductionBatchId",
                    DeclaringType = ProductionRunSupplyBatch,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.ProductionBatchId,
                    Setter = static (ref obj, value) => obj.ProductionBatchId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductionRunSupplyBatch).GetProperty("ProductionBatchId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductionRunSupplyBatch, string>
                {
                    // ScopeZonesStr is a string and also has no non-nullable flags, so consumers
                    // may get or set null through this shape.
                    Position = 2,
                    Name = "ScopeZonesStr",
                    DeclaringType = ProductionRunSupplyBatch,
                    PropertyType = String,
                    Getter = static obj => obj.ScopeZonesStr,
                    Setter = static (ref obj, value) => obj.ScopeZonesStr = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductionRunSupplyBatch).GetProperty("ScopeZonesStr", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductionRunSupplyBatch, bool>
                {
                    // IsConfirmed is a bool value type, so both non-nullable flags are set; the
                    // same holds for every decimal, DateTime and bool entry below.
                    Position = 3,
                    Name = "IsConfirmed",
                    DeclaringType = ProductionRunSupplyBatch,
                    PropertyType = Boolean,
                    Getter = static obj => obj.IsConfirmed,
                    Setter = static (ref obj, value) => obj.IsConfirmed = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductionRunSupplyBatch).GetProperty("IsConfirmed", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductionRunSupplyBatch, decimal>
                {
                    // DirtyQuantity and the following CrackedQuantity share the Decimal shape and
                    // differ only in name, position and accessor.
                    Position = 4,
                    Name = "DirtyQuantity",
                    DeclaringType = ProductionRunSupplyBatch,
                    PropertyType = Decimal,
                    Getter = static obj => obj.DirtyQuantity,
                    Setter = static (ref obj, value) => obj.DirtyQuantity = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductionRunSupplyBatch).GetProperty("DirtyQuantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(decimal), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductionRunSupplyBatch, decimal>
                {
                    Position = 5,
                    Name = "CrackedQuantity",
                    DeclaringType = ProductionRunSupplyBatch,
                    PropertyType = Decimal,
                    Getter = static obj => obj.CrackedQuantity,
                    Setter = static (ref obj, value) => obj.CrackedQuantity = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductionRunSupplyBatch).GetProperty("CrackedQuantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(decimal), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductionRunSupplyBatch, global::System.Nullable<global::System.Guid>>
                {
                    // From here on, MemberInfoFactory reflects on BaseDbEntity rather than
                    // ProductionRunSupplyBatch, because these properties are declared on that
                    // type. DeclaringType still points to the ProductionRunSupplyBatch shape, so
                    // they appear as ordinary members of the batch.
                    Position = 6,
                    Name = "Id",
                    DeclaringType = ProductionRunSupplyBatch,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.Id,
                    Setter = static (ref obj, value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductionRunSupplyBatch, global::System.Nullable<global::System.Guid>>
                {
                    // CreatedByUserId and UpdatedByUserId are optional Guids, so, like Id, they
                    // carry no non-nullable flags.
                    Position = 7,
                    Name = "CreatedByUserId",
                    DeclaringType = ProductionRunSupplyBatch,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.CreatedByUserId,
                    Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductionRunSupplyBatch, global::System.Nullable<global::System.Guid>>
                {
                    Position = 8,
                    Name = "UpdatedByUserId",
                    DeclaringType = ProductionRunSupplyBatch,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.UpdatedByUserId,
                    Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductionRunSupplyBatch, global::System.DateTime>
                {
                    // CreatedAt and UpdatedAt are DateTime value types and are flagged
                    // non-nullable in both directions.
                    Position = 9,
                    Name = "CreatedAt",
                    DeclaringType = ProductionRunSupplyBatch,
                    PropertyType = DateTime,
                    Getter = static obj => obj.CreatedAt,
                    Setter = static (ref obj, value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductionRunSupplyBatch, global::System.DateTime>
                {
                    Position = 10,
                    Name = "UpdatedAt",
                    DeclaringType = ProductionRunSupplyBatch,
                    PropertyType = DateTime,
                    Getter = static obj => obj.UpdatedAt,
                    Setter = static (ref obj, value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductionRunSupplyBatch, bool>
                {
                    // IsDeleted is the last entry at Position 11; a new member appended to the
                    // list would take Position 12.
                    Position = 11,
                    Name = "IsDeleted",
                    DeclaringType = ProductionRunSupplyBatch,
                    PropertyType = Boolean,
                    Getter = static obj => obj.IsDeleted,
                    Setter = static (ref obj, value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Type.EmptyTypes, modifiers: null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }
        /// <summary>
        /// Describes how to create an empty ProductionRunSupplyBatch, whose members are then filled
        /// through the property setters above.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_ProductionRunSupplyBatch()
        {
            var ctorInfo = new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Entities.ProductionRunSupplyBatch, global::PolyType.SourceGenModel.EmptyArgumentState>
            {
                DeclaringType = ProductionRunSupplyBatch,
                IsPublic = true,
                DefaultConstructor = static () => new global::Bralebex.Core.Entities.ProductionRunSupplyBatch(),
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.Entities.ProductionRunSupplyBatch).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Type.EmptyTypes, modifiers: null),
            };
            
            return ctorInfo;
        }
        
        /// <summary>
        /// Same caching pattern as ProductionRunSupplyBatch: each read that finds the field null
        /// builds a new shape and passes it with the field to __Init_Singleton.
        /// </summary>
        public ITypeShape<global::Bralebex.Core.Entities.ProductionRunSupplyStatus> ProductionRunSupplyStatus => __ProductionRunSupplyStatus ?? __Init_Singleton<ITypeShape<global::Bralebex.Core.Entities.ProductionRunSupplyStatus>>(ref __ProductionRunSupplyStatus, __Create_ProductionRunSupplyStatus());
        /// <summary>
        /// Cache for the ProductionRunSupplyStatus shape; it is null until the property above is
        /// first read.
        /// </summary>
        private ITypeShape<global::Bralebex.Core.Entities.ProductionRunSupplyStatus>? __ProductionRunSupplyStatus;
        /// <summary>
        /// Builds the status object shape with deferred factories;
        /// __CreateProperties_ProductionRunSupplyStatus and
        /// __CreateConstructor_ProductionRunSupplyStatus are bound as delegates here and are not
        /// run at creation time.
        /// </summary>
        private ITypeShape<global::Bralebex.Core.Entities.ProductionRunSupplyStatus> __Create_ProductionRunSupplyStatus()
        {
            var objectInfo = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.Entities.ProductionRunSupplyStatus>
            {
                // Provider lets the status shape resolve its property types through this same
                // provider instance.
                Provider = this,
                PropertiesFactory = __CreateProperties_ProductionRunSupplyStatus,
                ConstructorFactory = __CreateConstructor_ProductionRunSupplyStatus,
            };
            
            // The shape is returned without being cached here; storing it is done by the caller
            // through __Init_Singleton.
            return objectInfo;
        }
    }
}
