/*
 * Pairs each document type with a selectable series option; a null series means the general
 * default, and the toolkit generates a change-notifying SelectedOption property.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.Core.Entities;

namespace Bralebex.Backoffice.UI.ViewModels;

public sealed class BackofficeSeriesSelectionOption
{
    public Series? Series { get; init; }
    /// <summary>
    /// A null Series shows the fixed general-default text; otherwise it shows "Code - Name".
    /// </summary>
    public string Label => Series is null ? "(Série predefinida geral)" : $"{Series.Code} - {Series.Name}";
}

public partial class BackofficeDocumentTypeSeriesDefaultRow : ObservableObject
{
    public required DocumentType DocumentType { get; init; }
    [ObservableProperty]
    private BackofficeSeriesSelectionOption selectedOption;
}
