/*
 * Turns an exception into plain values, following the InnerException chain recursively so each
 * level becomes a nested ExceptionDto, and ToException() wraps the result in a
 * SerializedException.
 */
using System;
using Bralebex.Core.Exceptions;

namespace Bralebex.Core.Dtos
{
    public sealed class ExceptionDto
    {
        public string Type { get; init; } = "";
        public string Message { get; init; } = "";
        public string? StackTrace { get; init; }
        public string? Source { get; init; }
        public int HResult { get; init; }
        public string FullText { get; init; } = "";
        public ExceptionDto? InnerException { get; init; }

        public static ExceptionDto FromException(Exception ex) => new()
        {
            Type = ex.GetType().FullName ?? ex.GetType().Name,
            Message = ex.Message,
            StackTrace = ex.StackTrace,
            Source = ex.Source,
            HResult = ex.HResult,
            FullText = ex.ToString(),
            InnerException = ex.InnerException is null ? null : FromException(ex.InnerException),
        };

        public SerializedException ToException() => new(this);
    }
}
