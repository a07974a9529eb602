/*
 * Wraps a Series entity for editing its code, name and active and offline flags, with each setter
 * writing through SetProperty into the entity.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Models;

public class SeriesModel(Series series) : BaseEntityModel<Series, SeriesModel>(series), IFactory<Series, SeriesModel>
{
	public SeriesModel() : this(new Series()) { }

	public static SeriesModel New(Series e) => new(e);

	/// <summary>
	/// Hands back the wrapped entity itself, so changes made through the model show on it.
	/// </summary>
	public Series GetSeries() => _entity;

	public Guid? Id => _entity.Id;

	public string Code
	{
		get => _entity.Code;
		set => SetProperty(_entity.Code, value, _entity, (u, n) => u.Code = n);
	}

	public string Name
	{
		get => _entity.Name;
		set => SetProperty(_entity.Name, value, _entity, (u, n) => u.Name = n);
	}

	public bool IsActive
	{
		get => _entity.IsActive;
		set => SetProperty(_entity.IsActive, value, _entity, (u, n) => u.IsActive = n);
	}

	public bool IsOffline
	{
		get => _entity.IsOffline;
		set => SetProperty(_entity.IsOffline, value, _entity, (u, n) => u.IsOffline = n);
	}
}
