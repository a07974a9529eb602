namespace PolyType.SourceGenerator
{
    using global::PolyType.Abstractions;
    using global::PolyType.ReflectionProvider;
    using global::PolyType.SourceGenModel;
    using global::System;
    using global::System.CodeDom.Compiler;
    using global::System.Collections.Generic;
    using global::System.Diagnostics;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Reflection;
    [GeneratedCode("PolyType.SourceGenerator.PolyTypeGenerator", "1.4.1+d5aa19cbd1")]
    [ExcludeFromCodeCoverage]
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_OfflineShipmentLine()
        {
            return new global::PolyType.Abstractions.IPropertyShape[]
            {
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipmentLine, global::System.Nullable<global::System.Guid>>
                {
                    Position = 0,
                    Name = @"OfflineShipmentId",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.OfflineShipmentLine>)OfflineShipmentLine,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.OfflineShipmentId,
                    Setter = static (ref obj, value) => obj.OfflineShipmentId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.OfflineShipmentLine).GetProperty(@"OfflineShipmentId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipmentLine, global::System.Int32>
                {
                    Position = 1,
                    Name = @"LineNumber",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.OfflineShipmentLine>)OfflineShipmentLine,
                    PropertyType = Int32,
                    Getter = static obj => obj.LineNumber,
                    Setter = static (ref obj, value) => obj.LineNumber = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.OfflineShipmentLine).GetProperty(@"LineNumber", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Int32), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipmentLine, global::System.Nullable<global::System.Guid>>
                {
                    Position = 2,
                    Name = @"OriginDocumentId",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.OfflineShipmentLine>)OfflineShipmentLine,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.OriginDocumentId,
                    Setter = static (ref obj, value) => obj.OriginDocumentId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.OfflineShipmentLine).GetProperty(@"OriginDocumentId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipmentLine, global::System.Nullable<global::System.Guid>>
                {
                    Position = 3,
                    Name = @"OriginDocumentLineId",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.OfflineShipmentLine>)OfflineShipmentLine,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.OriginDocumentLineId,
                    Setter = static (ref obj, value) => obj.OriginDocumentLineId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.OfflineShipmentLine).GetProperty(@"OriginDocumentLineId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipmentLine, global::System.Nullable<global::System.Guid>>
                {
                    Position = 4,
                    Name = @"ProductId",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.OfflineShipmentLine>)OfflineShipmentLine,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.ProductId,
                    Setter = static (ref obj, value) => obj.ProductId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.OfflineShipmentLine).GetProperty(@"ProductId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipmentLine, global::System.String>
                {
                    Position = 5,
                    Name = @"Description",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.OfflineShipmentLine>)OfflineShipmentLine,
                    PropertyType = String,
                    Getter = static obj => obj.Description,
                    Setter = static (ref obj, value) => obj.Description = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.OfflineShipmentLine).GetProperty(@"Description", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.String), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipmentLine, global::System.Decimal>
                {
                    Position = 6,
                    Name = @"OrderedQuantity",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.OfflineShipmentLine>)OfflineShipmentLine,
                    PropertyType = Decimal,
                    Getter = static obj => obj.OrderedQuantity,
                    Setter = static (ref obj, value) => obj.OrderedQuantity = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.OfflineShipmentLine).GetProperty(@"OrderedQuantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipmentLine, global::System.Decimal>
                {
                    Position = 7,
                    Name = @"Quantity",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.OfflineShipmentLine>)OfflineShipmentLine,
                    PropertyType = Decimal,
                    Getter = static obj => obj.Quantity,
                    Setter = static (ref obj, value) => obj.Quantity = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.OfflineShipmentLine).GetProperty(@"Quantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipmentLine, global::System.Nullable<global::System.Guid>>
                {
                    Position = 8,
                    Name = @"UOMId",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.OfflineShipmentLine>)OfflineShipmentLine,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.UOMId,
                    Setter = static (ref obj, value) => obj.UOMId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.OfflineShipmentLine).GetProperty(@"UOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipmentLine, global::System.Nullable<global::System.Guid>>
                {
                    Position = 9,
                    Name = @"MainUOMId",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.OfflineShipmentLine>)OfflineShipmentLine,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.MainUOMId,
                    Setter = static (ref obj, value) => obj.MainUOMId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.OfflineShipmentLine).GetProperty(@"MainUOMId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipmentLine, global::System.Decimal>
                {
                    Position = 10,
                    Name = @"MainUOMQuantity",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.OfflineShipmentLine>)OfflineShipmentLine,
                    PropertyType = Decimal,
                    Getter = static obj => obj.MainUOMQuantity,
                    Setter = static (ref obj, value) => obj.MainUOMQuantity = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.OfflineShipmentLine).GetProperty(@"MainUOMQuantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Decimal), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipmentLine, global::System.Int64>
                {
                    Position = 11,
                    Name = @"UOMToMainNumerator",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.OfflineShipmentLine>)OfflineShipmentLine,
                    PropertyType = Int64,
                    Getter = static obj => obj.UOMToMainNumerator,
                    Setter = static (ref obj, value) => obj.UOMToMainNumerator = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.OfflineShipmentLine).GetProperty(@"UOMToMainNumerator", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Int64), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipmentLine, global::System.Int64>
                {
                    Position = 12,
                    Name = @"UOMToMainDenominator",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.OfflineShipmentLine>)OfflineShipmentLine,
                    PropertyType = Int64,
                    Getter = static obj => obj.UOMToMainDenominator,
                    Setter = static (ref obj, value) => obj.UOMToMainDenominator = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.OfflineShipmentLine).GetProperty(@"UOMToMainDenominator", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Int64), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipmentLine, global::Bralebex.Core.Entities.OfflineShipment>
                {
                    Position = 13,
                    Name = @"OfflineShipment",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.OfflineShipmentLine>)OfflineShipmentLine,
                    PropertyType = OfflineShipment,
                    Getter = static obj => obj.OfflineShipment,
                    Setter = static (ref obj, value) => obj.OfflineShipment = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.OfflineShipmentLine).GetProperty(@"OfflineShipment", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Bralebex.Core.Entities.OfflineShipment), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipmentLine, global::Bralebex.Core.Entities.Document>
                {
                    Position = 14,
                    Name = @"OriginDocument",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.OfflineShipmentLine>)OfflineShipmentLine,
                    PropertyType = Document,
                    Getter = static obj => obj.OriginDocument,
                    Setter = static (ref obj, value) => obj.OriginDocument = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.OfflineShipmentLine).GetProperty(@"OriginDocument", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Bralebex.Core.Entities.Document), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipmentLine, global::Bralebex.Core.Entities.DocumentLine>
                {
                    Position = 15,
                    Name = @"OriginDocumentLine",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.OfflineShipmentLine>)OfflineShipmentLine,
                    PropertyType = DocumentLine,
                    Getter = static obj => obj.OriginDocumentLine,
                    Setter = static (ref obj, value) => obj.OriginDocumentLine = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.OfflineShipmentLine).GetProperty(@"OriginDocumentLine", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Bralebex.Core.Entities.DocumentLine), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipmentLine, global::Bralebex.Core.Entities.Product>
                {
                    Position = 16,
                    Name = @"Product",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.OfflineShipmentLine>)OfflineShipmentLine,
                    PropertyType = Product,
                    Getter = static obj => obj.Product,
                    Setter = static (ref obj, value) => obj.Product = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.OfflineShipmentLine).GetProperty(@"Product", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Bralebex.Core.Entities.Product), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipmentLine, global::Bralebex.Core.Entities.UOM>
                {
                    Position = 17,
                    Name = @"UOM",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.OfflineShipmentLine>)OfflineShipmentLine,
                    PropertyType = UOM,
                    Getter = static obj => obj.UOM,
                    Setter = static (ref obj, value) => obj.UOM = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.OfflineShipmentLine).GetProperty(@"UOM", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Bralebex.Core.Entities.UOM), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipmentLine, global::Bralebex.Core.Entities.UOM>
                {
                    Position = 18,
                    Name = @"MainUOM",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.OfflineShipmentLine>)OfflineShipmentLine,
                    PropertyType = UOM,
                    Getter = static obj => obj.MainUOM,
                    Setter = static (ref obj, value) => obj.MainUOM = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.OfflineShipmentLine).GetProperty(@"MainUOM", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Bralebex.Core.Entities.UOM), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipmentLine, global::System.Collections.Generic.List<global::Bralebex.Core.Entities.OfflineShipmentLineAllocation>>
                {
                    Position = 19,
                    Name = @"OfflineShipmentLineAllocations",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.OfflineShipmentLine>)OfflineShipmentLine,
                    PropertyType = List_OfflineShipmentLineAllocation,
                    Getter = static obj => obj.OfflineShipmentLineAllocations,
                    Setter = static (ref obj, value) => obj.OfflineShipmentLineAllocations = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.OfflineShipmentLine).GetProperty(@"OfflineShipmentLineAllocations", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.List<global::Bralebex.Core.Entities.OfflineShipmentLineAllocation>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipmentLine, global::System.Nullable<global::System.Guid>>
                {
                    Position = 20,
                    Name = @"Id",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.OfflineShipmentLine>)OfflineShipmentLine,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.Id,
                    Setter = static (ref obj, value) => obj.Id = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty(@"Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipmentLine, global::System.Nullable<global::System.Guid>>
                {
                    Position = 21,
                    Name = @"CreatedByUserId",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.OfflineShipmentLine>)OfflineShipmentLine,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.CreatedByUserId,
                    Setter = static (ref obj, value) => obj.CreatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty(@"CreatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipmentLine, global::System.Nullable<global::System.Guid>>
                {
                    Position = 22,
                    Name = @"UpdatedByUserId",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.OfflineShipmentLine>)OfflineShipmentLine,
                    PropertyType = Nullable_Guid,
                    Getter = static obj => obj.UpdatedByUserId,
                    Setter = static (ref obj, value) => obj.UpdatedByUserId = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty(@"UpdatedByUserId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Nullable<global::System.Guid>), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipmentLine, global::System.DateTime>
                {
                    Position = 23,
                    Name = @"CreatedAt",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.OfflineShipmentLine>)OfflineShipmentLine,
                    PropertyType = DateTime,
                    Getter = static obj => obj.CreatedAt,
                    Setter = static (ref obj, value) => obj.CreatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty(@"CreatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipmentLine, global::System.DateTime>
                {
                    Position = 24,
                    Name = @"UpdatedAt",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.OfflineShipmentLine>)OfflineShipmentLine,
                    PropertyType = DateTime,
                    Getter = static obj => obj.UpdatedAt,
                    Setter = static (ref obj, value) => obj.UpdatedAt = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty(@"UpdatedAt", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.DateTime), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
                new SourceGenPropertyShape<global::Bralebex.Core.Entities.OfflineShipmentLine, global::System.Boolean>
                {
                    Position = 25,
                    Name = @"IsDeleted",
                    DeclaringType = (IObjectTypeShape<global::Bralebex.Core.Entities.OfflineShipmentLine>)OfflineShipmentLine,
                    PropertyType = Boolean,
                    Getter = static obj => obj.IsDeleted,
                    Setter = static (ref obj, value) => obj.IsDeleted = value,
                    MemberInfoFactory = static () => typeof(global::Bralebex.Core.Entities.BaseDbEntity).GetProperty(@"IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Boolean), global::System.Type.EmptyTypes, null),
                    IsGetterPublic = true,
                    IsSetterPublic = true,
                    IsGetterNonNullable = true,
                    IsSetterNonNullable = true,
                },
            };
        }
    }
}
