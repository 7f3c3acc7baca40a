/*
 * Launches the REST server once per test run as a child dotnet process on a free loopback port. It
 * waits until the server answers HTTP and only then sets FENSATIX_API_URL, so the client's HTTP
 * setup reads the right address. Construction goes through a Lazy, so Till and ServerFixture reach
 * the same single instance whichever touches it first. ServerFixture makes every test in the
 * "Server" collection start the server before it runs.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace MelveRo.Tests.Support
{
    /// <summary>
    /// Starts the stand-in REST server (stubs/FensatixApi, built with the solution) once for the test run,
    /// on a free loopback port, and points FENSATIX_API_URL at it before anything touches ApiClientProvider.
    /// </summary>
    public sealed class StandInServer
    {
        /// <summary>
        /// Lazy&lt;T&gt; is thread-safe by default, so two callers at once still start only one
        /// process.
        /// </summary>
        private static readonly Lazy<StandInServer> _instance = new(() => new StandInServer());
        private readonly Process _process;

        public static StandInServer Instance => _instance.Value;

        public string BaseUrl { get; }

        private StandInServer()
        {
            // Port 0 makes the OS pick a free port. The listener is stopped straight away so that
            // the server can bind that port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            BaseUrl = $"http://127.0.0.1:{port}";

            string root = AppDomain.CurrentDomain.BaseDirectory;
            // The search walks up from the test's output folder until it finds the solution file,
            // and builds the server's DLL path from there.
            while (!File.Exists(Path.Combine(root, "MelveRo.sln")))
                root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar))!;
            string dll = Path.Combine(root, "stubs", "FensatixApi", "bin", "Debug", "net10.0", "FensatixApi.dll");

            var start = new ProcessStartInfo("dotnet", $"\"{dll}\" --urls {BaseUrl} --ExitWithInput true")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                RedirectStandardInput = true,
            };
            // The child process does not inherit any FENSATIX_API_URL set in this process.
            start.EnvironmentVariables.Remove("FENSATIX_API_URL");
            _process = Process.Start(start)!;
            // Both output streams are read asynchronously and thrown away, so that full pipe
            // buffers cannot block the server's writes.
            _process.OutputDataReceived += (_, _) => { };
            _process.ErrorDataReceived += (_, _) => { };
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
            // The server is killed when the test process exits. Any error, such as the process
            // having already ended, is ignored.
            AppDomain.CurrentDomain.ProcessExit += (_, _) => { try { _process.Kill(); } catch { } };

            using var probe = new HttpClient();
            var until = DateTime.Now.AddSeconds(60);
            while (true)
            {
                try
                {
                    // Any HTTP response, even an error status, means the server is up; only a
                    // failed connection leads to a retry.
                    probe.GetAsync(BaseUrl + "/api/wrxsettings").GetAwaiter().GetResult();
                    break;
                }
                catch (HttpRequestException) when (DateTime.Now < until && !_process.HasExited)
                {
                    Thread.Sleep(250);
                }
            }
            Environment.SetEnvironmentVariable("FENSATIX_API_URL", BaseUrl);
        }
    }

    /// <summary>Tests that talk to the stand-in server share its data and the client's static caches, so they run one at a time.</summary>
    [CollectionDefinition("Server")]
    public class ServerCollection : ICollectionFixture<ServerFixture> { }

    public class ServerFixture
    {
        /// <summary>
        /// Touching Instance starts the server before the collection's first test.
        /// </summary>
        public ServerFixture() => _ = StandInServer.Instance;
    }
}
