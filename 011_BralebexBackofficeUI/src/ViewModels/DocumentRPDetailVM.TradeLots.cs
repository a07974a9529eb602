/*
 * Fills the per-batch trade lot cache for the given production batches. Batches without an id,
 * already cached, or without a trade lot code are skipped. Each remaining batch is resolved either
 * from its loaded production document or through the trade lot service.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.Backoffice.Services;
using Bralebex.Client;
using Bralebex.Client.Wpf;
using Bralebex.Core;
using Bralebex.Core.Entities;
using Bralebex.Core.Services;
using Bralebex.UI.Wpf;

using System.Linq;

namespace Bralebex.Backoffice.UI.ViewModels
{
	public partial class DocumentRPDetailVM : ObservableObject
	{

		private async Task LoadProductionTradeLotsByBatchAsync(IEnumerable<ProductionBatch> batches)
		{
			foreach (var batch in batches.Where(x => x.Id is not null))
			{
				var batchId = batch.Id!.Value;

				// Checking the cache first keeps a batch that is already resolved from triggering
				// another service call.
				if (_productionTradeLotsByBatchId.ContainsKey(batchId)) continue;

				if (string.IsNullOrWhiteSpace(batch.TradeLotCode)) continue;

				TradeLot? tradeLot = null;

				// A trade lot with the batch's code, already loaded on its production document, wins;
				// the lookup by code runs only when none is found.
				if (_productionDocumentsByBatch.TryGetValue(batchId, out var document))
				{
					tradeLot = (document.DocumentLineAllocations ?? [])
						.Where(_ => _.ProductionBatchId == batchId)
						.Select(_ => _.Lot?.TradeLot)
						.FirstOrDefault(_ => _ is not null && _.Code == batch.TradeLotCode);
				}

				tradeLot ??= await _tradeLotService.FindByCodeAsync(batch.TradeLotCode);

				// A code with no match leaves no entry, so a later call for the same batch queries
				// the service again.
				if (tradeLot is not null)
				{
					_productionTradeLotsByBatchId[batchId] = tradeLot;
				}
			}
		}

	}
}
