/*
 * Tests the logic behind the information dialogs without opening them. It covers the
 * slant-distance correction of measured times, saving and reloading the cloud device number,
 * numeric version comparison, and the update query. The update test changes the static
 * ServiceAPI.ServerUrl and restores it in finally, so later tests see the original address. Each
 * HTTP server runs on a port chosen by freePort. startServer answers only /version.json, with JSON
 * built from the version it is given.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using Xunit;

namespace WelsaRia.Tests
{
    /// <summary>
    /// 信息对话框背后的逻辑：孔信息修改后的修正时间、云设备编号的保存、版本比较与更新查询
    /// </summary>
    public class InfoDialogTests
    {
        [Fact]
        public void HoleInfoChangeRecomputesCorrectedTimes()
        {
            CSWTController controller = new CSWTController(TestFiles.WriteXml(Path.Combine(TestFiles.NewDir(), "hole.SWMX")));
            // 孔信息对话框确定时写入的两个斜距参数，随后主窗口重算修正时间
            controller.SwtData.Config.TvsDistance = 2.0f;
            controller.SwtData.Config.TvsHeight = 0.5f;
            // Must run after both config values are set, because it recomputes every point's
            // adjusted S and P times from them.
            controller.CalPointsAdjTime();

            for (int i = 0; i < TestFiles.PointCount; i++)
            {
                // h is depth plus TvsHeight, and the factor is h over the slant length
                // sqrt(TvsDistance² + h²); for a point at 1.5 m, h = 2.0 and the factor is 2 /
                // sqrt(8) ≈ 0.707.
                double h = TestFiles.Depth(i) + 0.5;
                double factor = h / Math.Sqrt(2.0 * 2.0 + h * h);
                // The last argument compares to three decimal places.
                Assert.Equal(TestFiles.SwTime(i) * factor, controller.SwtData.Points[i].SwAdjTime, 3);
                Assert.Equal(TestFiles.PwTime(i) * factor, controller.SwtData.Points[i].PwAdjTime, 3);
            }
        }

        [Fact]
        public void CloudDeviceNumberIsSavedAndReadBack()
        {
            string path = Path.Combine(TestFiles.NewDir(), "sys.json");
            CSwtArgs args = new CSwtArgs();
            args.CloudDevNo = "SWT-0042";
            // SaveSysArgs writes to the path given to the CSwtConfig constructor; reading it back
            // with JsonHelp checks what actually ended up in the file.
            new CSwtConfig(path).SaveSysArgs(args);

            CSwtArgs readBack = JsonHelp.DeserializeObject<CSwtArgs>(File.ReadAllText(path));
            Assert.Equal("SWT-0042", readBack.CloudDevNo);
        }

        /// <summary>
        /// 各段按数字比较：1.10 比 1.2 新（按字符串比较会反过来）
        /// </summary>
        [Fact]
        public void VersionComparisonIsNumeric()
        {
            Assert.False(QUADANORGlobal.VersionComparison("1.2.0.0", "1.10.0.0"));
        }

        [Fact]
        public void UpdateCheckAgainstStandInServer()
        {
            // The local version is the assembly version of the program that holds CSWTController.
            string local = typeof(CSWTController).Assembly.GetName().Version.ToString();
            string oldUrl = ServiceAPI.ServerUrl;
            try
            {
                // 较新版本：主窗口显示下载对话框
                int port = freePort();
                ServiceAPI.ServerUrl = "http://127.0.0.1:" + port + "/";
                using (HttpListener server = startServer(port, "9.0.0.0"))
                {
                    // The listener serves content only at /version.json, so these values come back
                    // only if GetNewestVersion requests that path under ServerUrl.
                    SoftVersion newer = ServiceAPI.GetNewestVersion();
                    Assert.Equal("9.0.0.0", newer.Version);
                    Assert.Equal("QUADANOR-9.0.0.0.txt", newer.FileName);
                    Assert.False(QUADANORGlobal.VersionComparison(local, newer.Version.Trim()));
                }

                // 相同版本：主窗口提示已是最新版本
                port = freePort();
                ServiceAPI.ServerUrl = "http://127.0.0.1:" + port + "/";
                using (HttpListener server = startServer(port, local))
                {
                    SoftVersion same = ServiceAPI.GetNewestVersion();
                    // With equal versions the comparison returns true.
                    Assert.True(QUADANORGlobal.VersionComparison(local, same.Version.Trim()));
                }

                // 无法访问：返回 null，主窗口提示查询失败
                ServiceAPI.ServerUrl = "http://127.0.0.1:" + freePort() + "/";
                Assert.Null(ServiceAPI.GetNewestVersion());
            }
            finally
            {
                ServiceAPI.ServerUrl = oldUrl;
            }
        }

        /// <summary>
        /// Port 0 lets the system pick an unused loopback port; the listener is stopped before
        /// returning, so the caller can bind that port.
        /// </summary>
        private static int freePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>
        /// 更新服务器的替身：只回答 version.json
        /// </summary>
        private static HttpListener startServer(int port, string version)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Task.Run(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    // GetContext blocks until a request arrives; once the using block disposes the
                    // listener, it throws and the background loop ends.
                    try { ctx = listener.GetContext(); }
                    catch (Exception) { return; }
                    byte[] body = Encoding.UTF8.GetBytes("{\"Version\":\"" + version + "\",\"FileName\":\"QUADANOR-" + version + ".txt\"}");
                    if (ctx.Request.Url.AbsolutePath != "/version.json")
                    {
                        ctx.Response.StatusCode = 404;
                        body = new byte[0];
                    }
                    // The length is set before writing, and Close sends the response, including
                    // the empty 404 body.
                    ctx.Response.ContentLength64 = body.Length;
                    ctx.Response.OutputStream.Write(body, 0, body.Length);
                    ctx.Response.Close();
                }
            });
            return listener;
        }
    }
}
