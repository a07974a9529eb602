/*
 * Describes to PolyType how a List of each Core entity type is created, filled and read back, with
 * one shape per element type. Each private factory builds a SourceGenEnumerableTypeShape whose
 * element shape is read lazily from the provider member named after the element type. A new list
 * comes from a constructor delegate and grows one item at a time through List.Add. Each public
 * property returns its backing field when it is set; otherwise the factory runs first and its
 * shape is passed with that field to __Init_Singleton. Every shape points back to this provider
 * through Provider.
 */
namespace PolyType.SourceGenerator
{
    using Bralebex.Core.Entities;
    using PolyType.Abstractions;
    using PolyType.SourceGenModel;
    using System.Collections.Generic;

    internal sealed partial class TypeShapeProvider_Bralebex_Core : SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Builds the shape for List&lt;EggDefect&gt;. The method keeps no reference to what it
        /// creates, so each call returns a distinct shape object.
        /// </summary>
        private ITypeShape<List<EggDefect>> __Create_List_EggDefect()
        {
            // ElementTypeFactory is a lambda, so the EggDefect member is not read until the
            // factory is invoked, and building this shape does not build the element shape. The
            // left operand of each ?? here is null, so the delegate on the right is always the one
            // used. GetEnumerable returns the list itself, so reading walks its live contents
            // without a copy. The Appender takes the list by ref and calls Add, so items keep
            // their arrival order and duplicates stay.
            ITypeShape<List<EggDefect>> shape = new SourceGenEnumerableTypeShape<List<EggDefect>, EggDefect>
            {
                ElementTypeFactory = () => EggDefect,
                ConstructionStrategy = CollectionConstructionStrategy.Mutable,
                DefaultConstructor = null ?? new MutableCollectionConstructor<EggDefect, List<EggDefect>>(static span => new List<EggDefect>(span)),
                SupportedComparer = CollectionComparerOptions.None,
                GetEnumerable = static obj => obj,
                Appender = null ?? new EnumerableAppender<List<EggDefect>, EggDefect>(static (ref obj, item) => obj.Add(item)),
                Rank = 1,
                Provider = this,
            };

            // No comparer is supplied (SupportedComparer is None), so the list is built without
            // equality or ordering rules.
            return shape;
        }

        /// <summary>
        /// Called by List_EggGrade only while __List_EggGrade is null. Because this call is an
        /// argument to __Init_Singleton, it runs before that method sees the field, so every read
        /// that finds the field null builds one shape.
        /// </summary>
        private ITypeShape<List<EggGrade>> __Create_List_EggGrade()
        {
            // Worked example: filling a list from three grades starts from the list made by
            // DefaultConstructor, then calls the Appender three times, and Count goes 0, 1, 2, 3
            // in input order. Rank = 1 marks a single dimension, so each element is one EggGrade,
            // not a nested row.
            ITypeShape<List<EggGrade>> shape = new SourceGenEnumerableTypeShape<List<EggGrade>, EggGrade>
            {
                ElementTypeFactory = () => EggGrade,
                ConstructionStrategy = CollectionConstructionStrategy.Mutable,
                DefaultConstructor = null ?? new MutableCollectionConstructor<EggGrade, List<EggGrade>>(static span => new List<EggGrade>(span)),
                SupportedComparer = CollectionComparerOptions.None,
                GetEnumerable = static obj => obj,
                Appender = null ?? new EnumerableAppender<List<EggGrade>, EggGrade>(static (ref obj, item) => obj.Add(item)),
                Rank = 1,
                Provider = this,
            };

            // The same object becomes the cached value once __Init_Singleton stores it. Later
            // reads of List_EggGrade then return that instance, and this method does not run
            // again.
            return shape;
        }

        /// <summary>
        /// Gets an <see cref="ITypeShape{T}"/> instance encoding shape of type <see cref="List{EggGrade}"/>.
        /// </summary>
        public ITypeShape<List<EggGrade>> List_EggGrade => __List_EggGrade ?? __Init_Singleton(ref __List_EggGrade, __Create_List_EggGrade());

