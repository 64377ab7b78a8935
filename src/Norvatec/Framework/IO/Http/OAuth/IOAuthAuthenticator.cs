namespace Norvatec.Framework.IO.Http.OAuth;

/// <summary>
/// AuthorizeAsync returns a nullable token, so callers must check the result rather than assume
/// sign-in succeeded; HasToken is synchronous and returns a plain bool.
/// </summary>
public interface IOAuthAuthenticator
{
    /// <summary>
    /// Authorizes the user
    /// </summary>
    /// <param name="cancellationToken">The authorization cancellationToken</param>
    Task<OAuthToken?> AuthorizeAsync(CancellationToken cancellationToken);
    /// <summary>
    /// Logs out the user
    /// </summary>
    /// <param name="cancellationToken">The logout cancellationToken</param>
    Task LogoutAsync(CancellationToken cancellationToken);
    /// <summary>
    /// Gets a <see cref="bool"/> value determining if the user is authenticated.
    /// </summary>
    bool HasToken();

    /// <summary>
    /// Refreshes the Token if the access token is expired
    /// </summary>
    /// <param name="cancellationToken">the refresh cancellationToken</param>
    Task RefreshTokenIfNeededAsync(CancellationToken cancellationToken = default);
}
