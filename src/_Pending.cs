// TEMPORARY compile skeletons; each class is replaced by its real file as the helpers deliver them.
using System.Windows.Forms;
namespace WelsaRia
{
    public class CSWTFrmCleanWave : Form { public int m_Index; public CSWTFrmCleanWave(string a, string b, CSWTController c, float t) { } }
    public class SWTFrmSysConfig : Form { public SWTFrmSysConfig(ref object c) { } public void setIATime(float f) { } }
    public class SWTFrmFilter : Form { public int m_filterType, m_lowPassFreq, m_highPassFreq; }
    public class SWTFrmPointEdit : Form { public float m_sampleInterval, m_sampleDelay; public SWTFrmPointEdit(float a, float b, float c) { } }
    public class CSWTFrmPointSpeedEdit : Form { public CSWTFrmPointSpeedEdit(ref object a, ref object b) { } }
    public class CSWTFrmPrint : Form
    {
        public CSWTFrmPrint(CSWTController c) { }
        public void PrintFunc(bool p) { }
        public void exportBmp(string f) { } public void exportEmf(string f) { } public void exportCAD(string f) { }
        public void exportExcel(string f) { } public void exportWord(string f) { } public void exportWord1(string f) { }
        public void exportWord2(string f) { } public void exportWord4(string f) { }
    }
}
