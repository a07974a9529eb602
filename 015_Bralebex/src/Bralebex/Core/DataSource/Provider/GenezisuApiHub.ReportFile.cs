/*
 * Fetches, creates and updates ReportFile records over the HTTP API at Server; every call gets a
 * client from xHttpClient.Current(Token) and parses replies as JSON with case-insensitive names,
 * trailing commas allowed and comments skipped. The three list methods start from an empty list,
 * which is what they return on a non-success status or on any error other than malformed JSON,
 * which alone reaches the caller. ReportFile_FindByIdAsync never returns null, while the add and
 * update calls return null whenever no reply was parsed.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Bralebex.Core.Entities;
using Bralebex.Core.Extensions;

namespace Bralebex.Core.DataSource.Provider;

public partial class GenezisuApiHub
{
	#region REPORT FILE
	public async Task<List<ReportFile>> ReportFile_GetAllAsync(bool includeContent = false)
	{
		var reportFiles = new List<ReportFile>();
		// The includeContent flag is sent as the last path segment, in the text ToSecureString
		// gives for it, the same way in every query here.
		var apiUri = $"{Server}/api/ReportFile/getall/{includeContent.ToSecureString()}";
		try
		{
			using (var client = xHttpClient.Current(Token))
			{
				var responseMessage = await client.GetAsync(apiUri);

				// On a non-success status no body is read and the empty list from above is
				// returned, the same result a server with no report files would give.
				if (responseMessage.IsSuccessStatusCode)
				{
					// tělo je to které jsme si od api vygenerovali pro takovýto request
					string result = await responseMessage.Content.ReadAsStringAsync();

					reportFiles = System.Text.Json.JsonSerializer.Deserialize<List<ReportFile>>(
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
			// Malformed JSON is rethrown with its stack intact instead of going to
			// ErrorHandlerCore; C# requires this narrower catch to sit above the general one.
			throw;
		}
		catch (Exception exception)
		{
			// Network and other failures are handed to ErrorHandlerCore.ShowError and not
			// rethrown, so the method still completes with the empty list.
			ErrorHandlerCore.ShowError(exception);
		}
		return reportFiles;
	}
	public async Task<List<ReportFile>> ReportFile_GetByTypeIdAsync(string typeId, bool includeContent = false)
	{
		var reportFiles = new List<ReportFile>();
		var apiUri = $"{Server}/api/ReportFile/getbytypeid/{typeId}/{includeContent.ToSecureString()}";
		try
		{
			using (var client = xHttpClient.Current(Token))
			{
				var responseMessage = await client.GetAsync(apiUri);

				if (responseMessage.IsSuccessStatusCode)
				{
					string result = await responseMessage.Content.ReadAsStringAsync();

					reportFiles = System.Text.Json.JsonSerializer.Deserialize<List<ReportFile>>(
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
		catch (Exception exception)
		{
			ErrorHandlerCore.ShowError(exception);
		}
		return reportFiles;
	}
	public async Task<List<ReportFile>> ReportFile_GetUpdatedSinceAsync(DateTime dateTime, bool includeContent = false)
	{
		var reportFiles = new List<ReportFile>();
		// The date enters the path in the form ToUniversalTimeRoundtripIso gives it, asking for
		// report files updated since then.
		var apiUri = $"{Server}/api/ReportFile/getupdatedsincedate/{dateTime.ToUniversalTimeRoundtripIso()}/{includeContent.ToSecureString()}";
		try
		{
			using (var client = xHttpClient.Current(Token))
			{
				var responseMessage = await client.GetAsync(apiUri);

				if (responseMessage.IsSuccessStatusCode)
				{
					string result = await responseMessage.Content.ReadAsStringAsync();

					reportFiles = System.Text.Json.JsonSerializer.Deserialize<List<ReportFile>>(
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
		catch (Exception exception)
		{
			ErrorHandlerCore.ShowError(exception);
		}
		return reportFiles;
	}
	public async Task<ReportFile> ReportFile_FindByIdAsync(string id, bool includeContent = false)
	{
		ReportFile? reportfile = default;
		var apiUri = $"{Server}/api/ReportFile/getbyid/{id}/{includeContent.ToSecureString()}";
		try
		{
			using (var client = xHttpClient.Current(Token))
			{
				var responseMessage = await client.GetAsync(apiUri);

				if (responseMessage.IsSuccessStatusCode)
				{
					string result = await responseMessage.Content.ReadAsStringAsync();

					reportfile = System.Text.Json.JsonSerializer.Deserialize<ReportFile>(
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
		catch (Exception exception)
		{
			// Unlike the list methods, no JsonException is rethrown here, so malformed JSON also
			// goes to ErrorHandlerCore.ShowError.
			ErrorHandlerCore.ShowError(exception);
		}
		// A failed status, a handled error or a reply that parses to null all give a new
		// ReportFile, so callers must look at its contents to tell a miss from a hit.
		return reportfile ?? new ReportFile();
	}

	public async Task<ReportFile?> ReportFile_AddAsync(ReportFile reportFile)
	{
		var apiUri = $"{Server}/api/ReportFile/add";
		try
		{
			using (var client = xHttpClient.Current(Token))
			{
				string json = System.Text.Json.JsonSerializer.Serialize(reportFile, new System.Text.Json.JsonSerializerOptions
				{
					PropertyNameCaseInsensitive = true,
					AllowTrailingCommas = true,
					ReadCommentHandling = System.Text.Json.JsonCommentHandling.Skip
				});

				// The entity goes out as a UTF-8 body with content type application/json.
				var content = new StringContent(json, Encoding.UTF8, "application/json");

				var responseMessage = await client.PostAsync(apiUri, content);

				if (responseMessage.IsSuccessStatusCode)
				{
					// tělo je to který jsme si od api vygenerovali pro takovýto request
					string result = await responseMessage.Content.ReadAsStringAsync();
					
					// The reply is parsed as a ReportFile and returned; the object passed in is
					// not changed by this method.
					return System.Text.Json.JsonSerializer.Deserialize<ReportFile>(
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
		catch (Exception exception)
		{
			ErrorHandlerCore.ShowError(exception);
		}
		// Null comes back after a non-success status or a handled exception.
		return default;
	}

	public async Task<ReportFile?> ReportFile_UpdateAsync(ReportFile report)
	{
		var apiUri = $"{Server}/api/ReportFile/update";
		try
		{
			using (var client = xHttpClient.Current(Token))
			{
				string json = System.Text.Json.JsonSerializer.Serialize(report, new System.Text.Json.JsonSerializerOptions
				{
					PropertyNameCaseInsensitive = true,
					AllowTrailingCommas = true,
					ReadCommentHandling = System.Text.Json.JsonCommentHandling.Skip
				});

				var content = new StringContent(json, Encoding.UTF8, "application/json");
				// Update is also a POST, to the update route, and follows the same return rules as
				// ReportFile_AddAsync.
				var responseMessage = await client.PostAsync(apiUri, content);

				if (responseMessage.IsSuccessStatusCode)
				{
					// tělo je to který jsme si od api vygenerovali pro takovýto request
					string result = await responseMessage.Content.ReadAsStringAsync();

					return System.Text.Json.JsonSerializer.Deserialize<ReportFile>(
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
		catch (Exception exception)
		{
			ErrorHandlerCore.ShowError(exception);
		}
		return default;
	}
	#endregion
}
