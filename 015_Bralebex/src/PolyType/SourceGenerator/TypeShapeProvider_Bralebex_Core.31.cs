/*
 * Describes three Bralebex types to the PolyType shape system: ProductionState, built through an
 * argument-state tuple, the PropertyRequirement enum, and the ReportFile object. ProductionState's
 * nine parameter shapes each map one tuple slot to one property, so a consumer can fill slots by
 * position and then apply them as member initializers. The PropertyRequirement and ReportFile
 * shapes are created on first access and cached in backing fields through __Init_Singleton, and
 * each ReportFile property shape points back at that cached shape as its declaring type. Primitive
 * shapes such as String, DateTime and Int32 are members of this same provider.
 */
namespace PolyType.SourceGenerator
{
    using global::PolyType;
    using global::PolyType.Abstractions;
    using global::PolyType.SourceGenModel;
    using global::PolyType.Utilities;
    using System;
    using System.Reflection;
    using System.Diagnostics.CodeAnalysis;
    using System.Collections.Generic;
    
    internal sealed partial class TypeShapeProvider_Bralebex_Core : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds a new array on each call. Each entry's Position equals the index of its element
        /// in the SmallArgumentState tuple (Code is 0, IsDeleted is 8), and its Getter and Setter
        /// read or write that same element through state.Value. Because state is passed by ref, a
        /// write to a tuple element reaches the caller's state. Reordering the array or the tuple
        /// without updating Position, Getter and Setter together would send values to the wrong
        /// property.
        /// </summary>
        private IParameterShape[] __CreateConstructorParameters_ProductionState()
            => new IParameterShape[]
            {
                new SourceGenParameterShape<SmallArgumentState<(string Code, string Name, string Color, Guid? Id, Guid? CreatedByUserId, Guid? UpdatedByUserId, DateTime CreatedAt, DateTime UpdatedAt, bool IsDeleted)>, string>()
                {
                    // Code, Name and Color (positions 0 to 2) are the only entries marked
                    // IsRequired. They are also IsNonNullable, carry DefaultValue null!, and are
                    // looked up by reflection on ProductionState itself.
                    Position = 0,
                    Name = "Code",
                    ParameterType = String,
                    Kind = ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null!,
                    Getter = static (ref state) => state.Value!.Code,
                    Setter = static (ref state, value) => state.Value.Code = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductionState).GetProperty("Code", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null)!,
                },
                new SourceGenParameterShape<SmallArgumentState<(string Code, string Name, string Color, Guid? Id, Guid? CreatedByUserId, Guid? UpdatedByUserId, DateTime CreatedAt, DateTime UpdatedAt, bool IsDeleted)>, string>()
                {
                    // Name follows the same pattern as Code at tuple slot 1. The GetProperty call
                    // asks for a public or non-public instance property of exact type string with
                    // no index parameters, and the trailing ! asserts that the lookup finds it.
                    Position = 1,
                    Name = "Name",
                    ParameterType = String,
                    Kind = ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null!,
                    Getter = static (ref state) => state.Value!.Name,
                    Setter = static (ref state, value) => state.Value.Name = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductionState).GetProperty("Name", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null)!,
                },
                new SourceGenParameterShape<SmallArgumentState<(string Code, string Name, string Color, Guid? Id, Guid? CreatedByUserId, Guid? UpdatedByUserId, DateTime CreatedAt, DateTime UpdatedAt, bool IsDeleted)>, string>()
                {
                    // Color, at slot 2, is the last of the required strings. The reflection
                    // lookups after it switch from ProductionState to BaseDbEntity.
                    Position = 2,
                    Name = "Color",
                    ParameterType = String,
                    Kind = ParameterKind.MemberInitializer,
                    IsRequired = true,
                    IsNonNullable = true,
                    IsPublic = true,
                    DefaultValue = null!,
                    Getter = static (ref state) => state.Value!.Color,
                    Setter = static (ref state, value) => state.Value.Color = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ProductionState).GetProperty("Color", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(string), global::System.Type.EmptyTypes, null)!,
                },
                new SourceGenParameterShape<SmallArgumentState<(string Code, string Name, string Color, Guid? Id, Guid? CreatedByUserId, Guid? UpdatedByUserId, DateTime CreatedAt, DateTime UpdatedAt, bool IsDeleted)>, Guid?>()
                {
                    // Id, at slot 3, is a Guid? with neither IsRequired nor IsNonNullable set, so
                    // input may leave it out or give null. Id and the remaining audit fields are
                    // resolved by reflection on BaseDbEntity rather than on ProductionState.
                    Position = 3,
                    Name = "Id",
                    ParameterType = Nullable_Guid,
                    Kind = ParameterKind.MemberInitializer,
                    IsPublic = true,
                    Getter = static (ref state) => state.Value!.Id,
                    Setter = static (ref state, value) => state.Value.Id = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("Id", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(Guid?), global::System.Type.EmptyTypes, null)!,
                },
                new SourceGenParameterShape<SmallArgumentState<(string Code, string Name, string Color, Guid? Id, Guid? CreatedByUserId, Guid? UpdatedByUserId, DateTime CreatedAt, DateTime UpdatedAt, bool IsDeleted)>, Guid?>()
                {
                    // CreatedByUserId, at slot 4, is optional and nullable like Id and uses the
                    // same Nullable_Guid shape.
                    Position = 4,
                    Name = "CreatedByUserId",
                    ParameterType = Nullable_Guid,
                    Kind = ParameterKind.MemberInitializer,
                    IsPublic = true,
                    Getter = static (ref state) => state.Value!.CreatedByUserId,
                    Setter = static (ref state, value) => state.Value.CreatedByUserId = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedByUserId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(Guid?), global::System.Type.EmptyTypes, null)!,
                },
                new SourceGenParameterShape<SmallArgumentState<(string Code, string Name, string Color, Guid? Id, Guid? CreatedByUserId, Guid? UpdatedByUserId, DateTime CreatedAt, DateTime UpdatedAt, bool IsDeleted)>, Guid?>()
                {
                    // UpdatedByUserId, at slot 5, has the same optional, nullable flags and
                    // reflection target as CreatedByUserId.
                    Position = 5,
                    Name = "UpdatedByUserId",
                    ParameterType = Nullable_Guid,
                    Kind = ParameterKind.MemberInitializer,
                    IsPublic = true,
                    Getter = static (ref state) => state.Value!.UpdatedByUserId,
                    Setter = static (ref state, value) => state.Value.UpdatedByUserId = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedByUserId", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(Guid?), global::System.Type.EmptyTypes, null)!,
                },
                new SourceGenParameterShape<SmallArgumentState<(string Code, string Name, string Color, Guid? Id, Guid? CreatedByUserId, Guid? UpdatedByUserId, DateTime CreatedAt, DateTime UpdatedAt, bool IsDeleted)>, DateTime>()
                {
                    // CreatedAt, at slot 6, is a DateTime value type. It therefore carries
                    // IsNonNullable while staying optional, unlike the Guid? entries before it.
                    Position = 6,
                    Name = "CreatedAt",
                    ParameterType = DateTime,
                    Kind = ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Value!.CreatedAt,
                    Setter = static (ref state, value) => state.Value.CreatedAt = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("CreatedAt", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(DateTime), global::System.Type.EmptyTypes, null)!,
                },
                new SourceGenParameterShape<SmallArgumentState<(string Code, string Name, string Color, Guid? Id, Guid? CreatedByUserId, Guid? UpdatedByUserId, DateTime CreatedAt, DateTime UpdatedAt, bool IsDeleted)>, DateTime>()
                {
                    // UpdatedAt, at slot 7, uses the same DateTime shape and flags as CreatedAt.
                    Position = 7,
                    Name = "UpdatedAt",
                    ParameterType = DateTime,
                    Kind = ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Value!.UpdatedAt,
                    Setter = static (ref state, value) => state.Value.UpdatedAt = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("UpdatedAt", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(DateTime), global::System.Type.EmptyTypes, null)!,
                },
                new SourceGenParameterShape<SmallArgumentState<(string Code, string Name, string Color, Guid? Id, Guid? CreatedByUserId, Guid? UpdatedByUserId, DateTime CreatedAt, DateTime UpdatedAt, bool IsDeleted)>, bool>()
                {
                    // IsDeleted, at slot 8, is the last tuple element. A parameter added after it
                    // needs Position 9 and a matching element added to the tuple in every generic
                    // argument in this array.
                    Position = 8,
                    Name = "IsDeleted",
                    ParameterType = Boolean,
                    Kind = ParameterKind.MemberInitializer,
                    IsNonNullable = true,
                    IsPublic = true,
                    Getter = static (ref state) => state.Value!.IsDeleted,
                    Setter = static (ref state, value) => state.Value.IsDeleted = value,
                    ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty("IsDeleted", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, typeof(bool), global::System.Type.EmptyTypes, null)!,
                },
            };
        /// <summary>
        /// Returns the cached shape when __PropertyRequirement is already set. Otherwise it builds
        /// a new shape, passes it with a ref to the field to __Init_Singleton, and returns that
        /// call's result. The shape is built before __Init_Singleton is called, so the build
        /// happens whenever the field is still null at the time of the check.
        /// </summary>
        public ITypeShape<global::Bralebex.Core.Enums.PropertyRequirement> PropertyRequirement { get => __PropertyRequirement ?? this.__Init_Singleton(ref __PropertyRequirement, this.__Create_PropertyRequirement()); }
        /// <summary>
        /// Describes the enum with int as its underlying type. The (int) casts in the member
        /// dictionary must agree with that second type argument.
        /// </summary>
        private ITypeShape<global::Bralebex.Core.Enums.PropertyRequirement> __Create_PropertyRequirement() => new SourceGenEnumTypeShape<global::Bralebex.Core.Enums.PropertyRequirement, int>()
        {
            // UnderlyingTypeFactory is a static lambda, so the Int32 shape is read only when the
            // factory is invoked and not when this enum shape is built.
            Provider = this,
            UnderlyingTypeFactory = static () => Int32,
            Members = __CreateMemberDictionary_PropertyRequirement(),
        };
        /// <summary>
        /// Maps each member name to its numeric value, taking the name with nameof so that it
        /// follows renames of the enum member; there are three entries, None, Optional and
        /// Required. The dictionary is filled by indexer assignment, so a repeated key would
        /// overwrite the earlier value rather than throw. A new dictionary is built on each call.
        /// </summary>
        private static IReadOnlyDictionary<string, int> __CreateMemberDictionary_PropertyRequirement() => new Dictionary<string, int>
        {
            [nameof(global::Bralebex.Core.Enums.PropertyRequirement.None)] = (int)global::Bralebex.Core.Enums.PropertyRequirement.None,
            [nameof(global::Bralebex.Core.Enums.PropertyRequirement.Optional)] = (int)global::Bralebex.Core.Enums.PropertyRequirement.Optional,
            [nameof(global::Bralebex.Core.Enums.PropertyRequirement.Required)] = (int)global::Bralebex.Core.Enums.PropertyRequirement.Required,
        };
        /// <summary>
        /// Uses the same lazy-cache pattern as PropertyRequirement, with __ReportFile as the
        /// backing field.
        /// </summary>
        public ITypeShape<global::Bralebex.Core.Entities.ReportFile> ReportFile { get => __ReportFile ?? this.__Init_Singleton(ref __ReportFile, this.__Create_ReportFile()); }
        /// <summary>
        /// PropertiesFactory and ConstructorFactory are given as method groups, so building this
        /// shape builds neither its properties nor its constructor. Those are produced only when
        /// the delegates are invoked.
        /// </summary>
        private ITypeShape<global::Bralebex.Core.Entities.ReportFile> __Create_ReportFile() => new SourceGenObjectTypeShape<global::Bralebex.Core.Entities.ReportFile>()
        {
            // Provider links the shape back to this provider instance, the same value the enum
            // shape above uses.
            Provider = this,
            PropertiesFactory = __CreateProperties_ReportFile,
            ConstructorFactory = __CreateConstructor_ReportFile,
        };
        /// <summary>
        /// Returns seven property shapes in Position order 0 to 6. Each has a static getter, a
        /// setter only where the shape may write the property, and a MemberInfoFactory that looks
        /// the property up on ReportFile by name and exact type. Unlike the ProductionState
        /// lookups, these carry no !, so their result is not asserted non-null.
        /// </summary>
        private IPropertyShape[] __CreateProperties_ReportFile()
            => new IPropertyShape[]
            {
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.ReportFile, string>()
                {
                    // DeclaringType reads the ReportFile property, which returns the cached shape
                    // once __ReportFile is set. The cast holds because __Create_ReportFile builds
                    // a SourceGenObjectTypeShape. Id is a string with public, non-nullable getter
                    // and setter.
                    Position = 0,
                    Name = "Id",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.ReportFile>)ReportFile,
                    PropertyType = String,
                    Getter = static (ref obj) => obj.Id,
                    Setter = static (ref obj, value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ReportFile).GetProperty("Id", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.ReportFile, string>()
                {
                    // Name, at position 1, has the same public, non-nullable getter and setter
                    // flags as Id.
                    Position = 1,
                    Name = "Name",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.ReportFile>)ReportFile,
                    PropertyType = String,
                    Getter = static (ref obj) => obj.Name,
                    Setter = static (ref obj, value) => obj.Name = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ReportFile).GetProperty("Name", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.ReportFile, string>()
                {
                    // ReportTypeId, at position 2, is typed as string and uses the provider's
                    // String shape, not the shape of another entity.
                    Position = 2,
                    Name = "ReportTypeId",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.ReportFile>)ReportFile,
                    PropertyType = String,
                    Getter = static (ref obj) => obj.ReportTypeId,
                    Setter = static (ref obj, value) => obj.ReportTypeId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ReportFile).GetProperty("ReportTypeId", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(string), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.ReportFile, DateTime>()
                {
                    // LastModified, at position 3, is a DateTime that the shape reads and writes
                    // directly on the ReportFile object.
                    Position = 3,
                    Name = "LastModified",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.ReportFile>)ReportFile,
                    PropertyType = DateTime,
                    Getter = static (ref obj) => obj.LastModified,
                    Setter = static (ref obj, value) => obj.LastModified = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ReportFile).GetProperty("LastModified", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(DateTime), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.ReportFile, long>()
                {
                    // Size, at position 4, uses the Int64 shape. Its second generic argument,
                    // long, must match the property's type for the getter and setter lambdas to
                    // compile.
                    Position = 4,
                    Name = "Size",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.ReportFile>)ReportFile,
                    PropertyType = Int64,
                    Getter = static (ref obj) => obj.Size,
                    Setter = static (ref obj, value) => obj.Size = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ReportFile).GetProperty("Size", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(long), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.ReportFile, byte[]>()
                {
                    // Content, at position 5, is a byte[] whose getter and setter are public but
                    // lack the non-nullable flags. A null array is therefore allowed when reading
                    // and when writing.
                    Position = 5,
                    Name = "Content",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.ReportFile>)ReportFile,
                    PropertyType = Array_Byte,
                    Getter = static (ref obj) => obj.Content,
                    Setter = static (ref obj, value) => obj.Content = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ReportFile).GetProperty("Content", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(byte[]), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.ReportFile, bool>()
                {
                    // IsInternal, at position 6, has only a Getter and IsGetterPublic, with no
                    // Setter. The shape can read this flag but never assigns it, so its value on a
                    // ReportFile comes from the object itself.
                    Position = 6,
                    Name = "IsInternal",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.ReportFile>)ReportFile,
                    PropertyType = Boolean,
                    Getter = static (ref obj) => obj.IsInternal,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.ReportFile).GetProperty("IsInternal", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, typeof(bool), System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsGetterNonNullable = true,
                },
            };
    }
}
