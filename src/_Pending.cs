// TEMPORARY compile skeletons; each class is replaced by its real file as the helpers deliver them.
using System.Windows.Forms;
namespace WelsaRia
{
    public class CSWTFrmEditHoleInfo : Form { public CSWTFrmEditHoleInfo(CSWTController c) { } }
    public class CSWTFrmEditPrjInfo : Form { public CSWTFrmEditPrjInfo(ref object c) { } }
    public class CSWTFrmSampleInfo : Form { public CSWTFrmSampleInfo(CSWTController c) { } }
    public class SWTFrmSeSpeed : Form { public float m_SeDepth, m_SeSpeed; public string m_LandType; public SWTFrmSeSpeed(ref object c, ref SWTPointWave p) { } }
    public class CSWTFrmHelp : Form { }
    public class SoftVersion { public string Version; }
    public class ServiceAPI { public static SoftVersion GetNewestVersion() { return null; } }
    public class SollaRioVersion : Form { public SollaRioVersion(SoftVersion v) { } }
    public class QUADANORFrmCloud : Form { public string DevNo; }
    public class CSwtArgs { public string CloudDevNo; }
    public class CSwtConfig { public CSwtConfig(string p) { } public void SaveSysArgs(CSwtArgs a) { } }
    public class CSwtGlobal { public static string ConfigPath; }
}
