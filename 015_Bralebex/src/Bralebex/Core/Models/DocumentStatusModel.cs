/*
 * Wraps a DocumentStatus entity for binding, with Code and Description reading from it and writing
 * back into it through SetProperty, while Id stays read-only.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Models;

public class DocumentStatusModel(DocumentStatus documentStatus) : BaseEntityModel<DocumentStatus, DocumentStatusModel>(documentStatus), IFactory<DocumentStatus, DocumentStatusModel>
{
	/// <summary>
	/// A fresh model gets its own blank DocumentStatus to edit.
	/// </summary>
	public DocumentStatusModel() : this(new DocumentStatus()) { }

	public static DocumentStatusModel New(DocumentStatus e) => new(e);

	public Guid? Id => _entity.Id;

	public string Code
	{
		get => _entity.Code;
		set => SetProperty(_entity.Code, value, _entity, (u, n) => u.Code = n);
	}

	public string Description
	{
		get => _entity.Description;
		set => SetProperty(_entity.Description, value, _entity, (u, n) => u.Description = n);
	}
}
