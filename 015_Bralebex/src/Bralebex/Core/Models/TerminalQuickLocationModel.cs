/*
 * Wraps a TerminalQuickLocation entity: Id, TerminalId and LocationId are read straight from it,
 * while SortOrder and Location are written through SetProperty, which gets the current value, the
 * new value, the entity and a lambda that assigns the field.
 */
using System;
using Bralebex.Core.Entities;


namespace Bralebex.Core.Models
{
    public class TerminalQuickLocationModel : BaseEntityModel<TerminalQuickLocation>
    {

        /// <summary>
        /// Wraps a new, empty entity.
        /// </summary>
        public TerminalQuickLocationModel() : this(new())
        {
        }

        public TerminalQuickLocationModel(TerminalQuickLocation terminalQuickLocation) : base(terminalQuickLocation)
        {
        }



        public Guid? Id => _entity.Id;



        public Guid? TerminalId => _entity.TerminalId;



        public Guid? LocationId => _entity.LocationId;



        public int SortOrder
        {
            get => _entity.SortOrder;
            set => SetProperty(_entity.SortOrder, value, _entity, (u, n) => u.SortOrder = n);
        }



        /// <summary>
        /// Setting it writes the object first and then its id, so assigning null also clears
        /// LocationId.
        /// </summary>
        public Location? Location
        {
            get => _entity.Location;
            set
            {
                SetProperty(_entity.Location, value, _entity, (u, n) => u.Location = n);
                // Passes nameof(Location) as the name for the id write.
                SetProperty(_entity.LocationId, value?.Id, _entity, (u, n) => u.LocationId = n, nameof(Location));
            }
        }

    }
}
