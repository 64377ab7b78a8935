/*
 * HTTP contract for GET as text or as a typed object, typed POST, and byte download; POST and
 * download take optional headers and cancellation.
 */
namespace Norvatec.Framework.IO.Http;

public interface IFmrteHttpClient
{
    Task<string> GetAsync(string uri);
    Task<T?> GetAsync<T>(string uri);
    Task<TResponse?> PostAsync<TResponse>(string uri, string bodyContent, string contentType, Dictionary<string, string>? headers = null, CancellationToken cancellationToken = default);
    Task<byte[]> DownloadAsync(string uri, Dictionary<string, string>? headers = null, CancellationToken cancellationToken = default);
}
