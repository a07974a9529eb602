using Bralebex.Core.Entities;

namespace Bralebex.Persistence.Interfaces
{
    using System.Threading.Tasks;
    
    /// <summary>
    /// Repository interface for User entity operations.
    /// </summary>
    public interface IUserRepository : IBaseEntityRepository<User>
    {
        /// <summary>
        /// Checks if a pin code already exists.
        /// </summary>
        /// <param name="pinCode">The pin code to check.</param>
        /// <param name="userId">Optional user ID.</param>
        /// <returns>True if the pin code exists, false otherwise.</returns>
        Task<bool> PinCodeExistsAsync(string pinCode, System.Guid? userId);
    }
}
