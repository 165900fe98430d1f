/*
 * Holds the identifying header strings of an anchor test file; each starts as an empty string and
 * the class is marked serializable.
 */
using System;

namespace WelsaRia
{
    [Serializable]
    public class CAntFileInfo
    {
        public string FileType = "";        //"ANT"（锚杆）或"ANM"（锚索）
        public string FileVer = "";         //"1.0"
        public string SoftName = "";        //"SWT"
        public string SoftVersion = "";     //"V2.3
        public string FpgaVersion = "";     //"V2.3"
    }
}
