/*
 * Rebuilds an exception from an ExceptionDto, turning a nested inner DTO into the inner exception
 * in turn. StackTrace and ToString return the stored server text, not values taken from this
 * process.
 */
using System;
using Bralebex.Core.Dtos;

namespace Bralebex.Core.Exceptions;

public sealed class SerializedException : Exception
{
    public string OriginalType { get; }
    private readonly string? _stackTrace;
    private readonly string? _fullText;

    /// <summary>
    /// When dto.InnerException is null, the "?." yields null, so the exception has no inner
    /// exception.
    /// </summary>
    public SerializedException(ExceptionDto dto)
        : base(dto.Message, dto.InnerException?.ToException())
    {
        OriginalType = dto.Type;
        HResult      = dto.HResult;
        Source       = dto.Source;
        _stackTrace  = dto.StackTrace;
        _fullText    = dto.FullText;
    }

    public override string? StackTrace => _stackTrace;

    // Devolve o texto completo que veio do servidor
    public override string? ToString() => _fullText;
}
