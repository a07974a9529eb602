/*
 * Contract for objects whose setup runs asynchronously and is awaited through
 * EnsureInitializedAsync.
 */
using System.Threading.Tasks;

namespace Bralebex.UI.Interfaces;

public interface IAsyncInitializable
{
    Task EnsureInitializedAsync();
}
