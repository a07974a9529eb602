/*
 * Lists vehicles for sync and upserts a batch of them through the same API at Server, with the
 * same JSON options as the report-file calls. The list call returns an empty list on a failed
 * status or handled error and rethrows only JSON parse errors. The save call returns null on any
 * failure and passes every exception, parse errors included, to ErrorHandlerCore.ShowError.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Bralebex.Core.Entities;
using Bralebex.Core.Extensions;
using Bralebex.Core.Interfaces;

namespace Bralebex.Core.DataSource.Provider;

public partial class GenezisuApiHub
{
	public async Task<List<Vehicle>> Vehicle_ListForSyncAsync(bool includeContent)
	{
		var hashes = new List<Vehicle>();
		var apiUri = $"{Server}/api/Vehicle/getallsyncdata/{includeContent.ToSecureString()}";
		try
		{
			using (var client = xHttpClient.Current(Token))
			{
				var responseMessage = await client.GetAsync(apiUri);

				if (responseMessage.IsSuccessStatusCode)
				{
					string result = await responseMessage.Content.ReadAsStringAsync();

					hashes = System.Text.Json.JsonSerializer.Deserialize<List<Vehicle>>(
						result,
						new System.Text.Json.JsonSerializerOptions
						{
							PropertyNameCaseInsensitive = true,
							AllowTrailingCommas = true,
							ReadCommentHandling = System.Text.Json.JsonCommentHandling.Skip
						});
				}
			}
		}
		catch (System.Text.Json.JsonException)
		{
			throw;
		}
		catch (HttpRequestException httpRequestException)
		{
			// HttpRequestException gets its own catch but the same handling as the general one
			// below, so both end with the empty list being returned.
			ErrorHandlerCore.ShowError(httpRequestException);
		}
		catch (Exception exception)
		{
			ErrorHandlerCore.ShowError(exception);
		}
		return hashes;
	}

	public async Task<SaveManyResult> Vehicle_SaveManyAsync(List<Vehicle> vehicles)
	{
		var apiUri = $"{Server}/api/Vehicle/upsert";
		try
		{
			using var client = xHttpClient.Current(Token);
			string json = System.Text.Json.JsonSerializer.Serialize(vehicles, new System.Text.Json.JsonSerializerOptions
			{
				PropertyNameCaseInsensitive = true,
				AllowTrailingCommas = true,
				ReadCommentHandling = System.Text.Json.JsonCommentHandling.Skip
			});

			var request = new HttpRequestMessage(HttpMethod.Post, apiUri)
			{
				Content = new StringContent(json, Encoding.UTF8, "application/json")
			};

			// ResponseHeadersRead lets SendAsync finish once headers arrive; the body is read
			// afterwards by ReadAsStringAsync, and the using declaration keeps the response open
			// until the method leaves.
			using var responseMessage = await client.SendAsync(request, HttpCompletionOption.ResponseHeadersRead);
			if (responseMessage.IsSuccessStatusCode)
			{
				// tělo je to který jsme si od api vygenerovali pro takovýto request
				string result = await responseMessage.Content.ReadAsStringAsync();

				var obj = System.Text.Json.JsonSerializer.Deserialize<SaveManyResult>(
					result,
					new System.Text.Json.JsonSerializerOptions
					{
						PropertyNameCaseInsensitive = true,
						AllowTrailingCommas = true,
						ReadCommentHandling = System.Text.Json.JsonCommentHandling.Skip
					});

				return obj;
			}
		}
		catch (HttpRequestException httpRequestException)
		{
			ErrorHandlerCore.ShowError(httpRequestException);
		}
		catch (Exception exception)
		{
			ErrorHandlerCore.ShowError(exception);
		}
		// Null is returned after a non-success status or a handled exception.
		return default;
	}
}
