/*
 * Takes an HttpClient and sets its BaseAddress, which changes that instance for all its users.
 */
using System.Net.Http;

namespace Bralebex.Client.Network;

public class RestApiClient
{
    private readonly HttpClient _httpClient;

    public RestApiClient(HttpClient httpClient)
    {
        _httpClient = httpClient;
        _httpClient.BaseAddress = new Uri("https://swapi.dev/api/");
    }
}
