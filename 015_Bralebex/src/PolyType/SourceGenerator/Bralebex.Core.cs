/*
 * Describes PaginatedResult of Customer and of Carrier to PolyType through delegates written ahead
 * of time, with reflection kept behind factories that run only on demand. The
 * PaginatedResult_Customer property lazily builds one object shape. Its property and constructor
 * parts are supplied by factory delegates, so they are created only when a consumer asks for them
 * and can point back at the published shape as their declaring type. The constructor shape gathers
 * arguments in a five-slot tuple inside SmallArgumentState, and each parameter shape reads or
 * writes one tuple slot by its position. Static set-accessor helpers assign the Carrier result's
 * properties through delegates cached on first use.
 */
namespace PolyType.SourceGenerator
{
    using System;
    using PolyType;
    using PolyType.Abstractions;
    using global::Bralebex.Core.Common;
    using global::Bralebex.Core.Entities;
    
    internal sealed partial class TypeShapeProvider_Bralebex_Core : global::PolyType.SourceGenModel.SourceGenTypeShapeProvider
    {
        /// <summary>
        /// Shape for PaginatedResult&lt;Customer&gt;, owned by this provider instance; while its
        /// backing field is non-null every read returns that same object, which the property and
        /// constructor shapes below cast to use as their declaring type.
        /// </summary>
        public global::PolyType.ITypeShape<Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Customer>> PaginatedResult_Customer
        {
            // The ?? short-circuits on the backing field; only when it is null is a new shape
            // created and handed, together with a reference to the field, to __Init_Singleton,
            // whose result is returned.
            get => __PaginatedResult_Customer ?? this.__Init_Singleton(ref __PaginatedResult_Customer, this.__Create_PaginatedResult_Customer());
        }

        /// <summary>
        /// Only wires the pieces together: the property and constructor factories are stored as
        /// delegates, not invoked, so building this shape never reads PaginatedResult_Customer and
        /// cannot recurse into its own getter.
        /// </summary>
        private global::PolyType.ITypeShape<Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Customer>> __Create_PaginatedResult_Customer()
        {
            var objectShape = new global::PolyType.SourceGenModel.SourceGenObjectTypeShape<Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Customer>>
            {
                PropertiesFactory = __CreateProperties_PaginatedResult_Customer,
                ConstructorFactory = this.__CreateConstructor_PaginatedResult_Customer,
            };
            // Provider is assigned after the object initializer, linking the finished shape back
            // to this provider before it is returned.
            objectShape.Provider = this;
            return objectShape;
        }

