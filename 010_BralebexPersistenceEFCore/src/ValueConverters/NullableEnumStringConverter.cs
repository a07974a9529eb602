/*
 * Stores a nullable enum as its lower-case name. Null, empty or whitespace text reads back as
 * readDefault rather than null, and any other text is parsed case-insensitively.
 */
using System;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace Bralebex.Persistence.EFCore.ValueConverters;

public sealed class NullableEnumStringConverter<TEnum>
    : ValueConverter<TEnum?, string?>
    where TEnum : struct, Enum
{
    public NullableEnumStringConverter(TEnum readDefault) : base(
        v => v.HasValue ? v.Value.ToString().ToLowerInvariant() : null,
        v => string.IsNullOrWhiteSpace(v) ? readDefault : Enum.Parse<TEnum>(v, true),
        convertsNulls: true)
    { }
}
