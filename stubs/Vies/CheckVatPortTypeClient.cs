// Stand-in for the EU VIES VAT-number service client, which can't be reached here. Only the
// members the back office calls. Every check answers that the service is unavailable; nothing is
// reported as validated.
namespace Vies;

public class checkVatRequest
{
    public string countryCode;
    public string vatNumber;

    public checkVatRequest()
    {
    }

    public checkVatRequest(string countryCode, string vatNumber)
    {
        this.countryCode = countryCode;
        this.vatNumber = vatNumber;
    }
}

public class checkVatResponse
{
    public string countryCode;
    public string vatNumber;
    public DateTime requestDate;
    public bool valid;
    public string name;
    public string address;
}

public class checkVatPortTypeClient
{
    /// <summary>
    /// The VIES service is not reachable from here, so every call fails the way VIES does when a
    /// member state's service is down.
    /// </summary>
    public Task<checkVatResponse> checkVatAsync(checkVatRequest request)
    {
        return Task.FromException<checkVatResponse>(
            new InvalidOperationException($"SERVICE_UNAVAILABLE: the VIES service cannot be reached to check {request.countryCode}{request.vatNumber}."));
    }
}
