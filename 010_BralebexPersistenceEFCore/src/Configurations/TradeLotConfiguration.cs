/*
 * Maps TradeLot. EggProducerTypeCode is required and passes through EnumStringConverter, and Code
 * must be unique among active rows.
 */
using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.ValueConverters;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations
{
    internal class TradeLotConfiguration : BaseEntityConfiguration<TradeLot>
    {
        public override void Configure(EntityTypeBuilder<TradeLot> builder)
        {
            base.Configure(builder);

            builder.Property(tl => tl.EggProducerTypeCode)
                   .HasConversion(new EnumStringConverter<Core.Enums.EggProducerTypeCode>())
                   .IsRequired();

            // A lot marked deleted keeps its Code without blocking a new active lot that uses the
            // same one.
            builder.HasIndex(tl => tl.Code, "UX_TradeLots_Active_Code")
                   .IsUnique()
                   .HasFilter("IsDeleted = 0");
        }
    }
}
