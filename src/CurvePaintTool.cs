using System.Windows.Forms;

namespace WelsaRia
{
    #region 鼠标位置信息
    /// <summary>
    /// 鼠标位置信息
    /// </summary>
    public struct MousePosInfo
    {
        /// <summary>
        /// X:所在层
        /// </summary>
        public int X;
        /// <summary>
        /// Y:所在点
        /// </summary>
        public int Y;
        /// <summary>
        /// 所在层序号
        /// </summary>
        public int LayerIndex;
        /// <summary>
        /// 实际深度
        /// </summary>
        public float Depth;
    }
    #endregion

    #region 图像信息
    /// <summary>
    /// 图像信息
    /// </summary>
    public struct SCurveImageInfo
    {
        /// <summary>
        /// 图像名称
        /// </summary>
        public string ImageName;
        /// <summary>
        /// 宽度
        /// </summary>
        public int Width;
        /// <summary>
        /// 高度
        /// </summary>
        public int Height;
    }
    #endregion
}
