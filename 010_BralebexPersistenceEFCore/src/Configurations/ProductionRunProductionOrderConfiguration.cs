/*
 * Applies the base entity mapping to ProductionRunProductionOrder and links each row to one
 * ProductionOrder. No delete behavior is set, so EF Core's convention for that key decides it.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class ProductionRunProductionOrderConfiguration : BaseEntityConfiguration<ProductionRunProductionOrder>
{
    public override void Configure(EntityTypeBuilder<ProductionRunProductionOrder> builder)
    {
        base.Configure(builder);

        builder.HasOne(c => c.ProductionOrder)
            .WithMany()
            .HasForeignKey(c => c.ProductionOrderId);
    }
}
