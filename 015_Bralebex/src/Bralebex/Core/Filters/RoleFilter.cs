using PolyType;

namespace Bralebex.Core.Filters;

[GenerateShape]
public partial record RoleFilter
{
}