        /// <summary>
        /// Produces the List&lt;EggGrader&gt; shape for the List_EggGrader property. It follows the
        /// same construction, enumeration and append rules as the other list factories.
        /// </summary>
        private ITypeShape<List<EggGrader>> __Create_List_EggGrader()
        {
            // Provider = this ties the element lookup to this provider, so the EggGrader shape
            // comes from the same instance that owns the list shape.
            ITypeShape<List<EggGrader>> shape = new SourceGenEnumerableTypeShape<List<EggGrader>, EggGrader>
            {
                ElementTypeFactory = () => EggGrader,
                ConstructionStrategy = CollectionConstructionStrategy.Mutable,
                DefaultConstructor = null ?? new MutableCollectionConstructor<EggGrader, List<EggGrader>>(static span => new List<EggGrader>(span)),
                SupportedComparer = CollectionComparerOptions.None,
                GetEnumerable = static obj => obj,
                Appender = null ?? new EnumerableAppender<List<EggGrader>, EggGrader>(static (ref obj, item) => obj.Add(item)),
                Rank = 1,
                Provider = this,
            };

            // The returned shape holds only delegates and a back reference to the provider, not
            // any list instance, so one shape can describe any number of lists.
            return shape;
        }

        /// <summary>
        /// Gets an <see cref="ITypeShape{T}"/> instance encoding shape of type <see cref="List{EggGrader}"/>.
        /// </summary>
        public ITypeShape<List<EggGrader>> List_EggGrader => __List_EggGrader ?? __Init_Singleton(ref __List_EggGrader, __Create_List_EggGrader());

        /// <summary>
        /// Builds the List&lt;EggGraderEquipment&gt; shape; the List_EggGraderEquipment property
        /// calls it only when __List_EggGraderEquipment is null.
        /// </summary>
        private ITypeShape<List<EggGraderEquipment>> __Create_List_EggGraderEquipment()
        {
            // An empty input gives an empty list: the default constructor still runs, and the
            // Appender is never called.
            ITypeShape<List<EggGraderEquipment>> shape = new SourceGenEnumerableTypeShape<List<EggGraderEquipment>, EggGraderEquipment>
            {
                ElementTypeFactory = () => EggGraderEquipment,
                ConstructionStrategy = CollectionConstructionStrategy.Mutable,
                DefaultConstructor = null ?? new MutableCollectionConstructor<EggGraderEquipment, List<EggGraderEquipment>>(static span => new List<EggGraderEquipment>(span)),
                SupportedComparer = CollectionComparerOptions.None,
                GetEnumerable = static obj => obj,
                Appender = null ?? new EnumerableAppender<List<EggGraderEquipment>, EggGraderEquipment>(static (ref obj, item) => obj.Add(item)),
                Rank = 1,
                Provider = this,
            };

            // Handing back the interface type hides the concrete SourceGenEnumerableTypeShape from
            // callers.
            return shape;
        }

        /// <summary>
        /// Gets an <see cref="ITypeShape{T}"/> instance encoding shape of type <see cref="List{EggGraderEquipment}"/>.
        /// </summary>
        public ITypeShape<List<EggGraderEquipment>> List_EggGraderEquipment => __List_EggGraderEquipment ?? __Init_Singleton(ref __List_EggGraderEquipment, __Create_List_EggGraderEquipment());

        /// <summary>
        /// Builds the List&lt;EggGraderEquipmentConsumable&gt; shape for the matching public
        /// property.
        /// </summary>
        private ITypeShape<List<EggGraderEquipmentConsumable>> __Create_List_EggGraderEquipmentConsumable()
        {
            // Because GetEnumerable returns the list without wrapping it, changes made to the list
            // after it is obtained are visible to anything still enumerating it, following normal
            // List<T> rules.
            ITypeShape<List<EggGraderEquipmentConsumable>> shape = new SourceGenEnumerableTypeShape<List<EggGraderEquipmentConsumable>, EggGraderEquipmentConsumable>
            {
                ElementTypeFactory = () => EggGraderEquipmentConsumable,
                ConstructionStrategy = CollectionConstructionStrategy.Mutable,
                DefaultConstructor = null ?? new MutableCollectionConstructor<EggGraderEquipmentConsumable, List<EggGraderEquipmentConsumable>>(static span => new List<EggGraderEquipmentConsumable>(span)),
                SupportedComparer = CollectionComparerOptions.None,
                GetEnumerable = static obj => obj,
                Appender = null ?? new EnumerableAppender<List<EggGraderEquipmentConsumable>, EggGraderEquipmentConsumable>(static (ref obj, item) => obj.Add(item)),
                Rank = 1,
                Provider = this,
            };

            // The shape is returned unchanged; its element shape is resolved only when
            // ElementTypeFactory is invoked.
            return shape;
        }

        /// <summary>
        /// Gets an <see cref="ITypeShape{T}"/> instance encoding shape of type <see cref="List{EggGraderEquipmentConsumable}"/>.
        /// </summary>
        public ITypeShape<List<EggGraderEquipmentConsumable>> List_EggGraderEquipmentConsumable => __List_EggGraderEquipmentConsumable ?? __Init_Singleton(ref __List_EggGraderEquipmentConsumable, __Create_List_EggGraderEquipmentConsumable());

