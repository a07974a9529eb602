/*
 * Wraps a TerminalTemplateScreen entity: Id, TerminalTemplateId and TerminalScreenId are read-only
 * values from it, while SortOrder and TerminalScreen are written through SetProperty. The static
 * New() builds a model from an entity for IFactory, and the parameterless constructor wraps a new,
 * empty entity.
 */
using System;
using Bralebex.Core.Entities;

namespace Bralebex.Core.Models
{
    public class TerminalTemplateScreenModel : BaseEntityModel<TerminalTemplateScreen, TerminalTemplateScreenModel>, IFactory<TerminalTemplateScreen, TerminalTemplateScreenModel>
    {

        public TerminalTemplateScreenModel() : this(new())
        {
        }

        public TerminalTemplateScreenModel(TerminalTemplateScreen terminalTemplateScreen) : base(terminalTemplateScreen)
        {
        }



        /// <summary>
        /// Same as new TerminalTemplateScreenModel(e).
        /// </summary>
        public static TerminalTemplateScreenModel New(TerminalTemplateScreen e) => new(e);



        public Guid? Id => _entity.Id;



        public Guid? TerminalTemplateId => _entity.TerminalTemplateId;



        public Guid? TerminalScreenId => _entity.TerminalScreenId;



        public int SortOrder
        {
            get => _entity.SortOrder;
            set => SetProperty(_entity.SortOrder, value, _entity, (u, n) => u.SortOrder = n);
        }



        /// <summary>
        /// Setting it writes the screen object first and then its id from value?.Id, so assigning
        /// null clears TerminalScreenId too.
        /// </summary>
        public TerminalScreen? TerminalScreen
        {
            get => _entity.TerminalScreen;
            set
            {
                SetProperty(_entity.TerminalScreen, value, _entity, (u, n) => u.TerminalScreen = n);
                // Passes nameof(TerminalScreen) as the name for the id write.
                SetProperty(_entity.TerminalScreenId, value?.Id, _entity, (u, n) => u.TerminalScreenId = n, nameof(TerminalScreen));
            }
        }

    }
}
