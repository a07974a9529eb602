/*
 * Contract for a username-and-password login that returns a string, plus a query that returns all
 * terminals.
 */
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public interface IAuthHub
{
	Task<string> Login(string username, string password);

	Task<List<Terminal>> Terminal_GetAllAsync(string[] includes = null);
}
