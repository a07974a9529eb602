#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    /// <inheritdoc />
    [global::Microsoft.EntityFrameworkCore.Infrastructure.DbContext(typeof(global::Bralebex.Persistence.EFCore.DbContexts.AppDbContext))]
    [global::Microsoft.EntityFrameworkCore.Migrations.Migration("20260422152221_AddBatchConfirmationPolicyToTerminal")]
    public partial class AddBatchConfirmationPolicyToTerminal : global::Microsoft.EntityFrameworkCore.Migrations.Migration
    {
    }
}
