// A small replacement for the Microsoft.Xaml.Behaviors.Wpf package, which no registry serves; only
// the members this project calls.

using System.Windows;

namespace Microsoft.Xaml.Behaviors;

/// <summary>
/// Adds behaviour to one element: <see cref="Attach"/> hands it the element and calls
/// <see cref="OnAttached"/>, <see cref="Detach"/> calls <see cref="OnDetaching"/> and lets it go.
/// </summary>
public abstract class Behavior : DependencyObject
{
    private readonly Type _associatedType;

    protected Behavior(Type associatedType)
    {
        _associatedType = associatedType;
    }

    protected DependencyObject? AssociatedObject { get; private set; }

    public void Attach(DependencyObject dependencyObject)
    {
        if (ReferenceEquals(dependencyObject, AssociatedObject))
        {
            return;
        }

        if (AssociatedObject is not null)
        {
            throw new InvalidOperationException("The behavior is already attached to another element.");
        }

        if (!_associatedType.IsInstanceOfType(dependencyObject))
        {
            throw new InvalidOperationException(
                $"{GetType().Name} can only be attached to {_associatedType.Name}, not to {dependencyObject.GetType().Name}.");
        }

        AssociatedObject = dependencyObject;
        OnAttached();
    }

    public void Detach()
    {
        if (AssociatedObject is null)
        {
            return;
        }

        OnDetaching();
        AssociatedObject = null;
    }

    /// <summary>Called after the behavior is attached; <see cref="AssociatedObject"/> is set.</summary>
    protected virtual void OnAttached()
    {
    }

    /// <summary>Called before the behavior is detached; <see cref="AssociatedObject"/> is still set.</summary>
    protected virtual void OnDetaching()
    {
    }
}

/// <summary>A behavior for elements of type <typeparamref name="T"/>.</summary>
public abstract class Behavior<T> : Behavior where T : DependencyObject
{
    protected Behavior() : base(typeof(T))
    {
    }

    protected new T AssociatedObject => (T)base.AssociatedObject!;
}
