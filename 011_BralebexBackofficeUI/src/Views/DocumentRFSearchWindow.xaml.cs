 /*
  * A modal search window for RF documents: its view model reports a chosen document through
  * RequestClose, and the caller reads Result once the dialog returns.
  */
 using Microsoft.Extensions.DependencyInjection;
using Bralebex.Backoffice.UI.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.UI.Wpf.Components;

namespace Bralebex.Backoffice.UI.Views
{
    public partial class DocumentRFSearchWindow : BackofficeWindow
    {
        /// <summary>
        /// Holds the document passed by the view model's last RequestClose; callers read it after
        /// ShowDialog returns.
        /// </summary>
        public Document Result;

        public DocumentRFSearchWindow(Guid seriesId, Guid supplierId, Dictionary<Guid, List<Guid>> preSelectedIds)
        {
            InitializeComponent();

            // The series id, supplier id and selection dictionary fill the matching constructor
            // parameters, and any other parameters come from the service provider. A null
            // dictionary is replaced by an empty one.
            var entity = ActivatorUtilities.CreateInstance<DocumentRFSearchVM>(
                                                               ServiceLocator.ServiceProvider,
                                                               seriesId,
                                                               supplierId,
                                                               preSelectedIds ?? new Dictionary<Guid, List<Guid>>()
                                                               );
            entity.Window = this;
            DataContext = entity;
            entity.RequestClose += ViewModel_RequestClose;
        }

        private void ViewModel_RequestClose(bool hasResult, Document result)
        {
            Result = result;
            // Setting DialogResult ends a ShowDialog call and makes it return this value.
            this.DialogResult = hasResult;
        }
    }
}
