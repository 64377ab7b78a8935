using System.Threading.Tasks;

internal partial interface IActivationClient
{
    /// <summary>
    /// The text that the server returns for a GET of the url (the update check reads the latest
    /// version from it); an empty string when the answer is not a success.
    /// </summary>
    Task<string> FetchTokenAsync(string url);
}
