// Stand-in for the editor's sign-in service (outside code that cannot be had): the account server
// (OAuth sign-in, user info, licences), its downloads and the store of the signed-in user's profile,
// as the user account (UserAccountViewModel) takes them. It knows no account: nobody is ever signed
// in, a sign-in is refused, the account server answers nothing, and no profile is kept, so the user
// account shows its signed-out state. It holds no licence and activates nothing.
//
// It implements the program's interfaces, so it is compiled into the program
// (src/DordaNix.csproj links this folder; stubs/Stubs.csproj leaves it out).
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Norvatec.Framework.IO.Http;
using Norvatec.Framework.IO.Http.API;
using Norvatec.Framework.IO.Http.API.Models;
using Norvatec.Framework.IO.Http.OAuth;
using Norvatec.Framework.IO.Storage;
using Norvatec.Mvvm.ViewModels.User;

namespace SignIn
{
    public sealed class SignInServiceStandIn : IOAuthAuthenticator, IFmrteApiClient, IFmrteHttpClient, ISecureStorage<UserProfileViewModel>
    {
        private const string Refusal = "No account is known to this sign-in service.";

        public static SignInServiceStandIn Instance { get; } = new SignInServiceStandIn();

        // The sign-in (OAuth).
        public Task<OAuthToken> AuthorizeAsync(CancellationToken cancellationToken) => Task.FromException<OAuthToken>(new UnauthorizedAccessException(Refusal));

        public Task LogoutAsync(CancellationToken cancellationToken) => Task.CompletedTask;

        public bool HasToken() => false;

        public Task RefreshTokenIfNeededAsync(CancellationToken cancellationToken) => Task.CompletedTask;

        // The account server.
        public Task<List<LicenseInfo>> GetLicensesAsync() => Task.FromException<List<LicenseInfo>>(new UnauthorizedAccessException(Refusal));

        public Task<UserInfo> GetUserInfoAsync() => Task.FromException<UserInfo>(new UnauthorizedAccessException(Refusal));

        public Task<string> GetAsync(string uri) => Task.FromException<string>(Unauthorized());

        public Task<T> GetAsync<T>(string uri) => Task.FromException<T>(Unauthorized());

        public Task<TResponse> PostAsync<TResponse>(string uri, string bodyContent, string contentType, Dictionary<string, string> headers = null, CancellationToken cancellationToken = default) => Task.FromException<TResponse>(Unauthorized());

        public Task<byte[]> DownloadAsync(string uri, Dictionary<string, string> headers = null, CancellationToken cancellationToken = default) => Task.FromException<byte[]>(Unauthorized());

        // The signed-in user's profile: there is none to keep.
        public bool Save(UserProfileViewModel data) => false;

        public bool Delete() => true;

        public UserProfileViewModel Load() => null;

        public string Folder => Path.GetTempPath();

        private static HttpRequestException Unauthorized() => new HttpRequestException(Refusal, null, System.Net.HttpStatusCode.Unauthorized);
    }
}
