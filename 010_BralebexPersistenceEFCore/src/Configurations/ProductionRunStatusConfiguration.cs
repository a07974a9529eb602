/*
 * Applies only the shared base entity mapping to ProductionRunStatus and adds nothing of its own.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class ProductionRunStatusConfiguration : BaseEntityConfiguration<ProductionRunStatus>
{
    public override void Configure(EntityTypeBuilder<ProductionRunStatus> builder)
    {
        base.Configure(builder);
    }
}
