namespace Bralebex.Client.Wpf.ViewModels;

/// <summary>
/// Preview of a customer order (EC) before it is shipped.
/// </summary>
public partial class DocumentECPreviewViewModel(Guid documentId) : DocumentPreviewViewModelBase(documentId)
{
}
