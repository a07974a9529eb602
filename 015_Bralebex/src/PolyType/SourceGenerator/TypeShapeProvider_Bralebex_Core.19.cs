#pragma warning disable CS1591

namespace PolyType.SourceGenerator
{
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Allocates a new shape object on every call; the properties in this class call their own
        /// __Create_ method only when their cached field is null, so code outside a getter that
        /// calls this directly gets an instance separate from any cached one.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.BOMLine>> __Create_List_BOMLine()
        {
            // ElementTypeFactory wraps the BOMLine property in a lambda, so the element shape is
            // read only when the factory is invoked, not while this list shape is built. Under the
            // Mutable strategy a consumer calls DefaultConstructor to get an empty list and then
            // Appender once per element. Appender always returns true because List.Add accepts
            // every value, duplicates included. GetEnumerable hands back the list itself rather
            // than a copy.
            global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.BOMLine>, global::Bralebex.Core.Entities.BOMLine> shape = new()
            {
                ElementTypeFactory = () => BOMLine,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = static (in options) => new global::System.Collections.Generic.List<global::Bralebex.Core.Entities.BOMLine>(),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static obj => obj,
                Appender = static (ref obj, value) => { obj.Add(value); return true; },
                Rank = 1,
            };
            // Links the finished shape to this provider before it is returned, so the caller never
            // receives a shape without a provider.
            shape.Provider = this;
            return shape;
        }

        public ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.BackofficeDocumentTypeSeriesDefault>> List_BackofficeDocumentTypeSeriesDefault
        {
            // The right side of ?? is evaluated only when the field is null. For example, the
            // first read finds null, builds a shape, and returns whatever __Init_Singleton gives
            // back for the field. A later read that finds the field set returns it without
            // building anything.
            get => __List_BackofficeDocumentTypeSeriesDefault ?? __Init_Singleton(ref __List_BackofficeDocumentTypeSeriesDefault, __Create_List_BackofficeDocumentTypeSeriesDefault());
        }

        /// <summary>
        /// Follows the same layout as the BOMLine builder. Only the element type in the generic
        /// arguments and the property that ElementTypeFactory reads differ, and both must name the
        /// same entity.
        /// </summary>
        private ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.BackofficeDocumentTypeSeriesDefault>> __Create_List_BackofficeDocumentTypeSeriesDefault()
        {
            // DefaultConstructor receives options through an in parameter but ignores it.
            // SupportedComparer is None, which matches a List constructor that is never given a
            // comparer.
            global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.BackofficeDocumentTypeSeriesDefault>, global::Bralebex.Core.Entities.BackofficeDocumentTypeSeriesDefault> shape = new()
            {
                ElementTypeFactory = () => BackofficeDocumentTypeSeriesDefault,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = static (in options) => new global::System.Collections.Generic.List<global::Bralebex.Core.Entities.BackofficeDocumentTypeSeriesDefault>(),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static obj => obj,
                Appender = static (ref obj, value) => { obj.Add(value); return true; },
                Rank = 1,
            };
            // This assignment is made after the object initializer, so no shape escapes this
            // method with Provider unset.
            shape.Provider = this;
            return shape;
        }

        public ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.BackofficeWorkstation>> List_BackofficeWorkstation
        {
            // Because ?? short-circuits, __Create_List_BackofficeWorkstation runs only when the
            // cached field is null. A non-null field is returned directly, with no allocation.
            get => __List_BackofficeWorkstation ?? __Init_Singleton(ref __List_BackofficeWorkstation, __Create_List_BackofficeWorkstation());
        }

        private ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.BackofficeWorkstation>> __Create_List_BackofficeWorkstation()
        {
            // Rank 1 marks a flat, single-dimension collection, which matches List<T>.
            global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.BackofficeWorkstation>, global::Bralebex.Core.Entities.BackofficeWorkstation> shape = new()
            {
                ElementTypeFactory = () => BackofficeWorkstation,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = static (in options) => new global::System.Collections.Generic.List<global::Bralebex.Core.Entities.BackofficeWorkstation>(),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static obj => obj,
                Appender = static (ref obj, value) => { obj.Add(value); return true; },
                Rank = 1,
            };
            shape.Provider = this;
            return shape;
        }

        /// <summary>
        /// The element type is nested in JalmeRelPackagingPrintSettingsUpdateRequest, so the
        /// element property is named BomPatch alone; another type of that simple name would need a
        /// different member name here.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>> List_BomPatch
        {
            // Caches the shape in its own field, so two reads of List_BomPatch after the field is
            // set return the same object.
            get => __List_BomPatch ?? __Init_Singleton(ref __List_BomPatch, __Create_List_BomPatch());
        }

        private ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>> __Create_List_BomPatch()
        {
            // The generic arguments spell out the full nested path of BomPatch, while
            // ElementTypeFactory reads the provider property by its simple name. Changing the
            // element type means changing both together.
            global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>, global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch> shape = new()
            {
                ElementTypeFactory = () => BomPatch,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = static (in options) => new global::System.Collections.Generic.List<global::Bralebex.Core.Interfaces.JalmeRelPackagingPrintSettingsUpdateRequest.BomPatch>(),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static obj => obj,
                Appender = static (ref obj, value) => { obj.Add(value); return true; },
                Rank = 1,
            };
            shape.Provider = this;
            return shape;
        }

        public ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Carrier>> List_Carrier
        {
            // Uses the same lazy lookup as the other list properties: a read returns the field
            // when it is set, and otherwise builds through __Create_List_Carrier.
            get => __List_Carrier ?? __Init_Singleton(ref __List_Carrier, __Create_List_Carrier());
        }

