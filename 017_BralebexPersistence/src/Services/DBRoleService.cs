/*
 * Saves roles together with their permission codes, replacing the inherited create and update
 * flow. AddAsync and UpdateAsync both go through InternalSaveAsync. It takes the permissions off
 * the role, writes the role through the role repository, then reconciles stored RolePermission
 * rows with the requested codes, all in one transaction, joining an outer one if present. The base
 * class's validate and before/after hooks are not called here; the created or updated event is
 * raised with Raise once the save returns.
 */
using Bralebex.Core.Entities;
using Bralebex.Core.Filters;
using Bralebex.Core.Interfaces;
using Bralebex.Events.Events;
using Bralebex.Events.Interfaces;
using Bralebex.Persistence.EFCore.DbContexts;
using Bralebex.Persistence.Interfaces;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Storage;

namespace Bralebex.Persistence.Services
{
    public class DBRoleService : DBBaseEntityService<Role, RoleFilter>, IRoleService
    {
        private readonly IRolePermissionRepository _rolePermissionRepository;
        private readonly IRoleRepository _roleRepository;
        public DBRoleService(AppDbContext dbContext, IRolePermissionRepository rolePermissionRepository, IRoleRepository roleRepository, IEntityEventStore entityEventStore) : base(dbContext, roleRepository, entityEventStore)
        {
            _rolePermissionRepository = rolePermissionRepository;
            _roleRepository = roleRepository;
        }

        public override async Task<Guid> AddAsync(Role role)
        {
            Guid result = await InternalSaveAsync(role);
            await _entityEventStore.Raise(new EntityCreatedEvent<Role, Guid>(result));
            return result;
        }

        public override async Task<Guid> UpdateAsync(Role role)
        {
            Guid result = await InternalSaveAsync(role);
            await _entityEventStore.Raise(new EntityUpdatedEvent<Role, Guid>(result));
            return result;
        }

        private async Task<Guid> InternalSaveAsync(Role role)
        {
            using IDbContextTransaction? transaction = _dbContext.Database.CurrentTransaction == null
                ? await _dbContext.Database.BeginTransactionAsync()
                : null;

            try
            {
                // The permission list is captured before both navigation collections are cleared,
                // so they are not handed to the repository with the role. The caller's Role is
                // left with both set to null, and any UserRoles it carried are dropped rather than
                // saved.
                List<RolePermission> rolePermissions = role.RolePermissions ?? [];
                role.UserRoles = null;
                role.RolePermissions = null;

                if (!role.Id.HasValue)
                {
                    role = await _roleRepository.AddAsync(role);
                }
                else
                {
                    role = await _roleRepository.UpdateAsync(role);
                }

                // Runs after the role write so that a new role already has the Id the permission
                // rows need.
                await SyncRolePermissions(role, rolePermissions);

                if (transaction != null)
                {
                    await transaction.CommitAsync();
                }

                return role.Id!.Value;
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

        private async Task SyncRolePermissions(Role role, List<RolePermission> rolePermissions)
        {
            Guid roleId = role.Id!.Value;
            List<RolePermission> currentRolePermissions = await _rolePermissionRepository.GetByAsync(x => x.RoleId, roleId);

            // Desired codes are trimmed, blanks are dropped and duplicates merge; stored codes are
            // not trimmed, and matching is exact and case-sensitive. Example: desired "A ", "B",
            // "" against stored A and C gives the set {A, B}, so C is deleted, B is added and A is
            // kept.
            HashSet<string> desiredPermissionCodes = rolePermissions
                .Select(x => x.PermissionCode.Trim())
                .Where(x => !string.IsNullOrWhiteSpace(x))
                .ToHashSet();
            HashSet<string> currentPermissionCodes = currentRolePermissions
                .Select(x => x.PermissionCode)
                .Where(x => !string.IsNullOrWhiteSpace(x))
                .ToHashSet();

            List<RolePermission> rolePermissionsToDelete = currentRolePermissions
                .Where(x => !desiredPermissionCodes.Contains(x.PermissionCode))
                .ToList();
            List<string> permissionCodesToAdd = desiredPermissionCodes
                .Where(x => !currentPermissionCodes.Contains(x))
                .ToList();

            // Deletes run before adds, each through its own repository call.
            foreach (RolePermission rolePermission in rolePermissionsToDelete)
            {
                await _rolePermissionRepository.DeleteAsync(rolePermission);
            }

            foreach (string permissionCode in permissionCodesToAdd)
            {
                RolePermission rolePermission = new()
                {
                    RoleId = roleId,
                    PermissionCode = permissionCode,
                    Role = null
                };

                await _rolePermissionRepository.AddAsync(rolePermission);
            }
        }
    }
}
