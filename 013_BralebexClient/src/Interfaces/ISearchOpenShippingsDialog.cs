/*
 * Dialog contract whose settable Result holds a Document or null.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Client.Interfaces;

public interface ISearchOpenShippingsDialog
{
    Document? Result { get; set; }

    bool? ShowDialog();
}
