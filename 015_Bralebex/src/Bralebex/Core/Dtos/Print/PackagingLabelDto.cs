namespace Bralebex.Core.Dtos.Print;

/// <summary>
/// Data source "PackagingLabel" of the packaging label report; the report reads the fields it
/// needs from it. No code builds one yet, so it declares no fields of its own.
/// </summary>
public class PackagingLabelDto
{
}