        /// <summary>
        /// Property shapes in the order TotalItems, PageSize, TotalPages, CurrentPage, Items, with
        /// Position following array order. Each DeclaringType cast relies on
        /// PaginatedResult_Customer being the object shape built in
        /// __Create_PaginatedResult_Customer; the getter is read only when this factory runs, after
        /// that shape exists.
        /// </summary>
        private global::PolyType.Abstractions.IPropertyShape[] __CreateProperties_PaginatedResult_Customer() =>
        [
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Customer>, int>
            {
                // Getter reads the property directly; MemberInfoFactory resolves the same property
                // by reflection only when called, matching name, return type int and an empty
                // index-parameter list so an indexer cannot match, and including non-public
                // members.
                Position = 0,
                Name = "TotalItems",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Customer>>)PaginatedResult_Customer,
                PropertyType = Int32,
                Getter = static obj => obj.TotalItems,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Customer>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), new global::System.Type[]{  }, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Customer>, int>
            {
                // Property positions and constructor tuple slots are numbered independently: Items
                // is last here but is Item1, the first slot, in the constructor argument tuple.
                Position = 1,
                Name = "PageSize",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Customer>>)PaginatedResult_Customer,
                PropertyType = Int32,
                Getter = static obj => obj.PageSize,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Customer>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), new global::System.Type[]{  }, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Customer>, int>
            {
                // TotalPages is exposed as its own int property read straight from the object;
                // nothing in this shape derives it from TotalItems and PageSize.
                Position = 2,
                Name = "TotalPages",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Customer>>)PaginatedResult_Customer,
                PropertyType = Int32,
                Getter = static obj => obj.TotalPages,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Customer>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), new global::System.Type[]{  }, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Customer>, int>
            {
                // IsGetterNonNullable is true for each int property, since a value type can never
                // yield null.
                Position = 3,
                Name = "CurrentPage",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Customer>>)PaginatedResult_Customer,
                PropertyType = Int32,
                Getter = static obj => obj.CurrentPage,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Customer>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), new global::System.Type[]{  }, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
            new global::PolyType.SourceGenModel.SourceGenPropertyShape<global::Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Customer>, global::System.Collections.Generic.List<Bralebex.Core.Entities.Customer>>
            {
                // Items is the only reference-typed property; its PropertyType is the list shape
                // List_Customer, and IsGetterNonNullable marks the list reference itself as
                // non-null.
                Position = 4,
                Name = "Items",
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Customer>>)PaginatedResult_Customer,
                PropertyType = List_Customer,
                Getter = static obj => obj.Items,
                MemberInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Customer>).GetProperty("Items", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<Bralebex.Core.Entities.Customer>), new global::System.Type[]{  }, null),
                IsGetterPublic = true,
                IsGetterNonNullable = true,
            },
        ];

        /// <summary>
        /// Builds the constructor shape around a mutable argument state: ArgumentStateConstructor
        /// creates the state, parameter setters fill its slots, and ParameterizedConstructor turns
        /// the filled state into a PaginatedResult&lt;Customer&gt;.
        /// </summary>
        private global::PolyType.Abstractions.IConstructorShape __CreateConstructor_PaginatedResult_Customer()
        {
            // The tuple (List<Customer>, int, int, int, int) fixes the slot order: Item1 holds
            // Items, and Item2 to Item5 hold the four int values passed to the constructor in that
            // order.
            return new global::PolyType.SourceGenModel.SourceGenConstructorShape<global::Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Customer>, global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<Bralebex.Core.Entities.Customer>, int, int, int, int)>>
            {
                // The state starts from a default tuple, so Items is null and each int is 0 until
                // set. The argument 5 equals the number of tuple slots, and 0b1UL (value 1) has
                // only bit 0 set, matching Position 0, Items, the one parameter marked IsRequired
                // in the parameter lists shown. ParameterizedConstructor passes Item1 through
                // Item5 positionally, so the tuple order must match the constructor's parameter
                // order.
                DeclaringType = (global::PolyType.Abstractions.IObjectTypeShape<global::Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Customer>>)PaginatedResult_Customer,
                ParametersFactory = __CreateConstructorParameters_PaginatedResult_Customer,
                ArgumentStateConstructor = static () => new global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<Bralebex.Core.Entities.Customer>, int, int, int, int)>
                (
                    default((global::System.Collections.Generic.List<Bralebex.Core.Entities.Customer>, int, int, int, int)),
                    5,
                    0b1UL
                ),
                ParameterizedConstructor = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<Bralebex.Core.Entities.Customer>, int, int, int, int)> state) => new global::Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Customer>(state.Arguments.Item1,state.Arguments.Item2,state.Arguments.Item3,state.Arguments.Item4,state.Arguments.Item5),
                MethodBaseFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Customer>).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, new global::System.Type[]{  }, null),
                IsPublic = true,
            };
        }

        /// <summary>
        /// Parameter shapes for the PaginatedResult&lt;Carrier&gt; argument state; array index,
        /// Position and tuple item line up, e.g. Position 3 is TotalPages and uses Item4. Kind
        /// MemberInitializer marks each value as one set on a member, and each
        /// ReflectionInfoFactory accordingly resolves a property rather than a constructor
        /// parameter.
        /// </summary>
        private global::PolyType.Abstractions.IParameterShape[] __CreateConstructorParameters_PaginatedResult_Carrier() =>
        [
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<Bralebex.Core.Entities.Carrier>, int, int, int, int)>, global::System.Collections.Generic.List<Bralebex.Core.Entities.Carrier>>
            {
                // Items alone carries IsRequired = true and an explicit null DefaultValue; Getter
                // and Setter take the state by ref so writes land in the caller's state rather
                // than in a copy of the struct.
                Position = 0,
                Name = "Items",
                ParameterType = List_Carrier,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsRequired = true,
                IsNonNullable = true,
                IsPublic = true,
                DefaultValue = default(global::System.Collections.Generic.List<Bralebex.Core.Entities.Carrier>),
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<Bralebex.Core.Entities.Carrier>, int, int, int, int)> state) => state.Arguments.Item1,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<Bralebex.Core.Entities.Carrier>, int, int, int, int)> state, global::System.Collections.Generic.List<Bralebex.Core.Entities.Carrier> value) => state.Arguments.Item1 = value,
        		ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Carrier>).GetProperty("Items", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<Bralebex.Core.Entities.Carrier>), new global::System.Type[]{  }, null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<Bralebex.Core.Entities.Carrier>, int, int, int, int)>, int>
            {
                // The int parameters leave IsRequired and DefaultValue unset, unlike Items.
                Position = 1,
                Name = "TotalItems",
                ParameterType = Int32,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<Bralebex.Core.Entities.Carrier>, int, int, int, int)> state) => state.Arguments.Item2,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<Bralebex.Core.Entities.Carrier>, int, int, int, int)> state, int value) => state.Arguments.Item2 = value,
        		ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Carrier>).GetProperty("TotalItems", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), new global::System.Type[]{  }, null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<Bralebex.Core.Entities.Carrier>, int, int, int, int)>, int>
            {
                // Setter writes Item3; pointing it at another int slot would compile just as well,
                // since slots 2 to 5 share the type int, so the item index must track Position by
                // hand.
                Position = 2,
                Name = "PageSize",
                ParameterType = Int32,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<Bralebex.Core.Entities.Carrier>, int, int, int, int)> state) => state.Arguments.Item3,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<Bralebex.Core.Entities.Carrier>, int, int, int, int)> state, int value) => state.Arguments.Item3 = value,
        		ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Carrier>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), new global::System.Type[]{  }, null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<Bralebex.Core.Entities.Carrier>, int, int, int, int)>, int>
            {
                // Item4 holds TotalPages, stored like any other supplied value and not computed
                // from the other slots.
                Position = 3,
                Name = "TotalPages",
                ParameterType = Int32,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<Bralebex.Core.Entities.Carrier>, int, int, int, int)> state) => state.Arguments.Item4,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<Bralebex.Core.Entities.Carrier>, int, int, int, int)> state, int value) => state.Arguments.Item4 = value,
        		ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Carrier>).GetProperty("TotalPages", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), new global::System.Type[]{  }, null),
            },
            new global::PolyType.SourceGenModel.SourceGenParameterShape<global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<Bralebex.Core.Entities.Carrier>, int, int, int, int)>, int>
            {
                // Item5 is the last slot; together with Items, TotalItems, PageSize and
                // TotalPages, the five parameters cover every element of the tuple.
                Position = 4,
                Name = "CurrentPage",
                ParameterType = Int32,
                Kind = global::PolyType.Abstractions.ParameterKind.MemberInitializer,
                IsNonNullable = true,
                IsPublic = true,
                Getter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<Bralebex.Core.Entities.Carrier>, int, int, int, int)> state) => state.Arguments.Item5,
                Setter = static (ref global::PolyType.SourceGenModel.SmallArgumentState<(global::System.Collections.Generic.List<Bralebex.Core.Entities.Carrier>, int, int, int, int)> state, int value) => state.Arguments.Item5 = value,
        		ReflectionInfoFactory = static () => typeof(global::Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Carrier>).GetProperty("CurrentPage", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), new global::System.Type[]{  }, null),
            },
        ];
        
        /// <summary>
        /// Assigns TotalItems on a Carrier result. The ??= builds the static lambda on the first
        /// call and stores it, so later calls reuse the cached delegate and only invoke it; the
        /// lambda captures nothing.
        /// </summary>
        private static void __SetAccessor_PaginatedResult_Carrier_TotalItems(global::Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Carrier> obj, int value)
        {
            (__SetAccessor_PaginatedResult_Carrier_TotalItems_Delegate ??= static (obj, value) => obj.TotalItems = value)(obj, value);
        }
        
        /// <summary>
        /// Same cached-delegate pattern as the TotalItems accessor, writing PageSize.
        /// </summary>
        private static void __SetAccessor_PaginatedResult_Carrier_PageSize(global::Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Carrier> obj, int value)
        {
            (__SetAccessor_PaginatedResult_Carrier_PageSize_Delegate ??= static (obj, value) => obj.PageSize = value)(obj, value);
        }
        
        /// <summary>
        /// Same cached-delegate pattern, writing TotalPages directly with no check against the
        /// other page values.
        /// </summary>
        private static void __SetAccessor_PaginatedResult_Carrier_TotalPages(global::Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Carrier> obj, int value)
        {
            (__SetAccessor_PaginatedResult_Carrier_TotalPages_Delegate ??= static (obj, value) => obj.TotalPages = value)(obj, value);
        }
        
        /// <summary>
        /// Same cached-delegate pattern, writing CurrentPage.
        /// </summary>
        private static void __SetAccessor_PaginatedResult_Carrier_CurrentPage(global::Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Carrier> obj, int value)
        {
            (__SetAccessor_PaginatedResult_Carrier_CurrentPage_Delegate ??= static (obj, value) => obj.CurrentPage = value)(obj, value);
        }
        
        /// <summary>
        /// Items setter follows the same pattern and stores the given list reference as-is, without
        /// copying it.
        /// </summary>
        private static void __SetAccessor_PaginatedResult_Carrier_Items(global::Bralebex.Core.Common.PaginatedResult<Bralebex.Core.Entities.Carrier> obj, global::System.Collections.Generic.List<Bralebex.Core.Entities.Carrier> value)
        {
            (__SetAccessor_PaginatedResult_Carrier_Items_Delegate ??= static (obj, value) => obj.Items = value)(obj, value);
        }
    }
}
