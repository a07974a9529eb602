/*
 * Declares the vehicle sync operations of IApiHub; through this interface includeContent on the
 * list call defaults to false.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public partial interface IApiHub
{
	Task<List<Vehicle>> Vehicle_ListForSyncAsync(bool includeContent = false);

	Task<SaveManyResult> Vehicle_SaveManyAsync(List<Vehicle> vehicles);

	Task Vehicle_DeleteAsync(Vehicle vehicle);
}
