/*
 * Modal dialog contract whose Result holds the chosen Document or null.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Client.Interfaces;

public interface IDocumentECSearchDialog
{
    Document? Result { get; }

    bool? ShowDialog();
}
