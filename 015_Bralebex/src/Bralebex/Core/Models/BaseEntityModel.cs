using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Reactive.Disposables;
using System.Runtime.CompilerServices;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Bralebex.Core.Models;

/// <summary>
/// Change-notifying wrapper over an entity. Properties of derived models read and write the
/// wrapped entity directly; every write that changes a value sets <see cref="IsChanged"/>.
/// </summary>
public abstract partial class BaseEntityModel<TEntity> : ObservableObject, IDisposable
    where TEntity : class
{
    protected readonly TEntity _entity;

    /// <summary>
    /// Subscriptions owned by the model; they end when the model is disposed.
    /// </summary>
    protected readonly CompositeDisposable _disposables = new();

    protected BaseEntityModel(TEntity entity)
    {
        _entity = entity;
    }

    /// <summary>
    /// True once a property or a synced collection of the model has changed; callers reset it.
    /// </summary>
    [ObservableProperty]
    public partial bool IsChanged { get; set; }

    /// <summary>
    /// The wrapped entity, holding every change made through the model.
    /// </summary>
    public TEntity GetEntity() => _entity;

    /// <summary>
    /// Writes through to the entity like <see cref="ObservableObject"/>'s overload and marks the
    /// model changed when the value differs.
    /// </summary>
    protected new bool SetProperty<TModel, T>(T oldValue, T newValue, TModel model, Action<TModel, T> callback, [CallerMemberName] string? propertyName = null)
        where TModel : class
    {
        if (!base.SetProperty(oldValue, newValue, model, callback, propertyName))
            return false;
        IsChanged = true;
        return true;
    }

    /// <summary>
    /// Fills <paramref name="target"/> from the entity list and keeps the entity list following
    /// later adds, removes and replacements on the observable collection.
    /// </summary>
    protected void SyncCollection<T>(List<T> source, ObservableCollection<T> target)
    {
        target.Clear();
        foreach (var item in source)
            target.Add(item);

        target.CollectionChanged += (_, e) =>
        {
            ApplyChange(source, e, x => (T)x);
            IsChanged = true;
        };
    }

    /// <summary>
    /// Same as the plain overload, with each entity wrapped by the model's own factory.
    /// </summary>
    protected void SyncCollection<TItem, TItemModel>(List<TItem> source, ObservableCollection<TItemModel> target)
        where TItem : class
        where TItemModel : BaseEntityModel<TItem>, IFactory<TItem, TItemModel>
    {
        SyncCollection(source, target, TItemModel.New);
    }

    /// <summary>
    /// Fills <paramref name="target"/> with a model per entity and keeps the entity list following
    /// the collection. <paramref name="itemPropertyChanged"/> receives the property changes of each
    /// item model; <paramref name="collectionChanged"/> receives the collection's own changes.
    /// </summary>
    protected void SyncCollection<TItem, TItemModel>(
        List<TItem> source,
        ObservableCollection<TItemModel> target,
        Func<TItem, TItemModel> factory,
        PropertyChangedEventHandler? itemPropertyChanged = null,
        NotifyCollectionChangedEventHandler? collectionChanged = null)
        where TItem : class
        where TItemModel : BaseEntityModel<TItem>
    {
        target.Clear();
        foreach (var item in source)
        {
            var model = factory(item);
            if (itemPropertyChanged != null)
                model.PropertyChanged += itemPropertyChanged;
            target.Add(model);
        }

        target.CollectionChanged += (sender, e) =>
        {
            if (itemPropertyChanged != null)
            {
                foreach (TItemModel model in e.OldItems ?? Array.Empty<TItemModel>())
                    model.PropertyChanged -= itemPropertyChanged;
                foreach (TItemModel model in e.NewItems ?? Array.Empty<TItemModel>())
                    model.PropertyChanged += itemPropertyChanged;
            }

            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                // A cleared collection gives no old items, so the list is rebuilt from what is left.
                source.Clear();
                source.AddRange(target.Select(m => m.GetEntity()));
            }
            else
            {
                ApplyChange(source, e, x => ((TItemModel)x).GetEntity());
            }

            IsChanged = true;
            collectionChanged?.Invoke(sender, e);
        };
    }

    private static void ApplyChange<T>(List<T> source, NotifyCollectionChangedEventArgs e, Func<object, T> map)
    {
        switch (e.Action)
        {
            case NotifyCollectionChangedAction.Add:
                var index = e.NewStartingIndex;
                foreach (var item in e.NewItems!)
                {
                    if (index >= 0 && index <= source.Count)
                        source.Insert(index++, map(item));
                    else
                        source.Add(map(item));
                }
                break;
            case NotifyCollectionChangedAction.Remove:
                foreach (var item in e.OldItems!)
                    source.Remove(map(item));
                break;
            case NotifyCollectionChangedAction.Replace:
                for (var i = 0; i < e.OldItems!.Count; i++)
                {
                    var at = source.IndexOf(map(e.OldItems[i]!));
                    if (at >= 0)
                        source[at] = map(e.NewItems![i]!);
                    else
                        source.Add(map(e.NewItems![i]!));
                }
                break;
            case NotifyCollectionChangedAction.Move:
                var moved = map(e.OldItems![0]!);
                source.Remove(moved);
                source.Insert(Math.Min(e.NewStartingIndex, source.Count), moved);
                break;
            case NotifyCollectionChangedAction.Reset:
                source.Clear();
                break;
        }
    }

    public void Dispose()
    {
        _disposables.Dispose();
        GC.SuppressFinalize(this);
    }
}

/// <summary>
/// Entity model that names its own type, for models that also offer <see cref="IFactory{TSelf, TDerived}"/>.
/// </summary>
public abstract class BaseEntityModel<TEntity, TSelf> : BaseEntityModel<TEntity>
    where TEntity : class
    where TSelf : BaseEntityModel<TEntity, TSelf>
{
    protected BaseEntityModel(TEntity entity) : base(entity)
    {
    }
}
