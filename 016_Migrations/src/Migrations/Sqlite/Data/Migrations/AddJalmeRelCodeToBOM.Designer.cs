using Bralebex.Persistence.EFCore.DbContexts;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace Migrations.Sqlite.Data.Migrations
{
    public partial class AddJalmeRelCodeToBOM : Migration
    {
        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "10.0.15");

            // Trimmed to the tables SQLite rebuilds with this model, and the keys of the tables they
            // reference: Terminals (Down of AddFreedotFolderToTerminals).
            modelBuilder.Entity("Bralebex.Core.Entities.EggGrader", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("EggGraders");
                });

            modelBuilder.Entity("Bralebex.Core.Entities.Location", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("Locations");
                });

            modelBuilder.Entity("Bralebex.Core.Entities.Series", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("Series");
                });

            modelBuilder.Entity("Bralebex.Core.Entities.Terminal", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.Property<string>("BatchConfirmationPolicy")
                        .HasColumnType("TEXT");

                    b.Property<string>("Code")
                        .IsRequired()
                        .HasMaxLength(4)
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("ComponentLocationId")
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("CreatedAt")
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("CreatedByUserId")
                        .HasColumnType("TEXT");

                    b.Property<int>("DocumentNumCopies")
                        .HasColumnType("INTEGER");

                    b.Property<string>("DocumentPrinter")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("DocumentPrinterTerminalId")
                        .HasColumnType("TEXT");

                    b.Property<string>("DocumentReport")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("EggGraderId")
                        .HasColumnType("TEXT");

                    b.Property<int>("ExpPalletLabelNumCopies")
                        .HasColumnType("INTEGER");

                    b.Property<string>("ExpPalletLabelPrinter")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("ExpPalletLabelPrinterTerminalId")
                        .HasColumnType("TEXT");

                    b.Property<string>("ExpPalletLabelReport")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("FinishedProductLocationId")
                        .HasColumnType("TEXT");

                    b.Property<bool>("IsActive")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsDeleted")
                        .HasColumnType("INTEGER");

                    b.Property<Guid?>("LocationId")
                        .HasColumnType("TEXT");

                    b.Property<string>("Name")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<int>("PackagingLabelNumCopies")
                        .HasColumnType("INTEGER");

                    b.Property<string>("PackagingLabelPrinter")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("PackagingLabelPrinterTerminalId")
                        .HasColumnType("TEXT");

                    b.Property<string>("PackagingLabelReport")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<int>("PalletLabelNumCopies")
                        .HasColumnType("INTEGER");

                    b.Property<string>("PalletLabelPrinter")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("PalletLabelPrinterTerminalId")
                        .HasColumnType("TEXT");

                    b.Property<string>("PalletLabelReport")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("SeriesId")
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("TerminalTemplateId")
                        .HasColumnType("TEXT");

                    b.Property<Guid>("TerminalTypeId")
                        .HasColumnType("TEXT");

                    b.Property<string>("TradeLotCodeAlgorithmKey")
                        .IsRequired()
                        .HasColumnType("TEXT");

                    b.Property<DateTime>("UpdatedAt")
                        .HasColumnType("TEXT");

                    b.Property<Guid?>("UpdatedByUserId")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.HasIndex("ComponentLocationId");

                    b.HasIndex("CreatedAt");

                    b.HasIndex("DocumentPrinterTerminalId");

                    b.HasIndex("ExpPalletLabelPrinterTerminalId");

                    b.HasIndex("FinishedProductLocationId");

                    b.HasIndex("IsDeleted");

                    b.HasIndex("PackagingLabelPrinterTerminalId");

                    b.HasIndex("PalletLabelPrinterTerminalId");

                    b.HasIndex("SeriesId");

                    b.HasIndex("TerminalTypeId");

                    b.HasIndex("UpdatedAt");

                    b.HasIndex(new[] { "CreatedAt" }, "IX_Terminals_Active_CreatedAt")
                        .HasFilter("IsDeleted = 0");

                    b.HasIndex(new[] { "EggGraderId", "TerminalTypeId" }, "IX_Terminals_Active_EggGrader_Type")
                        .HasFilter("IsDeleted = 0 AND EggGraderId IS NOT NULL");

                    b.HasIndex(new[] { "LocationId", "TerminalTypeId" }, "IX_Terminals_Active_Location_Type")
                        .HasFilter("IsDeleted = 0");

                    b.HasIndex(new[] { "TerminalTemplateId", "TerminalTypeId" }, "IX_Terminals_Active_Template_Type")
                        .HasFilter("IsDeleted = 0 AND TerminalTemplateId IS NOT NULL");

                    b.HasIndex(new[] { "UpdatedAt" }, "IX_Terminals_Active_UpdatedAt")
                        .HasFilter("IsDeleted = 0");

                    b.HasIndex(new[] { "Code" }, "UX_Terminals_Active_Code")
                        .IsUnique()
                        .HasFilter("IsDeleted = 0");

                    b.ToTable("Terminals");
                });

            modelBuilder.Entity("Bralebex.Core.Entities.TerminalTemplate", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("TerminalTemplates");
                });

            modelBuilder.Entity("Bralebex.Core.Entities.TerminalType", b =>
                {
                    b.Property<Guid>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("TerminalTypes");
                });

            modelBuilder.Entity("Bralebex.Core.Entities.Terminal", b =>
                {
                    b.HasOne("Bralebex.Core.Entities.Location", "ComponentLocation")
                        .WithMany()
                        .HasForeignKey("ComponentLocationId");

                    b.HasOne("Bralebex.Core.Entities.Terminal", "DocumentPrinterTerminal")
                        .WithMany()
                        .HasForeignKey("DocumentPrinterTerminalId");

                    b.HasOne("Bralebex.Core.Entities.EggGrader", "EggGrader")
                        .WithMany()
                        .HasForeignKey("EggGraderId");

                    b.HasOne("Bralebex.Core.Entities.Terminal", "ExpPalletLabelPrinterTerminal")
                        .WithMany()
                        .HasForeignKey("ExpPalletLabelPrinterTerminalId");

                    b.HasOne("Bralebex.Core.Entities.Location", "FinishedProductLocation")
                        .WithMany()
                        .HasForeignKey("FinishedProductLocationId");

                    b.HasOne("Bralebex.Core.Entities.Location", "Location")
                        .WithMany("Terminals")
                        .HasForeignKey("LocationId");

                    b.HasOne("Bralebex.Core.Entities.Terminal", "PackagingLabelPrinterTerminal")
                        .WithMany()
                        .HasForeignKey("PackagingLabelPrinterTerminalId");

                    b.HasOne("Bralebex.Core.Entities.Terminal", "PalletLabelPrinterTerminal")
                        .WithMany()
                        .HasForeignKey("PalletLabelPrinterTerminalId");

                    b.HasOne("Bralebex.Core.Entities.Series", "Series")
                        .WithMany()
                        .HasForeignKey("SeriesId");

                    b.HasOne("Bralebex.Core.Entities.TerminalTemplate", "TerminalTemplate")
                        .WithMany()
                        .HasForeignKey("TerminalTemplateId");

                    b.HasOne("Bralebex.Core.Entities.TerminalType", "TerminalType")
                        .WithMany()
                        .HasForeignKey("TerminalTypeId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("ComponentLocation");

                    b.Navigation("DocumentPrinterTerminal");

                    b.Navigation("EggGrader");

                    b.Navigation("ExpPalletLabelPrinterTerminal");

                    b.Navigation("FinishedProductLocation");

                    b.Navigation("Location");

                    b.Navigation("PackagingLabelPrinterTerminal");

                    b.Navigation("PalletLabelPrinterTerminal");

                    b.Navigation("Series");

                    b.Navigation("TerminalTemplate");

                    b.Navigation("TerminalType");
                });
#pragma warning restore 612, 618
        }
    }
}
