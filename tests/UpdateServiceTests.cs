/*
 * Starts a Python stub service on a free loopback port and points the generated SOAP client at it.
 * The first update check is retried until the stub accepts connections, then every field of the
 * returned release is checked and an unknown product id must raise a SOAP fault.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Web.Services.Protocols;
using PowerSwitch.CaltaLixSVC;
using Xunit;

namespace PowerSwitch.Tests
{
    public class UpdateServiceTests
    {
        [Fact]
        public void UpdateCheckAnswersFromTheReleasesFileAndFaultsForAnUnknownProduct()
        {
            // Port 0 lets the OS choose a free port, which is read back and released so the stub
            // can bind it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            using (Process service = Process.Start("python3", "\"" + Path.Combine(TestEnvironment.Stubs, "update-service.py") + "\" " + port))
            {
                try
                {
                    CaltaLixServices client = new CaltaLixServices { Url = "http://127.0.0.1:" + port + "/Service.asmx" };
                    ProductDetails release = null;
                    // The filter retries connection failures while attempt is 0 to 49, sleeping
                    // 100 ms each time, so roughly five seconds; the failure at attempt 50 escapes
                    // and fails the test.
                    for (int attempt = 0; release == null; attempt++)
                    {
                        try
                        {
                            release = client.UpdateCheck(3);
                        }
                        catch (WebException) when (attempt < 50)
                        {
                            System.Threading.Thread.Sleep(100);
                        }
                    }
                    Assert.Equal("4600", release.VersionID);
                    Assert.Equal("4.6", release.VersionString);
                    Assert.Equal("1.2 MB", release.Size);
                    Assert.Equal("Quick Switch for any plan#Battery wear shown on the Battery tab#Fixes", release.Detail);
                    Assert.Equal("2026-11-20", release.ReleaseDate);
                    Assert.Throws<SoapException>(() => client.UpdateCheck(42));
                }
                finally
                {
                    // Runs even when an assertion throws, so the stub never outlives the test.
                    service.Kill();
                }
            }
        }
    }
}
