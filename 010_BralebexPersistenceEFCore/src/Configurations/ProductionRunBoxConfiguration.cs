/*
 * Configures production run boxes on top of the base configuration, requiring each box to
 * reference a production run product batch.
 */
using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations
{
	internal class ProductionRunBoxConfiguration : BaseEntityConfiguration<ProductionRunBox>
	{
		public override void Configure(EntityTypeBuilder<ProductionRunBox> builder)
		{
			base.Configure(builder);

			builder.Property(e => e.ProductionRunProductBatchId)
				.IsRequired();
		}
	}
}
