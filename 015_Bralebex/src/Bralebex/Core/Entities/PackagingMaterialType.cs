/*
 * Lookup of packaging material kinds, such as carton, tray, film, label, pallet and separator.
 * Each known kind has a string code constant and a fixed Guid Id under the same prefix, so code
 * can refer to a kind by either value without reading it first. A row also carries its stored
 * Code, Name and IsActive flag.
 */
namespace Bralebex.Core.Entities;

public class PackagingMaterialType : BaseDbEntity
{
    public const string CartonCode = "carton";
    public const string CaseCode = "case";
    public const string ClamshellCode = "clamshell";
    public const string CrateCode = "crate";
    public const string FilmCode = "film";
    public const string LabelCode = "label";
    public const string PalletCode = "pallet";
    public const string SeparatorCode = "separator";
    public const string TrayCode = "tray";

    /// <summary>
    /// The Guid values are parsed once, when the type is first used; each Id shares its prefix with
    /// the matching code constant above.
    /// </summary>
    public static readonly Guid CartonId = Guid.Parse("1c5b2235-581f-4ba0-84eb-05bed236b3ca");
    public static readonly Guid CaseId = Guid.Parse("667f1ea0-62b0-457b-9e4d-f9bfd8d17150");
    public static readonly Guid ClamshellId = Guid.Parse("80b5cc83-0a77-4587-a6f0-e3b7e353ca6d");
    public static readonly Guid CrateId = Guid.Parse("5e21e20a-c46f-40bf-a56f-66858f629ed4");
    public static readonly Guid FilmId = Guid.Parse("7312cca1-32fd-45cf-85ec-b25ee10da0cf");
    public static readonly Guid LabelId = Guid.Parse("f1c88fe0-7cbc-4584-b87c-2c69a36e2677");
    public static readonly Guid PalletId = Guid.Parse("f101287e-2cd9-4627-9c3d-0658eeb5dc64");
    public static readonly Guid SeparatorId = Guid.Parse("8d352934-f2f8-48f3-9b4f-5db25b2b3bb6");
    public static readonly Guid TrayId = Guid.Parse("095807ff-3f85-4619-92da-bbf7d0b01d5d");

    public string Code { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public bool IsActive { get; set; }
}
