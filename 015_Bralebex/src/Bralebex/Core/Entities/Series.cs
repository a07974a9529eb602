/*
 * Gives the Series record a settable soft-deletion flag for ISoftDeletable.
 */
using Bralebex.Core.Enums;
using Bralebex.Core.Interfaces;

namespace Bralebex.Core.Entities;

public partial record Series : ISoftDeletable
{
    public bool IsDeleted { get; set; }
}
