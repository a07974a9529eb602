/*
 * Dialog contract with only ShowDialog, which returns a nullable boolean.
 */
namespace Bralebex.Client.Interfaces;

public interface IReprintDocumentDialog
{
    bool? ShowDialog();
}
