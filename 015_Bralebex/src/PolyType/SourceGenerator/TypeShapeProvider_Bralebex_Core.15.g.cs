#pragma warning disable

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Role>> __Create_List_Role()
        {
            global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Role>, global::Bralebex.Core.Entities.Role> objectShape = new()
            {
                ElementTypeFactory = () => Role,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Bralebex.Core.Entities.Role> options) => new global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Role>(),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static (global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Role> obj) => obj,
                Appender = static (ref global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Role> obj, global::Bralebex.Core.Entities.Role value) => { obj.Add(value); return true; },
                Rank = 1,
            };
            objectShape.Provider = this;
            return objectShape;
        }

        public global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.RolePermission>> List_RolePermission
        {
            get => field ?? this.__Init_Singleton(ref field, this.__Create_List_RolePermission());
        }

        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.RolePermission>> __Create_List_RolePermission()
        {
            global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.RolePermission>, global::Bralebex.Core.Entities.RolePermission> objectShape = new()
            {
                ElementTypeFactory = () => RolePermission,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Bralebex.Core.Entities.RolePermission> options) => new global::System.Collections.Generic.List<global::Bralebex.Core.Entities.RolePermission>(),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static (global::System.Collections.Generic.List<global::Bralebex.Core.Entities.RolePermission> obj) => obj,
                Appender = static (ref global::System.Collections.Generic.List<global::Bralebex.Core.Entities.RolePermission> obj, global::Bralebex.Core.Entities.RolePermission value) => { obj.Add(value); return true; },
                Rank = 1,
            };
            objectShape.Provider = this;
            return objectShape;
        }

        public global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>> List_SerializableOrderCriterion
        {
            get => field ?? this.__Init_Singleton(ref field, this.__Create_List_SerializableOrderCriterion());
        }

        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>> __Create_List_SerializableOrderCriterion()
        {
            global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>, global::Bralebex.Core.Common.SerializableOrderCriterion> objectShape = new()
            {
                ElementTypeFactory = () => SerializableOrderCriterion,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Bralebex.Core.Common.SerializableOrderCriterion> options) => new global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion>(),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static (global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> obj) => obj,
                Appender = static (ref global::System.Collections.Generic.List<global::Bralebex.Core.Common.SerializableOrderCriterion> obj, global::Bralebex.Core.Common.SerializableOrderCriterion value) => { obj.Add(value); return true; },
                Rank = 1,
            };
            objectShape.Provider = this;
            return objectShape;
        }

        public global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Series>> List_Series
        {
            get => field ?? this.__Init_Singleton(ref field, this.__Create_List_Series());
        }

        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Series>> __Create_List_Series()
        {
            global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Series>, global::Bralebex.Core.Entities.Series> objectShape = new()
            {
                ElementTypeFactory = () => Series,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Bralebex.Core.Entities.Series> options) => new global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Series>(),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static (global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Series> obj) => obj,
                Appender = static (ref global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Series> obj, global::Bralebex.Core.Entities.Series value) => { obj.Add(value); return true; },
                Rank = 1,
            };
            objectShape.Provider = this;
            return objectShape;
        }

        public global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.ValueObjects.StockLevel>> List_StockLevel
        {
            get => field ?? this.__Init_Singleton(ref field, this.__Create_List_StockLevel());
        }

        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.ValueObjects.StockLevel>> __Create_List_StockLevel()
        {
            global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.ValueObjects.StockLevel>, global::Bralebex.Core.ValueObjects.StockLevel> objectShape = new()
            {
                ElementTypeFactory = () => StockLevel,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Bralebex.Core.ValueObjects.StockLevel> options) => new global::System.Collections.Generic.List<global::Bralebex.Core.ValueObjects.StockLevel>(),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static (global::System.Collections.Generic.List<global::Bralebex.Core.ValueObjects.StockLevel> obj) => obj,
                Appender = static (ref global::System.Collections.Generic.List<global::Bralebex.Core.ValueObjects.StockLevel> obj, global::Bralebex.Core.ValueObjects.StockLevel value) => { obj.Add(value); return true; },
                Rank = 1,
            };
            objectShape.Provider = this;
            return objectShape;
        }

        public global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.ValueObjects.StockMovement>> List_StockMovement
        {
            get => field ?? this.__Init_Singleton(ref field, this.__Create_List_StockMovement());
        }

        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.ValueObjects.StockMovement>> __Create_List_StockMovement()
        {
            global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.ValueObjects.StockMovement>, global::Bralebex.Core.ValueObjects.StockMovement> objectShape = new()
            {
                ElementTypeFactory = () => StockMovement,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Bralebex.Core.ValueObjects.StockMovement> options) => new global::System.Collections.Generic.List<global::Bralebex.Core.ValueObjects.StockMovement>(),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static (global::System.Collections.Generic.List<global::Bralebex.Core.ValueObjects.StockMovement> obj) => obj,
                Appender = static (ref global::System.Collections.Generic.List<global::Bralebex.Core.ValueObjects.StockMovement> obj, global::Bralebex.Core.ValueObjects.StockMovement value) => { obj.Add(value); return true; },
                Rank = 1,
            };
            objectShape.Provider = this;
            return objectShape;
        }

        public global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.StockTrackingType>> List_StockTrackingType
        {
            get => field ?? this.__Init_Singleton(ref field, this.__Create_List_StockTrackingType());
        }

        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.StockTrackingType>> __Create_List_StockTrackingType()
        {
            global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.StockTrackingType>, global::Bralebex.Core.Entities.StockTrackingType> objectShape = new()
            {
                ElementTypeFactory = () => StockTrackingType,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Bralebex.Core.Entities.StockTrackingType> options) => new global::System.Collections.Generic.List<global::Bralebex.Core.Entities.StockTrackingType>(),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static (global::System.Collections.Generic.List<global::Bralebex.Core.Entities.StockTrackingType> obj) => obj,
                Appender = static (ref global::System.Collections.Generic.List<global::Bralebex.Core.Entities.StockTrackingType> obj, global::Bralebex.Core.Entities.StockTrackingType value) => { obj.Add(value); return true; },
                Rank = 1,
            };
            objectShape.Provider = this;
            return objectShape;
        }

        public global::PolyType.ITypeShape<global::System.Collections.Generic.List<string>> List_String
        {
            get => field ?? this.__Init_Singleton(ref field, this.__Create_List_String());
        }

        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<string>> __Create_List_String()
        {
            global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<string>, string> objectShape = new()
            {
                ElementTypeFactory = () => String,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<string> options) => new global::System.Collections.Generic.List<string>(),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static (global::System.Collections.Generic.List<string> obj) => obj,
                Appender = static (ref global::System.Collections.Generic.List<string> obj, string value) => { obj.Add(value); return true; },
                Rank = 1,
            };
            objectShape.Provider = this;
            return objectShape;
        }

        public global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Supplier>> List_Supplier
        {
            get => field ?? this.__Init_Singleton(ref field, this.__Create_List_Supplier());
        }

        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Supplier>> __Create_List_Supplier()
        {
            global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Supplier>, global::Bralebex.Core.Entities.Supplier> objectShape = new()
            {
                ElementTypeFactory = () => Supplier,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Bralebex.Core.Entities.Supplier> options) => new global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Supplier>(),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static (global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Supplier> obj) => obj,
                Appender = static (ref global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Supplier> obj, global::Bralebex.Core.Entities.Supplier value) => { obj.Add(value); return true; },
                Rank = 1,
            };
            objectShape.Provider = this;
            return objectShape;
        }

        public global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.SupplierProductType>> List_SupplierProductType
        {
            get => field ?? this.__Init_Singleton(ref field, this.__Create_List_SupplierProductType());
        }

        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.SupplierProductType>> __Create_List_SupplierProductType()
        {
            global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.SupplierProductType>, global::Bralebex.Core.Entities.SupplierProductType> objectShape = new()
            {
                ElementTypeFactory = () => SupplierProductType,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Bralebex.Core.Entities.SupplierProductType> options) => new global::System.Collections.Generic.List<global::Bralebex.Core.Entities.SupplierProductType>(),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static (global::System.Collections.Generic.List<global::Bralebex.Core.Entities.SupplierProductType> obj) => obj,
                Appender = static (ref global::System.Collections.Generic.List<global::Bralebex.Core.Entities.SupplierProductType> obj, global::Bralebex.Core.Entities.SupplierProductType value) => { obj.Add(value); return true; },
                Rank = 1,
            };
            objectShape.Provider = this;
            return objectShape;
        }

        public global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Terminal>> List_Terminal
        {
            get => field ?? this.__Init_Singleton(ref field, this.__Create_List_Terminal());
        }

        private global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Terminal>> __Create_List_Terminal()
        {
            global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Terminal>, global::Bralebex.Core.Entities.Terminal> objectShape = new()
            {
                ElementTypeFactory = () => Terminal,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = static (in global::PolyType.Abstractions.CollectionConstructionOptions<global::Bralebex.Core.Entities.Terminal> options) => new global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Terminal>(),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static (global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Terminal> obj) => obj,
                Appender = static (ref global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Terminal> obj, global::Bralebex.Core.Entities.Terminal value) => { obj.Add(value); return true; },
                Rank = 1,
            };
            objectShape.Provider = this;
            return objectShape;
        }

        public global::PolyType.ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.TerminalDocumentTemplateRule>> List_TerminalDocumentTemplateRule
        {
            get => field ?? this.__Init_Singleton(ref field, this.__Create_List_TerminalDocumentTemplateRule());
        }
    }
}
