/*
 * Drives an internal stock movement screen. The user picks an origin among stock-holding locations
 * under the terminal's building and a destination among stock-holding locations outside the
 * origin's building, then moves lines from the available list to the selected list and saves them
 * as a new "MS" document with status "finished". The constructor resolves services, registers
 * entity-change handlers that reload the lists, and starts InitializeAsync without awaiting it.
 * Each Refresh method fetches data first and then rebuilds its bound collection on the UI
 * dispatcher, restoring the previous selection by Id. RefreshTerminal must finish before origin
 * locations load, because the origin filter uses the building it sets.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Client.Interfaces;
using Bralebex.Client.Managers;
using Bralebex.Client.Services;
using Bralebex.Client.ViewModels;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.DependencyInjection.Infrastructure;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.UI.Enums;
using Bralebex.UI.Interfaces;
using CoreEnums = Bralebex.Core.Enums;
using UIEnums = Bralebex.UI.Enums;

namespace Bralebex.Client.Wpf.ViewModels;

public partial class InternalMovementViewModel : ObservableObject
{
    private readonly IEntityEventStore _entityEventStore;
    private readonly DocumentPrintingService _documentPrintingService;
    private readonly SessionManager _sessionManager;
    private readonly IUserService _userService;
    private readonly IDocumentLineService  _documentLineService;
    private readonly IDocumentStatusService _documentStatusService;
    private readonly IDocumentTypeService _documentTypeService;
    private readonly IDocumentService _documentService;
    private readonly ILocationService _locationService;
    private readonly IMessageDialogService _messageDialogService;
    private readonly ISeriesService _seriesService;
    private readonly ITerminalService _terminalService;
    private readonly Reporting.Interfaces.IReportFileService _reportFileService;
    
    /// <summary>
    /// Set by RefreshTerminal; Reprint reads its print options for the "MS" document type.
    /// </summary>
    private Core.Models.TerminalModel? _terminal;
    private Series? _terminalSeries;
    /// <summary>
    /// The building whose children are offered as origins: the terminal's location, or that
    /// location's parent when it has one.
    /// </summary>
    private Location? _terminalBuilding;
    /// <summary>
    /// Resolved once in InitializeAsync by code "MS"; it is the type of every saved document and
    /// the type used for print options.
    /// </summary>
    private DocumentType? _msDocumentType;
    /// <summary>
    /// Resolved once in InitializeAsync by code "finished"; every saved document is created with
    /// this status.
    /// </summary>
    private DocumentStatus? _closedDocumentStatus;
    
    /// <summary>
    /// Holds scanner characters received since the last carriage return.
    /// </summary>
    private string _buffer = string.Empty;
    
    private List<DocumentStatus> _documentStatuses = new();

    [ObservableProperty] [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    private Location? _selectedOriginLocation;
    
    [ObservableProperty] [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    private Location? _selectedDestinationLocation;
    
    [ObservableProperty] [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    private DateTime? _selectedDate;
        
    [ObservableProperty] [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    private TimeSpan? _selectedTime;
    
    [ObservableProperty]
    private ObservableCollection<User> _users = new();
    
    [ObservableProperty] [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    private User? _selectedUser;
    
    [ObservableProperty] 
    private ObservableCollection<Location> _originLocations= new();
    
    [ObservableProperty] 
    private ObservableCollection<Location> _destinationLocations= new();
    
    [ObservableProperty]
    private ObservableCollection<DocumentLine> _availableLines= new();
    
    [ObservableProperty]
    private DocumentLine? _selectedAvailableLine;
    
    /// <summary>
    /// The attribute only fires when the collection instance is replaced; adds and removes inside
    /// it reach SaveCommand through SelectedLines_CollectionChanged.
    /// </summary>
    [ObservableProperty] [NotifyCanExecuteChangedFor(nameof(SaveCommand))]
    private ObservableCollection<DocumentLine> _selectedLines= new();
    
    [ObservableProperty]
    private DocumentLine? _selectedSelectedLine;

    public static void ProcessBarcode(string lpnToMove)
    {
        
    }
    
    /// <summary>
    /// Receives scanner input piece by piece. For example "A", "B", "\r" passes "AB" to
    /// ProcessBarcode. Only the buffered characters are passed on, because the chunk that ends with
    /// '\r' is not appended.
    /// </summary>
    public void ProcessText(string text)
    {
        if (text.EndsWith('\r')) // End of line in a ScanDevice
        {
            string scannedValue = _buffer;
            _buffer = string.Empty; // Clear the buffer for the next scan sequence
            ProcessBarcode(scannedValue);
        }
        else
        {
            _buffer += text; // Accumulate characters
        }
    }
    
    /// <summary>
    /// Services come from the ServiceLocator, so each one must be registered before the view model
    /// is created.
    /// </summary>
    public InternalMovementViewModel()
    {
        _entityEventStore = ServiceLocator.GetRequiredService<IEntityEventStore>();
        _documentPrintingService = ServiceLocator.GetRequiredService<DocumentPrintingService>();
        _sessionManager = ServiceLocator.GetRequiredService<SessionManager>();
        _userService = ServiceLocator.GetRequiredService<IUserService>();
        _documentLineService = ServiceLocator.GetRequiredService<IDocumentLineService>();
        _documentStatusService = ServiceLocator.GetRequiredService<IDocumentStatusService>();
        _documentTypeService = ServiceLocator.GetRequiredService<IDocumentTypeService>();
        _documentService = ServiceLocator.GetRequiredService<IDocumentService>();
        _locationService = ServiceLocator.GetRequiredService<ILocationService>();
        _messageDialogService = ServiceLocator.GetRequiredService<IMessageDialogService>();
        _seriesService = ServiceLocator.GetRequiredService<ISeriesService>();
        _terminalService = ServiceLocator.GetRequiredService<ITerminalService>();
        _reportFileService = ServiceLocator.GetRequiredService<Reporting.Interfaces.IReportFileService>();
        
        // Reacts only to changes of the terminal this session uses. Before RefreshTerminal has
        // run, _terminal is null and the event is ignored.
        _entityEventStore.RegisterHandler<EntityChangedEvent<Terminal, Guid>>(
            async (evt) =>
            {
                if (_terminal == null || _terminal.Id != evt.EntityId) return;
                await RefreshTerminal();
            }
        );
        
        // Available lines are reloaded first, so RefreshSelectedLines can match the kept selection
        // against the new instances.
        _entityEventStore.RegisterHandler<EntityChangedEvent<Document, Guid>>(
            async (evt) =>
            {
                await RefreshAvailableLines();
                await RefreshSelectedLines();
            }
        );

        _entityEventStore.RegisterHandler<EntityChangedEvent<Location, Guid>>(
            async (evt) =>
            {
                await RefreshLocations();
            }
        );
        
        _entityEventStore.RegisterHandler<EntityChangedEvent<User, Guid>>(
            async (evt) =>
            {
                await RefreshUsers();
            }
        );
        
        SelectedLines.CollectionChanged += SelectedLines_CollectionChanged;
        
        // Date and time default to the moment the screen opens; Save joins them into DispatchDate.
        SelectedDate = DateTime.Today;
        SelectedTime = DateTime.Now.TimeOfDay;
        
        // The task is not awaited, so the constructor returns before any data is loaded.
        // InitializeAsync handles its own errors by showing a dialog.
        InitializeAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Add and Remove are handled here; DoubleClick's Add is one that re-evaluates CanSave.
    /// </summary>
    private void SelectedLines_CollectionChanged(object? sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs args)
    {
        if (args.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add
            || args.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
        {
            SaveCommand.NotifyCanExecuteChanged();
        }
    }

    /// <summary>
    /// First throws when no "MS" type or "finished" status exists, and the catch shows that as a
    /// message. Users load first, then the terminal, then locations and lines, because the origin
    /// query needs _terminalBuilding.
    /// </summary>
    private async Task InitializeAsync()
    {
        try{
            var documentTypes = await _documentTypeService.GetAllAsync();
            _msDocumentType = documentTypes.First(d => d.Code == "MS");
            
            _documentStatuses = await _documentStatusService.GetAllAsync();
            _closedDocumentStatus = _documentStatuses.First(ds => ds.Code == "finished");
            

            await RefreshUsers();
            await RefreshTerminal();
            await RefreshData();
            
            // Setting the origin runs OnSelectedOriginLocationChanged, which reloads destinations
            // and available lines for it.
            SelectedOriginLocation = OriginLocations.FirstOrDefault();
            SelectedDestinationLocation = DestinationLocations.FirstOrDefault();
            // Preselects the user logged in to this session, or leaves the selection empty when
            // that user is not in the list.
            SelectedUser = Users.FirstOrDefault(u => u.Id == _sessionManager.UserId);
        }
        catch (Exception ex)
        {
            _messageDialogService.Show(ex.Message, "Erro - TransportViewModel.InitializeAsync");
        }
    }
    
    /// <summary>
    /// The session must hold a terminal Id, and the terminal must have a series and a location. A
    /// missing value fails on the null-forgiving .Value access.
    /// </summary>
    protected async Task RefreshTerminal()
    {
        var terminal = await _terminalService.FindByIdAsync(_sessionManager.TerminalId!.Value);
        _terminal = new TerminalModel(terminal!);
              
        _terminalSeries = await _seriesService.FindByIdAsync(_terminal.SeriesId!.Value);
        _terminalBuilding = await _locationService.FindByIdAsync(_terminal.LocationId!.Value);
        // Moves up one level only. A terminal at location L with ParentId P uses P as its
        // building, and P's own parent is not followed.
        if(_terminalBuilding!.ParentId.HasValue){
            _terminalBuilding = await _locationService.FindByIdAsync(_terminalBuilding.ParentId!.Value) ?? throw new Exception("Edificio não encontrado");
        }

    }

    /// <summary>
    /// Both loads start together and the method waits for both.
    /// </summary>
    protected async Task RefreshData()
    {
        await Task.WhenAll(
            RefreshLocations(),
            RefreshAvailableLines()
        );
    }
    
    /// <summary>
    /// Users are fetched off the UI thread. The collection is rebuilt inside Dispatcher.Invoke,
    /// because a bound ObservableCollection must be changed on the UI thread.
    /// </summary>
    protected async Task RefreshUsers()
    {
        var data = await _userService.GetAllAsync();
        var users = data;
        
        // Dispatcher.Invoke runs synchronously, so the source is already complete when awaited. It
        // carries any exception from inside the delegate back to this method's caller.
        var tcs = new TaskCompletionSource<bool>();
        
        Application.Current.Dispatcher.Invoke(() =>
        {
            try{
                Guid? selectedUserId = null;
                if (SelectedUser != null)
                {
                    selectedUserId = SelectedUser.Id;
                }

                Users.Clear();
                foreach (var p in users!)
                {
                    Users.Add(p);
                }

                // The old selection is restored by Id, because the new list holds fresh instances.
                // A user who no longer exists leaves the selection empty.
                SelectedUser = null;
                if (selectedUserId != null)
                {
                   SelectedUser = Users.FirstOrDefault(p => p.Id == selectedUserId);
                }
        
                tcs.SetResult(true);
            }catch(Exception ex){
                tcs.SetException(ex);
            }
        });
        
        await tcs.Task;
    }
    
    /// <summary>
    /// Origins and destinations are reloaded concurrently. Destinations are computed from the
    /// origin selected when that call starts.
    /// </summary>
    protected async Task RefreshLocations()
    {
        await Task.WhenAll(
            RefreshOriginLocations(),
            RefreshDestinationLocations()
        );
    }

    protected async Task RefreshOriginLocations()
    {
        // Returns only stock-holding locations whose parent is the terminal's building.
        // RefreshTerminal must have set _terminalBuilding first.
        var locations = await _locationService.GetAllAsync(filter: new LocationFilter{
            HasStock = true,
            ParentId = _terminalBuilding!.Id!.Value
        });
        var originLocations = locations;
        
        var tcs = new TaskCompletionSource<bool>();

        Application.Current.Dispatcher.Invoke(() =>
        {
            try{
                Guid? selectedOriginLocationId = null;
                if (SelectedOriginLocation != null)
                {
                    selectedOriginLocationId = SelectedOriginLocation.Id;
                }

                OriginLocations.Clear();
                foreach (var l in originLocations!)
                {
                    OriginLocations.Add(l);
                }

                // Restoring by Id assigns a new instance and so raises
                // OnSelectedOriginLocationChanged. That handler compares Ids and keeps
                // SelectedLines when the Id is the same.
                if (selectedOriginLocationId != null)
                {
                    SelectedOriginLocation = OriginLocations.FirstOrDefault(l => l.Id == selectedOriginLocationId);
                }
                else
                {
                    SelectedOriginLocation = null;
                }

                tcs.SetResult(true);
             }
            catch(Exception ex){
                tcs.SetException(ex);
            }
        });

        await tcs.Task;
    }
    
    protected async Task RefreshDestinationLocations()
    {
        // This clear runs on the calling thread, before the origin check, so destinations are
        // empty whenever no origin is selected.
        DestinationLocations.Clear();
        if(SelectedOriginLocation == null) return;
            
        // The origin's building is its parent, or the origin itself when it has no parent.
        var buildingId = SelectedOriginLocation.ParentId ?? SelectedOriginLocation.Id;
        
        
        var locations = await _locationService.GetAllAsync(filter: new LocationFilter{
            HasStock = true
        });
        
        // Drops every location inside the origin's building. For an origin with ParentId B, any
        // location whose ParentId is B is excluded, and the rest remain.
        var destinationLocations = locations
            .Where(l => l.ParentId != buildingId)
            .ToList();
        
        var tcs = new TaskCompletionSource<bool>();
                
        Application.Current.Dispatcher.Invoke(() =>
        {
            try{
                Guid? selectedDestinationLocationId = null;
                if (SelectedDestinationLocation != null)
                {
                    selectedDestinationLocationId = SelectedDestinationLocation.Id;
                }

                // The selection is cleared before the items are removed, then restored below.
                SelectedDestinationLocation = null;
                DestinationLocations.Clear();
                foreach (var w in destinationLocations!)
                {
                    DestinationLocations.Add(w);
                }

                if (selectedDestinationLocationId != null)
                {
                    SelectedDestinationLocation = DestinationLocations.FirstOrDefault(w => w.Id == selectedDestinationLocationId);
                }


                // When the previous destination is gone, or there was none, the first entry is
                // chosen, so the list is never left with no selection while it has items.
                if(SelectedDestinationLocation == null){
                    SelectedDestinationLocation = DestinationLocations.FirstOrDefault();
                }

                tcs.SetResult(true);
            }catch(Exception ex){
                tcs.SetException(ex);
            }
        });
        
        await tcs.Task;
    }
    
    /// <summary>
    /// Without an origin the available list is simply emptied on the dispatcher.
    /// </summary>
    protected async Task RefreshAvailableLines()
    {
        if(SelectedOriginLocation==null){
            Application.Current.Dispatcher.Invoke(() =>
            {
                AvailableLines.Clear();
            });
            return;
        }
        
        var documentLines =new List<DocumentLine>();
        
        var tcs = new TaskCompletionSource<bool>();
        
        Application.Current.Dispatcher.Invoke(() =>
        {
            try{
                Guid? selectedAvailableLineId = null;
                if (SelectedAvailableLine != null)
                {
                    selectedAvailableLineId = SelectedAvailableLine.Id;
                }
                // Rebuilds AvailableLines from documentLines and keeps the highlighted line by Id
                // when it is still present.
                AvailableLines.Clear();

                foreach (var l in documentLines!)
                {
                    AvailableLines.Add(l);
                }

                if (selectedAvailableLineId != null)
                {
                    SelectedAvailableLine = AvailableLines.FirstOrDefault(l => l.Id == selectedAvailableLineId);
                }

                tcs.SetResult(true);
            }catch(Exception ex){
                tcs.SetException(ex);
            }
        });
        
        await tcs.Task;
    }
    
    /// <summary>
    /// Replaces each kept line with the instance of the same Id now in AvailableLines, then removes
    /// those instances from AvailableLines so no line shows in both lists. A selected line with no
    /// match in AvailableLines is dropped.
    /// </summary>
    protected async Task RefreshSelectedLines()
    {
        var tcs = new TaskCompletionSource<bool>();
        
        Application.Current.Dispatcher.Invoke(() =>
        {
            try{
                Guid? selectedSelectedLineId = null;
                if (SelectedSelectedLine != null)
                {
                    selectedSelectedLineId = SelectedSelectedLine.Id;
                }
                // A copy is needed because SelectedLines is cleared before the old Ids are
                // compared.
                var oldSelectedLines = new ObservableCollection<DocumentLine>(SelectedLines);
                SelectedLines.Clear();
                foreach (var line in AvailableLines)
                {
                    if (oldSelectedLines.Any(l => l.Id == line.Id))
                    {
                        SelectedLines.Add(line);
                    }
                }


                foreach (var l in SelectedLines)
                {
                    AvailableLines.Remove(l);
                }

                if (selectedSelectedLineId != null)
                {
                    SelectedSelectedLine = SelectedLines.FirstOrDefault(l => l.Id == selectedSelectedLineId);
                }

                tcs.SetResult(true);
            }catch(Exception ex){
                tcs.SetException(ex);
            }
        });
        
        await tcs.Task;
    }
    
    /// <summary>
    /// Moves the highlighted available line into the selected list. The Add raises
    /// CollectionChanged, which re-evaluates SaveCommand.
    /// </summary>
    [RelayCommand]
    public async Task DoubleClick()
    {
        if(SelectedAvailableLine == null) return;
        
        SelectedLines.Add(SelectedAvailableLine);
        AvailableLines.Remove(SelectedAvailableLine);
        
        await Task.CompletedTask;
    }
    
    
    /// <summary>
    /// Needs a valid printer and report file for the "MS" type in the terminal's settings;
    /// otherwise an error is shown and no dialog opens.
    /// </summary>
    [RelayCommand]
    public void Reprint()
    {
        var printOptions = _terminal!.GetDocumentPrintOptions(_msDocumentType!.Id!.Value);
        if (!printOptions.IsValid())
        {
            _messageDialogService.ShowError("Configuração inválida ou incompleta", "");
            return;
        }
        
        var viewModel = new ReprintDocumentViewModel(
            _msDocumentType,
            printOptions.Printer!,
            printOptions.ReportFileId!,
            DestinationLocations.ToList(),
            SelectedDestinationLocation
        );
         
        // The dialog comes from a factory registered in the ServiceLocator that takes the view
        // model as its argument.
        var dialog = ServiceLocator.GetRequiredService<Func<ReprintDocumentViewModel, IReprintDocumentDialog>>()(viewModel);
        dialog.ShowDialog();
    }
    
    /// <summary>
    /// Applies the same checks as CanSave in the same order, but reports the first one that fails
    /// to the user.
    /// </summary>
    protected bool Validate()
    {
        
        if(SelectedOriginLocation == null)
        {
            _messageDialogService.Show("Pavilhao origem vazio ou inválido", "Erro validação");
            return false;
        }
        
        if(SelectedDestinationLocation == null)
        {
            _messageDialogService.Show("Armazem destino vazio ou inválido", "Erro validação");
            return false;
        }
        
        if(SelectedLines.Count() == 0){
            _messageDialogService.Show("Sem Itens selecionados", "Erro validação");
            return false;
        }
        
        return true;
    }
    
    /// <summary>
    /// Validate repeats the CanSave checks, so Save shows a message if the state changed after the
    /// button was enabled.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanSave))]
    public async Task Save()
    {
        if (!Validate())
        {
            return;
        }

        // The document is created directly with the closed status.
        var newDocument = new Document {
            SeriesId = _terminalSeries!.Id,
            DocumentTypeId = _msDocumentType!.Id,
            DocumentStatusId = _closedDocumentStatus!.Id,
            Date = DateTime.Now,
            DispatchDate = SelectedDate!.Value.Date + SelectedTime!.Value,
            DestinationLocationId = SelectedDestinationLocation!.Id,
            OriginLocationId = SelectedOriginLocation!.Id
        };

        var documentLines = new List<DocumentLine>();
        foreach (var line in SelectedLines)
        {
            // Each new line keeps the Id of its source line in OriginDocumentLineId and copies its
            // product, unit and quantity, with no allocations.
            documentLines.Add(new DocumentLine {
                LineNumber = 1,
                OriginDocumentLineId = line.Id,
                ProductId = line.ProductId,
                UOMId = line.UOMId,
                Quantity = line.Quantity,
                DocumentLineAllocations = new List<DocumentLineAllocation>()
            });
        }
        newDocument.DocumentLines = documentLines;

        await _documentService.SaveDocumentAsync(newDocument);
        
        // The selection is cleared only after the save call returns, so a failed save keeps the
        // user's lines.
        SelectedLines.Clear();

        _messageDialogService.Show("Sucesso", "Documento criado");
    }
    
    /// <summary>
    /// The condition behind SaveCommand's enabled state. It is re-evaluated when any of the three
    /// inputs changes.
    /// </summary>
    public bool CanSave()
    {
        return SelectedOriginLocation != null
               && SelectedDestinationLocation != null
               && SelectedLines.Count() > 0;
    }
    
    [ExcludeFromCodeCoverage] // Supress MVVM1026 Warning
    partial void OnSelectedOriginLocationChanged(Location? oldValue, Location? newValue)
    {
        if (oldValue?.Id != newValue?.Id)
        {
            SelectedLines.Clear();
        }
        RefreshAvailableLines();
        RefreshDestinationLocations();
    }
}
