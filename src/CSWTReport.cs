/*
 * Exports the test report in two formats. ExportCAD builds a DXF drawing with netDxf. drawCadFrame
 * first lays out the frame, title row and column grid as fractions of the layout's ReportWidth
 * (fourteenths) and ReportHeight (twenty-thirds). drawCadLayers then fills the area below the
 * header with a stepped velocity profile, boundary lines, hatches, names and depths for each soil
 * layer, and the document is saved only after both steps. ExportExcel_Np builds an NPOI workbook
 * with a per-point sheet and a per-layer sheet, writes it and opens it. Both exports read their
 * data through _controller.SwtData, and the CAD export also reads LayoutArgs, so both fields must
 * be set before either export runs.
 */
using netDxf;
using netDxf.Entities;
using netDxf.Header;
using netDxf.Tables;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.POIFS.FileSystem;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace WelsaRia
{
    public partial class CSWTReport
    {
        /// <summary>
        /// Both CAD drawing methods read the report size from Layout and the wave toggles from
        /// DataVHistogram here, so this must be assigned before ExportCAD is called.
        /// </summary>
        public CReportLayoutArgs LayoutArgs;

        private PrintDocument _printDoc;
        private PrintPreviewDialog _printPrevDlg;
        private PrintDialog _printDlg;
        private PageSetupDialog _pageSetDlg;
        private PageSettings _pageSetting;
        private int _curPageIndex;
        private int _pageCount;

        private List<int> _dataSeq;
        /// <summary>
        /// Source of everything exported: SwtData (points, soil layers, job and hole info), the
        /// point and layer counts used as loop bounds, and SysConfig for the hatch pattern scale.
        /// </summary>
        private CSWTController _controller;

        private string _headerTextSuffix = "";

        private float _dpi = 96;   //每英寸点数

        #region CAD文件输出

        /// <summary>
        /// 导出CAD
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public bool ExportCAD(string filename)
        {
            // Any exception from drawing or saving, including an unassigned LayoutArgs or
            // controller or an unwritable path, is caught and reported only as false; unlike the
            // Excel export, no message is shown.
            try
            {
                // The frame is drawn before the layers, and both add entities to this one
                // document; it is saved only after both return, so a failure while drawing leaves
                // no file written.
                DxfDocument dxf = new DxfDocument();
                //设置图框
                //添加图框的线
                drawCadFrame(dxf);
                //画波速图
                drawCadLayers(dxf);
                //保存文件
                dxf.Save(filename);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Positions are given in DXF units as fractions of the report size, measured from
        /// rectStartX/rectStartY: columns in fourteenths of ReportWidth and rows in twenty-thirds
        /// of ReportHeight. For example, with a width of 1400 the column lines fall at 130, 260,
        /// 440, 830 and 960, plus 1180 in the title row only.
        /// </summary>
        private void drawCadFrame(DxfDocument dxf)
        {
            // A new text style is created on each call and passed to every MText here;
            // drawCadLayers creates its own with the same name and font.
            TextStyle textStyle = new TextStyle("Chinese text", "verdana.ttf");
            CSWTReportLayout layout = LayoutArgs.Layout;
            int reportWidth = layout.ReportWidth;
            int reportHeight = layout.ReportHeight;
            // Outer border: a closed four-vertex polyline from the origin corner to the origin
            // plus width and height.
            Polyline lineRect = new Polyline();
            lineRect.Vertexes.Add(new PolylineVertex(rectStartX, rectStartY, rectStartZ));
            lineRect.Vertexes.Add(new PolylineVertex(rectStartX + reportWidth, rectStartY, rectStartZ));
            lineRect.Vertexes.Add(new PolylineVertex(rectStartX + reportWidth, rectStartY + reportHeight, rectStartZ));
            lineRect.Vertexes.Add(new PolylineVertex(rectStartX, rectStartY + reportHeight, rectStartZ));
            lineRect.IsClosed = true;
            dxf.AddEntity(lineRect);


            //中间的内框水平线
            Polyline titleRowLine = new Polyline();
            // The title row is the top 1/23 of the height, between this line at 22/23 and the top
            // edge.
            titleRowLine.Vertexes.Add(new PolylineVertex(rectStartX, rectStartY + reportHeight * 22 / 23.0, rectStartZ));
            titleRowLine.Vertexes.Add(new PolylineVertex(rectStartX + reportWidth, rectStartY + reportHeight * 22 / 23.0, rectStartZ));
            dxf.AddEntity(titleRowLine);
            //编制 的上面的横线
            Polyline headerSplitLine = new Polyline();
            // Splits only the right-hand velocity column header (9.6/14 to the right edge) at
            // 21.2/23, halfway between 20.4/23 and 22/23, so the header title and the unit text
            // each get their own sub-row.
            headerSplitLine.Vertexes.Add(new PolylineVertex(rectStartX + reportWidth * 9.6 / 14, rectStartY + reportHeight * 21.2 / 23, rectStartZ));
            headerSplitLine.Vertexes.Add(new PolylineVertex(rectStartX + reportWidth, rectStartY + reportHeight * 21.2 / 23, rectStartZ));
            dxf.AddEntity(headerSplitLine);
            //说明那行的分隔线
            Polyline headerBottomLine = new Polyline();
            // The line at 20.4/23 closes the column header row. Everything below it, down to the
            // bottom edge, is the layer area that drawCadLayers fills, and its plot height is
            // chosen to end exactly on this line.
            headerBottomLine.Vertexes.Add(new PolylineVertex(rectStartX, rectStartY + reportHeight * 20.4 / 23, rectStartZ));
            headerBottomLine.Vertexes.Add(new PolylineVertex(rectStartX + reportWidth, rectStartY + reportHeight * 20.4 / 23, rectStartZ));
            dxf.AddEntity(headerBottomLine);

            //上面第一个竖的分隔线
            Polyline bottomDepthLeftLine = new Polyline();
            // The column lines at 1.3/14, 4.4/14 and 8.3/14 stop at the title row line (22/23).
            // The lines at 2.6/14 and 9.6/14 run the full height, so they also split the title
            // row.
            bottomDepthLeftLine.Vertexes.Add(new PolylineVertex(rectStartX + reportWidth * 1.3 / 14, rectStartY, rectStartZ));
            bottomDepthLeftLine.Vertexes.Add(new PolylineVertex(rectStartX + reportWidth * 1.3 / 14, rectStartY + reportHeight * 22 / 23.0, rectStartZ));
            dxf.AddEntity(bottomDepthLeftLine);

            //上面第二个竖的分隔线
            Polyline histogramLeftLine = new Polyline();
            // This line reaches the top edge, so in the title row it separates the label cell (0
            // to 2.6/14) from the project name cell.
            histogramLeftLine.Vertexes.Add(new PolylineVertex(rectStartX + reportWidth * 2.6 / 14, rectStartY, rectStartZ));
            histogramLeftLine.Vertexes.Add(new PolylineVertex(rectStartX + reportWidth * 2.6 / 14, rectStartY + reportHeight, rectStartZ));
            dxf.AddEntity(histogramLeftLine);

            //上面第三个竖的分隔线
            Polyline soilNameLeftLine = new Polyline();
            soilNameLeftLine.Vertexes.Add(new PolylineVertex(rectStartX + reportWidth * 4.4 / 14, rectStartY, rectStartZ));
            soilNameLeftLine.Vertexes.Add(new PolylineVertex(rectStartX + reportWidth * 4.4 / 14, rectStartY + reportHeight * 22 / 23.0, rectStartZ));
            dxf.AddEntity(soilNameLeftLine);

            Polyline depthLeftLine = new Polyline();
            depthLeftLine.Vertexes.Add(new PolylineVertex(rectStartX + reportWidth * 8.3 / 14, rectStartY, rectStartZ));
            depthLeftLine.Vertexes.Add(new PolylineVertex(rectStartX + reportWidth * 8.3 / 14, rectStartY + reportHeight * 22 / 23.0, rectStartZ));
            dxf.AddEntity(depthLeftLine);

            Polyline velocityLeftLine = new Polyline();
            velocityLeftLine.Vertexes.Add(new PolylineVertex(rectStartX + reportWidth * 9.6 / 14, rectStartY, rectStartZ));
            velocityLeftLine.Vertexes.Add(new PolylineVertex(rectStartX + reportWidth * 9.6 / 14, rectStartY + reportHeight, rectStartZ));
            dxf.AddEntity(velocityLeftLine);

            Polyline holeNumLeftLine = new Polyline();
            // Exists only inside the title row (22/23 to the top). It divides the hole label cell
            // (9.6 to 11.8/14) from the hole number cell (11.8/14 to the right edge).
            holeNumLeftLine.Vertexes.Add(new PolylineVertex(rectStartX + reportWidth * 11.8 / 14, rectStartY + reportHeight * 22 / 23.0, rectStartZ));
            holeNumLeftLine.Vertexes.Add(new PolylineVertex(rectStartX + reportWidth * 11.8 / 14, rectStartY + reportHeight, rectStartZ));
            dxf.AddEntity(holeNumLeftLine);

            //图签的第一行的字
            double textHeight = reportHeight * 0.3 / 23;
            // Title row text is centred vertically at 22.5/23, the middle of the title row;
            // MiddleCenter attachment makes the insertion point the centre of the text box. This
            // label sits at 1.3/14, the centre of the 0 to 2.6/14 cell, and the box width 13/70
            // equals that cell's width. Text height is 0.3/23 of the report height.
            MText strPrj = new MText(Properties.Resources.String66, new netDxf.Vector2(rectStartX + reportWidth * 13 / 140.0, rectStartY + reportHeight * 22.5 / 23), textHeight, reportWidth * 13 / 70.0, textStyle);
            strPrj.AttachmentPoint = MTextAttachmentPoint.MiddleCenter;
            dxf.AddEntity(strPrj);

            // Project name from the job configuration, placed at 6.5/14 inside the 2.6/14 to
            // 9.6/14 cell.
            strPrj = new MText(_controller.SwtData.Config.JobInfo.PrjName, new netDxf.Vector2(rectStartX + reportWidth * 65 / 140.0, rectStartY + reportHeight * 22.5 / 23), textHeight, reportWidth * 13 / 70.0, textStyle);
            strPrj.AttachmentPoint = MTextAttachmentPoint.MiddleCenter;
            dxf.AddEntity(strPrj);

            // The hole label and hole number are centred at 10.7/14 and 12.9/14, the midpoints of
            // their 2.2/14-wide cells, and the box width 11/70 matches that cell width.
            MText holeText = new MText(Properties.Resources.String67, new netDxf.Vector2(rectStartX + reportWidth * 107 / 140.0, rectStartY + reportHeight * 22.5 / 23), textHeight, reportWidth * 11 / 70.0, textStyle);
            holeText.AttachmentPoint = MTextAttachmentPoint.MiddleCenter;
            dxf.AddEntity(holeText);

            holeText = new MText(_controller.SwtData.Config.HoleInfo.HoleNum, new netDxf.Vector2(rectStartX + reportWidth * 129 / 140.0, rectStartY + reportHeight * 22.5 / 23), textHeight, reportWidth * 11 / 70.0, textStyle);
            holeText.AttachmentPoint = MTextAttachmentPoint.MiddleCenter;
            dxf.AddEntity(holeText);
            //图签第一行 工程名称的上面的字
            MText layerNoText = new MText(Properties.Resources.String68, new netDxf.Vector2(rectStartX + reportWidth * 6.5 / 140, rectStartY + reportHeight * 106.0 / 115), textHeight, reportWidth * 10 / 140.0, textStyle);
            layerNoText.AttachmentPoint = MTextAttachmentPoint.MiddleCenter;
            dxf.AddEntity(layerNoText);

            // drawCadLayers writes each layer's end depth under this header at the same X,
            // 19.5/140.
            MText bottomDepthText = new MText(Properties.Resources.String69, new netDxf.Vector2(rectStartX + reportWidth * 19.5 / 140, rectStartY + reportHeight * 106.0 / 115), textHeight, reportWidth * 13 / 140.0, textStyle);
            bottomDepthText.AttachmentPoint = MTextAttachmentPoint.MiddleCenter;
            dxf.AddEntity(bottomDepthText);

            MText histogramText = new MText(Properties.Resources.String70, new netDxf.Vector2(rectStartX + reportWidth * 35 / 140.0, rectStartY + reportHeight * 106.0 / 115), textHeight, reportWidth * 18 / 140.0, textStyle);
            histogramText.AttachmentPoint = MTextAttachmentPoint.MiddleCenter;
            dxf.AddEntity(histogramText);

            // drawCadLayers centres each layer's SketchFilename at this same X, 63.5/140, with the
            // same 39/140 box width.
            MText soilNameText = new MText(Properties.Resources.String71, new netDxf.Vector2(rectStartX + reportWidth * 63.5 / 140, rectStartY + reportHeight * 106.0 / 115), textHeight, reportWidth * 39 / 140.0, textStyle);
            soilNameText.AttachmentPoint = MTextAttachmentPoint.MiddleCenter;
            dxf.AddEntity(soilNameText);

            // The same end depth is also written under this header at 89.5/140, so both depth
            // columns show it.
            MText depthText = new MText(Properties.Resources.String72, new netDxf.Vector2(rectStartX + reportWidth * 89.5 / 140, rectStartY + reportHeight * 106.0 / 115), textHeight, reportWidth * 13 / 140.0, textStyle);
            depthText.AttachmentPoint = MTextAttachmentPoint.MiddleCenter;
            dxf.AddEntity(depthText);

            // headerSplitLine divides the velocity header in two. The title goes at 108/115
            // (21.6/23), the middle of the upper half, and the unit at 104/115 (20.8/23), the
            // middle of the lower half.
            MText velocityText = new MText(Properties.Resources.String73, new netDxf.Vector2(rectStartX + reportWidth * 118 / 140.0, rectStartY + reportHeight * 108.0 / 115), textHeight, reportWidth * 44 / 140.0, textStyle);
            velocityText.AttachmentPoint = MTextAttachmentPoint.MiddleCenter;
            dxf.AddEntity(velocityText);
            MText velocityUnitText = new MText("(m/s)", new netDxf.Vector2(rectStartX + reportWidth * 118 / 140.0, rectStartY + reportHeight * 104.0 / 115), textHeight, reportWidth * 44 / 140.0, textStyle);
            velocityUnitText.AttachmentPoint = MTextAttachmentPoint.MiddleCenter;
            dxf.AddEntity(velocityUnitText);
        }

        /// <summary>
        /// For each soil layer this draws vertical Vs and/or Vp segments at an X proportional to
        /// the layer speed, horizontal steps joining consecutive layers, velocity labels, a
        /// boundary line at the layer bottom, a hatch, the layer name and its end depth. A first
        /// pass over all layers finds the X and Y ranges, and a second pass draws using those
        /// ranges so the profile fills the plot box. Nothing is drawn unless ShowSoilVelocity is
        /// true.
        /// </summary>
        private void drawCadLayers(DxfDocument dxf, EWaveType type = EWaveType.Shear)
        {
            TextStyle textStyle = new TextStyle("Chinese text", "verdana.ttf");

            CSWTReportLayout layout = LayoutArgs.Layout;
            double reportWidth = layout.ReportWidth;
            double reportHeight = layout.ReportHeight;

            // The velocity plot starts inside the right-hand column (9.6/14 to 14/14). plotWidth is
            // 3.08/14 of the width, so the plot ends at 13.12/14.
            double waveStartX = rectStartX + reportWidth * 10.04 / 14;
            // The plot box bottom is at 2.9/23; with plotHeight of 17.5/23, its top lands on the
            // 20.4/23 header line.
            double waveStartY = rectStartY + reportHeight * 2.9 / 23;

            double plotWidth = reportWidth * 0.7 * 4.4 / 14;
            double plotHeight = reportHeight * 17.5 / 23;

            // Label text height comes from the width: 0.2*4.4/14/2*0.5 is 0.22/14 of ReportWidth,
            // about 15.7 for a width of 1000.
            double labelHeight = reportWidth * 0.2 * 4.4 / 14 / 2 * 0.5;

            CSWTData data = _controller.SwtData;

            // maxV is the larger of the maximum S and P velocities, each counted only when that
            // wave is shown. It falls back to 500 when neither gives a positive value, for example
            // when both waves are hidden.
            float maxV;
            float SWaveMaxV = 0;
            float PWaveMaxV = 0;
            if (LayoutArgs.DataVHistogram.ShowSWave)
            {
                SWaveMaxV = _controller.SwtData.GetMaxVelocity(EWaveType.Shear);
            }
            if (LayoutArgs.DataVHistogram.ShowPWave)
            {
                PWaveMaxV = _controller.SwtData.GetMaxVelocity(EWaveType.Compress);
            }
            if (SWaveMaxV > PWaveMaxV)
            {
                maxV = SWaveMaxV;
            }
            else
            {
                maxV = PWaveMaxV;
            }
            // The fallback also keeps the later divisions by maxV away from zero.
            if (maxV <= 0)
            {
                maxV = 500;
            }
            // The depth of the last measuring point is taken as the hole depth, so PointsCount
            // must be at least one. Depths become heights as (holeDepth - depth)/holeDepth*height,
            // so a depth of 0 maps to height and holeDepth maps to 0.
            float holeDepth = data.Points[_controller.PointsCount - 1].Depth;
            if (LayoutArgs.DataVHistogram.ShowSoilVelocity == true)
            {
                {
                    // Running ranges for the first pass are seeded with the extreme double values
                    // so the first layer sets them. The plain pairs hold scaled X values and the H
                    // pairs hold depth-derived Y values, kept separately for S and P.
                    double SWValueMin = double.MaxValue, SWValueMinH = double.MaxValue;

                    double SWValueMax = double.MinValue, SWValueMaxH = double.MinValue;

                    double PWValueMin = double.MaxValue, PWValueMinH = double.MaxValue;

                    double PWValueMax = double.MinValue, PWValueMaxH = double.MinValue;

                    // First pass: computes ranges only and draws nothing.
                    for (int j = 0; j < _controller.SoilCount; j++)
                    {
                        float SWValue = data.Soils.Data[j].Param.SwSpeed;
                        // A NaN speed is treated as 0.
                        if (float.IsNaN(SWValue))
                        {
                            SWValue = 0;
                        }
                        double[] dbSWValuej = new double[2];
                        // Scaled X before normalising is the speed as a fraction of maxV, times
                        // width. Both passes use the same expression, so these scale factors
                        // cancel once the value is divided by the range.
                        dbSWValuej[0] = SWValue / maxV * width;//横坐标值
                        SWValueMin = SWValueMin > dbSWValuej[0] ? dbSWValuej[0] : SWValueMin;
                        SWValueMax = SWValueMax < dbSWValuej[0] ? dbSWValuej[0] : SWValueMax;

                        // Both the start and end depth of each layer enter the Y range, so the
                        // range spans from the shallowest top to the deepest bottom over all
                        // layers.
                        dbSWValuej[1] = (holeDepth - data.Soils.Data[j].Param.StartDepth) / holeDepth * height;//纵坐标值
                        SWValueMinH = SWValueMinH > dbSWValuej[1] ? dbSWValuej[1] : SWValueMinH;
                        SWValueMaxH = SWValueMaxH < dbSWValuej[1] ? dbSWValuej[1] : SWValueMaxH;

                        double[] dbSWValueNextj = new double[2];
                        dbSWValueNextj[1] = (holeDepth - data.Soils.Data[j].Param.EndDepth) / holeDepth * height;
                        SWValueMinH = SWValueMinH > dbSWValueNextj[1] ? dbSWValueNextj[1] : SWValueMinH;
                        SWValueMaxH = SWValueMaxH < dbSWValueNextj[1] ? dbSWValueNextj[1] : SWValueMaxH;

                        float PWValue = data.Soils.Data[j].Param.PwSpeed;
                        if (float.IsNaN(PWValue))
                        {
                            PWValue = 0;
                        }
                        double[] dbPWValuej = new double[2];
                        dbPWValuej[0] = PWValue / maxV * width;//横坐标值
                        PWValueMin = PWValueMin > dbPWValuej[0] ? dbPWValuej[0] : PWValueMin;
                        PWValueMax = PWValueMax < dbPWValuej[0] ? dbPWValuej[0] : PWValueMax;

                        dbPWValuej[1] = (holeDepth - data.Soils.Data[j].Param.StartDepth) / holeDepth * height;//纵坐标值
                        PWValueMinH = PWValueMinH > dbPWValuej[1] ? dbPWValuej[1] : PWValueMinH;
                        PWValueMaxH = PWValueMaxH < dbPWValuej[1] ? dbPWValuej[1] : PWValueMaxH;

                        double[] dbPWValueNextj = new double[2];
                        dbPWValueNextj[1] = (holeDepth - data.Soils.Data[j].Param.EndDepth) / holeDepth * height;
                        PWValueMinH = PWValueMinH > dbPWValueNextj[1] ? dbPWValueNextj[1] : PWValueMinH;
                        PWValueMaxH = PWValueMaxH < dbPWValueNextj[1] ? dbPWValueNextj[1] : PWValueMaxH;

                        // After the last layer, the S and P ranges are merged into the S
                        // variables, which the second pass uses for both waves so Vs and Vp share
                        // one axis. With both waves shown the wider of each bound wins; with only
                        // P shown the P bounds replace the S bounds; with only S shown the P
                        // bounds are ignored.
                        if (j == _controller.SoilCount - 1)
                        {
                            if (LayoutArgs.DataVHistogram.ShowSWave && LayoutArgs.DataVHistogram.ShowPWave)
                            {
                                if (SWValueMin > PWValueMin)
                                {
                                    SWValueMin = PWValueMin;
                                }
                                if (SWValueMinH > PWValueMinH)
                                {
                                    SWValueMinH = PWValueMinH;
                                }
                                if (SWValueMax < PWValueMax)
                                {
                                    SWValueMax = PWValueMax;
                                }
                                if (SWValueMaxH < PWValueMaxH)
                                {
                                    SWValueMaxH = PWValueMaxH;
                                }
                            }
                            else if (LayoutArgs.DataVHistogram.ShowSWave == false && LayoutArgs.DataVHistogram.ShowPWave == true)
                            {
                                SWValueMinH = PWValueMinH;
                                SWValueMax = PWValueMax;
                                SWValueMaxH = PWValueMaxH;
                            }

                            // The X minimum is then forced to 0, so a speed of 0 sits at
                            // waveStartX and the largest plotted speed at waveStartX + plotWidth,
                            // instead of the slowest layer being pushed to the left edge.
                            SWValueMin = 0;
                        }
                        else
                        {
                            // For every layer but the last, the next layer's speeds also enter the
                            // X range, matching the horizontal step the second pass draws from
                            // this layer to the next.
                            SWValue = data.Soils.Data[j + 1].Param.SwSpeed;
                            if (float.IsNaN(SWValue))
                            {
                                SWValue = 0;
                            }
                            dbSWValuej[0] = SWValue / maxV * width;//横坐标值
                            SWValueMin = SWValueMin > dbSWValuej[0] ? dbSWValuej[0] : SWValueMin;
                            SWValueMax = SWValueMax < dbSWValuej[0] ? dbSWValuej[0] : SWValueMax;

                            PWValue = data.Soils.Data[j + 1].Param.PwSpeed;
                            if (float.IsNaN(PWValue))
                            {
                                PWValue = 0;
                            }

                            dbPWValuej[0] = PWValue / maxV * width;//横坐标值
                            PWValueMin = PWValueMin > dbPWValuej[0] ? dbPWValuej[0] : PWValueMin;
                            PWValueMax = PWValueMax < dbPWValuej[0] ? dbPWValuej[0] : PWValueMax;
                        }
                    }

                    // start and end are the top-left and top-right corners of the current layer's
                    // hatch cell in the 2.6/14 to 4.4/14 column. They begin on the 20.4/23 header
                    // line and move down to each layer's bottom boundary as the loop advances.
                    Vector2 start = new Vector2(rectStartX + reportWidth * 2.6 / 14, rectStartY + reportHeight * 20.4 / 23);
                    Vector2 end = new Vector2(rectStartX + reportWidth * 4.4 / 14, rectStartY + reportHeight * 20.4 / 23);
                    // Second pass: draws one layer per iteration in Data order, each layer's cell
                    // starting where the previous one ended.
                    for (int j = 0; j < _controller.SoilCount; j++)
                    {
                        CSoilLayer layer = data.Soils.Data[j];

                        Vector3 SWPointBegin = new Vector3();
                        Vector3 SWPointEnd = new Vector3();

                        float SWValue = data.Soils.Data[j].Param.SwSpeed;
                        if (LayoutArgs.DataVHistogram.ShowSWave)
                        {
                            if (float.IsNaN(SWValue))
                            {
                                SWValue = 0;
                            }
                            // Velocity to X: with the minimum forced to 0, X = waveStartX +
                            // (v/maxV*width)/SWValueMax*plotWidth. For example, with layers at 200
                            // and 400 m/s, the 400 layer reaches the full plotWidth width and the
                            // 200 layer half of it.
                            SWPointBegin.X = (SWValue / maxV * width - SWValueMin) / (SWValueMax - SWValueMin) * plotWidth + waveStartX;
                            // Depth to Y: the span of layer boundaries is stretched over plotHeight,
                            // with shallower depths higher up. With a hole of 30 m, a boundary at
                            // 6 m maps to 0.8*height before normalising. plotHeight starts at
                            // waveStartY (2.9/23) and so ends at the 20.4/23 header line.
                            SWPointBegin.Y = ((holeDepth - data.Soils.Data[j].Param.StartDepth) / holeDepth * height - SWValueMinH) / (SWValueMaxH - SWValueMinH) * plotHeight + waveStartY;
                            SWPointBegin.Z = rectStartZ;
                            SWPointEnd.X = SWPointBegin.X;
                            // The segment ends at the layer's EndDepth, which is also the Y of the
                            // boundary line and of the step to the next layer.
                            SWPointEnd.Y = ((holeDepth - data.Soils.Data[j].Param.EndDepth) / holeDepth * height - SWValueMinH) / (SWValueMaxH - SWValueMinH) * plotHeight + waveStartY;
                            SWPointEnd.Z = rectStartZ;
                            Polyline SWLine = new Polyline();
                            SWLine.Vertexes.Add(new netDxf.Entities.PolylineVertex(SWPointBegin));
                            SWLine.Vertexes.Add(new netDxf.Entities.PolylineVertex(SWPointEnd));
                            dxf.AddEntity(SWLine);
                        }
                        Vector3 PWPointBegin = new Vector3();
                        Vector3 PWPointEnd = new Vector3();
                        float PWValue = data.Soils.Data[j].Param.PwSpeed;
                        if (LayoutArgs.DataVHistogram.ShowPWave)
                        {
                            if (float.IsNaN(PWValue))
                            {
                                PWValue = 0;
                            }
                            // Vp uses the merged S ranges, not its own, so both profiles are drawn
                            // on the same scale.
                            PWPointBegin.X = (PWValue / maxV * width - SWValueMin) / (SWValueMax - SWValueMin) * plotWidth + waveStartX;
                            PWPointBegin.Y = ((holeDepth - data.Soils.Data[j].Param.StartDepth) / holeDepth * height - SWValueMinH) / (SWValueMaxH - SWValueMinH) * plotHeight + waveStartY;
                            PWPointBegin.Z = rectStartZ;
                            PWPointEnd.X = PWPointBegin.X;
                            PWPointEnd.Y = ((holeDepth - data.Soils.Data[j].Param.EndDepth) / holeDepth * height - SWValueMinH) / (SWValueMaxH - SWValueMinH) * plotHeight + waveStartY;
                            PWPointEnd.Z = rectStartZ;
                            Polyline PWLine = new Polyline();
                            PWLine.Vertexes.Add(new netDxf.Entities.PolylineVertex(PWPointBegin));
                            PWLine.Vertexes.Add(new netDxf.Entities.PolylineVertex(PWPointEnd));
                            dxf.AddEntity(PWLine);
                        }

                        Vector2 soilNameVector = new Vector2();
                        if (LayoutArgs.DataVHistogram.ShowSWave)
                        {
                            // The Vs label is shifted right of the segment by half a label height
                            // and placed one label height above the segment's midpoint, since end
                            // + (begin - end + 2*labelHeight)/2 is the midpoint plus labelHeight.
                            soilNameVector.X = SWPointBegin.X + labelHeight * 0.5;
                            soilNameVector.Y = SWPointEnd.Y + (SWPointBegin.Y - SWPointEnd.Y + 2 * labelHeight) / 2;
                            // (int)(v + 0.5) rounds half up for non-negative speeds; for example,
                            // 237.5 becomes 238 and 237.4 becomes 237.
                            MText vText = new MText("Vs=" + (int)(SWValue + 0.5), soilNameVector, labelHeight, reportWidth * 39 / 140, textStyle);
                            vText.AttachmentPoint = MTextAttachmentPoint.MiddleLeft;
                            dxf.AddEntity(vText);
                        }

                        Vector2 labelVector = new Vector2();
                        if (LayoutArgs.DataVHistogram.ShowPWave)
                        {
                            labelVector.X = PWPointBegin.X + labelHeight * 0.5;
                            // The Vp label mirrors the Vs label one label height below the
                            // midpoint, so the two do not overlap when both waves are shown.
                            labelVector.Y = PWPointEnd.Y + (PWPointBegin.Y - PWPointEnd.Y - 2 * labelHeight) / 2;
                            MText PText = new MText("Vp=" + (int)(PWValue + 0.5), labelVector, labelHeight, reportWidth * 39 / 140, textStyle);
                            PText.AttachmentPoint = MTextAttachmentPoint.MiddleLeft;
                            dxf.AddEntity(PText);
                        }


                        Vector3 firstLineBegin = new Vector3();
                        Vector3 firstLineEnd = new Vector3();
                        Vector3 firstLineLast = new Vector3();
                        // The layer bottom line has a left part from 1.3/14 to 8.3/14 and a right
                        // part from 8.3/14 to firstLineLast, both at the layer's bottom Y.
                        firstLineBegin.X = rectStartX + reportWidth * 1.3 / 14;
                        firstLineEnd.X = rectStartX + reportWidth * 8.3 / 14;
                        // For the last layer the line runs out to the larger end X of the two
                        // profiles; for other layers it stops at the 9.6/14 column line.
                        if (j == _controller.SoilCount - 1)
                        {
                            if (SWPointEnd.X > PWPointEnd.X)
                            {
                                firstLineLast.X = SWPointEnd.X;
                            }
                            else
                            {
                                firstLineLast.X = PWPointEnd.X;
                            }

                        }
                        else
                        {
                            firstLineLast.X = rectStartX + reportWidth * 9.6 / 14;
                        }
                        if (LayoutArgs.DataVHistogram.ShowSWave)
                        {
                            firstLineBegin.Y = SWPointEnd.Y;
                            firstLineBegin.Z = rectStartZ;
                            firstLineLast.Y = SWPointEnd.Y;
                            firstLineLast.Z = rectStartZ;
                            firstLineEnd.Y = SWPointEnd.Y;
                            firstLineEnd.Z = rectStartZ;
                        }
                        else
                        {
                            // When Vs is hidden, the Vp bottom Y is copied into SWPointEnd.Y, so
                            // the hatch, name and depth text below can read SWPointEnd.Y whichever
                            // wave is shown.
                            SWPointEnd.Y = PWPointEnd.Y;
                            firstLineBegin.Y = SWPointEnd.Y;
                            firstLineBegin.Z = rectStartZ;
                            firstLineLast.Y = SWPointEnd.Y;
                            firstLineLast.Z = rectStartZ;
                            firstLineEnd.Y = SWPointEnd.Y;
                            firstLineEnd.Z = rectStartZ;
                        }

                        Polyline boundaryLine = new Polyline();
                        boundaryLine.Vertexes.Add(new PolylineVertex(firstLineBegin));
                        boundaryLine.Vertexes.Add(new PolylineVertex(firstLineEnd));
                        dxf.AddEntity(boundaryLine);

                        boundaryLine = new Polyline();
                        boundaryLine.Vertexes.Add(new PolylineVertex(firstLineEnd));
                        boundaryLine.Vertexes.Add(new PolylineVertex(firstLineLast));
                        dxf.AddEntity(boundaryLine);

                        // Bottom corners of this layer's hatch cell at the boundary Y: TPointBegin
                        // on the right at 4.4/14, TPointEnd on the left at 2.6/14.
                        Vector2 TPointBegin = new Vector2(rectStartX + reportWidth * 4.4 / 14, SWPointEnd.Y);
                        Vector2 TPointEnd = new Vector2(rectStartX + reportWidth * 2.6 / 14, SWPointEnd.Y);
                        // The hatch pattern is read from a .pat file named after the layer's
                        // SketchFilename in the soilgraph folder of the application base
                        // directory. When the file is absent the cell is left unfilled, but the
                        // name is still written.
                        string filename = AppDomain.CurrentDomain.BaseDirectory + @"soilgraph\" + layer.SketchFilename + ".pat";
                        if (System.IO.File.Exists(filename))
                        {
                            HatchPattern pattern = HatchPattern.FromFile(filename);
                            pattern.Scale = _controller.SysConfig.HatchPatternScale;
                            LwPolyline polyline = new LwPolyline();
                            // The vertex order top-left, top-right, bottom-right, bottom-left
                            // keeps the closed outline from crossing itself.
                            polyline.Vertexes.Add(new LwPolylineVertex(start));
                            polyline.Vertexes.Add(new LwPolylineVertex(end));
                            polyline.Vertexes.Add(new LwPolylineVertex(TPointBegin));
                            polyline.Vertexes.Add(new LwPolylineVertex(TPointEnd));
                            polyline.IsClosed = true;
                            List<HatchBoundaryPath> boundary = new List<HatchBoundaryPath>
                            {
                                 new HatchBoundaryPath(new List<EntityObject> { polyline })
                            };

                            //create the hatch
                            Hatch hatch = new Hatch(pattern, boundary, true);

                            //add the hatch to the document
                            dxf.AddEntity(hatch);
                        }
                        soilNameVector.X = rectStartX + reportWidth * 63.5 / 140;
                        // The name is centred halfway between the cell's top and bottom; this must
                        // run before start is moved down below.
                        soilNameVector.Y = (start.Y + TPointEnd.Y) / 2;
                        MText text = new MText(layer.SketchFilename, soilNameVector, labelHeight, reportWidth * 39 / 140, textStyle);
                        text.AttachmentPoint = MTextAttachmentPoint.MiddleCenter;
                        dxf.AddEntity(text);

                        // This layer's bottom corners become the next layer's top corners. Left
                        // stays in start and right in end, so the next outline keeps the same
                        // vertex order.
                        start = TPointEnd;
                        end = TPointBegin;

                        labelVector.X = rectStartX + reportWidth * 89.5 / 140;
                        // The end depth, with one decimal place, is placed 0.6 label heights above
                        // the boundary line. The same text goes to the depth column at 89.5/140
                        // and then to the one at 19.5/140.
                        labelVector.Y = (SWPointEnd.Y + labelHeight * 0.6);
                        string bottom = data.Soils.Data[j].Param.EndDepth.ToString("F1");
                        MText depthText = new MText(bottom, labelVector, labelHeight, reportWidth * 13 / 140, textStyle);
                        depthText.AttachmentPoint = MTextAttachmentPoint.MiddleCenter;
                        dxf.AddEntity(depthText);

                        labelVector.X = rectStartX + reportWidth * 19.5 / 140;
                        labelVector.Y = (SWPointEnd.Y + labelHeight * 0.6);
                        depthText = new MText(bottom, labelVector, labelHeight, reportWidth * 13 / 140, textStyle);
                        depthText.AttachmentPoint = MTextAttachmentPoint.MiddleCenter;
                        dxf.AddEntity(depthText);
                        // For every layer but the last, horizontal steps are drawn at the boundary
                        // Y from this layer's speed X to the next layer's speed X, joining the
                        // vertical segments into one stepped profile.
                        if (j != _controller.SoilCount - 1)
                        {
                            if (LayoutArgs.DataVHistogram.ShowSWave)
                            {
                                SWValue = data.Soils.Data[j + 1].Param.SwSpeed;

                                if (float.IsNaN(SWValue))
                                {
                                    SWValue = 0;
                                }
                                // SWPointEnd still holds this layer's X and the boundary Y, so
                                // reusing SWPointBegin with the next layer's X gives the two ends
                                // of the step.
                                SWPointBegin.X = (SWValue / maxV * width - SWValueMin) / (SWValueMax - SWValueMin) * plotWidth + waveStartX;
                                SWPointBegin.Y = SWPointEnd.Y;
                                Polyline SWLine = new Polyline();
                                SWLine.Vertexes.Add(new netDxf.Entities.PolylineVertex(SWPointBegin));
                                SWLine.Vertexes.Add(new netDxf.Entities.PolylineVertex(SWPointEnd));
                                dxf.AddEntity(SWLine);
                            }

                            if (LayoutArgs.DataVHistogram.ShowPWave)
                            {
                                PWValue = data.Soils.Data[j + 1].Param.PwSpeed;
                                if (float.IsNaN(PWValue))
                                {
                                    PWValue = 0;
                                }
                                PWPointBegin.X = (PWValue / maxV * width - SWValueMin) / (SWValueMax - SWValueMin) * plotWidth + waveStartX;
                                PWPointBegin.Y = PWPointEnd.Y;
                                Polyline PWLine = new Polyline();
                                PWLine.Vertexes.Add(new netDxf.Entities.PolylineVertex(PWPointBegin));
                                PWLine.Vertexes.Add(new netDxf.Entities.PolylineVertex(PWPointEnd));
                                dxf.AddEntity(PWLine);
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// 输出数据到EXCEL
        /// </summary>
        /// <param name="filename">输出文件全路径</param>
        /// <returns></returns>
        public bool ExportExcel_Np(string filename)
        {
            // HSSFWorkbook writes the binary .xls format.
            HSSFWorkbook hssfworkbook = new HSSFWorkbook();
            bool ret = true;
            // Progress window with range 0 to 2. It moves to 1 after the first sheet and is closed
            // in finally whether or not the export succeeds.
            CSWTFrmProgress frm = new CSWTFrmProgress(0, 2);
            frm.Show();
            try
            {
                //创建一个文档信息
                DocumentSummaryInformation dsi = PropertySetFactory.CreateDocumentSummaryInformation();
                // Company and Subject from the resources become the file's document properties.
                dsi.Company = Properties.Resources.String74;
                hssfworkbook.DocumentSummaryInformation = dsi;

                //创建一个摘要信息
                SummaryInformation si = PropertySetFactory.CreateSummaryInformation();
                si.Subject = Properties.Resources.String75;
                hssfworkbook.SummaryInformation = si;

                //创建一个Sheet1用于计算结果
                insertSummaryExcel_Np(hssfworkbook);
                frm.SetProgressBarPos(1);

                //创建一个Sheet2用于测试数据
                insertDetailExcel_Np(hssfworkbook);

                //写文件
                using (System.IO.FileStream file = new System.IO.FileStream(filename, System.IO.FileMode.Create))
                {
                    // FileMode.Create overwrites an existing file of the same name, and the using
                    // block disposes the stream even if Write throws.
                    hssfworkbook.Write(file);
                    file.Close();
                }
            }
            catch (Exception e)
            {
                // Any failure, including a file held open by another program, is reported in a
                // message box and turns the result false.
                ret = false;
                System.Windows.Forms.MessageBox.Show(e.Message, Properties.Resources.String76, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                frm.Close();
            }
            if (ret)
            {
                // Process.Start with a file path opens it in the application associated with its
                // extension. This call is outside the try, so an exception here reaches the
                // caller.
                Process.Start(filename);
            }
            return ret;
        }

        /// <summary>
        /// Sheet of per-point results: a header row, then one row per measuring point in Points
        /// order from row 1, holding depth, S and P adjusted times, and speeds.
        /// </summary>
        private void insertSummaryExcel_Np(HSSFWorkbook hssfworkbook)
        {
            NPOI.SS.UserModel.ISheet sheet = hssfworkbook.CreateSheet(Properties.Resources.String77);
            int index = 0;
            NPOI.SS.UserModel.IRow row0 = sheet.CreateRow(0);
            row0.CreateCell(index++).SetCellValue(Properties.Resources.String78);
            row0.CreateCell(index++).SetCellValue("Ts(ms)");
            row0.CreateCell(index++).SetCellValue("Vs(m/s)");
            row0.CreateCell(index++).SetCellValue("Tp(ms)");
            row0.CreateCell(index++).SetCellValue("Vp(m/s)");

            CSWTData data = _controller.SwtData;
            float tempF;
            for (int i = 0; i < data.Points.Count; i++)
            {
                NPOI.SS.UserModel.IRow row = sheet.CreateRow(i + 1);
                int j = 0;
                // Each value is rounded by formatting it to a fixed number of decimals and parsing
                // it back; for example, a depth of 12.36 becomes "12.4" and then 12.4. Both
                // conversions use the current culture, so the round trip stays consistent.
                tempF = Convert.ToSingle(data.Points[i].Depth.ToString("F1"));
                row.CreateCell(j++).SetCellValue(tempF);
                tempF = Convert.ToSingle(data.Points[i].SwAdjTime.ToString("F1"));
                row.CreateCell(j++).SetCellValue(tempF);
                tempF = Convert.ToSingle(data.Points[i].SwSpeed.ToString("F2"));
                row.CreateCell(j++).SetCellValue(tempF);
                tempF = Convert.ToSingle(data.Points[i].PwAdjTime.ToString("F1"));
                row.CreateCell(j++).SetCellValue(tempF);
                tempF = Convert.ToSingle(data.Points[i].PwSpeed.ToString("F2"));
                row.CreateCell(j++).SetCellValue(tempF);
            }
        }

        /// <summary>
        /// Sheet of per-layer results, one row per entry of Soils.Data: a 1-based layer number, the
        /// layer's SketchFilename, its end depth and thickness, both speeds and the three
        /// coefficients.
        /// </summary>
        private void insertDetailExcel_Np(HSSFWorkbook hssfworkbook)
        {
            NPOI.SS.UserModel.ISheet sheet = hssfworkbook.CreateSheet("数据汇总表");
            int index = 0;
            NPOI.SS.UserModel.IRow row0 = sheet.CreateRow(0);
            row0.CreateCell(index++).SetCellValue(Properties.Resources.String80);
            row0.CreateCell(index++).SetCellValue(Properties.Resources.String81);
            row0.CreateCell(index++).SetCellValue(Properties.Resources.String82);
            row0.CreateCell(index++).SetCellValue(Properties.Resources.String83);
            row0.CreateCell(index++).SetCellValue("Vs(m/s)");
            row0.CreateCell(index++).SetCellValue("Vp(m/s)");
            row0.CreateCell(index++).SetCellValue(Properties.Resources.String84);
            row0.CreateCell(index++).SetCellValue("Ed(MPa)");
            row0.CreateCell(index++).SetCellValue("Gd(MPa)");

            CSWTData data = _controller.SwtData;
            float tempF;
            for (int i = 0; i < data.Soils.Data.Count; i++)
            {
                NPOI.SS.UserModel.IRow row = sheet.CreateRow(i + 1);
                int j = 0;
                // The column order must stay in step with the nine header cells above.
                row.CreateCell(j++).SetCellValue(i + 1);
                row.CreateCell(j++).SetCellValue(data.Soils.Data[i].SketchFilename);
                tempF = Convert.ToSingle(data.Soils.Data[i].Param.EndDepth.ToString("F2"));
                row.CreateCell(j++).SetCellValue(tempF);
                tempF = Convert.ToSingle(data.Soils.Data[i].Param.Thick.ToString("F2"));
                row.CreateCell(j++).SetCellValue(tempF);
                tempF = Convert.ToSingle(data.Soils.Data[i].Param.SwSpeed.ToString("F1"));
                row.CreateCell(j++).SetCellValue(tempF);
                tempF = Convert.ToSingle(data.Soils.Data[i].Param.PwSpeed.ToString("F1"));
                row.CreateCell(j++).SetCellValue(tempF);
                tempF = Convert.ToSingle(data.Soils.Data[i].Vcoef.ToString("F2"));
                row.CreateCell(j++).SetCellValue(tempF);
                tempF = Convert.ToSingle(data.Soils.Data[i].Ecoef.ToString("F2"));
                row.CreateCell(j++).SetCellValue(tempF);
                tempF = Convert.ToSingle(data.Soils.Data[i].Gcoef.ToString("F2"));
                row.CreateCell(j++).SetCellValue(tempF);
            }
        }

        /// <summary>
        /// Sets the four conversion fields from a dots-per-inch value, using 25.4 mm and 72 points
        /// per inch. At 96 dpi this gives 0.2646 mm per pixel, 1.333 pixels per point and 0.75
        /// points per pixel. Because this is float division, a dpi of 0 makes the two factors
        /// divided by dpi infinite rather than throwing.
        /// </summary>
        private void initFactor(float dpi)
        {
            _pixelsPerInch = dpi;
            _mmPerPixel = 25.4F / dpi;
            _pixelsPerPoint = dpi / 72;
            _pointsPerPixel = 72 / dpi;
        }

        #endregion
    }
}
