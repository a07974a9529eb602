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
    /// Checks the by-product reference typed in the selected line, the same way as a component
    /// reference, and marks the line as a by-product.
    /// </summary>
    public async Task<bool> OnByproductReferenceLostFocus()
    {
        if (!await OnReferenceLostFocus())
            return false;

        if (SelectedLine is not null && SelectedLine.ProductId is not null)
            SelectedLine.DocumentLineType = DocumentLineType.ByProduct;
        return true;
    }
}
