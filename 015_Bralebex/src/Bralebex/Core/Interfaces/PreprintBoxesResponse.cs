/*
 * Carries a production run id together with a list of box code strings.
 */
namespace Bralebex.Core.Interfaces;

public record PreprintBoxesResponse(
    Guid ProductionRunId,
    List<string> BoxCodes);
