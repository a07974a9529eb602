/*
 * Lets an entity expose a readable and writable integer concurrency version through a shared
 * interface.
 */
namespace Bralebex.Core.Interfaces;

public interface IHasConcurrencyVersion
{
    int ConcurrencyVersion { get; set; }

}
