using System;
using Bralebex.Core.Interfaces;
using PolyType;

namespace Bralebex.Core.Entities;

/// <summary>
/// Represents the manufacturer of a product
/// </summary>
// Necessary attribute for PolyType to generate the TypeShape info at compile time.
[GenerateShape]
public partial class Supplier : ILogicalIdentity
{
    // Property for the LogicalIdentity
    public Guid LogicalId { get; set; }

    /// <summary>
    /// Business name of the manufacturing company.
    /// </summary>
    [AppField("Moje firma", 1, AppFieldType.Text, Generation = AppFieldGeneration.Other)]
    public required string Name { get; set; }

    /// <summary>
    /// Company identification number (IČO).
    /// </summary>
    [AppField("IČO", 2, AppFieldType.Text, Generation = AppFieldGeneration.Ares, IsIdentifier = true)]
    public required string Ico { get; set; }

    /// <summary>
    /// Street and house number of the headquarters (Line 1).
    /// </summary>
    [AppField("Ulice a číslo", 4, AppFieldType.Text, Generation = AppFieldGeneration.Ares)]
    public required string? AddressLine1 { get; set; }

    /// <summary>
    /// Additional address details, such as building name or floor (Line 2).
    /// </summary>
    [AppField("Číslo patra", 5, AppFieldType.Text)]
    public string? AddressLine2 { get; set; }

    /// <summary>
    /// City or municipality where the headquarters is located.
    /// </summary>
    [AppField("Obec", 6, AppFieldType.Text, Generation = AppFieldGeneration.Ares)]
    public required string? City { get; set; }

    /// <summary>
    /// Postal code of the headquarters.
    /// </summary>
    [AppField("PSČ", 7, AppFieldType.Text, Generation = AppFieldGeneration.Ares)]
    public required string? PostalCode { get; set; }

    /// <summary>
    /// ISO 3166-1 alpha-2 country code (e.g., CZ, SK).
    /// </summary>
    [AppField("Stát", 8, AppFieldType.Text, Generation = AppFieldGeneration.Other)]
    public string? Country { get; set; }

    /// <summary>
    /// Primary email address for logistics or general inquiries.
    /// </summary>
    [AppField("E-mail", 9, AppFieldType.Email)]
    [System.ComponentModel.DataAnnotations.EmailAddress]
    public string? ContactEmail { get; set; }

    /// <summary>
    /// General contact telephone number.
    /// </summary>
    [AppField("Telefon", 10, AppFieldType.Phone)]
    public string? ContactPhone { get; set; }

    /// <summary>
    /// Has no AppField attribute, unlike the fields above, so it carries no label or display order
    /// from that attribute. Both start and end are nullable, and nothing here checks that the start
    /// comes before the end.
    /// </summary>
    public TimeOnly? BusinessHoursStart { get; set; }

    /// <summary>
    /// Pairs with BusinessHoursStart, and the type does not require both to be set together. One
    /// may be null while the other holds a value.
    /// </summary>
    public TimeOnly? BusinessHoursEnd { get; set; }

    /// <summary>
    /// Nullable like the two hour fields and also without an AppField attribute. A null value means
    /// no date range is stored for the record.
    /// </summary>
    public JustDateRange? BusinessDateRange { get; set; }

    /// <summary>
    /// Description which appears in document footer by default.
    /// </summary>
    [AppField("Text patičky dokumentu", 11, AppFieldType.Multiline)]
    public string? InvoiceFooter { get; set; }
}