        private ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Carrier>> __Create_List_Carrier()
        {
            // Appender takes the list by ref but only calls Add on it. The caller's reference
            // still points to the same list after the call, and its Count grows by one each time.
            global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Carrier>, global::Bralebex.Core.Entities.Carrier> shape = new()
            {
                ElementTypeFactory = () => Carrier,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = static (in options) => new global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Carrier>(),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static obj => obj,
                Appender = static (ref obj, value) => { obj.Add(value); return true; },
                Rank = 1,
            };
            shape.Provider = this;
            return shape;
        }

        public ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Country>> List_Country
        {
            // Worked trace: the list starts empty, and appending three Country values calls Add
            // three times and returns true each time. GetEnumerable then yields those three values
            // in the order they were added.
            get => __List_Country ?? __Init_Singleton(ref __List_Country, __Create_List_Country());
        }

        private ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Country>> __Create_List_Country()
        {
            // ElementTypeFactory reads the Country property of this provider, so the element shape
            // comes from that property's getter rather than from a new build in this method.
            global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Country>, global::Bralebex.Core.Entities.Country> shape = new()
            {
                ElementTypeFactory = () => Country,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = static (in options) => new global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Country>(),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static obj => obj,
                Appender = static (ref obj, value) => { obj.Add(value); return true; },
                Rank = 1,
            };
            shape.Provider = this;
            return shape;
        }

        public ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Customer>> List_Customer
        {
            // Returns the cached Customer list shape when the field is set, and otherwise builds
            // one lazily in the same way as the other list properties.
            get => __List_Customer ?? __Init_Singleton(ref __List_Customer, __Create_List_Customer());
        }

        private ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Customer>> __Create_List_Customer()
        {
            // GetEnumerable returns the list as its own IEnumerable, so changing the list while it
            // is being enumerated follows normal List<T> rules.
            global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Customer>, global::Bralebex.Core.Entities.Customer> shape = new()
            {
                ElementTypeFactory = () => Customer,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = static (in options) => new global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Customer>(),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static obj => obj,
                Appender = static (ref obj, value) => { obj.Add(value); return true; },
                Rank = 1,
            };
            shape.Provider = this;
            return shape;
        }

        public ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.CustomerAddress>> List_CustomerAddress
        {
            // Returns the cached CustomerAddress list shape, which is built only the first time
            // the field is found null.
            get => __List_CustomerAddress ?? __Init_Singleton(ref __List_CustomerAddress, __Create_List_CustomerAddress());
        }

        private ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.CustomerAddress>> __Create_List_CustomerAddress()
        {
            // Only the element type and the CustomerAddress property read by ElementTypeFactory
            // separate this builder from its neighbours.
            global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.CustomerAddress>, global::Bralebex.Core.Entities.CustomerAddress> shape = new()
            {
                ElementTypeFactory = () => CustomerAddress,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = static (in options) => new global::System.Collections.Generic.List<global::Bralebex.Core.Entities.CustomerAddress>(),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static obj => obj,
                Appender = static (ref obj, value) => { obj.Add(value); return true; },
                Rank = 1,
            };
            shape.Provider = this;
            return shape;
        }

        /// <summary>
        /// The element here is the value type System.DateOnly rather than an entity class, but the
        /// lazy caching pattern is unchanged.
        /// </summary>
        public ITypeShape<global::System.Collections.Generic.List<global::System.DateOnly>> List_DateOnly
        {
            get => __List_DateOnly ?? __Init_Singleton(ref __List_DateOnly, __Create_List_DateOnly());
        }

        private ITypeShape<global::System.Collections.Generic.List<global::System.DateOnly>> __Create_List_DateOnly()
        {
            // Since DateOnly is a struct, each Add stores a copy of the value in the list. The
            // appended DateOnly therefore does not share state with the caller's variable.
            global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::System.DateOnly>, global::System.DateOnly> shape = new()
            {
                ElementTypeFactory = () => DateOnly,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = static (in options) => new global::System.Collections.Generic.List<global::System.DateOnly>(),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static obj => obj,
                Appender = static (ref obj, value) => { obj.Add(value); return true; },
                Rank = 1,
            };
            shape.Provider = this;
            return shape;
        }

        public ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Document>> List_Document
        {
            // Reads of List_Document after the field is set return the same shape object. Before
            // that, __Create_List_Document supplies the shape.
            get => __List_Document ?? __Init_Singleton(ref __List_Document, __Create_List_Document());
        }

        private ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Document>> __Create_List_Document()
        {
            // ElementTypeFactory defers to the Document property, so whether that element shape
            // exists is decided only when the factory runs.
            global::PolyType.SourceGenModel.SourceGenEnumerableTypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Document>, global::Bralebex.Core.Entities.Document> shape = new()
            {
                ElementTypeFactory = () => Document,
                ConstructionStrategy = global::PolyType.Abstractions.CollectionConstructionStrategy.Mutable,
                DefaultConstructor = static (in options) => new global::System.Collections.Generic.List<global::Bralebex.Core.Entities.Document>(),
                SupportedComparer = global::PolyType.Abstractions.CollectionComparerOptions.None,
                GetEnumerable = static obj => obj,
                Appender = static (ref obj, value) => { obj.Add(value); return true; },
                Rank = 1,
            };
            // Sets the provider on the Document list shape just before returning it.
            shape.Provider = this;
            return shape;
        }

        public ITypeShape<global::System.Collections.Generic.List<global::Bralebex.Core.Entities.DocumentEggGradingResult>> List_DocumentEggGradingResult
        {
            // Uses the same lazy getter as the properties above: the field is returned when set,
            // and otherwise __Create_List_DocumentEggGradingResult is called and its shape is
            // passed with the field to __Init_Singleton.
            get => __List_DocumentEggGradingResult ?? __Init_Singleton(ref __List_DocumentEggGradingResult, __Create_List_DocumentEggGradingResult());
        }
    }
}
