using System.Threading;
using System.Threading.Tasks;

namespace Bralebex.UI.Wpf.Models;

/// <summary>
/// Defines an optional asynchronous lookup for date-range availability.
/// </summary>
/// <param name="requestedRange">
/// The date range whose availability is requested.
/// </param>
/// <param name="cancellationToken">
/// Cancellation token that indicates the current control request is no longer needed.
/// </param>
/// <returns>
/// The availability result for <paramref name="requestedRange"/>.
/// </returns>
public delegate ValueTask<DateAvailability> DateAvailabilityProvider(
    DateRange requestedRange,
    CancellationToken cancellationToken = default);
