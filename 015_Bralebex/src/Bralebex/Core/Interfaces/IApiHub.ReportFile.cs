/*
 * Declares the report-file operations of IApiHub that GenezisuApiHub implements; includeContent
 * defaults to false on every query.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Bralebex.Core.Entities;

namespace Bralebex.Core.Interfaces;

public partial interface IApiHub
{
	#region REPORTFILE

	Task<List<ReportFile>> ReportFile_GetAllAsync(bool includeContent = false);

	Task<List<ReportFile>> ReportFile_GetByTypeIdAsync(string typeId, bool includeContent = false);

	Task<List<ReportFile>> ReportFile_GetUpdatedSinceAsync(DateTime dateTime, bool includeContent = false);

	/// <summary>
	/// The GenezisuApiHub version returns an empty ReportFile rather than null when nothing is
	/// found or the call fails.
	/// </summary>
	Task<ReportFile> ReportFile_FindByIdAsync(string id, bool includeContent = false);

	Task<ReportFile?> ReportFile_AddAsync(ReportFile reportFile);

	Task<ReportFile?> ReportFile_UpdateAsync(ReportFile report);
	#endregion
}
