/*
 * Links a pack spec to an operation type, storing only the enum code and exposing the richer
 * operation type object derived from it.
 */
using Bralebex.Core.Enums;
using Bralebex.Core.ValueObjects;
using System;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bralebex.Core.Entities;

public class PackSpecOperationType : BaseDbEntity
{
    public Guid? PackSpecId { get; set; }
    public OperationTypeCode OperationTypeCode { get; set; }

    public PackSpec? PackSpec { get; set; }

    /// <summary>
    /// NotMapped keeps this out of storage; FromCode runs on every read.
    /// </summary>
    [NotMapped]
    public OperationType OperationType => OperationType.FromCode(OperationTypeCode);
}
