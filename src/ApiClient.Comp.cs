using System.Threading.Tasks;

internal partial class LicenseClient
{
    public Task<string> FetchTokenAsync(string url) => GetAsync(url);
}
