using Bralebex.Core.Entities;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Metadata.Builders;

namespace Bralebex.Persistence.EFCore.Configurations;

internal class TerminalTemplateConfiguration : BaseEntityConfiguration<TerminalTemplate>
{
    public override void Configure(EntityTypeBuilder<TerminalTemplate> builder)
    {
        base.Configure(builder);

        // один ко многим
        builder.HasMany<TerminalTemplateScreen>(c => c.TerminalTemplateScreens)
            .WithOne() // потому что экран зависит от шаблона, на экране нет обратной ссылки shablon
            .HasForeignKey(c => c.TerminalTemplateId)
            .OnDelete(DeleteBehavior.Cascade);  // при удалении шаблона удаляем связанные экраны
    }
}
