/*
 * Maps StockTrackingType after the shared base setup and marks Name and Code as required columns.
 * No length limit, index or relation is configured here.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations
{
    internal class StockTrackingTypeConfiguration : BaseEntityConfiguration<StockTrackingType>
    {
        public override void Configure(EntityTypeBuilder<StockTrackingType> builder)
        {
            base.Configure(builder);

            builder.Property(e => e.Name)
                   .IsRequired();

            builder.Property(e => e.Code)
                   .IsRequired();
        }
    }
}
