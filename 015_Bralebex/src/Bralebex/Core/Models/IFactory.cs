namespace Bralebex.Core.Models;

public interface IFactory<TSelf, TDerived>
    where TSelf : class
    where TDerived : class, IFactory<TSelf, TDerived>
{
    /// <summary>
    /// do not use in SVM or ViewModel
    /// </summary>
    static abstract TDerived New(TSelf self);
}
