using System;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;

namespace Bralebex.Persistence.EFCore.ValueConverters;

public sealed class EnumStringConverter<TEnum>
    : ValueConverter<TEnum, string>
    where TEnum : struct, Enum
{
    /// <summary>
    /// Writes values as lowercase names; reads parse names case-insensitively and throw on text
    /// that names no member.
    /// </summary>
    public EnumStringConverter() : base(
        v => v.ToString().ToLowerInvariant(),
        v => Enum.Parse<TEnum>(v, true))
    { }

    /// <summary>
    /// Writes as the parameterless form does; text that names no member reads back as
    /// readDefault.
    /// </summary>
    public EnumStringConverter(TEnum readDefault) : base(
        v => v.ToString().ToLowerInvariant(),
        v => ParseOrDefault(v, readDefault))
    { }

    private static TEnum ParseOrDefault(string value, TEnum readDefault)
        => Enum.TryParse<TEnum>(value, true, out var parsed) ? parsed : readDefault;
}
