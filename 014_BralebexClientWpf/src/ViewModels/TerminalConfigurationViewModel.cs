/*
 * A WPF view model that edits one terminal's settings. The constructor resolves its services from
 * the service locator and starts InitializeAsync without awaiting it. InitializeAsync first fills
 * the lookup lists (document types, locations, egg graders, report files and printers) in
 * parallel, then loads the terminal, because loading reads those lists. LoadTerminalAsync rebuilds
 * the document template rules and re-points the grader and location references at instances held
 * in the bound collections. Save validates, saves, reloads the terminal by the returned id, and
 * then tries to push the result over the hub.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Resources;
using System.Text;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Client.Interfaces;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.Util;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.Reporting.Interfaces;
using Bralebex.UI;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;
using Microsoft.Win32;

namespace Bralebex.Client.Wpf.ViewModels
{
    public partial class TerminalConfigurationViewModel : ObservableObject
    {
        /// <summary>
        /// Used only by Save, to notify the hub after a successful save.
        /// </summary>
        private IApiClient _apiClient;

        private IDocumentTypeService _documentTypeService;
        /// <summary>
        /// Filled by RefreshDocumentTypes and read by LoadTerminalAsync, which builds one rule per
        /// entry, so an empty list leaves the terminal with no document template rules.
        /// </summary>
        private List<DocumentType> _documentTypes = [];

        private IEggGraderService _eggGraderService;
        [ObservableProperty]
        ObservableCollection<EggGrader> eggGraders = [];

        private ILocationService _locationService;
        [ObservableProperty]
        ObservableCollection<Location> componentLocations = [];

        [ObservableProperty]
        ObservableCollection<Location> finishedProductLocations = [];

        private IMessageDialogService _messageDialogService;

        /// <summary>
        /// Assigning a new TerminalModel raises the change for IsMainProductionTerminal, but
        /// changing the template inside the current model does not.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(IsMainProductionTerminal))]
        TerminalModel terminalModel = new();

        /// <summary>
        /// True when any screen of the terminal's template has the code "production". A missing
        /// template or screen list gives false through the trailing null check.
        /// </summary>
        public bool IsMainProductionTerminal => this.TerminalModel
            .TerminalTemplate?.TerminalTemplateScreens?.Any(tts => tts.TerminalScreen?.Code == "production") ?? false;

        private IPrintingService _printingService;
        [ObservableProperty]
        ObservableCollection<string> printers = [];

        private IReportFileService _reportFileService;
        [ObservableProperty]
        ObservableCollection<ReportFile> documentReports = [];
        [ObservableProperty]
        ObservableCollection<ReportFile> palletLabelReports = [];
        [ObservableProperty]
        ObservableCollection<ReportFile> packagingLabelReports = [];

        private ITerminalService _terminalService;
        private IUIThreadHelper _uiThreadHelper;

        [ObservableProperty]
        bool isBusy;

        public TerminalConfigurationViewModel(Guid terminalId)
        {
            _apiClient = ServiceLocator.GetRequiredService<IApiClient>();
            _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
            _eggGraderService = ServiceLocator.GetRequiredService<IEggGraderService>();
            _locationService = ServiceLocator.GetRequiredService<ILocationService>();
            _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
            _printingService = ServiceLocator.GetRequiredService<IPrintingService>();
            _reportFileService = ServiceLocator.GetRequiredService<IReportFileService>();
            // The settings are the server's: the local copy of the terminal holds no grader.
            _terminalService = ServiceLocator.GetRequiredKeyedService<ITerminalService>(ServiceKeys.Api);
            _uiThreadHelper = ServiceLocator.GetRequiredService<IUIThreadHelper>();

            // The task is discarded, so the constructor returns before any data exists; IsBusy
            // marks the load, and InitializeAsync catches its own exceptions.
            _ = InitializeAsync(terminalId);
        }

        private async Task InitializeAsync(Guid terminalId)
        {
            this.IsBusy = true;
            try
            {
                // RefreshData must finish before the terminal loads, because LoadTerminalAsync
                // matches against _documentTypes and the grader and location collections.
                await this.RefreshData();
                await this.LoadTerminalAsync(terminalId);
            }
            catch (Exception ex)
            {
                // The exception message is used as both the dialog text and part of its caption.
                _messageDialogService.Show(ex.Message, $"Erro interno ao iniciar: {ex.Message}", MessageDialogButton.OK, MessageDialogIcon.Error);
            }
            finally
            {
                this.IsBusy = false;
            }
        }

        protected async Task LoadTerminalAsync(Guid terminalId)
        {
            // A missing terminal becomes an exception, which reaches the dialog in InitializeAsync
            // or the error handler in Save.
            var terminal = await _terminalService.FindByIdAsync(terminalId, TerminalUtil.EditIncludes) ?? throw new Exception("Terminal não encontrado");
            var terminalModel = new TerminalModel(terminal);

            // The existing rules are copied first, because the Clear below empties the collection
            // they are read from.
            var originalDocumentTemplateRules = terminalModel.TerminalDocumentTemplateRules.ToList();
            terminalModel.TerminalDocumentTemplateRules.Clear();
            foreach (var documentType in _documentTypes)
            {
                // Matching is by document type id, and the first match wins. If the terminal has
                // rules for A and C and the loaded types are A and B, A keeps its rule, B gets a
                // new empty rule, and C's rule is dropped.
                var rule = originalDocumentTemplateRules.FirstOrDefault(x => x.DocumentTypeId == documentType.Id);
                rule ??= new TerminalDocumentTemplateRuleModel();
                rule.DocumentType = documentType;
                terminalModel.TerminalDocumentTemplateRules.Add(rule);
            }

            // Each id is resolved to the instance in the loaded list, so the bound selection
            // refers to an object in its own items. An id not in the list leaves the reference
            // null.
            if(terminalModel.EggGraderId != null)
                terminalModel.EggGrader = this.EggGraders.FirstOrDefault(l => l.Id == terminalModel.EggGraderId);

            if (terminalModel.ComponentLocationId != null)
                terminalModel.ComponentLocation = this.ComponentLocations.FirstOrDefault(l => l.Id == terminalModel.ComponentLocationId);

            if (terminalModel.FinishedProductLocationId != null)
                terminalModel.FinishedProductLocation = this.FinishedProductLocations.FirstOrDefault(l => l.Id == terminalModel.FinishedProductLocationId);


            this.TerminalModel = terminalModel;
        }

        protected async Task RefreshData()
        {
            // All eight loads run at once; if any fails, the await throws and initialization stops
            // before the terminal is loaded.
            await Task.WhenAll([
                this.RefreshDocumentTypes(),
                this.RefreshComponentLocations(),
                this.RefreshDocumentReports(),
                this.RefreshEggGraders(),
                this.RefreshFinishedProductLocations(),
                this.RefreshPalletLabelReports(),
                this.RefreshPackagingLabelReports(),
                this.RefreshPrinters(),
            ]);
        }

        protected async Task RefreshDocumentTypes()
        {
            var documentTypes = await _documentTypeService.GetAllAsync(filter: new DocumentTypeFilter { IsActive = true });
            // Active types are filtered by the service; availability on fixed terminals is
            // filtered here, in memory.
            _documentTypes = documentTypes.Where(x => x.IsAvailableInFixedTerminal).ToList();
        }

        protected async Task RefreshComponentLocations()
        {
            // The bound collection is changed on the UI thread.
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                // The list is cleared before the fetch, so it stays empty until the locations
                // arrive.
                this.ComponentLocations.Clear();

                var entities = await _locationService.GetAllAsync();

                // The current selection's id is kept and mapped onto the new instances after the
                // reload. Null stays null, and an id that is no longer returned becomes null.
                var selectedComponentLocationId = this.TerminalModel.ComponentLocation?.Id;
                foreach (var entity in entities)
                {
                    this.ComponentLocations.Add(entity);
                }
                this.TerminalModel.ComponentLocation = selectedComponentLocationId == null
                    ? null
                    : this.ComponentLocations.FirstOrDefault(u => u.Id == selectedComponentLocationId);

            });
        }

        protected async Task RefreshFinishedProductLocations()
        {
            // Same reload-and-reselect pattern as the component locations, against a separate
            // collection.
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                this.FinishedProductLocations.Clear();

                var entities = await _locationService.GetAllAsync();

                var selectedFinishedLocationId = this.TerminalModel.FinishedProductLocation?.Id;
                foreach (var entity in entities)
                {
                    this.FinishedProductLocations.Add(entity);
                }
                this.TerminalModel.FinishedProductLocation = selectedFinishedLocationId == null
                    ? null
                    : this.FinishedProductLocations.FirstOrDefault(u => u.Id == selectedFinishedLocationId);

            });
        }

        protected async Task RefreshEggGraders()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                // Unlike the location lists, the fetch happens before clearing, so the old graders
                // stay visible until the new ones arrive.
                var eggGraders = await _eggGraderService.GetAllAsync();
                var selectedEggGraderId = this.TerminalModel.EggGrader?.Id;

                this.EggGraders.Clear();
                foreach (var eggGrader in eggGraders)
                {
                    this.EggGraders.Add(eggGrader);

                }
                this.TerminalModel.EggGrader = selectedEggGraderId == null
                    ? null
                    : this.EggGraders.FirstOrDefault(eg => eg.Id == selectedEggGraderId);
            });
        }

        protected async Task RefreshPrinters()
        {
            // GetPrinters is synchronous, so this lambda is not async; no selection is restored
            // here.
            await _uiThreadHelper.RunOnUIThreadAsync(() =>
            {
                var entities = _printingService.GetPrinters();
                this.Printers.Clear();
                foreach (var entity in entities)
                {
                    this.Printers.Add(entity);
                }
            });

        }

        protected async Task RefreshPalletLabelReports()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                // Each report list is fetched by its own type id string; the lists differ only in
                // that id and in the collection they fill.
                var entities = await _reportFileService.GetByTypeIdAsync("palletlabels");
                this.PalletLabelReports.Clear();
                foreach (var entity in entities)
                {
                    this.PalletLabelReports.Add(entity);
                }
            });
        }
        protected async Task RefreshPackagingLabelReports()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var entities = await _reportFileService.GetByTypeIdAsync("packaginglabels");
                this.PackagingLabelReports.Clear();
                foreach (var entity in entities)
                {
                    this.PackagingLabelReports.Add(entity);
                }
            });
        }
        protected async Task RefreshDocumentReports()
        {
            await _uiThreadHelper.RunOnUIThreadAsync(async () =>
            {
                var entities = await _reportFileService.GetByTypeIdAsync("documents");
                this.DocumentReports.Clear();
                foreach (var entity in entities)
                {
                    this.DocumentReports.Add(entity);
                }
            });
        }


        /// <summary>
        /// The toolkit generates a BrowseFreedotFolderCommand property for binding.
        /// </summary>
        [RelayCommand]
        private void BrowseFreedotFolder()
        {
            var path = Browse(this.TerminalModel.FreedotFolder);
            // A cancelled dialog returns null, which leaves the current folder unchanged.
            if (string.IsNullOrEmpty(path))
                return;

            this.TerminalModel.FreedotFolder = path;
        }

        protected async Task<bool> Validate()
        {
            // The only rule checked is that a pallet label printer is chosen.
            if (this.TerminalModel.PalletLabelPrinter == null)
            {
                _messageDialogService.Show("Impressora vazia ou inválida", "Erro validação", MessageDialogButton.OK, MessageDialogIcon.Error);
                return false;
            }

            // Task.FromResult keeps the method awaitable even though every check is synchronous.
            return await Task.FromResult(true);
        }


        /// <summary>
        /// The toolkit generates an asynchronous SaveCommand from this method.
        /// </summary>
        [RelayCommand]
        public async Task Save()
        {
            var ready = await Validate();
            if (!ready)
                return;

            var entity = this.TerminalModel.GetEntity();

            // The message is chosen before saving: an entity with no id is reported as created,
            // and any other entity as updated.
            string message = entity.Id == null
                ? "Registo Criado!"
                : "Registo Atualizado!";

            try
            {
                var id = await _terminalService.SaveAsync(entity);

                // Reloading by the returned id brings in the server's copy, including a newly
                // assigned id, and rebuilds the rules and the rebound references.
                await this.LoadTerminalAsync(id);

                _messageDialogService.Show(message, "Successo", MessageDialogButton.OK, MessageDialogIcon.Information);

                // The hub update is best-effort: its failures are swallowed, so the success dialog
                // already shown still stands.
                if (_apiClient.IsConnected)
                {
                    try
                    {
                        // The entity is built from the reloaded model, not the one that was saved.
                        await _apiClient.Hub.Terminal_UpdateAsync(this.TerminalModel.GetEntity());
                    }
                    catch { }
                }
            }
            catch (Exception ex)
            {
                var builder = new StringBuilder();
                // The message of each exception in the chain goes on its own line. An outer "A"
                // wrapping an inner "B" shows as "A", then "B".
                while (ex != null)
                {
                    builder.AppendLine(ex.Message);
                    ex = ex.InnerException;
                }

                _messageDialogService.ShowError($"Erro: {builder}", "Erro");
            }
        }

        private static string Browse(string path)
        {
            // The My Computer folder is the starting point unless the current path is non-blank
            // and exists.
            var initialDir = Environment.GetFolderPath(Environment.SpecialFolder.MyComputer);
            if (!string.IsNullOrWhiteSpace(path) && Directory.Exists(path))
                initialDir = path;

            OpenFolderDialog dialog = new()
            {
                Title = "Selecione a pasta",
                InitialDirectory = initialDir,
            };
            // ShowDialog returns a nullable bool, so both false and null mean no folder was
            // chosen.
            if (dialog.ShowDialog() == true)
                return dialog.FolderName;

            return null;
        }
    }
}
