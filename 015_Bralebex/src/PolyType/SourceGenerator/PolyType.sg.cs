/*
 * Describes two domain types, ProductPackagingLine and ProductQuantity, to PolyType as type
 * shapes, so that shape-driven consumers can read, write and construct them through delegates
 * instead of member reflection. Each shape is assembled from factory methods. Property arrays list
 * members in a fixed Position order, each with static getter and setter delegates, and constructor
 * shapes say how a fresh instance is made. The ProductQuantity shape is cached in a backing field
 * after first access. Its factories are handed over as delegates, so its property and constructor
 * shapes are built only when asked for. Reflection appears only inside the MemberInfoFactory and
 * MethodBaseFactory delegates, which run only if a caller requests the underlying member.
 */
namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Returns fourteen property shapes for ProductPackagingLine, Positions 0 through 13 with
        /// no gaps. The first eight are looked up on the entity itself and the last six on
        /// BaseDbEntity. A new array and new shape objects are made on each call. Every entry pairs
        /// a static, non-capturing getter with a setter that takes the instance by ref, so
        /// consumers can both read the entity and populate it after creating it through the
        /// parameterless constructor below.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_ProductPackagingLine() => new global::PolyType.Abstractions.IPropertyShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductPackagingLine, global::System.Guid?>
            {
                // The Name string and the name passed to GetProperty must stay in step with the
                // real property. Renaming the property breaks the getter at build time, but a
                // stale string in GetProperty would only show up as a null member info when the
                // factory runs.
                Position = 0,
                Name = @"ProductPackagingId",
                DeclaringType = ProductPackagingLine,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.@ProductPackagingId,
                Setter = static (ref obj, value) => obj.@ProductPackagingId = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductPackagingLine).GetProperty(@"ProductPackagingId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductPackagingLine, int>
            {
                // IsGetterNonNullable and IsSetterNonNullable are set only on the non-nullable
                // value-type members here (int, decimal, DateTime, bool). The Guid? members and
                // the entity references leave them unset, so null is an accepted value for those.
                Position = 1,
                Name = @"LineNumber",
                DeclaringType = ProductPackagingLine,
                PropertyType = Int32,
                Getter = static obj => obj.@LineNumber,
                Setter = static (ref obj, value) => obj.@LineNumber = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductPackagingLine).GetProperty(@"LineNumber", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductPackagingLine, global::System.Guid?>
            {
                // Like ProductPackagingId and UOMId, ProductId is a Guid? and uses the shared
                // Nullable_Guid shape rather than a shape of its own.
                Position = 2,
                Name = @"ProductId",
                DeclaringType = ProductPackagingLine,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.@ProductId,
                Setter = static (ref obj, value) => obj.@ProductId = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductPackagingLine).GetProperty(@"ProductId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductPackagingLine, decimal>
            {
                // GetProperty is called with the declared type as return type and an empty
                // parameter-type array, so it matches only a non-indexed property of exactly that
                // type. If the entity's Quantity were changed to double, this lookup would no
                // longer find it.
                Position = 3,
                Name = @"Quantity",
                DeclaringType = ProductPackagingLine,
                PropertyType = Decimal,
                Getter = static obj => obj.@Quantity,
                Setter = static (ref obj, value) => obj.@Quantity = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductPackagingLine).GetProperty(@"Quantity", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductPackagingLine, global::System.Guid?>
            {
                // UOMId sits at Position 4, ahead of the UOM reference at Position 7. Positions
                // follow the order of this array, not any pairing of id and reference.
                Position = 4,
                Name = @"UOMId",
                DeclaringType = ProductPackagingLine,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.@UOMId,
                Setter = static (ref obj, value) => obj.@UOMId = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductPackagingLine).GetProperty(@"UOMId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductPackagingLine, global::Bralebex.Core.Entities.ProductPackaging>
            {
                // References to other entities set PropertyType to that entity's shape on the same
                // provider, so walking this property leads into the ProductPackaging shape, which
                // may in turn lead back here.
                Position = 5,
                Name = @"ProductPackaging",
                DeclaringType = ProductPackagingLine,
                PropertyType = ProductPackaging,
                Getter = static obj => obj.@ProductPackaging,
                Setter = static (ref obj, value) => obj.@ProductPackaging = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductPackagingLine).GetProperty(@"ProductPackaging", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.ProductPackaging), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductPackagingLine, global::Bralebex.Core.Entities.Product>
            {
                // Product and UOM follow the same pattern as ProductPackaging: no non-nullable
                // flags, so a line without a loaded Product or UOM is valid input and output for
                // consumers.
                Position = 6,
                Name = @"Product",
                DeclaringType = ProductPackagingLine,
                PropertyType = Product,
                Getter = static obj => obj.@Product,
                Setter = static (ref obj, value) => obj.@Product = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductPackagingLine).GetProperty(@"Product", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.Product), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductPackagingLine, global::Bralebex.Core.Entities.UOM>
            {
                Position = 7,
                Name = @"UOM",
                DeclaringType = ProductPackagingLine,
                PropertyType = UOM,
                Getter = static obj => obj.@UOM,
                Setter = static (ref obj, value) => obj.@UOM = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductPackagingLine).GetProperty(@"UOM", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Bralebex.Core.Entities.UOM), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductPackagingLine, global::System.Guid?>
            {
                // From here on, MemberInfoFactory looks the property up on BaseDbEntity rather
                // than ProductPackagingLine, while DeclaringType stays ProductPackagingLine. The
                // getter and setter still go through the ProductPackagingLine instance, so only
                // where the reflected member is found differs.
                Position = 8,
                Name = @"Id",
                DeclaringType = ProductPackagingLine,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.@Id,
                Setter = static (ref obj, value) => obj.@Id = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty(@"Id", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductPackagingLine, global::System.Guid?>
            {
                // CreatedByUserId and UpdatedByUserId are nullable Guids on BaseDbEntity, so like
                // Id they carry no non-nullable flags.
                Position = 9,
                Name = @"CreatedByUserId",
                DeclaringType = ProductPackagingLine,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.@CreatedByUserId,
                Setter = static (ref obj, value) => obj.@CreatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty(@"CreatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductPackagingLine, global::System.Guid?>
            {
                Position = 10,
                Name = @"UpdatedByUserId",
                DeclaringType = ProductPackagingLine,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.@UpdatedByUserId,
                Setter = static (ref obj, value) => obj.@UpdatedByUserId = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty(@"UpdatedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductPackagingLine, global::System.DateTime>
            {
                // CreatedAt and UpdatedAt are plain DateTime, so they are flagged non-nullable,
                // and an unset value reads as default(DateTime) rather than null.
                Position = 11,
                Name = @"CreatedAt",
                DeclaringType = ProductPackagingLine,
                PropertyType = DateTime,
                Getter = static obj => obj.@CreatedAt,
                Setter = static (ref obj, value) => obj.@CreatedAt = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty(@"CreatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductPackagingLine, global::System.DateTime>
            {
                Position = 12,
                Name = @"UpdatedAt",
                DeclaringType = ProductPackagingLine,
                PropertyType = DateTime,
                Getter = static obj => obj.@UpdatedAt,
                Setter = static (ref obj, value) => obj.@UpdatedAt = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty(@"UpdatedAt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.DateTime), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Entities.ProductPackagingLine, bool>
            {
                // IsDeleted is the last entry at Position 13. A member appended to this array
                // would take Position 14 to keep the sequence unbroken.
                Position = 13,
                Name = @"IsDeleted",
                DeclaringType = ProductPackagingLine,
                PropertyType = Boolean,
                Getter = static obj => obj.@IsDeleted,
                Setter = static (ref obj, value) => obj.@IsDeleted = value,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty(@"IsDeleted", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsSetterPublic = true,
                IsGetterNonNullable = true,
                IsSetterNonNullable = true,
            },
        };

        /// <summary>
        /// This constructor shape uses EmptyArgumentState, so no arguments are collected. An
        /// instance is made with the parameterless constructor and then filled through the property
        /// setters above, and IsPublic reports that constructor as public.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_ProductPackagingLine() => new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Entities.ProductPackagingLine, global::PolyType.SourceGenModel.EmptyArgumentState>
        {
            // MethodBaseFactory looks up the public or non-public instance constructor with an
            // empty parameter list, mirroring DefaultConstructor. It runs only when a caller asks
            // for the ConstructorInfo.
            DeclaringType = ProductPackagingLine,
            DefaultConstructor = static () => new global::Bralebex.Core.Entities.ProductPackagingLine(),
            MethodBaseFactory = static () => typeof(global::Bralebex.Core.Entities.ProductPackagingLine).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
            IsPublic = true,
        };

        /// Gets the <see cref="global::PolyType.ITypeShape"/> for <see cref="global::Bralebex.Core.ValueObjects.ProductQuantity"/>.
        public global::PolyType.ITypeShape<global::Bralebex.Core.ValueObjects.ProductQuantity> ProductQuantity => __ProductQuantity ?? this.__Init_Singleton(ref __ProductQuantity, __Create_ProductQuantity());

        /// <summary>
        /// Builds the shape that the ProductQuantity property returns. That property returns the
        /// cached backing field when set, and otherwise passes a freshly built shape to
        /// __Init_Singleton. The shape is built before __Init_Singleton is called, so every access
        /// that finds the field unset constructs one, even if another caller stores its own
        /// meanwhile.
        /// </summary>
        private global::PolyType.ITypeShape<global::Bralebex.Core.ValueObjects.ProductQuantity> __Create_ProductQuantity()
        {
            // ProductQuantity is described as an object shape with IsRecordType set, alongside the
            // properties and constructor supplied below.
            var objectShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<global::Bralebex.Core.ValueObjects.ProductQuantity>
            {
                // The method groups are stored as factory delegates rather than called here.
                // __CreateProperties_ProductQuantity reads the ProductQuantity property for
                // DeclaringType, so calling it now, before the backing field is set, would
                // re-enter this method without end.
                PropertiesFactory = __CreateProperties_ProductQuantity,
                ConstructorFactory = __CreateConstructor_ProductQuantity,
                IsRecordType = true,
            };

            // Provider is set after the initializer to link the shape back to this provider
            // instance. It is assigned before the shape is returned and cached, so anyone who gets
            // the cached shape also sees its provider.
            objectShape.Provider = this;
            return objectShape;
        }

        /// <summary>
        /// Returns three read-only property shapes for ProductQuantity, Positions 0 to 2. No Setter
        /// is given, so values enter only through the parameterized constructor below, and
        /// consumers cannot change an existing instance through this shape.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_ProductQuantity() => new global::PolyType.Abstractions.IPropertyShape[]
        {
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.ValueObjects.ProductQuantity, global::System.Guid>
            {
                // ProductId is a non-nullable Guid and is flagged that way on the getter only,
                // since there is no setter to flag.
                Position = 0,
                Name = @"ProductId",
                DeclaringType = ProductQuantity,
                PropertyType = Guid,
                Getter = static obj => obj.@ProductId,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.ValueObjects.ProductQuantity).GetProperty(@"ProductId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.ValueObjects.ProductQuantity, global::System.Guid?>
            {
                // ProductPackagingId is Guid?, so unlike the other two members it carries no
                // non-nullable flag and may be null.
                Position = 1,
                Name = @"ProductPackagingId",
                DeclaringType = ProductQuantity,
                PropertyType = Nullable_Guid,
                Getter = static obj => obj.@ProductPackagingId,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.ValueObjects.ProductQuantity).GetProperty(@"ProductPackagingId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Guid?), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.ValueObjects.ProductQuantity, decimal>
            {
                // Quantity at Position 2 has the same type and place as Item3 in the constructor's
                // argument tuple, just as ProductId and ProductPackagingId line up with Item1 and
                // Item2.
                Position = 2,
                Name = @"Quantity",
                DeclaringType = ProductQuantity,
                PropertyType = Decimal,
                Getter = static obj => obj.@Quantity,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.ValueObjects.ProductQuantity).GetProperty(@"Quantity", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Array.Empty<global::System.Type>(), null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
        };

        /// <summary>
        /// Arguments are gathered into a SmallArgumentState over a (Guid, Guid?, decimal) tuple,
        /// and the parameterized constructor then makes the instance in one call. This is the only
        /// route for setting values, because the property shapes have no setters.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_ProductQuantity() => new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.ValueObjects.ProductQuantity, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid?, decimal)>>
        {
            // ArgumentStateConstructor starts each state from a default tuple (default(Guid),
            // null, 0m) before a consumer writes arguments into it. ParameterizedConstructor
            // passes Item1, Item2 and Item3 positionally to a target-typed new, so the tuple's
            // element types must match the constructor's parameters in the same order.
            DeclaringType = ProductQuantity,
            ParametersFactory = __CreateConstructorParameters_ProductQuantity,
            ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Guid, global::System.Guid?, decimal)>(default, 3, 7UL),
            ParameterizedConstructor = static (ref state) => new(state.Arguments.Item1, state.Arguments.Item2, state.Arguments.Item3),
            MethodBaseFactory = __ConstructorInfo_ProductQuantity,
            IsPublic = true,
        };
    }
}
