/*
 * Maps the LotType entity. After the shared base setup it requires Code and Name and stores each
 * of the five requirement enums as text, through EnumStringConverter with
 * PropertyRequirement.Disabled passed in.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Persistence.EFCore.ValueConverters;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class LotTypeConfiguration : BaseEntityConfiguration<LotType>
{
    public override void Configure(EntityTypeBuilder<LotType> builder)
    {
        base.Configure(builder);

        builder.Property(l => l.Code).IsRequired();
        builder.Property(l => l.Name).IsRequired();

        // These converter settings match the ones in LotConfiguration, so a lot and its type hold
        // each requirement in the same stored form.
        builder.Property(c => c.BestBeforeDateRequirement).HasConversion<string>(new EnumStringConverter<PropertyRequirement>(PropertyRequirement.Disabled)).IsRequired();
        builder.Property(c => c.EggProducerCodeRequirement).HasConversion<string>(new EnumStringConverter<PropertyRequirement>(PropertyRequirement.Disabled)).IsRequired();
        builder.Property(c => c.EggProductionSystemRequirement).HasConversion<string>(new EnumStringConverter<PropertyRequirement>(PropertyRequirement.Disabled)).IsRequired();
        builder.Property(c => c.LayDateRequirement).HasConversion<string>(new EnumStringConverter<PropertyRequirement>(PropertyRequirement.Disabled)).IsRequired();
        builder.Property(c => c.ProductionDateRequirement).HasConversion<string>(new EnumStringConverter<PropertyRequirement>(PropertyRequirement.Disabled)).IsRequired();
    }
}
