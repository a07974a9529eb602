using System;
using System.Runtime.CompilerServices;

namespace Bralebex.Persistence.Util;

// key by the *runtime* type of the incoming mutablecollection instance.
// keying by member type would collapse instances into one bucket.
internal readonly struct CollectionAdapterKey : IEquatable<CollectionAdapterKey>
{
	public readonly Type RuntimeType;
	public readonly Type ElementType;

	public CollectionAdapterKey(Type runtimeType, Type elementType)
	{
		RuntimeType = runtimeType;
		ElementType = elementType;
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public bool Equals(CollectionAdapterKey other) =>
		RuntimeType == other.RuntimeType && ElementType == other.ElementType;

	public override bool Equals(object? obj) =>
		obj is CollectionAdapterKey other && Equals(other);

	/// <summary>
	/// hashes exactly the fields equality compares.
	/// </summary>
	public override int GetHashCode() =>
		HashCode.Combine(RuntimeType, ElementType);
}
