using Bralebex.Core.Common;
using Bralebex.Core.Entities;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Core.Validators;

/// <summary>
/// Checks a document before saving, the header apart from the lines; each returns the first
/// failure found.
/// </summary>
public class DocumentValidator
{
    private readonly DocumentLineAllocationValidator _documentLineAllocationValidator = new DocumentLineAllocationValidator();

    /// <summary>
    /// Type and series are always needed; the parties and locations needed follow the type's
    /// operation: a supplier and destination for incoming, an origin and customer for outgoing,
    /// origin and destination for internal, and for external also driver and vehicle.
    /// </summary>
    public ValidationResult ValidateHeader(Document document)
    {
        if (document.DocumentType == null)
        {
            return ValidationResult.Fail("Tipo de Documento inválido ou vazio");
        }

        if (document.Series == null && document.SeriesId == null)
        {
            return ValidationResult.Fail("Série inválida ou vazia");
        }

        var operationType = document.DocumentType.OperationType;

        if (operationType == OperationType.Incoming)
        {
            if (document.Supplier == null && document.SupplierId == null)
                return ValidationResult.Fail("Fornecedor inválido ou vazio");
            if (document.DestinationLocation == null && document.DestinationLocationId == null)
                return ValidationResult.Fail("Armazém Destino inválido ou vazio");
        }
        else if (operationType == OperationType.Outgoing)
        {
            if (document.OriginLocation == null && document.OriginLocationId == null)
                return ValidationResult.Fail("Armazém Origem inválido ou vazio");
            if (document.Customer == null && document.CustomerId == null)
                return ValidationResult.Fail("Cliente inválido ou vazio");
        }
        else if (operationType == OperationType.Internal || operationType == OperationType.External)
        {
            if (document.OriginLocation == null && document.OriginLocationId == null)
                return ValidationResult.Fail("Armazém Origem inválido ou vazio");
            if (document.DestinationLocation == null && document.DestinationLocationId == null)
                return ValidationResult.Fail("Armazém Destino inválido ou vazio");

            if (operationType == OperationType.External)
            {
                if (document.Driver == null && document.DriverId == null)
                    return ValidationResult.Fail("Motorista inválido ou vazio");
                if (document.Vehicle == null && document.VehicleId == null)
                    return ValidationResult.Fail("Viatura inválida ou vazia");
            }
        }

        return ValidationResult.Success();
    }

    /// <summary>
    /// Every line needs a product and unit, and every allocation must pass
    /// <see cref="DocumentLineAllocationValidator"/>.
    /// </summary>
    public ValidationResult ValidateLines(Document document)
    {
        foreach (var documentLine in document.DocumentLines ?? [])
        {
            if (documentLine.Product == null && documentLine.ProductId == null)
            {
                return ValidationResult.Fail($"Linha {documentLine.LineNumber} - Produto inválido ou vazio");
            }

            if (documentLine.UOM == null && documentLine.UOMId == null)
            {
                return ValidationResult.Fail($"{documentLine.Product?.Name} - Unidade inválida ou vazia");
            }

            foreach (var documentLineAllocation in documentLine.DocumentLineAllocations ?? [])
            {
                var result = _documentLineAllocationValidator.Validate(documentLineAllocation);
                if (result.IsValid == false)
                {
                    return result;
                }
            }
        }

        return ValidationResult.Success();
    }
}
