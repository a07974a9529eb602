using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

/// <summary>
/// Base class for EF Core entity type configurations in the Bralebex project.
/// </summary>
/// <typeparam name="TEntity">The entity type.</typeparam>
public abstract class BaseEntityConfiguration<TEntity> : IEntityTypeConfiguration<TEntity> where TEntity : BaseDbEntity
{
    /// <summary>
    /// Configures the entity type using a standard template.
    /// </summary>
    /// <param name="builder">The entity type builder.</param>
    public virtual void Configure(EntityTypeBuilder<TEntity> builder)
    {
        // Every derived configuration must call this first so Id is the key before other mappings.
        builder.HasKey(e => e.Id);

        // Concurrency token shadow property for entities implementing IHasConcurrencyVersion
        if (typeof(IHasConcurrencyVersion).IsAssignableFrom(typeof(TEntity)))
        {
            // Shadow property: it lives only in the model, and a save fails when the stored value
            // no longer matches the value read.
            builder.Property<int>("ConcurrencyVersion").IsConcurrencyToken();
        }
        // Falls back to the type name only for naming the filtered indexes below.
        string tableName = builder.Metadata.GetTableName() ?? typeof(TEntity).Name;

        /********************
        * Metadata & Indices
        *********************/
        // CreatedAt
        builder.HasIndex(e => e.CreatedAt);
        // CreatedAt and UpdatedAt are required and indexed because sorting and filtering by date
        // is expected.
        builder.Property(e => e.CreatedAt).IsRequired();
        
        // UpdatedAt
        builder.HasIndex(e => e.UpdatedAt);
        builder.Property(e => e.UpdatedAt).IsRequired();

        // IsDeleted & Global Filter
        builder.HasIndex(e => e.IsDeleted);

        // Filtered indexes leave out deleted rows to keep the index small.
        builder.HasQueryFilter(e => e.IsDeleted == false);
        // The filter text uses the raw column name, so IsDeleted must keep that name in the
        // database.
        builder.HasIndex(e => e.UpdatedAt, $"IX_{tableName}_Active_UpdatedAt").HasFilter("IsDeleted = 0");
        builder.HasIndex(e => e.CreatedAt, $"IX_{tableName}_Active_CreatedAt").HasFilter("IsDeleted = 0");
    }
}