        /// <summary>
        /// Builds the List&lt;EggGraderLayingHouse&gt; shape. It is reached from
        /// List_EggGraderLayingHouse whenever that property finds its field unset.
        /// </summary>
        private ITypeShape<List<EggGraderLayingHouse>> __Create_List_EggGraderLayingHouse()
        {
            // The Appender lambda is static and uses only its two parameters, so it captures no
            // state and one delegate serves every list it fills.
            ITypeShape<List<EggGraderLayingHouse>> shape = new SourceGenEnumerableTypeShape<List<EggGraderLayingHouse>, EggGraderLayingHouse>
            {
                ElementTypeFactory = () => EggGraderLayingHouse,
                ConstructionStrategy = CollectionConstructionStrategy.Mutable,
                DefaultConstructor = null ?? new MutableCollectionConstructor<EggGraderLayingHouse, List<EggGraderLayingHouse>>(static span => new List<EggGraderLayingHouse>(span)),
                SupportedComparer = CollectionComparerOptions.None,
                GetEnumerable = static obj => obj,
                Appender = null ?? new EnumerableAppender<List<EggGraderLayingHouse>, EggGraderLayingHouse>(static (ref obj, item) => obj.Add(item)),
                Rank = 1,
                Provider = this,
            };

            // Callers store the result through __Init_Singleton, not here.
            return shape;
        }

        /// <summary>
        /// Gets an <see cref="ITypeShape{T}"/> instance encoding shape of type <see cref="List{EggGraderLayingHouse}"/>.
        /// </summary>
        public ITypeShape<List<EggGraderLayingHouse>> List_EggGraderLayingHouse => __List_EggGraderLayingHouse ?? __Init_Singleton(ref __List_EggGraderLayingHouse, __Create_List_EggGraderLayingHouse());

        /// <summary>
        /// Builds the List&lt;EggGraderProduct&gt; shape used by List_EggGraderProduct.
        /// </summary>
        private ITypeShape<List<EggGraderProduct>> __Create_List_EggGraderProduct()
        {
            // Mutable construction pairs the default constructor with the Appender. The list is
            // created first and filled afterwards, so no element is needed before the list exists.
            ITypeShape<List<EggGraderProduct>> shape = new SourceGenEnumerableTypeShape<List<EggGraderProduct>, EggGraderProduct>
            {
                ElementTypeFactory = () => EggGraderProduct,
                ConstructionStrategy = CollectionConstructionStrategy.Mutable,
                DefaultConstructor = null ?? new MutableCollectionConstructor<EggGraderProduct, List<EggGraderProduct>>(static span => new List<EggGraderProduct>(span)),
                SupportedComparer = CollectionComparerOptions.None,
                GetEnumerable = static obj => obj,
                Appender = null ?? new EnumerableAppender<List<EggGraderProduct>, EggGraderProduct>(static (ref obj, item) => obj.Add(item)),
                Rank = 1,
                Provider = this,
            };

            // Each call allocates a fresh shape and fresh constructor and appender wrappers.
            return shape;
        }

        /// <summary>
        /// Gets an <see cref="ITypeShape{T}"/> instance encoding shape of type <see cref="List{EggGraderProduct}"/>.
        /// </summary>
        public ITypeShape<List<EggGraderProduct>> List_EggGraderProduct => __List_EggGraderProduct ?? __Init_Singleton(ref __List_EggGraderProduct, __Create_List_EggGraderProduct());

        /// <summary>
        /// Builds the List&lt;EggGraderProductMapping&gt; shape for the
        /// List_EggGraderProductMapping property.
        /// </summary>
        private ITypeShape<List<EggGraderProductMapping>> __Create_List_EggGraderProductMapping()
        {
            // Null elements, if the element type allows them, pass straight to List.Add, which
            // stores them like any other item.
            ITypeShape<List<EggGraderProductMapping>> shape = new SourceGenEnumerableTypeShape<List<EggGraderProductMapping>, EggGraderProductMapping>
            {
                ElementTypeFactory = () => EggGraderProductMapping,
                ConstructionStrategy = CollectionConstructionStrategy.Mutable,
                DefaultConstructor = null ?? new MutableCollectionConstructor<EggGraderProductMapping, List<EggGraderProductMapping>>(static span => new List<EggGraderProductMapping>(span)),
                SupportedComparer = CollectionComparerOptions.None,
                GetEnumerable = static obj => obj,
                Appender = null ?? new EnumerableAppender<List<EggGraderProductMapping>, EggGraderProductMapping>(static (ref obj, item) => obj.Add(item)),
                Rank = 1,
                Provider = this,
            };

            // Returned to the property expression, which passes it with the backing field to
            // __Init_Singleton.
            return shape;
        }

