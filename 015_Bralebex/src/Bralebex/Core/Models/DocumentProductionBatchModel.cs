/*
 * Wraps a DocumentProductionBatch entity and writes every property change through SetProperty into
 * it; assigning Document or ProductionBatch also copies that object's Id into the matching
 * foreign-key property.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Models;

public class DocumentProductionBatchModel(DocumentProductionBatch productionBatch) :
    	BaseEntityModel<DocumentProductionBatch, DocumentProductionBatchModel>(productionBatch),
		IFactory<DocumentProductionBatch, DocumentProductionBatchModel>
{
	public DocumentProductionBatchModel() : this(new DocumentProductionBatch())
	{

	}

	/// <summary>
	/// Static factory that wraps an existing entity.
	/// </summary>
	public static DocumentProductionBatchModel New(DocumentProductionBatch e)
	{
		return new DocumentProductionBatchModel(e);
	}

	public Guid? Id => _entity.Id;
	public Guid? DocumentId
	{
		get => _entity.DocumentId;
		// Private, so DocumentId changes only through the Document setter.
		private set => SetProperty(_entity.DocumentId, value, _entity, (u, n) => u.DocumentId = n);
	}
	public Guid? ProductionBatchId
	{
		get => _entity.ProductionBatchId;
		private set => SetProperty(_entity.ProductionBatchId, value, _entity, (u, n) => u.ProductionBatchId = n);
	}
	public decimal Quantity
	{
		get => _entity.Quantity;
		set => SetProperty(_entity.Quantity, value, _entity, (u, n) => u.Quantity = n);
	}
	public Document? Document
	{
		get => _entity.Document;
		set
		{
			SetProperty(_entity.Document, value, _entity, (u, n) => u.Document = n);
			// Setting Document to null also clears DocumentId to null.
			DocumentId = value?.Id;
		}
	}
	public ProductionBatch? ProductionBatch
	{
		get => _entity.ProductionBatch;
		set
		{
			SetProperty(_entity.ProductionBatch, value, _entity, (u, n) => u.ProductionBatch = n);
			// Keeps ProductionBatchId in step with the assigned batch, or null when it is cleared.
			ProductionBatchId = value?.Id;
		}
	}
}
