/*
 * Applies the base setup to DocumentType, stores its operation type code as text, and requires a
 * code. It also links the type to its status mappings without cascading deletes.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Enums;
using Bralebex.Persistence.EFCore.ValueConverters;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class DocumentTypeConfiguration : BaseEntityConfiguration<DocumentType>
{
    public override void Configure(EntityTypeBuilder<DocumentType> builder)
    {
        base.Configure(builder);
        // Unlike the document line type, this converter is built with no argument.
        builder.Property(c => c.OperationTypeCode).HasConversion(new EnumStringConverter<OperationTypeCode>()).IsRequired();
        builder.Property(c => c.Code).IsRequired();

        // The mappings are reached from the type only; WithOne() declares no navigation back.
        builder.HasMany(c => c.DocumentTypeDocumentStatusMappings).WithOne().HasForeignKey(c => c.DocumentTypeId).OnDelete(DeleteBehavior.NoAction);
    }
}
