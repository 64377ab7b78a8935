// Stand-in for the editor's web site (outside code that cannot be had), in front of the licence
// server's stand-in on the same HTTP handler chain: a GET of one of the site's version pages
// (www.editor-site.example/<page>) is answered from version-pages.txt beside the program (copied from
// stubs/EditorSite/, where the user edits it; it is read again on every request). Every other
// request, and so every licence request, goes on to the inner handler (the licence server's
// stand-in, which refuses it). A page that the file does not list is not found.
using System.Net;
using System.Net.Http;
using System.Text;

namespace EditorSite
{
    public sealed class EditorSiteStandIn : DelegatingHandler
    {
        public const string Host = "www.editor-site.example";

        public const string PagesFileName = "version-pages.txt";

        public EditorSiteStandIn(HttpMessageHandler inner)
            : base(inner)
        {
        }

        /// <summary>
        /// The file the pages are read from: version-pages.txt in EditorSite/ beside the program.
        /// </summary>
        public static string PagesFile => Path.Combine(AppContext.BaseDirectory, "EditorSite", PagesFileName);

        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            Uri uri = request.RequestUri;
            if (request.Method != HttpMethod.Get || uri is null || !string.Equals(uri.Host, Host, StringComparison.OrdinalIgnoreCase))
            {
                return base.SendAsync(request, cancellationToken);
            }

            string page = uri.AbsolutePath.TrimStart('/');
            string text = ReadPage(page);
            var response = text is null
                ? new HttpResponseMessage(HttpStatusCode.NotFound) { Content = new StringContent("Not found", Encoding.UTF8, "text/plain") }
                : new HttpResponseMessage(HttpStatusCode.OK) { Content = new StringContent(text, Encoding.UTF8, "text/html") };
            response.RequestMessage = request;
            return Task.FromResult(response);
        }

        private static string ReadPage(string page)
        {
            if (!File.Exists(PagesFile))
            {
                return null;
            }

            foreach (string line in File.ReadAllLines(PagesFile))
            {
                string entry = line.Trim();
                if (entry.Length == 0 || entry.StartsWith("#"))
                {
                    continue;
                }

                string[] parts = entry.Split((char[])null, 2, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 2 && string.Equals(parts[0], page, StringComparison.OrdinalIgnoreCase))
                {
                    return parts[1];
                }
            }

            return null;
        }
    }
}
