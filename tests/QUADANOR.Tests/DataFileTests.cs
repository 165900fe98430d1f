using System.IO;
using Xunit;

namespace WelsaRia.Tests
{
    public class DataFileTests
    {
        [Fact]
        public void OpensHandMadeSwtAsTheMainWindowDoes()
        {
            string path = TestFiles.WriteBinary(Path.Combine(TestFiles.NewDir(), "hole.SWT"));
            var ctl = new CSWTController(path);

            Assert.NotNull(ctl.SwtData);
            Assert.Equal(EFileType.SWT, ctl.SwtData.FileType);
            Assert.Equal(5, ctl.PointsCount);
            for (int i = 0; i < 5; i++)
            {
                CSWTPointData p = ctl.SwtData.Points[i];
                Assert.Equal(i + 1f, p.Depth);
                Assert.Equal(TestFiles.SwTime(i), p.SwTime, 4);
                Assert.Equal(TestFiles.PwTime(i), p.PwTime, 4);
                Assert.Equal(TestFiles.Sample(i, 0, TestFiles.Arrival[i] + 5), p.Data[0][TestFiles.Arrival[i] + 5]);
            }
            Assert.Equal(2, ctl.SoilCount);
            Assert.Equal(2.5f, ctl.SwtData.Soils.Data[0].Param.EndDepth);
            Assert.Equal("粉质黏土", ctl.SwtData.Soils.Data[0].Param.Name);
            Assert.Equal(TestFiles.PrjName, ctl.SwtData.Config.JobInfo.PrjName);
        }
    }
}
