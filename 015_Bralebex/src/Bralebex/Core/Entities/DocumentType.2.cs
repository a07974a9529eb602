using Bralebex.Core.Common;
using Bralebex.Core.Enums;
using Bralebex.Core.ValueObjects;
using System.ComponentModel.DataAnnotations.Schema;

namespace Bralebex.Core.Entities;

/// <summary>
/// Document type with fixed codes and ids and flags controlling stock effect and where it can be
/// created.
/// </summary>
public class DocumentType : BaseDbEntity
{
    
    // AS = Acerto de Stock
    // CE = Certificação de Ovos 
    // DF = Defeito de Calibragem
    // EC = Embalagem de caixotes de cartão
    // EX = Expedição de Produto Acabado
    // GR = Guia de Remessa
    // GT = Guia de Transporte
    // LP = Label Printing
    // MS = Movimento de Stock
    // OP = Ordem de Produção
    // RF = Receção de Físico de Produto Acabado
    // RM = Receção de Material
    // RP = Requisição de Produção
    // SI = Documento de Inventário de Stock
    
    public const string ASCode = "AS";
    /// <summary>
    /// Codes are two uppercase letters.
    /// </summary>
    public const string CECode = "CE";
    public const string DFCode = "DF";
    public const string ECCode = "EC";
    public const string EXCode = "EX";
    public const string GRCode = "GR";
    public const string GTCode = "GT";
    public const string LPCode = "LP";
    public const string MSCode = "MS";
    public const string OPCode = "OP";
    public const string RFCode = "RF";
    public const string RMCode = "RM";
    public const string RPCode = "RP";
    public const string SICode = "SI";
    
    /// <summary>
    /// Ids made with the constructor or Guid.Parse give the same value; Guid parsing ignores letter
    /// case.
    /// </summary>
    public static readonly Guid ASId = new ("494C21E5-A289-430D-9C6B-CC152906FE3D");
    public static readonly Guid CEId = new ("5EF2E96B-F4B5-4F0C-ACB3-10E343E92471");
    public static readonly Guid DFId = new ("E2317D70-68FD-4F8C-99BC-98E16A0FBB7C");
    public static readonly Guid ECId = new ("A1BFCA22-4622-489A-8CD7-AF398C983009");
    public static readonly Guid EXId = new ("5B6C87DD-55C7-49F3-A0CE-B2131D09A190");
    public static readonly Guid GRId = Guid.Parse("705915e7-5ee3-485d-9efb-f2856df97ce8");
    public static readonly Guid GTId = Guid.Parse("9a8d35a9-db03-4725-9e34-f01ff85d696d");
    public static readonly Guid LPId = new ("ADD1AF03-7A38-44DD-834F-29B1104C6F14");
    public static readonly Guid MSId = new ("36EE2DCE-BEB4-434A-89D7-921CADF8AED2");
    public static readonly Guid OPId = new ("E5A5D53F-970E-409C-ACFC-E72876B2BF35");
    public static readonly Guid RFId = new ("4764D6A9-0999-444C-848A-C75010728F35");
    public static readonly Guid RMId = Guid.Parse("6d064491-dd82-4862-9c67-f84323ae71ee");
    public static readonly Guid RPId = new ("A3276EF5-1F56-483F-9D29-1DD4D2E63B93");
    public static readonly Guid SIId = new ("FDE930E4-BCF3-4FC7-A366-103DB4B4B355");
    
    /// <summary>
    /// Only the code is stored.
    /// </summary>
    public OperationTypeCode OperationTypeCode { get; set; }
   
    /// <summary>
    /// Rebuilt from OperationTypeCode on every read and not persisted.
    /// </summary>
    [NotMapped] public OperationType OperationType =>
        OperationType.FromCode(OperationTypeCode);
    
    /// <summary>
    /// Flags are stored per type and read independently.
    /// </summary>
    public bool AffectsStock { get; set; }
    
    public bool UsesInTransitLocation { get; set; }
    
    public bool IsActive { get; set; }
    
    public bool IsAvailableInFixedTerminal { get; set; }
    
    public bool IsAvailableInMobileTerminal { get; set; }
    
    /// <summary>
    /// Controls whether the type can be created from the backoffice.
    /// </summary>
    public bool CanBeCreatedInBackoffice
    { get; set; }
    
    public string Code { get; set; } = string.Empty;
    public string Description { get; set; } = string.Empty;

    /// <summary>
    /// Statuses this type uses, with their rules.
    /// </summary>
    public List<DocumentTypeDocumentStatusMapping>? DocumentTypeDocumentStatusMappings { get; set; }
}
