/*
 * Test harness that copies the built site to a temp folder, writes the requested appSettings into
 * its web.config, and starts it through start.sh on a free loopback port. Requests go through Get,
 * which retries until the server answers. Dispose stops the host and deletes the copy.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace Program.Tests;

// A copy of the built site with the given appSettings (key, value, ...), served by start.sh on a free loopback port.
public class Site : IDisposable
{
    const string Page = "MF/OrderEntry.aspx";
    readonly string dir = Path.Combine(Path.GetTempPath(), "site-" + Guid.NewGuid());
    readonly HttpClient http = new();
    readonly Process host;

    public Site(params string[] settings)
    {
        string repo = AppContext.BaseDirectory;
        // Walks up from the test binary folder to the first folder holding start.sh.
        while (!File.Exists(Path.Combine(repo, "start.sh")))
            repo = Path.GetDirectoryName(repo)!;
        // Each instance gets its own copy, so editing web.config cannot affect other sites.
        Process.Start("cp", ["-r", Path.Combine(repo, "src"), dir]).WaitForExit();
        string configPath = Path.Combine(dir, "web.config");
        var config = XDocument.Load(configPath);
        for (int i = 0; i < settings.Length; i += 2)
            config.Descendants("add").Single(a => (string?)a.Attribute("key") == settings[i]).SetAttributeValue("value", settings[i + 1]);
        config.Save(configPath);
        // Port 0 lets the OS pick a free port, which is released before start.sh binds it.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        http.BaseAddress = new Uri($"http://127.0.0.1:{port}/");
        host = Process.Start("bash", [Path.Combine(repo, "start.sh"), dir, port.ToString()]);
    }

    // Waits while nginx or Mono are still starting.
    public async Task<HttpResponseMessage> Get(string path = Page)
    {
        // Retries every 500 ms for up to 90 seconds. A 502 or a refused connection means the
        // backend is not up yet. After the deadline the 502 is returned or the exception escapes.
        for (var until = DateTime.Now.AddSeconds(90); ; await Task.Delay(500))
        {
            try
            {
                var response = await http.GetAsync(path);
                if (response.StatusCode != HttpStatusCode.BadGateway || DateTime.Now > until)
                    return response;
            }
            catch (HttpRequestException) when (DateTime.Now < until)
            {
            }
        }
    }

    public async Task<string> Html() => await (await Get()).Content.ReadAsStringAsync();

    public async Task<string> PostBack(string html)
    {
        // Only the two hidden state fields are posted, so no control event fires. A missing field
        // is sent as empty.
        var form = new FormUrlEncodedContent(new[] { "__VIEWSTATE", "__EVENTVALIDATION" }.ToDictionary(
            name => name, name => Regex.Match(html, $"id=\"{name}\" value=\"([^\"]*)\"").Groups[1].Value));
        return await (await http.PostAsync(Page, form)).Content.ReadAsStringAsync();
    }

    // The start tag of a control of the order-entry form.
    public static string Tag(string html, string id) => Regex.Match(html, $"<[^>]* id=\"ucOrderEntry_{id}\"[^>]*>").Value;

    // A drop-down's items as "value=text,...".
    public static string Options(string html, string id) => string.Join(",",
        Regex.Matches(Regex.Match(html, $"id=\"ucOrderEntry_{id}\">(.*?)</select>", RegexOptions.Singleline).Groups[1].Value,
            "value=\"([^\"]*)\">([^<]*)<").Select(m => m.Groups[1].Value + "=" + m.Groups[2].Value));

    public void Dispose()
    {
        // Kills the bash process started by start.sh, then waits for it before deleting the folder
        // it serves from.
        Process.Start("kill", [host.Id.ToString()]).WaitForExit();
        host.WaitForExit();
        http.Dispose();
        Directory.Delete(dir, true);
    }
}

/// <summary>
/// Site with no overridden settings, used as the shared class fixture.
/// </summary>
public class DefaultSite : Site
{
}
