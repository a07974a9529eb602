using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bralebex.Backoffice.UI.Views;
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Util;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits a location. Its type says whether it hangs from a country (a root type, such
/// as a packing centre) or from a parent location, and whether it produces eggs.
/// </summary>
public partial class LocationDetailVM : EntityDetailVM<Location>
{
    private readonly ILocationService _service = ServiceLocator.GetRequiredService<ILocationService>();
    private readonly ILocationTypeService _locationTypeService = ServiceLocator.GetRequiredService<ILocationTypeService>();
    private readonly ICountryService _countryService = ServiceLocator.GetRequiredService<ICountryService>();
    private readonly IEggProducerSiteService _eggProducerSiteService = ServiceLocator.GetRequiredService<IEggProducerSiteService>();

    [ObservableProperty]
    private List<LocationType> locationTypes = [];

    [ObservableProperty]
    private List<Country> countries = [];

    [ObservableProperty]
    private List<Location> parents = [];

    public LocationDetailVM(Guid? locationId = null)
    {
        _ = InitializeAsync(locationId);
    }

    /// <summary>
    /// The lists are read before the location, so its references find their rows.
    /// </summary>
    private async Task InitializeAsync(Guid? locationId)
    {
        try
        {
            LocationTypes = await _locationTypeService.GetAllAsync();
            Countries = await _countryService.GetAllAsync();
            Parents = (await _service.GetAllAsync()).Where(l => l.Id != locationId).ToList();
        }
        catch (Exception ex)
        {
            _messageDialogService.ShowError(ex.Message, "Erro ao carregar");
        }

        await LoadAsync(locationId);
        // Raises what the loaded location's type decides.
        TypeId = Entity.TypeId;
    }

    public Guid? TypeId
    {
        get => Entity.TypeId;
        set
        {
            Entity.TypeId = value;
            OnPropertyChanged();
            OnPropertyChanged(nameof(IsRoot));
            OnPropertyChanged(nameof(ProducesEggs));
        }
    }

    public bool IsRoot => LocationTypes.FirstOrDefault(t => t.Id == Entity.TypeId)?.IsRoot == true;

    public bool ProducesEggs => LocationTypes.FirstOrDefault(t => t.Id == Entity.TypeId)?.ProducesEggs == true;

    [RelayCommand]
    public async Task EggProducerSiteSearch()
    {
        var window = new EggProducerSiteSearchWindow { Owner = Window };
        if (window.ShowDialog() != true || window.Result is not Guid siteId)
            return;

        Entity.EggProducerSiteId = siteId;
        Entity.EggProducerSite = await _eggProducerSiteService.FindByIdAsync(siteId);
        OnPropertyChanged(nameof(Entity));
    }

    public event Action? RequestClose;

    protected override void Close(bool saved) => RequestClose?.Invoke();

    protected override async Task<Location?> FindAsync(Guid id) => await _service.FindByIdAsync(id, LocationUtil.EditIncludes);

    protected override Task<Guid> SaveEntityAsync(Location entity)
    {
        // The site is kept by its id; the loaded row is not written back with the location.
        entity.EggProducerSite = null;
        return _service.SaveAsync(entity);
    }
}
