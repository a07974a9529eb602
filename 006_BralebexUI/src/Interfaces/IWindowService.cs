/*
 * Contract to open windows by view-model type or await dialog results.
 */
using System.Threading.Tasks;

namespace Bralebex.UI.Interfaces;

public interface IWindowService
{
    void ShowWindow<TViewModel>();
    Task<TResult?> ShowDialogAsync<TViewModel, TResult>(TViewModel viewModel);
}
