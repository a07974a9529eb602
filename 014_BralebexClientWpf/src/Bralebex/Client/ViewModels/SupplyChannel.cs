using Bralebex.Core.Entities;
using Bralebex.Core.Models;
using System;
using System.Collections.Generic;

namespace Bralebex.Client.ViewModels
{
	/// <summary>
	/// One supply of a production run as it feeds the grader: the eggs of one production system and
	/// lay date, entering on the given lanes. The product detail dialog enables the lanes and dates
	/// of a product from the channels of its run.
	/// </summary>
	public sealed class SupplyChannel
	{
		public required ProductionRunSupplyModel ProductionRunSupply { get; init; }
		public required EggProductionSystem EggProductionSystem { get; init; }
		public required DateTime LayDate { get; init; }
		public required IReadOnlyList<int> Lanes { get; init; }
	}
}
