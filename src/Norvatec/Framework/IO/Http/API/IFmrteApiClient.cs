using Norvatec.Framework.IO.Http.API.Models;

namespace Norvatec.Framework.IO.Http.API;

public interface IFmrteApiClient
{
    /// <summary>
    /// The list is nullable, so callers must handle both a null result and an empty list before
    /// reading licences.
    /// </summary>
    public Task<List<LicenseInfo>?> GetLicensesAsync();

    /// <summary>
    /// Gets the Info of the authentication of this client. It won't retrieve data about the user, only API side info such as the value of the token.
    /// </summary>
    /// <exception cref="UnauthorizedAccessException">When no Authorization headers or token are found when this method is called.</exception>
    /// <exception cref="HttpRequestException">When the API results in an unsuccessful http status code.</exception>
    /// <exception cref="JsonException">When the JSON response couldn't be deserialized</exception>
    public Task<UserInfo?> GetUserInfoAsync();
}
