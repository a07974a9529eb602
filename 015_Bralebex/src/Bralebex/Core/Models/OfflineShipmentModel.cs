/*
 * Wraps an OfflineShipment entity in an observable model. Most scalar properties read from the
 * entity and write back to it through SetProperty, so a change notification and the entity update
 * happen together. Navigation setters (customer, delivery address, origin location, carrier) write
 * both the referenced object and its matching id. Shipment lines are mirrored into an observable
 * collection of line models by SyncCollection. Construction ends by clearing IsChanged, so
 * wrapping an existing entity does not count as an edit.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using System;

namespace Bralebex.Core.Models
{
    public partial class OfflineShipmentModel : BaseEntityModel<OfflineShipment>
    {

        /// <summary>
        /// Invoked by the handler passed to SyncCollection, with the line model as sender, so an
        /// owner can react to line edits without subscribing to each line.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler DocumentLinePropertyChanged;
        /// <summary>
        /// Starts from a blank entity, so a new shipment goes through the same setup as a loaded
        /// one.
        /// </summary>
        public OfflineShipmentModel() : this(new OfflineShipment())
        {
        }
        public System.Collections.ObjectModel.ObservableCollection<OfflineShipmentLineModel> OfflineShipmentLines { get; } = new System.Collections.ObjectModel.ObservableCollection<OfflineShipmentLineModel>();

        public OfflineShipmentModel(OfflineShipment offlineShipment) : base(offlineShipment)
        {
            // Customer is assigned through its setter, which also writes CustomerId, while the
            // delivery address below only fills the backing field and leaves the entity untouched.
            if (offlineShipment.Customer != null) Customer = new CustomerModel(offlineShipment.Customer);
            if (offlineShipment.DeliveryCustomerAddress != null) _deliveryCustomerAddress = new CustomerAddressModel(offlineShipment.DeliveryCustomerAddress);

            // An entity with a null line list gets an empty one before syncing, so the sync never
            // receives null.
            offlineShipment.OfflineShipmentLines ??= [];
            this.SyncCollection<OfflineShipmentLine, OfflineShipmentLineModel>(
                offlineShipment.OfflineShipmentLines,
                OfflineShipmentLines,
                (e) => new OfflineShipmentLineModel(e),
                (sender, args) => this.DocumentLinePropertyChanged?.Invoke(sender, args)
            );

            // Runs last because the Customer assignment above goes through SetProperty and may
            // have flagged the model as changed.
            IsChanged = false;
        }

        public Guid? Id { get { return _entity.Id; } }

        public int Number { get { return _entity.Number; } set { 
                SetProperty(_entity.Number, value, _entity, (u, n) => u.Number = n);
            } }


        public string? Barcode { get { return _entity.Barcode; }
        }



        /// <summary>
        /// The setter is private, so code outside this class cannot change the status code.
        /// </summary>
        public OfflineShipmentStatusCode OfflineShipmentStatusCode { get { return _entity.OfflineShipmentStatusCode; }
            private set { 
                SetProperty(_entity.OfflineShipmentStatusCode, value, _entity, (u, n) => u.OfflineShipmentStatusCode = n);
            }
        }

        public DateTime Date { get { return _entity.Date; } set {
                SetProperty(_entity.Date, value, _entity, (u, n) => u.Date = n);
            }
        }


        public Guid? OriginLocationId { get { return _entity.OriginLocationId; } private set {
                SetProperty(_entity.OriginLocationId, value, _entity, (u, n) => u.OriginLocationId = n);
            } }


        public Guid? CustomerId { get { return _entity.CustomerId; } private set { 
                SetProperty(_entity.CustomerId,value, _entity, (u, n) => u.CustomerId = n);
            } }



        public Guid? DeliveryCustomerAddressId { get { return _entity.DeliveryCustomerAddressId; } private set {
                SetProperty(_entity.DeliveryCustomerAddressId, value, _entity, (u, n) => u.DeliveryCustomerAddressId = n);
            }
        }

        public string? CustomerDocumentReference { get { return _entity.CustomerDocumentReference; } set {
                SetProperty(_entity.CustomerDocumentReference,value, _entity, (u, n) =>u.CustomerDocumentReference = n);
            }
        }


        public Guid? DestinationLocationId { get { return _entity.DestinationLocationId; } private set { 
                SetProperty(_entity.DestinationLocationId, value, _entity, (u, n) => u.DestinationLocationId = n);
            }
        }

        public Guid? CarrierId { get { return _entity.CarrierId; } private set { 
                SetProperty(_entity.CarrierId, value, _entity, (u, n) => u.CarrierId = n);
            }
        }


        public string? LicensePlate { get { return _entity.LicensePlate; } set {
                SetProperty(_entity.LicensePlate, value, _entity, (u, n) => u.LicensePlate = n);
            }
        }

        public DateTime? ShipmentDate { get { return _entity.ShipmentDate; }  set {
                SetProperty(_entity.ShipmentDate, value, _entity, (u, n) => u.ShipmentDate = n);
            }
        }

        /// <summary>
        /// Has no setter and reads straight from the entity, so this model raises no notification
        /// for it.
        /// </summary>
        public OfflineShipmentStatus OfflineShipmentStatus { get { return _entity.OfflineShipmentStatus; } }


        private CustomerModel _customer;
        /// <summary>
        /// The wrapper field is stored first, then the entity reference, then CustomerId; assigning
        /// null clears all three.
        /// </summary>
        public CustomerModel Customer { get { return _customer; } set { _customer = value; SetProperty(_entity.Customer, value?.GetEntity(), _entity, (u, n) => u.Customer = n); CustomerId = value?.Id; } }


        private CustomerAddressModel _deliveryCustomerAddress;
        /// <summary>
        /// Follows the same order as Customer: wrapper field, entity reference, then the id.
        /// </summary>
        public CustomerAddressModel DeliveryCustomerAddress { get { return _deliveryCustomerAddress; } set { _deliveryCustomerAddress = value; SetProperty(_entity.DeliveryCustomerAddress, value?.GetEntity(), _entity, (u, n) => u.DeliveryCustomerAddress = n); DeliveryCustomerAddressId = value?.Id; } }




        /// <summary>
        /// Takes the entity type directly rather than a model; the id is updated after the
        /// reference so both stay in step, and null clears both.
        /// </summary>
        public Location? OriginLocation { get { return _entity.OriginLocation; } set {
                SetProperty(_entity.OriginLocation, value, _entity, (u, n) => u.OriginLocation = n);
                OriginLocationId = value?.Id;
            }
        }

        public Carrier? Carrier { get { return _entity.Carrier;} set {

                SetProperty(_entity.Carrier, value, _entity, (u, n) => u.Carrier = n);
                CarrierId = value?.Id;
            }
        }


        /// <summary>
        /// Generated IsSelected property for the UI; it is not stored on the entity.
        /// </summary>
        [ObservableProperty]
        private bool _isSelected;

        /// <summary>
        /// Lock state also lives only on the model and is not written to the entity.
        /// </summary>
        [ObservableProperty] public partial bool IsLocked { get; set; }


    }
}
