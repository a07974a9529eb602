/*
 * Registers DocumentStatus with the shared base configuration alone, adding no rules of its own.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class DocumentStatusConfiguration : BaseEntityConfiguration<DocumentStatus>
{
}
