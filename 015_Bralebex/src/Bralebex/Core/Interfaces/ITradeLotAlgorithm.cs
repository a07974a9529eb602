/*
 * Exposes one settable Lot through OutputLot and nothing else.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public interface ITradeLotAlgorithm
{
    Lot OutputLot { get; set; }
}
