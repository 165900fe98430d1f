/*
 * Shows a read-only grid with one row per measurement point of a controller's data (a depth, then
 * time, adjusted time and speed for the S and P columns) and keeps the selected row in step with
 * the controller's current point index. Reset stores the controller and calls RePaint, which
 * rebuilds every row. A mouse-up in the grid writes the selected row back to the controller and
 * raises SelectRowChangedEvent. The controller is the shared state: RePaint reads it and the click
 * handler writes to it.
 */
using System;
using System.Windows.Forms;
using WelsaRia.swtWave;
using WelsaRia.Properties;

namespace WelsaRia.swtWave
{
    public partial class SWTDataTable: UserControl
    {
        /// <summary>
        /// Set only by Reset; while it is null, RePaint leaves the grid empty.
        /// </summary>
        private CSWTController _controller;

        public event SelectRowChangedEventHandler SelectRowChangedEvent;
        
        protected virtual void OnSelectRowChangedEvent(SelectRowChangedEventArgs e)
        {
            if (SelectRowChangedEvent != null)
            {
                SelectRowChangedEvent(this, e);
            }
        }

        public class SelectRowChangedEventArgs : EventArgs
        {
            int pointIndex;

            public SelectRowChangedEventArgs(int index)
            {
                pointIndex = index;
            }
        }
        public delegate void SelectRowChangedEventHandler(object sender, SelectRowChangedEventArgs e);


        public SWTDataTable()
        {
            InitializeComponent();

            
        }

        /// <summary>
        /// The object is cast to CSWTController; any other type throws InvalidCastException before
        /// anything is stored.
        /// </summary>
        public void Reset(ref object ctrl)
        {
            this._controller = (CSWTController)ctrl;

            this.RePaint();

        }

        public void RePaint()
        {
            // Selection and rows are cleared first, so the early return below still leaves an
            // empty grid.
            tbDataTable.ClearSelection();

            tbDataTable.Rows.Clear();
            if (this._controller == null || this._controller.SwtData == null)
            {
                return;
            }

            // Rows are filled from SwtData.Points for indices 0 to PointsCount-1; depth and speeds
            // show two decimals and times four, e.g. 1.5 shows as "1.50" or "1.5000".
            for (int i = 0; i < this._controller.PointsCount; i++)
            {
                //添加行
                int j = tbDataTable.Rows.Add();

                CSWTPointData point = this._controller.SwtData.Points[i];

                //设置单元格值
                tbDataTable[0, j].Value = point.Depth.ToString("F2");
                tbDataTable[1, j].Value = point.SwTime.ToString("F4");
                tbDataTable[2, j].Value = point.SwAdjTime.ToString("F4");
                tbDataTable[3, j].Value = point.SwSpeed.ToString("F2");
                tbDataTable[4, j].Value = point.PwTime.ToString("F4");
                tbDataTable[5, j].Value = point.PwAdjTime.ToString("F4");
                tbDataTable[6, j].Value = point.PwSpeed.ToString("F2");

            }
            // CurPointIndex must lie between 0 and PointsCount-1 here, so that the row it selects
            // and scrolls to exists.
            tbDataTable.Rows[this._controller.CurPointIndex].Selected = true;
            tbDataTable.FirstDisplayedScrollingRowIndex = this._controller.CurPointIndex;
        }

        private void tbDataTable_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The controller changes only when a row is selected; the event is raised either way,
            // with the index left unchanged when no row is selected.
            if (tbDataTable.SelectedRows.Count > 0)
            {
                _controller.CurPointIndex = tbDataTable.CurrentRow.Index;
            }
            OnSelectRowChangedEvent(new SelectRowChangedEventArgs(_controller.CurPointIndex));

        }
    }
}
