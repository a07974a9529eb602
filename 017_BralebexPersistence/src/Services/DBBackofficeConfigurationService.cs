/*
 * Stores and reads one backoffice configuration record, which holds a fallback series and a list
 * of series overrides per document type, and works out which series a document type should use.
 * UpdateAsync validates the incoming configuration first, then inserts or updates the record and
 * reconciles its overrides inside a transaction. It opens that transaction only when no ambient
 * one exists. GetDefaultSeriesAsync loads the stored record with its overrides, prefers a matching
 * override over the fallback, and checks the chosen series again. Every read and write of the
 * configuration uses the same fixed id.
 */
using System.Linq.Expressions;
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using Microsoft.EntityFrameworkCore.Storage;

namespace Bralebex.Persistence.Services;

public class DBBackofficeConfigurationService : IBackofficeConfigurationService
{
    /// <summary>
    /// Used only to look at and begin database transactions; all reads and writes go through the
    /// repositories.
    /// </summary>
    private readonly AppDbContext _dbContext;
    private readonly IBackofficeConfigurationRepository _configurationRepository;
    private readonly IBackofficeDocumentTypeSeriesDefaultRepository _documentTypeSeriesDefaultRepository;
    private readonly IDocumentTypeRepository _documentTypeRepository;
    private readonly ISeriesRepository _seriesRepository;

    public DBBackofficeConfigurationService(
        AppDbContext dbContext,
        IBackofficeConfigurationRepository configurationRepository,
        IBackofficeDocumentTypeSeriesDefaultRepository documentTypeSeriesDefaultRepository,
        IDocumentTypeRepository documentTypeRepository,
        ISeriesRepository seriesRepository)
    {
        _dbContext = dbContext;
        _configurationRepository = configurationRepository;
        _documentTypeSeriesDefaultRepository = documentTypeSeriesDefaultRepository;
        _documentTypeRepository = documentTypeRepository;
        _seriesRepository = seriesRepository;
    }

    /// <summary>
    /// Returns a new, unsaved configuration instead of null when nothing is stored, so callers
    /// always get an object; a fallback or override list is then simply absent.
    /// </summary>
    public async Task<BackofficeConfiguration> GetAsync(string[]? includes = null)
    {
        return await _configurationRepository.FindByIdAsync(Guid.Empty, includes)
            ?? new BackofficeConfiguration();
    }

    public async Task<Guid> UpdateAsync(BackofficeConfiguration configuration)
    {
        // Validation runs before any transaction is opened or any row is written, so invalid input
        // throws without touching the database.
        await ValidateAsync(configuration);

        // When the caller already has a transaction, this stays null and this method neither
        // commits, rolls back nor disposes; the writes become part of the caller's unit of work.
        IDbContextTransaction? transaction = _dbContext.Database.CurrentTransaction is null
            ? await _dbContext.Database.BeginTransactionAsync()
            : null;

        try
        {
            BackofficeConfiguration? currentConfiguration =
                await _configurationRepository.FindByIdAsync(Guid.Empty);

            if (currentConfiguration is null)
            {
                // A new record gets only the fallback series here; incoming overrides are written
                // separately below with the fixed configuration id.
                await _configurationRepository.AddAsync(new BackofficeConfiguration
                {
                    Id = Guid.Empty,
                    DefaultSeriesId = configuration.DefaultSeriesId
                });
            }
            else
            {
                currentConfiguration.DefaultSeriesId = configuration.DefaultSeriesId;
                await _configurationRepository.UpdateAsync(currentConfiguration);
            }

            // A null list leaves the stored overrides as they are, while an empty list deletes all
            // of them.
            if (configuration.DocumentTypeSeriesDefaults is not null)
            {
                List<BackofficeDocumentTypeSeriesDefault> incomingDefaults =
                    configuration.DocumentTypeSeriesDefaults;
                List<BackofficeDocumentTypeSeriesDefault> currentDefaults =
                    await _documentTypeSeriesDefaultRepository.GetByAsync(
                        d => d.BackofficeConfigurationId,
                        Guid.Empty);

                // Calling Value cannot fail here because ValidateAsync already rejected overrides
                // with a null document type.
                HashSet<Guid> incomingDocumentTypeIds = incomingDefaults
                    .Select(d => d.DocumentTypeId!.Value)
                    .ToHashSet();

                foreach (BackofficeDocumentTypeSeriesDefault defaultToDelete in currentDefaults
                             .Where(d => !incomingDocumentTypeIds.Contains(d.DocumentTypeId!.Value)))
                {
                    await _documentTypeSeriesDefaultRepository.DeleteAsync(defaultToDelete);
                }

                // Example: current {A→S1, B→S2} and incoming {A→S3, C→S4} delete B above, update A
                // to S3 and add C→S4; an override whose series is unchanged causes no write.
                foreach (BackofficeDocumentTypeSeriesDefault incomingDefault in incomingDefaults)
                {
                    BackofficeDocumentTypeSeriesDefault? currentDefault = currentDefaults
                        .FirstOrDefault(d => d.DocumentTypeId == incomingDefault.DocumentTypeId);

                    if (currentDefault is null)
                    {
                        await _documentTypeSeriesDefaultRepository.AddAsync(
                            new BackofficeDocumentTypeSeriesDefault
                            {
                                BackofficeConfigurationId = Guid.Empty,
                                DocumentTypeId = incomingDefault.DocumentTypeId,
                                SeriesId = incomingDefault.SeriesId
                            });
                        continue;
                    }

                    if (currentDefault.SeriesId != incomingDefault.SeriesId)
                    {
                        currentDefault.SeriesId = incomingDefault.SeriesId;
                        await _documentTypeSeriesDefaultRepository.UpdateAsync(currentDefault);
                    }
                }
            }

            if (transaction is not null)
            {
                await transaction.CommitAsync();
            }

            // The result is always the fixed configuration id, whether the record was inserted or
            // updated.
            return Guid.Empty;
        }
        catch
        {
            // Only a transaction opened here is rolled back; the bare throw then rethrows the
            // original exception with its stack trace.
            if (transaction is not null)
            {
                await transaction.RollbackAsync();
            }

            throw;
        }
        finally
        {
            if (transaction is not null)
            {
                await transaction.DisposeAsync();
            }
        }
    }

