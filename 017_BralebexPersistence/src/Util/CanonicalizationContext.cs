using Microsoft.EntityFrameworkCore.ChangeTracking;
using Microsoft.EntityFrameworkCore.Metadata;

namespace Bralebex.Persistence.Util;

/// <summary>
/// How instances of one entity type are made canonical in one load. Keyless types carry no
/// identity map, and their instances pass through unchanged.
/// </summary>
internal readonly record struct CanonicalizationContext(
	IProperty? PrimaryKeyProperty,
	IClrPropertyGetter? PrimaryKeyGetter,
	IdentityMap? IdentityMap,
	string EntityName);
