/*
 * pairs a Type with a member name as a struct dictionary key, matching Type by equality and name
 * by case-sensitive ordinal comparison.
 */
using System;
using System.Runtime.CompilerServices;

namespace Bralebex.Persistence.Util;

// composite key: include the declaring type to avoid cross-entity collisions
internal readonly struct MemberLookupKey : IEquatable<MemberLookupKey>
{
	public readonly Type Type;
	public readonly string Name;

	public MemberLookupKey(Type type, string name)
	{
		Type = type;
		Name = name;
	}

	public bool Equals(MemberLookupKey other) =>
		Type == other.Type && string.Equals(Name, other.Name, StringComparison.Ordinal);

	public override bool Equals(object? obj) =>
		obj is MemberLookupKey other && Equals(other);

	/// <summary>
	/// hashes the name with the same ordinal comparer Equals uses, so "Id" and "id" stay distinct
	/// keys.
	/// </summary>
	public override int GetHashCode() =>
		HashCode.Combine(Type, StringComparer.Ordinal.GetHashCode(Name));
}
