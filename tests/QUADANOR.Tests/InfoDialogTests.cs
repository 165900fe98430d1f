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
            string file = writeSwmx(new float[] { 1, 2, 3 }, new float[] { 10, 15, 20 }, new float[] { 5, 7, 9 });
            try
            {
                CSWTController controller = new CSWTController(file);
                // 孔信息对话框确定时写入的两个斜距参数，随后主窗口重算修正时间
                controller.SwtData.Config.TvsDistance = 2.0f;
                controller.SwtData.Config.TvsHeight = 0.5f;
                controller.CalPointsAdjTime();

                float[] sTimes = { 10, 15, 20 }, pTimes = { 5, 7, 9 };
                for (int i = 0; i < 3; i++)
                {
                    double h = (i + 1) + 0.5;
                    double factor = h / Math.Sqrt(2.0 * 2.0 + h * h);
                    Assert.Equal(sTimes[i] * factor, controller.SwtData.Points[i].SwAdjTime, 3);
                    Assert.Equal(pTimes[i] * factor, controller.SwtData.Points[i].PwAdjTime, 3);
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void CloudDeviceNumberIsSavedAndReadBack()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".json");
            try
            {
                CSwtArgs args = new CSwtArgs();
                args.CloudDevNo = "SWT-0042";
                new CSwtConfig(path).SaveSysArgs(args);

                CSwtArgs readBack = JsonHelp.DeserializeObject<CSwtArgs>(File.ReadAllText(path));
                Assert.Equal("SWT-0042", readBack.CloudDevNo);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Theory]
        [InlineData("1.0.0.0", "1.0.0.0", true)]
        [InlineData("1.0.0.0", "1.0.1.0", false)]
        [InlineData("1.2.0.0", "1.10.0.0", false)]
        [InlineData("2.0.0.0", "1.9.9.9", true)]
        public void VersionComparisonIsNumeric(string local, string server, bool isNewest)
        {
            Assert.Equal(isNewest, QUADANORGlobal.VersionComparison(local, server));
        }

        [Fact]
        public void UpdateCheckAgainstStandInServer()
        {
            string local = typeof(CSWTController).Assembly.GetName().Version.ToString();
            string oldUrl = ServiceAPI.ServerUrl;
            try
            {
                // 较新版本：主窗口显示下载对话框
                int port = freePort();
                ServiceAPI.ServerUrl = "http://127.0.0.1:" + port + "/";
                using (HttpListener server = startServer(port, "9.0.0.0"))
                {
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
                    try { ctx = listener.GetContext(); }
                    catch (Exception) { return; }
                    byte[] body = Encoding.UTF8.GetBytes("{\"Version\":\"" + version + "\",\"FileName\":\"QUADANOR-" + version + ".txt\"}");
                    if (ctx.Request.Url.AbsolutePath != "/version.json")
                    {
                        ctx.Response.StatusCode = 404;
                        body = new byte[0];
                    }
                    ctx.Response.ContentLength64 = body.Length;
                    ctx.Response.OutputStream.Write(body, 0, body.Length);
                    ctx.Response.Close();
                }
            });
            return listener;
        }

        /// <summary>
        /// 手写一个最小的 .SWMX：每个深度一个测点，两层土，每通道 8 个采样点
        /// </summary>
        private static string writeSwmx(float[] depths, float[] sTimes, float[] pTimes)
        {
            const int sampleLen = 8;
            string dev = "<devCfg><triggerSensorType>0</triggerSensorType><triggerChn>0</triggerChn><triggerLevel>1</triggerLevel>"
                + "<X><triggerSensorType>1</triggerSensorType><zoom>1</zoom><lowPass>0</lowPass><highPass>0</highPass></X>"
                + "<Y><triggerSensorType>2</triggerSensorType><zoom>1</zoom><lowPass>0</lowPass><highPass>0</highPass></Y>"
                + "<Z><triggerSensorType>3</triggerSensorType><zoom>1</zoom><lowPass>0</lowPass><highPass>0</highPass></Z></devCfg>";
            StringBuilder sb = new StringBuilder();
            sb.Append("<swt><fileInfo><fileType>SWMX</fileType><fileVer>0x00000001</fileVer><pointCount>" + depths.Length
                + "</pointCount><soilCount>2</soilCount><sampleLen>" + sampleLen + "</sampleLen></fileInfo>");
            sb.Append("<jobCfg><prjCfg><prjName>P</prjName><testCom>C</testCom><tester>T</tester><testTime>2024-05-01</testTime></prjCfg>");
            sb.Append("<holeCfg><holeNo>ZK1</holeNo><depth>" + depths[depths.Length - 1] + "</depth></holeCfg>");
            sb.Append(dev);
            sb.Append("<startDepth>1</startDepth><pointGap>1</pointGap><tvsDistance>0</tvsDistance><tvsHeight>0</tvsHeight>"
                + "<testType>0</testType><sampleLength>" + sampleLen + "</sampleLength><sSampleInterval>0.1</sSampleInterval>"
                + "<sDelay>0</sDelay><pSampleInterval>0.1</pSampleInterval><pDelay>0</pDelay><maxVelocity>1000</maxVelocity>"
                + "<soilType>1</soilType></jobCfg>");
            float mid = depths[depths.Length - 1] / 2, end = depths[depths.Length - 1];
            sb.Append("<soils>");
            sb.Append(soil("A", 0, mid, 100));
            sb.Append(soil("B", mid, end, 200));
            sb.Append("</soils><points>");
            string channel = Convert.ToBase64String(new byte[sampleLen * 4]);
            for (int i = 0; i < depths.Length; i++)
            {
                sb.Append("<point>" + dev + "<index>" + i + "</index><soilLayer>0</soilLayer><depth>" + depths[i] + "</depth>"
                    + "<sTime>" + sTimes[i] + "</sTime><sAdjTime>0</sAdjTime><sDelayTime>0</sDelayTime><sSpeed>0</sSpeed>"
                    + "<pTime>" + pTimes[i] + "</pTime><pAdjTime>0</pAdjTime><pDelayTime>0</pDelayTime><pSpeed>0</pSpeed>");
                for (int c = 0; c < 9; c++)
                {
                    sb.Append("<data>" + channel + "</data>");
                }
                sb.Append("</point>");
            }
            sb.Append("</points></swt>");
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".SWMX");
            File.WriteAllText(path, sb.ToString());
            return path;
        }

        private static string soil(string name, float start, float end, float speed)
        {
            return "<soil><soilName>" + name + "</soilName><startDepth>" + start + "</startDepth><endDepth>" + end
                + "</endDepth><thick>" + (end - start) + "</thick><capacity>1.8</capacity><sSpeed>" + speed
                + "</sSpeed><pSpeed>" + (speed * 2) + "</pSpeed><isCal>0</isCal><isCustom>0</isCustom>"
                + "<sketchFilename></sketchFilename><desc></desc><ecoef>0</ecoef><gcoef>0</gcoef><vcoef>0</vcoef></soil>";
        }
    }
}
