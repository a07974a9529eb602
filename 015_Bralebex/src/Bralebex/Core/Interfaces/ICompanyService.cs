using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public interface ICompanyService
{
	/// <summary>
	/// There is one company record, so no id is needed.
	/// </summary>
	Task<Company> GetAsync();
	Task<Guid> UpdateAsync(Company company);
}
