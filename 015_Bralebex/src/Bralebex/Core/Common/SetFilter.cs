/*
 * Holds values to include, values to exclude and a null-matching mode, for filtering on any
 * equatable type.
 */
using Bralebex.Core.Enums;
using PolyType;
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;

namespace Bralebex.Core.Common;

public record SetFilter<T>
    where T : IEquatable<T>
{
    public IReadOnlyCollection<T> IncludedValues { get; init; }

    public IReadOnlyCollection<T> ExcludedValues { get; init; }

    public NullMatchMode Nulls { get; init; }
}
