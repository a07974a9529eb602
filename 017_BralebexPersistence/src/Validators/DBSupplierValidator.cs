using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore;

namespace Bralebex.Persistence.Validators;

/// <summary>
/// Checks a supplier against the stored suppliers: its code must not belong to another supplier
/// that is not deleted (the unique index on Code holds only among those).
/// </summary>
public class DBSupplierValidator
{
    private readonly AppDbContext _dbContext;

    public DBSupplierValidator(AppDbContext dbContext)
    {
        _dbContext = dbContext;
    }

    public async Task<ValidationResult> Validate(Supplier supplier)
    {
        bool codeTaken = await _dbContext.Suppliers.AsNoTracking()
            .AnyAsync(s => s.Code == supplier.Code && s.Id != supplier.Id);

        if (codeTaken)
        {
            return ValidationResult.Fail($"Já existe um fornecedor com o código {supplier.Code}");
        }

        return ValidationResult.Success();
    }
}
