/*
 * Flat, init-only copy of an EggGrader; every member is required, so any object initializer must
 * set all seven, and From() fills them one to one from the entity.
 */
using System;
using Bralebex.Core.Entities;

namespace Bralebex.Core.Dtos
{
    public class EggGraderDto
    {
        public required Guid Id { get; init; }
        public required string Code { get; init; }
        public required string Name { get; init; }
        public required ulong MachineNumber { get; init; }
        public required bool HasAccumulator { get; init; }
        public required int NumTracks { get; init; }
        public required int NumLanes { get; init; }

        /// <summary>
        /// The entity must already have an Id: .Value on a null id throws
        /// InvalidOperationException.
        /// </summary>
        public static EggGraderDto From(EggGrader entity) => new()
        {
            Id = entity.Id!.Value,
            Code = entity.Code,
            Name = entity.Name,
            MachineNumber = entity.MachineNumber,
            HasAccumulator = entity.HasAccumulator,
            NumTracks = entity.NumTracks,
            NumLanes = entity.NumLanes,
        };
    }
}