    /// <summary>
    /// Throws InvalidOperationException when no series can be resolved, when the resolved id does
    /// not match an existing series, or when that series is offline.
    /// </summary>
    public async Task<Series> GetDefaultSeriesAsync(Guid documentTypeId)
    {
        BackofficeConfiguration configuration = await GetAsync(["DocumentTypeSeriesDefaults"]);

        // Example: overrides {A→S1} with fallback S0 give S1 for type A and S0 for type B; with no
        // overrides loaded, the fallback is used directly.
        Guid? seriesId = configuration.DocumentTypeSeriesDefaults?
            .FirstOrDefault(d => d.DocumentTypeId == documentTypeId)
            ?.SeriesId ?? configuration.DefaultSeriesId;

        if (!seriesId.HasValue)
        {
            throw new InvalidOperationException("Série predefinida do Backoffice não configurada.");
        }

        // The stored series is checked when it is read; the checks made when the configuration was
        // saved are not relied on.
        Series? series = await _seriesRepository.FindByIdAsync(seriesId.Value);
        if (series is null)
        {
            throw new InvalidOperationException("A série predefinida do Backoffice não existe.");
        }

        if (series.IsOffline)
        {
            throw new InvalidOperationException("A série predefinida do Backoffice tem de ser online.");
        }

        return series;
    }

    /// <summary>
    /// Throws InvalidOperationException on the first rule that fails; a null override list skips
    /// every check on overrides.
    /// </summary>
    private async Task ValidateAsync(BackofficeConfiguration configuration)
    {
        // A missing fallback is accepted only while no online series exists at all; once any
        // online series exists, a fallback must be set.
        if (!configuration.DefaultSeriesId.HasValue)
        {
            bool hasOnlineSeries = await _seriesRepository.GetCountAsync(
                filter: new SeriesFilter { IsOffline = false }) > 0;

            if (hasOnlineSeries)
            {
                throw new InvalidOperationException("É necessário configurar uma série predefinida do Backoffice.");
            }
        }
        else
        {
            await RequireOnlineSeriesAsync(configuration.DefaultSeriesId.Value);
        }

        if (configuration.DocumentTypeSeriesDefaults is null)
        {
            return;
        }

        List<BackofficeDocumentTypeSeriesDefault> documentTypeDefaults =
            configuration.DocumentTypeSeriesDefaults;

        // A null or empty Guid in either id counts as incomplete, which lets later code call Value
        // without further checks.
        if (documentTypeDefaults.Any(d => d.DocumentTypeId == null ||
                                          d.DocumentTypeId == Guid.Empty ||
                                          d.SeriesId == null ||
                                          d.SeriesId == Guid.Empty))
        {
            throw new InvalidOperationException("As séries específicas do Backoffice estão incompletas.");
        }

        // Rejecting duplicate document types means UpdateAsync's set and FirstOrDefault lookup
        // each see at most one incoming entry per type.
        if (documentTypeDefaults
            .GroupBy(d => d.DocumentTypeId)
            .Any(g => g.Count() > 1))
        {
            throw new InvalidOperationException("Só pode existir uma série específica por tipo de documento no Backoffice.");
        }

        List<Guid> documentTypeIds = documentTypeDefaults
            .Select(d => d.DocumentTypeId!.Value)
            .Distinct()
            .ToList();

        // All document types are fetched in one batched query, and the loop below looks them up by
        // id.
        List<DocumentType> documentTypes = await _documentTypeRepository.GetByIdsAsync(documentTypeIds);
        Dictionary<Guid, DocumentType> documentTypeMap = documentTypes
            .ToDictionary(d => d.Id!.Value);

        foreach (BackofficeDocumentTypeSeriesDefault defaultDb in documentTypeDefaults)
        {
            Guid documentTypeId = defaultDb.DocumentTypeId!.Value;
            Guid seriesId = defaultDb.SeriesId!.Value;

            // An id that has no match in the fetched batch counts as not found.
            if (!documentTypeMap.TryGetValue(documentTypeId, out DocumentType documentType))
            {
                throw new InvalidOperationException("Tipo de documento não encontrado.");
            }

            if (!documentType.IsActive || !documentType.CanBeCreatedInBackoffice)
            {
                throw new InvalidOperationException(
                    $"O tipo de documento {documentType.Code} não pode ser criado no Backoffice.");
            }

            // Each override's series is looked up on its own, so this costs one query per entry.
            await RequireOnlineSeriesAsync(seriesId);
        }
    }

    /// <summary>
    /// Loads the series and throws if it does not exist or is offline; it returns nothing on
    /// success.
    /// </summary>
    private async Task RequireOnlineSeriesAsync(Guid seriesId)
    {
        Series series = await _seriesRepository.FindByIdAsync(seriesId)
            ?? throw new InvalidOperationException("Série não encontrada.");

        if (series.IsOffline)
        {
            throw new InvalidOperationException("As séries predefinidas do Backoffice têm de ser online.");
        }
    }
}
