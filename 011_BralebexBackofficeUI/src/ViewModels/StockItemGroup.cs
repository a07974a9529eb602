/*
 * Pairs a label with a list of stock levels and a SortLast flag.
 */
using System.Collections.Generic;
using Bralebex.Core.ValueObjects;

namespace Bralebex.Backoffice.UI.ViewModels
{
	public sealed record StockItemGroup(
		string Label,
		List<StockLevel> Items,
		bool SortLast);
}
