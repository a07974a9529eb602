/*
 * Maps PackSpecWarehouse with only the shared base entity setup and adds no settings of its own.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class PackSpecWarehouseConfiguration : BaseEntityConfiguration<PackSpecWarehouse>
{
    public override void Configure(EntityTypeBuilder<PackSpecWarehouse> builder)
    {
        base.Configure(builder);
    }
}
