using System.Collections.Generic;


namespace WelsaRia
{
    public partial class CSWTReport
    {
        #region 属性

        public CReportLayoutArgs LayoutArgs;

        #endregion

        #region 字段

        private int _curPageIndex;
        private int _pageCount;
        /// <summary>
        /// Holds one entry per report page in output order, compared against CSWTReportPageSeq to
        /// choose each page's section.
        /// </summary>
        private List<int> _dataSeq;
        private CSWTController _controller;

        private float _dpi;
        /// <summary>
        /// Multiplier applied to font-based row heights and picture sizes in every section.
        /// </summary>
        public float _factor7;

        #endregion
    }
}
