/*
 * Serves the HTTP API under api/v1/egg-graders for listing egg graders, fetching one, reading the
 * lane outputs of its unfinished production run, and reporting box events. Every endpoint that
 * takes an idOrCode first resolves the grader through the egg grader service and returns 404 when
 * none matches. The two POST endpoints then pass the form fields to the production run service,
 * broadcast ProductionRun_Updated with the returned run id to all hub clients, and turn known
 * not-found exceptions into 404 and anything else into a logged 500.
 */
using Bralebex.Core.Dtos;
using Bralebex.Core.Exceptions;
using Bralebex.Core.Interfaces;
using Bralebex.Core.Models;
using Bralebex.Core.Util;
using Bralebex.Server.Hubs;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.SignalR;

namespace Bralebex.Server.ApiControllers;

[ApiController]
[Route("api/v1/egg-graders")]
public class EggGraderController : Controller
{
    /// <summary>
    /// Used only to push ProductionRun_Updated to every connected client after a box call succeeds.
    /// </summary>
    private readonly IHubContext<ApiHub, IApiHubClient> _apiHubContext;
    private readonly IEggGraderService _eggGraderService;
    private readonly ILogger<EggGraderController> _logger;
    private readonly IProductionRunService _productionRunService;

    public EggGraderController(
        IHubContext<ApiHub, IApiHubClient> apiHubContext,
        IAppHelperService appHelperService,
        IEggGraderService eggGraderService,
        ILogger<EggGraderController> logger,
        IProductionRunService productionRunService
    )
    {
        _apiHubContext = apiHubContext;
        _eggGraderService = eggGraderService;
        _productionRunService = productionRunService;
        _logger = logger;
    }

    [HttpGet("")]
    public async Task<ActionResult<List<EggGraderDto>>> Get()
    {
        var result = await _eggGraderService.GetAllAsync(null, null, null, false);
        // The projection is lazy, so EggGraderDto.From runs only when the response is serialized,
        // not inside this method.
        return Ok(result.Select(x => EggGraderDto.From(x)));
    }

    [HttpGet("{idOrCode}")]
    public async Task<ActionResult<EggGraderDto>> Get(string idOrCode)
    {
        // A null result means no grader matched, and the response is a bare 404 with no message.
        var result = await _eggGraderService.FindEggGraderByIdOrCode(idOrCode);
        if (result == null)
        {
            return NotFound();
        }

        return Ok(EggGraderDto.From(result));
    }

    [HttpGet("{idOrCode}/lane-outputs")]
    public async Task<ActionResult<List<LaneOutputDto>>> CurrentProductionRunByLane(string idOrCode)
    {
        var result = await _eggGraderService.FindEggGraderByIdOrCode(idOrCode);
        if (result == null)
        {
            return NotFound("EggGrader not found.");
        }

        // Id!.Value throws if a found grader has no id. The ProductionRunUtil.Includes value is
        // passed so the run comes back with whatever related data ProductionRunModel needs.
        var currentProductionRun = await _productionRunService.FindUnfinishedByEggGraderIdAsync(result.Id!.Value, ProductionRunUtil.Includes);
        // A grader with no unfinished run gets a 404 whose message differs from the one for a
        // missing grader, so callers can tell the two cases apart.
        if (currentProductionRun == null)
        {
            return NotFound("ProductionRun not found.");
        }

        var productionRunModel = new ProductionRunModel(currentProductionRun);
        // The lane outputs come from ProductionRunModel, which is built from the loaded run, not
        // directly from the entity.
        var laneOutputs = productionRunModel.GetLaneOutputs();
        return Ok(laneOutputs);
    }

    [HttpPost("{idOrCode}/report-box-labeled")]
    public async Task<ActionResult<string>> ReportBoxLabeled(string idOrCode,
        [FromForm] string gtin,
        [FromForm] string productionBatchCode,
        [FromForm] string boxCode)
    {
        var result = await _eggGraderService.FindEggGraderByIdOrCode(idOrCode);
        if (result == null)
        {
            return NotFound("EggGrader not found.");
        }

        // The grader lookup sits outside the try, so its exceptions are not mapped here. The
        // broadcast follows the service call, so clients are notified only after the report
        // succeeds; if the broadcast itself throws, the generic catch returns 500.
        try
        {
            var productionRunId = await _productionRunService.ReportBoxLabeledAsync(result.Id!.Value, productionBatchCode, gtin, boxCode);

            await _apiHubContext.Clients.All.ProductionRun_Updated(productionRunId);

            return Ok();
        }
        catch (EggGraderNotFoundException)
        {
            return NotFound("EggGrader not found.");
        }
        catch (ProductionRunNotFoundException)
        {
            return NotFound("ProductionRun not found.");
        }
        catch (ProductionRunProductNotFoundException)
        {
            return NotFound("Production not found.");
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "An error occurred while incrementing production run product quantity.");
            return StatusCode(500, "An unexpected error occurred.");
        }
    }

    [HttpPost("{idOrCode}/confirm-box")]
    public async Task<ActionResult<string>> ConfirmBox(string idOrCode,
        [FromForm] string gtin,
        [FromForm] string productionBatchCode,
        [FromForm] string boxCode)
    {
        var result = await _eggGraderService.FindEggGraderByIdOrCode(idOrCode);
        if (result == null)
        {
            return NotFound("EggGrader not found.");
        }

        try
        {
            // This follows the same flow and error mapping as ReportBoxLabeled, but calls
            // ConfirmBoxAsync instead.
            var productionRunId = await _productionRunService.ConfirmBoxAsync(result.Id!.Value, productionBatchCode, gtin, boxCode);
            await _apiHubContext.Clients.All.ProductionRun_Updated(productionRunId);
            return Ok();
        }
        catch (EggGraderNotFoundException)
        {
            return NotFound("EggGrader not found.");
        }
        catch (ProductionRunNotFoundException)
        {
            return NotFound("ProductionRun not found.");
        }
        catch (ProductionRunProductNotFoundException)
        {
            return NotFound("Production not found.");
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "An error occurred while incrementing production run product quantity.");
            return StatusCode(500, "An unexpected error occurred.");
        }
    }
}
