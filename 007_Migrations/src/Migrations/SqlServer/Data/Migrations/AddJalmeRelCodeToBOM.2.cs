#nullable disable

namespace Migrations.SqlServer.Data.Migrations
{
    /// <inheritdoc />
    public partial class AddJalmeRelCodeToBOM : Microsoft.EntityFrameworkCore.Migrations.Migration
    {
    }
}
