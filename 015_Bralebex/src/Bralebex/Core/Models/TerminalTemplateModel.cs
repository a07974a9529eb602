/*
 * Wraps a TerminalTemplate entity and exposes its screens as an ObservableCollection of
 * TerminalTemplateScreenModel filled by SyncCollection from the entity's list. Id is read-only and
 * Name is written through SetProperty; the static New() builds a model from an entity for
 * IFactory.
 */
using System;
using System.Collections.ObjectModel;
using Bralebex.Core.Entities;

namespace Bralebex.Core.Models
{
    public class TerminalTemplateModel : BaseEntityModel<TerminalTemplate, TerminalTemplateModel>, IFactory<TerminalTemplate, TerminalTemplateModel>
    {

        public TerminalTemplateModel() : this(new())
        {
        }



        /// <summary>
        /// Its initializer runs before any constructor body, so it exists when SyncCollection is
        /// called.
        /// </summary>
        public ObservableCollection<TerminalTemplateScreenModel> TerminalTemplateScreens { get; } = [];



        public TerminalTemplateModel(TerminalTemplate terminalTemplate) : base(terminalTemplate)
        {
            // A null list on the entity is replaced with an empty one, which changes the entity,
            // so SyncCollection always gets a list.
            if (terminalTemplate.TerminalTemplateScreens == null)
                terminalTemplate.TerminalTemplateScreens = [];
            SyncCollection(terminalTemplate.TerminalTemplateScreens, TerminalTemplateScreens);
        }



        public static TerminalTemplateModel New(TerminalTemplate e) => new(e);



        public Guid? Id => _entity.Id;



        public string Name
        {
            get => _entity.Name;
            set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
        }
    }
}
