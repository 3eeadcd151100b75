/*
 * Each test gets its own server process on a free port, and requests are routed through it as the
 * default web proxy. The tests check a successful update end to end, and that a missing or
 * unreadable download leaves the results untouched in memory and on disk.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Program;
using Xunit;

namespace F1.Tests
{
  // Runs stubs/updateserver.py on a free port and sends the program's requests to it as their proxy.
  public class UpdateTests : IDisposable
  {
    private readonly Process server;
    /// <summary>
    /// Keeps the proxy in place before the test so Dispose can restore it.
    /// </summary>
    private readonly IWebProxy proxy = WebRequest.DefaultWebProxy;

    public UpdateTests()
    {
      // Binding port 0 lets the system pick a free port, which is released at once for the server
      // to use.
      TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
      listener.Start();
      int port = ((IPEndPoint)listener.LocalEndpoint).Port;
      listener.Stop();
      server = Process.Start(new ProcessStartInfo("python3",
        "\"" + Path.Combine(Path.GetDirectoryName(Path.GetDirectoryName(Fixture.StubResults)), "updateserver.py") + "\" " + port)
        { UseShellExecute = false });
      // Waits up to 50 × 100 ms for the server to accept connections.
      for (int i = 0; i < 50 && !Listening(port); i++)
        System.Threading.Thread.Sleep(100);
      WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
    }

    private static bool Listening(int port)
    {
      try
      {
        // A successful connect means the port is listening; a refused one throws SocketException.
        using (new TcpClient("127.0.0.1", port))
          return true;
      }
      catch (SocketException)
      {
        return false;
      }
    }

    public void Dispose()
    {
      server.Kill();
      WebRequest.DefaultWebProxy = proxy;
    }

    [Fact]
    public void UpdateDownloadsTheResultsAndTheStandingsFollow()
    {
      MainForm form = Fixture.Start();
      Fixture.Choose(form, 5);

      // The update shows its report in the panel and changes both the shared ResultData and the
      // file a new ResultData reads.
      Assert.Equal("Results updated for 3 races.", Fixture.PanelText(form));
      Assert.Equal(45, Common.Instance.ResultData.DriverPoints(4));
      Assert.Equal(45, new ResultData().DriverPoints(4));
      Assert.Equal("http://www.raceupdates.example/download/F1_2012.cab", Fixture.OpenedUrl(() => form.Menu.MenuItems[1].PerformClick()));
    }

    [Fact]
    public void FailedOrUnreadableDownloadKeepsTheResults()
    {
      Fixture.Start();
      ResultData results = Common.Instance.ResultData;
      // Stores driver 7 at results[0, 0], so each failure below can be shown not to overwrite it.
      results.SetResult(1, 1, 7);

      // A missing file on the server comes back as a report that names the 404, not as an
      // exception.
      string report = results.DownloadFile("http://www.raceupdates.example/download/F1_2099.dat");
      Assert.StartsWith("Update failed: ", report);
      Assert.Contains("404", report);

      string file = Path.GetTempFileName();
      // The file is fetched through its file URI and is rejected as not holding the season's
      // results.
      File.WriteAllText(file, "4,3,1\n");
      Assert.Equal("Update failed: the file does not hold the season's results.", results.DownloadFile(new Uri(file).AbsoluteUri));
      File.Delete(file);

      // Both the in-memory results and the file on disk still hold driver 7.
      Assert.Equal(7, results.results[0, 0]);
      Assert.Equal(7, new ResultData().results[0, 0]);
    }
  }
}
