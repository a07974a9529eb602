/*
 * Stores users with their role assignments and offers lookups by username and PIN code. AddAsync
 * and UpdateAsync replace the inherited flow with InternalSaveAsync. It hashes a plain-text
 * password, takes the role assignments off the user, writes the user, then reconciles UserRole
 * rows against the requested role ids, all in one transaction, joining an outer one if present.
 * The base validate and before/after hooks are not called; the created or updated event is raised
 * with Raise after the save.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;

namespace Bralebex.Persistence.Services
{
    public class DBUserService : DBBaseEntityService<User>, IUserService
    {
        private readonly IUserRepository _userRepository;
        private readonly IUserRoleRepository _userRoleRepository;
        public DBUserService(AppDbContext dbContext, IEntityEventStore entityEventStore, IUserRepository userRepository, IUserRoleRepository userRoleRepository) : base(dbContext, userRepository, entityEventStore)
        {
            _userRepository = userRepository;
            _userRoleRepository = userRoleRepository;
        }

        public async Task<User?> FindByUsernameAsync(string username, string[]? includes = null)
        {
            return await _userRepository.FindByAsync(x => x.Username, username, includes);
        }

        public async Task<User?> FindByPinCodeAsync(string pinCode, string[]? includes = null)
        {
            return await _userRepository.FindByAsync(x => x.PinCode, pinCode, includes);
        }

        public async Task<bool> PinCodeExistsAsync(string pinCode, Guid? userId)
        {
            return await _userRepository.PinCodeExistsAsync(pinCode, userId);
        }

        public override async Task<Guid> AddAsync(User user)
        {
            Guid result = await InternalSaveAsync(user);
            await _entityEventStore.Raise(new EntityCreatedEvent<User, Guid>(result));
            return result;
        }

        public override async Task<Guid> UpdateAsync(User user)
        {
            Guid result = await InternalSaveAsync(user);
            await _entityEventStore.Raise(new EntityUpdatedEvent<User, Guid>(result));
            return result;
        }

        private async Task<Guid> InternalSaveAsync(User user)
        {
            using IDbContextTransaction? transaction = _dbContext.Database.CurrentTransaction == null
                ? await _dbContext.Database.BeginTransactionAsync()
                : null;

            try
            {
                // The password is stored as a BCrypt hash, which is what the logins check; a value
                // that is already a hash (a user saved again unchanged) is kept as it is.
                if (!string.IsNullOrEmpty(user.Password) && !IsPasswordHash(user.Password))
                {
                    // Example: "secret" fails the hash check and is replaced by a new 60-character
                    // hash; a null or empty value skips this step and is saved as given.
                    user.Password = BCrypt.Net.BCrypt.HashPassword(user.Password);
                }

                // Roles are captured and then cleared, so the user row is written without them;
                // the caller's User keeps UserRoles null afterwards.
                List<UserRole> userRoles = user.UserRoles ?? [];
                user.UserRoles = null;

                if (!user.Id.HasValue)
                {
                    user = await _userRepository.AddAsync(user);
                }
                else
                {
                    user = await _userRepository.UpdateAsync(user);
                }

                // Runs after the user write so that a new user already has the Id the join rows
                // need.
                await SyncUserRoles(user, userRoles);

                if (transaction != null)
                {
                    await transaction.CommitAsync();
                }

                return user.Id!.Value;
            }
            catch
            {
                if (transaction != null)
                {
                    await transaction.RollbackAsync();
                }

                throw;
            }
        }

        /// <summary>
        /// A value counts as a hash only when it is exactly 60 characters long and starts with one
        /// of the three bcrypt version prefixes; anything else is hashed on save.
        /// </summary>
        private static bool IsPasswordHash(string password)
        {
            return password.Length == 60 &&
                   (password.StartsWith("$2a$") || password.StartsWith("$2b$") || password.StartsWith("$2y$"));
        }

        private async Task SyncUserRoles(User user, List<UserRole> userRoles)
        {
            Guid userId = user.Id!.Value;
            List<UserRole> currentUserRoles = await _userRoleRepository.GetByAsync(x => x.UserId, userId);

            // Roles are compared by RoleId only, and duplicates in the request collapse into one.
            // Example: stored roles R1 and R2 against requested R2 and R3 delete the R1 row, add
            // R3 and keep R2.
            HashSet<Guid> desiredRoleIds = userRoles.Select(x => x.RoleId).ToHashSet();
            HashSet<Guid> currentRoleIds = currentUserRoles.Select(x => x.RoleId).ToHashSet();

            List<UserRole> userRolesToDelete = currentUserRoles.Where(x => !desiredRoleIds.Contains(x.RoleId)).ToList();
            List<Guid> roleIdsToAdd = desiredRoleIds.Where(x => !currentRoleIds.Contains(x)).ToList();

            // Deletes run before adds, and both go through the repository one row at a time.
            foreach (UserRole userRole in userRolesToDelete)
            {
                await _userRoleRepository.DeleteAsync(userRole);
            }

            foreach (Guid roleId in roleIdsToAdd)
            {
                UserRole userRole = new()
                {
                    UserId = userId,
                    RoleId = roleId
                };

                await _userRoleRepository.AddAsync(userRole);
            }
        }
    }
}
