/*
 * A picture item that slides vertically in whole steps called levels, driven either by left-button
 * dragging or by MoveLevel and MoveToLevel. Level 0 sits at DefaultPoint.Y. Levels can go as low
 * as −UpLevel and as high as DownLevel, and are IntervalPixel apart unless visible-scale offsets
 * are switched on. NowLevel and LastLevel track the current and previous level. LevelChanged fires
 * after a drag step and from MoveToLevel when asked, but not from MoveLevel alone.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace SuperMap.UI
{
    /// <summary>
    /// 可拖动的PictureItem控件
    /// </summary>
    internal class DragablePicItem : PictureItem
    {
        /// <summary>
        /// 比例尺发生变化的事件
        /// </summary>
        public event EventHandler LevelChanged;
        /// <summary>
        /// LevelChanged
        /// </summary>
        private void OnLevelChanged()
        {
            // The event is raised with empty args, and only when something is subscribed.
            if (this.LevelChanged != null)
            {
                this.LevelChanged(this, new EventArgs());
            }
        }
        /// <summary>
        /// 间距
        /// </summary>
        private int m_intervalPixel;
        /// <summary>
        /// 间距
        /// </summary>
        public int IntervalPixel
        {
            get
            {
                return this.m_intervalPixel;
            }
            set
            {
                this.m_intervalPixel = value;
            }
        }

        /// <summary>
        /// 刻度上面最大的级数
        /// </summary>
        private int m_upLevel;
        /// <summary>
        /// 刻度上面最大的级数
        /// </summary>
        public int UpLevel
        {
            get
            {
                return this.m_upLevel;
            }
            set
            {
                this.m_upLevel = value;
            }
        }

        /// <summary>
        /// 刻度下面最大的级数
        /// </summary>
        private int m_downLevel;
        /// <summary>
        /// 刻度下面最大的级数
        /// </summary>
        public int DownLevel
        {
            get
            {
                return this.m_downLevel;
            }
            set
            {
                this.m_downLevel = value;
            }
        }
        /// <summary>
        /// 上一个级数
        /// </summary>
        private int m_lastLevel;
        /// <summary>
        /// 上一个级数
        /// </summary>
        public int LastLevel
        {
            get
            {
                return this.m_lastLevel;
            }
        }
        /// <summary>
        /// 当前的级数
        /// </summary>
        private int m_nowLevel;
        /// <summary>
        /// 当前的级数
        /// </summary>
        public int NowLevel
        {
            get
            {
                return this.m_nowLevel;
            }
        }
        /// <summary>
        /// 初始坐标
        /// </summary>
        private Point m_defaultPoint;
        /// <summary>
        /// 初始坐标
        /// </summary>
        public Point DefaultPoint
        {
            get
            {
                return this.m_defaultPoint;
            }
            set
            {
                this.m_defaultPoint = value;
            }
        }

        /// <summary>
        /// 捕获的可见比例尺
        /// </summary>
        private int[] m_visibleScales;
        /// <summary>
        /// 捕获的可见比例尺
        /// </summary>
        internal int[] VisibleScales
        {
            get
            {
                return this.m_visibleScales;
            }
        }
        /// <summary>
        /// 是否启用比例尺可见性
        /// </summary>
        private bool m_isVisibleScaleEnabled;

        /// <summary>
        /// 构造函数
        /// </summary>
        public DragablePicItem()
        {
            // With the defaults, levels run from −10 to 10, placing the item from 70 px above to
            // 70 px below DefaultPoint.Y.
            this.m_intervalPixel = 7;
            this.m_upLevel = 10;
            this.m_downLevel = 10;
            this.m_lastLevel = 0;
            this.m_nowLevel = 0;
            this.m_isVisibleScaleEnabled = false;
            this.m_visibleScales = null;
            this.m_defaultPoint = new Point();
        }

        /// <summary>
        /// 设置比例尺可见性
        /// </summary>
        /// <param name="isVisibleScaleEnabled">是否启用比例尺可见性</param>
        /// <param name="visibleScales">可见的比例尺</param>
        internal void SetVisibleScale(bool isVisibleScaleEnabled, int[] visibleScales)
        {
            this.m_isVisibleScaleEnabled = isVisibleScaleEnabled;
            // The array is stored as given and later indexed directly by the level number.
            this.m_visibleScales = visibleScales;
        }

        /// <summary>
        /// 移动
        /// </summary>
        /// <param name="level"></param>
        internal void MoveLevel(int level)
        {
            // The target is clamped to the range, and level is recomputed as the real step. For
            // example, NowLevel 8, step +5 and DownLevel 10 give 13, clamped to 10, so the step
            // becomes 2.
            int movedLevel = this.m_nowLevel + level;
            if (movedLevel < 0 - this.m_upLevel)
            {
                movedLevel = 0 - this.m_upLevel;
                level = movedLevel - this.m_nowLevel;
            }
            else if (movedLevel > this.m_downLevel)
            {
                movedLevel = this.m_downLevel;
                level = movedLevel - this.m_nowLevel;
            }
            // After clamping, only level==0 blocks the move: the item is already at the target or
            // at a limit, and then LastLevel is left unchanged.
            if ((level != 0) && (movedLevel >= 0 - this.m_upLevel) && (movedLevel <= this.m_downLevel))
            {
                if (m_isVisibleScaleEnabled == true)
                {
                    // With visible scales enabled, the Y offset is read from VisibleScales at
                    // index movedLevel instead of being computed from the spacing.
                    this.Location = new Point(this.Location.X, m_defaultPoint.Y + m_visibleScales[movedLevel]);
                }
                else
                {
                    // Only Y changes. For example, level −3 at 7 px spacing puts the top at
                    // DefaultPoint.Y−21.
                    this.Location = new Point(this.Location.X, m_defaultPoint.Y + (movedLevel * this.m_intervalPixel));
                }
                this.m_lastLevel = m_nowLevel;
                this.m_nowLevel = movedLevel;
            }
        }

        /// <summary>
        /// MoveToLevel
        /// </summary>
        /// <param name="level"></param>
        /// <param name="doEvent"></param>
        internal void MoveToLevel(int level, bool doEvent)
        {
            // The absolute target is turned into a relative step; with doEvent, LevelChanged fires
            // even when the level did not change.
            if (level != m_nowLevel)
            {
                this.MoveLevel(level - this.m_nowLevel);
            }
            if (doEvent == true)
            {
                this.OnLevelChanged();
            }
        }

        /// <summary>
        /// MouseDown
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Both the drag's start point, in this control's own coordinates, and LastLevel
                // are recorded when the left button goes down.
                this.m_lastLevel = m_nowLevel;
                _startMovePoint = e.Location;
            }
            base.OnMouseDown(e);
        }

        /// <summary>
        /// 移动的起始点
        /// </summary>
        private Point _startMovePoint;
        /// <summary>
        /// MouseMove
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            bool valueChanged = false;
            if (e.Button == MouseButtons.Left)
            {

                // This is the vertical distance. Because e is in the moving control's own
                // coordinates, each step is measured from where the control now sits, not from
                // where the drag began.
                int pixelX = e.Y - this._startMovePoint.Y;
                // Pixels are rounded to levels away from zero. At 7 px spacing, 10 px gives 1
                // level, 11 px gives 2, −4 px gives −1 and 3.5 px gives 1.
                int level = (int)Math.Round(pixelX / (double)this.m_intervalPixel, 0, MidpointRounding.AwayFromZero);
                int movedLevel = this.m_nowLevel + level;
                if (movedLevel < 0 - this.m_upLevel)
                {
                    movedLevel = 0 - this.m_upLevel;
                    level = movedLevel - this.m_nowLevel;
                }
                else if (movedLevel > this.m_downLevel)
                {
                    movedLevel = this.m_downLevel;
                    level = movedLevel - this.m_nowLevel;
                }
                if ((level != 0) && (movedLevel >= 0 - this.m_upLevel) && (movedLevel <= this.m_downLevel))
                {
                    if (m_isVisibleScaleEnabled == true)
                    {
                        this.Location = new Point(this.Location.X, m_defaultPoint.Y + m_visibleScales[movedLevel]);
                    }
                    else
                    {
                        this.Location = new Point(this.Location.X, m_defaultPoint.Y + (movedLevel * this.m_intervalPixel));
                    }
                    this.m_lastLevel = m_nowLevel;
                    this.m_nowLevel = movedLevel;
                    valueChanged = true;
                }
            }
            base.OnMouseMove(e);
            // LevelChanged is raised after base mouse handling, and only when a step actually
            // happened.
            if (valueChanged == true)
            {
                this.OnLevelChanged();
            }
        }
    }
}
