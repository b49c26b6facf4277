/*
 * A WinForms slider built from three picture boxes: a track whose background is a bitmap painted
 * column by column, a thin vertical bar that marks the current value, and a round knob drawn below
 * that bar. The constructor and the resize handler rebuild the three bitmaps in one fixed order
 * (track, then vertical bar, then knob), because the knob is placed from the vertical bar's size
 * and position. Clicks, drags and callers all move the slider through Value, which clamps, moves
 * the bar and knob, and may paint a coloured segment onto the track. A 10 ms timer polls the mouse
 * while a press flag set by the mouse-down handlers is on, turning cursor X into a value and
 * raising Scroll. A mouse-up on any of the three boxes clears the flag and raises Scrolled.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace TSControl
{
    /// <summary>
    /// 使用常识：
    /// 画笔是针对绘制对象的，针对某对象绘制图像时，需要使用画笔
    /// 比如画笔1去绘制对象，再使用画笔2去绘制同一个对象
    /// 画笔1绘制过的对象仍然保持画笔1绘制的效果
    /// 
    /// 例如使用画笔1绘制图片A，再使用画笔2绘制图片A
    /// 用画笔1绘制图片A后，执行一条绘制线段的命令，画笔的颜色为红色，是使用画笔1绘制的
    /// 然后执行绘制线段的命令，画笔的颜色为蓝色，是使用画笔2绘制的
    /// 
    /// 实际上是使用同一个图片A绘制的，但不会覆盖掉第一次绘制的线段
    /// </summary>
    [ToolboxItem(true)]
    public partial class TSTrackBar : UserControl
    {
        /// <summary>
        /// Same shape as EventHandler and used by both Scroll and Scrolled; the raisers pass a
        /// fresh EventArgs rather than the mouse or timer arguments they receive.
        /// </summary>
        public delegate void TSControl_Handle(object sender, EventArgs e);

        #region 轨道属性和事件
        /// <summary>
        /// Base colour laid across the whole track under the five stripes, and the colour that the
        /// Load handler and ReDrawTrack paint over the full track width.
        /// </summary>
        private Color trackDefaultColor = Color.Black;
        /// <summary>
        /// scorllbar的轨道的默认颜色 - 黑色
        /// </summary>
        [Category("自定义属性"), Browsable(true)]
        [Description("轨道默认颜色")]
        public Color TrackDefaultColor
        {
            get
            {
                return trackDefaultColor;
            }
            set
            {
                trackDefaultColor = value;
                // SetDefaultBitmap paints only while isDebug is true, so with IsDebug off a new
                // default colour is stored but not shown until something paints the full track.
                SetDefaultBitmap();
            }
        }

        /// <summary>
        /// Each TSTrackBar has its own TrackColor1.
        /// </summary>
        private Color trackColor1 = Color.White;
        /// <summary>
        /// 轨道颜色1的白色
        /// </summary>
        [Browsable(true)]
        [Category("自定义属性")]
        [Description("轨道颜色1")]
        public Color TrackColor1
        {
            get
            {
                return trackColor1;
            }
            set
            {
                trackColor1 = value;
                // Stripe geometry matches SetDefaultBitmap: the control width is split into five
                // equal slots, and stripe 1 covers the middle third of slot 1. For example, width
                // 654 gives slot 130 and columns 43 to 85. This repaint runs whatever isDebug is.
                int eachColorWidth = this.Width/5;
                
                DrawTrackBitmap(eachColorWidth/3, eachColorWidth*2/3, trackColor1);
                this.Invalidate();
            }
        }

        private Color trackColor2 = Color.White;
        /// <summary>
        /// 轨道颜色2的白色
        /// </summary>
        [Category("自定义属性")]
        [Description("轨道颜色2")]
        [Browsable(true)]
        public Color TrackColor2
        {
            get
            {
                return trackColor2;
            }
            set
            {
                trackColor2 = value;
                int eachColorWidth = this.Width / 5;
                // The same middle third shifted by one slot; width 654 paints columns 173 to 215.
                DrawTrackBitmap(eachColorWidth + eachColorWidth / 3, eachColorWidth + eachColorWidth * 2 / 3, trackColor2);
                this.Invalidate();
            }
        }

        private Color trackColor3 = Color.White;
        /// <summary>
        /// 轨道颜色3的白色
        /// </summary>
        [Description("轨道颜色3")]
        [Category("自定义属性")]
        [Browsable(true)]
        public Color TrackColor3
        {
            get
            {
                return trackColor3;
            }
            set
            {
                trackColor3 = value;

                int eachColorWidth = this.Width / 5;
                // Slot 3 of 5; width 654 paints columns 303 to 345.
                DrawTrackBitmap(eachColorWidth*2 + eachColorWidth / 3, eachColorWidth*2 + eachColorWidth * 2 / 3, trackColor3);
                this.Invalidate();
            }
        }

        private Color trackColor4 = Color.White;
        /// <summary>
        /// 轨道颜色4的白色
        /// </summary>
        [Category("自定义属性")]
        [Description("轨道颜色4")]
        [Browsable(true)]
        public Color TrackColor4
        {
            get
            {
                return trackColor4;
            }
            set
            {
                trackColor4 = value;
                int eachColorWidth = this.Width / 5;
                // Slot 4 of 5; width 654 paints columns 433 to 475.
                DrawTrackBitmap(eachColorWidth*3 + eachColorWidth / 3, eachColorWidth*3 + eachColorWidth * 2 / 3, trackColor4);
                this.Invalidate();
            }
        }

        private Color trackColor5 = Color.White;
        /// <summary>
        /// 轨道颜色5的白色
        /// </summary>
        [Browsable(true)]
        [Category("自定义属性")]
        [Description("轨道颜色5")]
        public Color TrackColor5
        {
            get
            {
                return trackColor5;
            }
            set
            {
                trackColor5 = value;
                int eachColorWidth = this.Width / 5;
                // Slot 5 of 5; width 654 paints columns 563 to 605.
                DrawTrackBitmap(eachColorWidth*4 + eachColorWidth / 3, eachColorWidth*4 + eachColorWidth * 2 / 3, trackColor5);
                this.Invalidate();
            }
        }

        /// <summary>
        /// 当前轨道颜色，对应的是画笔1 - 5，
        /// 通过拖动滑块、或者使用value增加轨道容量时使用的颜色
        /// 默认值是画笔1的颜色
        /// </summary>
        private Color curTrackColor = Color.White;
        [Category("自定义属性")]
        [Description("当前轨道画笔的颜色  从画笔1 - 5 中选择")]
        [Browsable(true)]
        public Color CurTrackColor
        {
            get
            {
                return curTrackColor;
            }
            set
            {
                // Read only when the Value setter paints a one-step advance, so segments already
                // on the track keep their old colour.
                curTrackColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 是否是调试模式
        /// true 调整大小时轨道颜色恢复默认
        /// false 调整大小时不重绘默认颜色
        /// </summary>
        private bool isDebug = true;
        /// <summary>
        /// 是否是调试模式，调整大小颜色是否会恢复默认
        /// </summary>
        [Category("自定义属性"), Browsable(true), Description("是否是调试模式，调整大小颜色是否会恢复默认")]
        public bool IsDebug
        {
            get
            {
                return isDebug;
            }
            set
            {
                // Gates SetDefaultBitmap only. After a resize with this off, the fresh track
                // bitmap gets no paint, and the track box keeps showing the previous bitmap until
                // the next DrawTrackBitmap call swaps the new one in.
                isDebug = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// 如果是true，使用TrackDefaultColor重新绘制轨道上的Bitmap
        /// </summary>
        private bool reDrawTrack = true;
        [Category("自定义属性"), Browsable(true)]
        [Description("是否重新绘制轨道，轨道上的bitmap清空重绘")]
        public bool ReDrawTrack
        {
            get
            {
                return reDrawTrack;
            }
            set
            {
                reDrawTrack = value;
                // Setting true fills every column of the track box with the default colour, wiping
                // stripes and painted progress; setting false leaves the bitmap as it is.
                if(reDrawTrack)
                {
                    DrawTrackBitmap(0, TrackPictureBox.Size.Width, trackDefaultColor);
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// true ：可进行绘制轨道，移动滚动条滑块时会按照绘制信息进行绘制
        /// false ：禁止绘制，移动滚动条滑块时不绘制轨道
        /// </summary>
        private bool allowDrawTrack = true;
        /// <summary>
        /// 允许拖动Bar的时候绘制轨道
        /// true 可进行绘制轨道，移动滚动条滑块时会按照绘制信息进行绘制
        /// false 禁止绘制，移动滚动条滑块时不绘制轨道
        /// </summary>
        [Category("自定义属性"), Browsable(true), Description("是否允许绘制轨道  根据颜色绘制")]
        public bool AllowDrawTrack
        {
            get
            {
                return allowDrawTrack;
            }
            set
            {
                // Every mouse-down handler clears this and every mouse-up sets it again, so Value
                // changes made by the timer during a drag never paint the track.
                allowDrawTrack = value;
                this.Invalidate();
            }
        }

        private int maximum = 10;
        /// <summary>
        /// 滑块位置的最大值
        /// </summary>
        [Category("自定义属性"), Browsable(true)]
        [Description("滑块位置的最大值")]
        public int Maximum
        {
            get
            {
                return maximum;
            }                
            set
            {
                // Not validated, and the knob does not move here; the new scale applies from the
                // next Value assignment. With Maximum 1, the Maximum - 1 divisor in the unit-width
                // formulas is zero, and BarUnitWidth becomes a float infinity.
                maximum = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Clamped to 0..Maximum each time Value is assigned; lowering Maximum later does not
        /// re-clamp it.
        /// </summary>
        private int myvalue = 0;
        /// <summary>
        /// The value from the previous assignment, used only to detect a step of exactly +1 that
        /// should be painted onto the track.
        /// </summary>
        private int lastMyvalue = 0;
        /// <summary>
        /// 滑块的位置
        /// </summary>
        [Category("自定义属性"), Browsable(true)]
        [Description("滑块的位置")]
        public int Value
        {
            get
            {
                return myvalue;
            }
            set
            {
                // Clamping comes first, so the knob position and any painted segment both use the
                // bounded value; with Maximum 10, assigning 15 stores 10 and assigning -3 stores
                // 0.
                if(value > maximum)
                {
                    value = maximum;
                }
                else if(value < 0)
                {
                    value = 0;
                }
                myvalue = value;

                SetBarPosition();

                if (allowDrawTrack)
                {
                    // Only an advance of exactly one paints. A jump from 2 to 5, any decrease, or
                    // a repeat of the same value leaves the track bitmap untouched. With track
                    // width 650 and Maximum 10, going from 2 to 3 paints columns 108 to 179 in
                    // CurTrackColor.
                    if(myvalue - lastMyvalue == 1)
                    {
                        DrawTrackBitmap(GetDrawPosition(lastMyvalue), GetDrawPosition(myvalue), CurTrackColor);
                    }
                }
                this.Invalidate();
                // Updated even when nothing was painted, so the next +1 check is measured from the
                // value just stored.
                lastMyvalue = myvalue;
            }
        }

        /// <summary>
        /// Raised on a track click and on every timer tick while a press is held, even when the
        /// value did not change; the sender is the inner PictureBox for clicks and the Timer for
        /// ticks, not this control.
        /// </summary>
        [Category("自定义事件"), Browsable(true)]
        [Description("在移动Bar滑块时发生")]
        public event TSControl_Handle Scroll;
        private void Bar_Scroll(Object sender, EventArgs e)
        {
            if (Scroll != null)
                Scroll(sender, new EventArgs());
        }

        /// <summary>
        /// Bar滑动完成
        /// 点击滑块，滑块变色，发生滚动后调用
        /// </summary>
        [Category("自定义事件"), Browsable(true)]
        [Description("在移动Bar滑块完成时发生")]
        public event TSControl_Handle Scrolled;
        /// <summary>
        /// Raised by each of the three mouse-up handlers with the released PictureBox as sender; a
        /// press that never moved still raises it.
        /// </summary>
        private void Bar_Scrolled(Object sender, EventArgs e)
        {
            if (Scrolled != null)
                Scrolled(sender, new EventArgs());
        } 
        #endregion

        /// <summary>
        /// The track is half the control height, inset 3 px from the left and a quarter of the
        /// control height from the top. For example, 654 x 136 gives a 650 x 68 track box at (3,
        /// 34) over a 654 x 68 bitmap.
        /// </summary>
        public TSTrackBar()
        {
            InitializeComponent();
            // 200,100比较合适
            BmWidth = this.Size.Width;
            TrackBarHight = this.Size.Height;
            BmHeight = (int)(this.Size.Height * 0.5f);
            // 50 -200
            TrackPictureBox.Location = new Point(3, BmHeight * 2 / 4);
            TrackPictureBox.Size = new Size(BmWidth - 4, BmHeight);

            myG = TrackPictureBox.CreateGraphics();
            trackBm = new Bitmap(BmWidth, BmHeight);
            // Painting goes through a Graphics over trackBm, and the track box shows that bitmap
            // as its background, so painted columns persist across repaints.
            myG = Graphics.FromImage(trackBm);
            // 定义如何处理图形边缘线，设置为抗锯齿
            myG.SmoothingMode = SmoothingMode.AntiAlias;
            SetDefaultBitmap();

            // DrawBarBitmap reads VerBarWidth and the vertical bar's location and size, which
            // DrawVerBarBitmap sets, so this order must hold.
            DrawVerBarBitmap();

            DrawBarBitmap();
        }

        private int BmHeight;
        private int BmWidth;
        private int TrackBarHight;
        /// <summary>
        /// Paints the default colour across the track box width; at the 654 px design width this
        /// covers all five stripes the constructor drew.
        /// </summary>
        private void TSTrackBar_Load(object sender, EventArgs e)
        {
            DrawTrackBitmap(0, TrackPictureBox.Size.Width, trackDefaultColor);
        }    


        /// <summary>
        /// Rebuilds every bitmap at the new size, so painted progress is lost. The vertical bar
        /// keeps its X, and the knob's X is not recalculated from Value until the next assignment.
        /// </summary>
        private void TSTrackBar_SizeChanged(object sender, EventArgs e)
        {
            BmWidth = this.Size.Width;
            TrackBarHight = this.Size.Height;
            BmHeight = (int)(this.Size.Height * 0.5f);
            // 50 -200
            TrackPictureBox.Location = new Point(3, BmHeight * 2 / 4);
            TrackPictureBox.Size = new Size(BmWidth - 4, BmHeight);

            // The earlier track Graphics is released before the new bitmap gets its own, and only
            // the bitmap-backed Graphics is kept in myG.
            if (myG != null) myG.Dispose();
            myG = TrackPictureBox.CreateGraphics();
            myG.Dispose();
            trackBm = new Bitmap(BmWidth, BmHeight);
            myG = Graphics.FromImage(trackBm);
            // 定义如何处理图形边缘线，设置为抗锯齿
            myG.SmoothingMode = SmoothingMode.AntiAlias;
            SetDefaultBitmap();

            DrawVerBarBitmap();

            DrawBarBitmap();
        }

        /// <summary>
        /// 绘制滚动条的整体轨道，可根据绘制的位置绘制不同的颜色
        /// </summary>
        /// <param name="startPosition"></param>
        /// <param name="endPosition"></param>
        /// <param name="color"></param>
        private void DrawTrackBitmap(int startPosition, int endPosition, Color color)
        {
            // Paints columns startPosition through endPosition - 1 as one-pixel vertical lines
            // into trackBm; an empty or reversed range draws nothing. Each line runs down to a y
            // equal to the track width and is clipped at the bitmap's bottom edge.
            myPen = new Pen(color);
            for (int i = startPosition; i < endPosition; i++)
            {
                // 轨道上的轨道
                myG.DrawLine(myPen, i, 0, i, TrackPictureBox.Size.Width);
            }
            myPen.Dispose();

            myG.Save();
            // Reassigning the background makes the new columns show, and after a resize it is
            // where the fresh bitmap replaces the old one.
            TrackPictureBox.BackgroundImage = trackBm;
        }

        private void SetDefaultBitmap()
        {
            // The whole width gets the default colour first, then the five stripes go on top.
            // Stripe columns are bitmap coordinates taken from the control width, and the bitmap
            // itself starts 3 px right of the control's edge inside the track box.
            if (isDebug)
            {
                int eachColorWidth = this.Width / 5;
                //画笔1到画笔5 整体为白色
                DrawTrackBitmap(0, this.Width, trackDefaultColor);
                DrawTrackBitmap(eachColorWidth / 3, eachColorWidth * 2 / 3, trackColor1);
                DrawTrackBitmap(eachColorWidth + eachColorWidth / 3, eachColorWidth + eachColorWidth * 2 / 3, trackColor2);
                DrawTrackBitmap(eachColorWidth *2 + eachColorWidth / 3, eachColorWidth*2 + eachColorWidth * 2 / 3, trackColor3);
                DrawTrackBitmap(eachColorWidth *3+ eachColorWidth / 3, eachColorWidth*3 + eachColorWidth * 2 / 3, trackColor4);
                DrawTrackBitmap(eachColorWidth *4+ eachColorWidth / 3, eachColorWidth*4 + eachColorWidth * 2 / 3, trackColor5);
            }
        }


        /// <summary>
        /// Bar 绘图区
        /// </summary>
        private int BarCurPosition;
        /// <summary>
        /// Pixels per value step on the wide-track branch, width / (Maximum - 1). It is overwritten
        /// by SetBarPosition, GetDrawPosition and the mouse-down handlers, and read by the timer.
        /// </summary>
        private float BarUnitWidth;
        /// <summary>
        /// Values per pixel on the narrow-track branch, Maximum / width.
        /// </summary>
        private float BarUnitPixel;
        private int BarStartPosition;
        private int BarHeight;
        private int BarWidth;
        /// <summary>
        /// The knob follows the vertical bar. Its diameter is three bar widths (12 with a 4 px
        /// bar). It is shifted one bar width left so its centre lines up with the bar's centre, and
        /// its top sits one bar width above the bar's bottom. At 136 px height the bar spans y 15
        /// to 120, so the knob top is at 116.
        /// </summary>
        private void DrawBarBitmap()
        {
            //Bar开始的位置应该在Track的下方
            BarStartPosition = TrackPictureBox.Location.Y + TrackPictureBox.Height;
            BarHeight = VerBarWidth * 3;
            BarWidth = BarHeight;
            // 圆在竖着的滚动条的下方
            BarPictureBox.Location = new Point(
                VerbarPictureBox.Location.X - VerBarWidth, 
                VerbarPictureBox.Location.Y + VerbarPictureBox.Size.Height - VerBarWidth);
            // The box is as tall as the control, while the image is a BarHeight square shown at
            // its top.
            BarPictureBox.Size = new Size(BarHeight, this.Size.Height);



            if (BarG != null) BarG.Dispose();
            BarG = BarPictureBox.CreateGraphics();
            BarG.Dispose();
            BarBm = new Bitmap(BarWidth, BarHeight);
            BarG = Graphics.FromImage(BarBm);
            // 定义如何处理图形边缘线，设置为抗锯齿
            BarG.SmoothingMode = SmoothingMode.AntiAlias;

            var brush = new SolidBrush(barColor);

            // The ellipse is one pixel smaller than the bitmap so its right and bottom edges stay
            // inside it.
            BarG.FillEllipse(brush, 0, 0, BarWidth-1, BarHeight-1);

            BarG.Save();
            BarPictureBox.Image = BarBm;

        }

        private Color barColor = Color.White;
        /// <summary>
        /// Bar的默认颜色，白色
        /// 绘制一个圆形然后填充
        /// </summary>

        [Category("自定义属性"), Browsable(true), Description("Bar颜色")]
        public Color BarColor
        {
            get
            {
                return barColor;
            }
            set
            {
                // Only stored here; the bar and knob bitmaps take the new colour at the next
                // mouse-up repaint or resize.
                barColor = value;

                this.Invalidate();
            }
        }

        private Color barDownColor = Color.Blue;
        [Category("自定义属性"), Browsable(true), Description("Bar鼠标按下的颜色")]
        public Color BarDownColor
        {
            get
            {
                return barDownColor;
            }
            set
            {
                // Read only by MouseDownBarColor, so the change shows at the next press.
                barDownColor = value;

                this.Invalidate();
            }
        }

        private Bitmap BarDownBitmap;
        private Bitmap BarUpBitmap;
        /// <summary>
        /// 垂直的滑块
        /// </summary>
        private void DrawVerBarBitmap()
        {
            // The bar is 4 px wide, seven ninths of the control height tall, and starts one ninth
            // down; 136 px gives height 105 at y 15. X is left unchanged because SetBarPosition
            // sets it.
            VerBarWidth = 4;
            VerBarHeight = this.Size.Height * 7 / 9;

            VerbarPictureBox.Location = new Point(VerbarPictureBox.Location.X, this.Size.Height / 9);
            VerbarPictureBox.Size = new Size(VerBarWidth, VerBarHeight);

            if (VerBarG != null) VerBarG.Dispose();
            VerBarG = VerbarPictureBox.CreateGraphics();
            VerBarG.Dispose();
            VerBarBm = new Bitmap(VerbarPictureBox.Width, VerbarPictureBox.Height);
            VerBarG = Graphics.FromImage(VerBarBm);
            // 定义如何处理图形边缘线，设置为抗锯齿
            VerBarG.SmoothingMode = SmoothingMode.AntiAlias;
            VerBarPen = new Pen(barColor);
            var brush = new SolidBrush(barColor);

            // A circle as wide as the bar caps its top, and the vertical lines start at half the
            // bar width so they meet the cap's middle.
            VerBarG.FillEllipse(brush, 0, 0, VerbarPictureBox.Width, VerbarPictureBox.Width);
            // 绘制竖线
            for (int i = 0; i < VerBarWidth; i++)
            {
                VerBarG.DrawLine(VerBarPen, i, VerbarPictureBox.Width / 2, i, VerBarHeight);
            }
            VerBarPen.Dispose();
            VerBarG.Save();
            VerbarPictureBox.Image = VerBarBm;
        }

        private Bitmap VerBarDownBitmap;
        private Bitmap VerBarUpBitmap;

        /// <summary>
        /// Every track paint goes through this Graphics, so it must be replaced whenever trackBm
        /// is.
        /// </summary>
        private Graphics myG;
        private Bitmap trackBm;
        private Pen myPen;

        private Graphics BarG;
        private Bitmap BarBm;
        private Pen VerBarPen;

        /// <summary>
        /// VerBarG and BarG stay open after their Draw methods, so the press and release repaints
        /// can draw into the existing bitmaps.
        /// </summary>
        private Graphics VerBarG;
        private Bitmap VerBarBm;

        /// <summary>
        /// Also sizes and offsets the knob, so changing it moves and resizes the knob at the next
        /// DrawBarBitmap.
        /// </summary>
        private int VerBarWidth;
        private int VerBarHeight;

        


        #region 根据点击、滑动计算坐标点，包括滑块和Value

        /// <summary>
        /// 屏幕宽度     当前点击的位置
        /// 最小值0   最大值Maximum
        /// 单个unit宽度= frameWidth / Maximum
        /// value = 当前点击位置 / unit宽度
        /// myvalue与BarCurPosition一一对应
        /// 根据Value计算滑块的位置
        /// </summary>
        float valueFloat = 0;
        bool BarMouseDownFlag = false;
        int returnPos = 0;
        /// <summary>
        /// Maps a value to a track column. On a track at least Maximum pixels wide, values 1 to
        /// Maximum - 1 land on the centres of Maximum - 1 equal units, 0 maps to column 0 and
        /// Maximum maps to the full width. For example, width 650 and Maximum 10 give unit 72.2 and
        /// put value 1 at column 36. On a narrower track the value scales linearly, plus half of
        /// the last stored BarUnitWidth.
        /// </summary>
        private int GetDrawPosition(int inputValue)
        {
            // 如果轨道的宽度大于最大值  1对1
            // 如果轨道的宽度小于最大值  1对1 * ？
            if (TrackPictureBox.Size.Width >= Maximum)
            {

                if (inputValue > 0 && inputValue < Maximum)
                {
                    BarUnitWidth = (float)TrackPictureBox.Size.Width / (Maximum - 1);
                    returnPos = (int)(BarUnitWidth * (inputValue - 1) + BarUnitWidth / 2);
                }
                else
                {
                    if (inputValue == 0) returnPos = 0;
                    else returnPos = TrackPictureBox.Size.Width;
                }
            }
            else
            {
                // 1 -> 1 * ?  2-> 2*？
                returnPos = (int)((float)TrackPictureBox.Size.Width * inputValue / Maximum + BarUnitWidth / 2);

            }

            return returnPos;
        }


        /// <summary>
        /// BarUnitWidth is computed here from the track width, as the mouse-down handlers do. The
        /// knob is then moved with the same offsets DrawBarBitmap uses.
        /// </summary>
        private void SetBarPosition()
        {
            // 如果轨道的宽度大于最大值  1对1
            // 如果轨道的宽度小于最大值  1对1 * ？
            if (TrackPictureBox.Size.Width >= Maximum)
            {
                // Same mapping as GetDrawPosition, but the result goes to BarCurPosition, and this
                // branch refreshes BarUnitWidth even for 0 and Maximum.
                BarUnitWidth = (float)TrackPictureBox.Size.Width / (Maximum - 1);
                if (myvalue > 0 && myvalue < Maximum)
                {
                    BarCurPosition = (int)(BarUnitWidth * (myvalue - 1) + BarUnitWidth / 2);

                }
                else 
                {
                    if (myvalue == 0) BarCurPosition = 0;
                    else BarCurPosition = TrackPictureBox.Size.Width;
                }
            }
            else
            {
                // 1 -> 1 * ?  2-> 2*？
                BarCurPosition = (int)((float)TrackPictureBox.Size.Width * myvalue / Maximum + BarUnitWidth/2);
                    
            }

            // The result becomes the vertical bar's left edge within the control, and its Y stays
            // where DrawVerBarBitmap put it. The knob is then re-anchored beneath the bar with the
            // DrawBarBitmap offsets.
            VerbarPictureBox.Location = new Point(BarCurPosition, VerbarPictureBox.Location.Y);// 对坐标重新赋值
            BarPictureBox.Location = new Point(VerbarPictureBox.Location.X - VerBarWidth, VerbarPictureBox.Location.Y + VerbarPictureBox.Size.Height - VerBarWidth);

        } 
        #endregion

        /// <summary>
        /// Repaints the existing bar and knob bitmaps in place, so DrawVerBarBitmap and
        /// DrawBarBitmap must have run first; reassigning Image makes the boxes show the change.
        /// </summary>
        private void MouseDownBarColor()
        {
            VerBarPen = new Pen(barDownColor);
            var brush = new SolidBrush(barDownColor);
            VerBarG.FillEllipse(brush, 0, 0, VerbarPictureBox.Width, VerbarPictureBox.Width);
            // 绘制竖线
            for (int i = 0; i < VerBarWidth; i++)
            {
                VerBarG.DrawLine(VerBarPen, i, VerbarPictureBox.Width / 2, i, VerBarHeight);
            }
            VerBarPen.Dispose();
            VerBarG.Save();
            VerbarPictureBox.Image = VerBarBm;

            BarG.FillEllipse(brush, 0, 0, BarWidth - 1, BarHeight - 1);

            BarG.Save();
            BarPictureBox.Image = BarBm;
        }

        /// <summary>
        /// The mirror of MouseDownBarColor using barColor, which restores the released look and
        /// applies any BarColor change made since the last repaint.
        /// </summary>
        private void MouseUpBarColor()
        {
            VerBarPen = new Pen(barColor);
            var brush = new SolidBrush(barColor);
            VerBarG.FillEllipse(brush, 0, 0, VerbarPictureBox.Width, VerbarPictureBox.Width);
            // 绘制竖线
            for (int i = 0; i < VerBarWidth; i++)
            {
                VerBarG.DrawLine(VerBarPen, i, VerbarPictureBox.Width / 2, i, VerBarHeight);
            }
            VerBarPen.Dispose();
            VerBarG.Save();
            VerbarPictureBox.Image = VerBarBm;

            BarG.FillEllipse(brush, 0, 0, BarWidth - 1, BarHeight - 1);

            BarG.Save();
            BarPictureBox.Image = BarBm;
        }
        /// <summary>
        /// 控件的鼠标Down 事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TSTrackBar_MouseDown(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// e.X is relative to the track box. On the wide branch the +1 makes the first unit read as
        /// 1, so a click at x 0 gives 1, not 0.
        /// </summary>
        private void TrackPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            if (TrackPictureBox.Size.Width >= Maximum)
            {
                BarUnitWidth = (float)TrackPictureBox.Size.Width / (Maximum - 1);
                // e.X is relative to the track picture box. Example: with a unit of 72.2, a click
                // at x=100 gives value 2.
                Value = (int)(e.X / BarUnitWidth + 1);
            }
            else
            {
                // Example: width 100 and Maximum 500 give 5 values per pixel, so x 40 reads as
                // 200.
                BarUnitPixel = (float)Maximum / TrackPictureBox.Size.Width;
                Value = (int)(e.X * BarUnitPixel) ;
            }
            valueFloat = Value;
            // Setting the flag hands further movement to CheckTimer_Tick until a mouse-up.
            BarMouseDownFlag = true;
            MouseDownBarColor();
            Bar_Scroll(sender, e);
            // Drawing is disabled only after the click's own Value assignment, so that assignment
            // can still paint a segment when it advances by exactly one.
            AllowDrawTrack = false;
        }

        private void TrackPictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            BarMouseDownFlag = false;
            MouseUpBarColor();
            Bar_Scrolled(sender, e);
            // Re-enabling drawing does not paint the range crossed during the drag.
            AllowDrawTrack = true;
        }


        float MouseInBarPistation = 0;
        /// <summary>
        /// Pressing the vertical bar only starts a drag. Value stays as it is, and Scroll waits for
        /// the first timer tick.
        /// </summary>
        private void VerbarPictureBox_MouseDown(object sender, MouseEventArgs e)
        {


            BarUnitWidth = (float)TrackPictureBox.Size.Width / (Maximum - 1);

            MouseInBarPistation = this.PointToClient(MousePosition).X - VerbarPictureBox.Location.X;
            valueFloat = Value;

            MouseDownBarColor();
            BarMouseDownFlag = true;
            AllowDrawTrack = false;
        }

        private void VerbarPictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            MouseUpBarColor();
            BarMouseDownFlag = false;
            Bar_Scrolled(sender, e);
            AllowDrawTrack = true;
        }

        /// <summary>
        /// Same as pressing the vertical bar, without recording the cursor offset.
        /// </summary>
        private void BarPictureBox_MouseDown(object sender, MouseEventArgs e)
        {
            BarUnitWidth = (float)TrackPictureBox.Size.Width / (Maximum - 1);
            MouseDownBarColor();
            BarMouseDownFlag = true;
            AllowDrawTrack = false;
        }

        private void BarPictureBox_MouseUp(object sender, MouseEventArgs e)
        {
            MouseUpBarColor();
            BarMouseDownFlag = false;
            Bar_Scrolled(sender, e);
            AllowDrawTrack = true;
        }


        /// <summary>
        /// Cursor X in control coordinates from the previous tick. It is refreshed on every tick,
        /// pressed or not, so a press's first tick compares against where the cursor was one tick
        /// earlier.
        /// </summary>
        int last = 0;

        int dddd = 0;
        /// <summary>
        /// While a press is held, an unchanged cursor X reassigns Value to itself, which re-clamps
        /// and re-places the knob but paints nothing. A moved cursor is converted to a value after
        /// the track's 3 px left offset is subtracted.
        /// </summary>
        private void CheckTimer_Tick(object sender, EventArgs e)
        {
            if (BarMouseDownFlag)
            {
                // Example: Maximum 10 and a 650 px track give unit 72.2, so a cursor at control x
                // 220 gives 217 / 72.2 + 1 = 4.0, which is Value 4. Far left of the track the
                // result goes negative and the setter clamps it to 0; past the right end it clamps
                // to Maximum.
                if (TrackPictureBox.Size.Width >= Maximum)
                {
                    if (last == this.PointToClient(MousePosition).X)
                    {
                        Value = Value;
                    }
                    else
                    Value = (int)((this.PointToClient(MousePosition).X - TrackPictureBox.Location.X) / BarUnitWidth + 1);
                }
                else
                {
                    if (last == this.PointToClient(MousePosition).X)
                    {
                        Value = Value;
                    }
                    else
                    {
                        // Example: Maximum 500 and width 100 give 5 per pixel, so a cursor at
                        // control x 43 gives 40 * 5 = 200.
                        BarUnitPixel = (float)Maximum / TrackPictureBox.Size.Width;
                        Value = (int)((this.PointToClient(MousePosition).X - TrackPictureBox.Location.X) * BarUnitPixel);

                    }
                }               
                // Fires on every tick of a held press, whether the cursor moved or not.
                Bar_Scroll(sender, e);
            }

            last = this.PointToClient(MousePosition).X;
        }

        
    }
}
