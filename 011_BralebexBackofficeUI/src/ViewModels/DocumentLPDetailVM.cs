using CommunityToolkit.Mvvm.ComponentModel;
using System.Collections.ObjectModel;
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Core.Interfaces;
using Bralebex.DependencyInjection.Infrastructure;

namespace Bralebex.Backoffice.UI.ViewModels;

/// <summary>
/// Creates or edits a production lot (LP document).
/// </summary>
public partial class DocumentLPDetailVM : DocumentDetailVM
{
    private readonly IEggGraderService _eggGraderService = ServiceLocator.GetRequiredService<IEggGraderService>();

    public ObservableCollection<EggGrader> EggGraders { get; } = [];

    public DocumentLPDetailVM(Guid? documentId = null) : base(documentId)
    {
    }

    protected override Guid DocumentTypeId => DocumentType.LPId;

    protected override DocumentLineType NewLineType => DocumentLineType.Component;

    /// <summary>
    /// The egg graders a production lot runs on, besides the header's other references.
    /// </summary>
    protected override async Task LoadReferencesAsync()
    {
        await base.LoadReferencesAsync();
        foreach (var eggGrader in await _eggGraderService.GetAllAsync())
            EggGraders.Add(eggGrader);
    }

    /// <summary>
    /// The reference typed in the by-product box.
    /// </summary>
    [ObservableProperty]
    private string byproductReference = string.Empty;

    /// <summary>
    /// Enters a by-product line of its own for the reference typed in the by-product box, checked
    /// the same way as a component reference, and empties the box; the other lines stay as they
    /// are. The box keeps a reference that no product has.
    /// </summary>
    public async Task<bool> OnByproductReferenceLostFocus()
    {
        var reference = ByproductReference;
        if (string.IsNullOrWhiteSpace(reference))
            return true;

        ByproductReference = string.Empty;
        if (await AddLineAsync(reference, DocumentLineType.ByProduct))
            return true;

        ByproductReference = reference;
        return false;
    }
}