        /// <summary>
        /// Gets an <see cref="ITypeShape{T}"/> instance encoding shape of type <see cref="List{EggGraderProductMapping}"/>.
        /// </summary>
        public ITypeShape<List<EggGraderProductMapping>> List_EggGraderProductMapping => __List_EggGraderProductMapping ?? __Init_Singleton(ref __List_EggGraderProductMapping, __Create_List_EggGraderProductMapping());

        /// <summary>
        /// Builds the List&lt;EggGraderProductionSystemMapping&gt; shape for the matching property.
        /// </summary>
        private ITypeShape<List<EggGraderProductionSystemMapping>> __Create_List_EggGraderProductionSystemMapping()
        {
            // The element shape comes from the EggGraderProductionSystemMapping member of this
            // provider when the factory is invoked. Renaming that member means changing this
            // lambda as well.
            ITypeShape<List<EggGraderProductionSystemMapping>> shape = new SourceGenEnumerableTypeShape<List<EggGraderProductionSystemMapping>, EggGraderProductionSystemMapping>
            {
                ElementTypeFactory = () => EggGraderProductionSystemMapping,
                ConstructionStrategy = CollectionConstructionStrategy.Mutable,
                DefaultConstructor = null ?? new MutableCollectionConstructor<EggGraderProductionSystemMapping, List<EggGraderProductionSystemMapping>>(static span => new List<EggGraderProductionSystemMapping>(span)),
                SupportedComparer = CollectionComparerOptions.None,
                GetEnumerable = static obj => obj,
                Appender = null ?? new EnumerableAppender<List<EggGraderProductionSystemMapping>, EggGraderProductionSystemMapping>(static (ref obj, item) => obj.Add(item)),
                Rank = 1,
                Provider = this,
            };

            // Nothing is validated before return; every setting is fixed at construction.
            return shape;
        }

        /// <summary>
        /// Gets an <see cref="ITypeShape{T}"/> instance encoding shape of type <see cref="List{EggGraderProductionSystemMapping}"/>.
        /// </summary>
        public ITypeShape<List<EggGraderProductionSystemMapping>> List_EggGraderProductionSystemMapping => __List_EggGraderProductionSystemMapping ?? __Init_Singleton(ref __List_EggGraderProductionSystemMapping, __Create_List_EggGraderProductionSystemMapping());

        /// <summary>
        /// Builds the List&lt;EggGraderType&gt; shape for List_EggGraderType, using the same
        /// settings as the other list factories in this class.
        /// </summary>
        private ITypeShape<List<EggGraderType>> __Create_List_EggGraderType()
        {
            // Worked example: reading a list of two types calls GetEnumerable once, then yields
            // both items in index order, because the list is its own enumerable.
            ITypeShape<List<EggGraderType>> shape = new SourceGenEnumerableTypeShape<List<EggGraderType>, EggGraderType>
            {
                ElementTypeFactory = () => EggGraderType,
                ConstructionStrategy = CollectionConstructionStrategy.Mutable,
                DefaultConstructor = null ?? new MutableCollectionConstructor<EggGraderType, List<EggGraderType>>(static span => new List<EggGraderType>(span)),
                SupportedComparer = CollectionComparerOptions.None,
                GetEnumerable = static obj => obj,
                Appender = null ?? new EnumerableAppender<List<EggGraderType>, EggGraderType>(static (ref obj, item) => obj.Add(item)),
                Rank = 1,
                Provider = this,
            };

            // Returned to List_EggGraderType, whose cached field then answers later reads.
            return shape;
        }

        /// <summary>
        /// Gets an <see cref="ITypeShape{T}"/> instance encoding shape of type <see cref="List{EggGraderType}"/>.
        /// </summary>
        public ITypeShape<List<EggGraderType>> List_EggGraderType => __List_EggGraderType ?? __Init_Singleton(ref __List_EggGraderType, __Create_List_EggGraderType());

        /// <summary>
        /// Gets an <see cref="ITypeShape{T}"/> instance encoding shape of type <see cref="List{EggProducerSite}"/>.
        /// </summary>
        public ITypeShape<List<EggProducerSite>> List_EggProducerSite => __List_EggProducerSite ?? __Init_Singleton(ref __List_EggProducerSite, __Create_List_EggProducerSite());
    }
}
