namespace Bralebex.Client.Wpf.ViewModels;

/// <summary>
/// Preview of a physical receipt (RF) before its goods are received.
/// </summary>
public partial class DocumentRFPreviewViewModel(Guid documentId) : DocumentPreviewViewModelBase(documentId)
{
}
