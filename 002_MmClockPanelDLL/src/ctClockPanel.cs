/*
 * Builds a Windows Forms panel that shows a city name, a digital time label and an analog clock
 * face drawn as lines. MmClockPanelControl creates the three child controls and forwards its
 * public members to them: CityName to the city label, AlfaNumericTime to the digital face and
 * DrawAnalogTime to the analog face. Each face's SetTime stores the time and formats it with a
 * .NET format string. It returns the caller's status value, or -1 if formatting throws. The analog
 * face repaints through Refresh, and its OnPaint works out the hand angles from the stored time.
 */
using System;
using System.Drawing;
using System.Windows.Forms;


namespace MmClockPanelDLL
{
    public class MmClockPanelControl : Panel
    {
        private MmAnalogClockFace m_AnalogClockFace;
        private MmDigitalClockFace m_DigitalClockFace;
        private MmCityLabel m_CityLabel;

        public MmClockPanelControl()
        {
            // Must run first, because the child faces are created there and the lines below read
            // m_AnalogClockFace.
            InitializeComponent();

            System.Drawing.Color BaseColor = BackColor;
            byte byAlphaIndex = 254;
            byte byRed;
            byte byGreen;
            byte byBlue;

            byRed = BaseColor.R;
            byGreen = BaseColor.G;
            byBlue = BaseColor.B;

            // Gives the analog face the panel's own background colour with alpha 254, just under
            // full opacity.
            m_AnalogClockFace.BackColor = Color.FromArgb(byAlphaIndex, byRed, byGreen, byBlue);
        }

        private void InitializeComponent()
        {
            this.m_CityLabel = new MmCityLabel();
            this.m_DigitalClockFace = new MmDigitalClockFace();
            this.m_AnalogClockFace = new MmAnalogClockFace();

            this.Controls.Add(this.m_CityLabel);
            this.Controls.Add(this.m_DigitalClockFace);
            this.Controls.Add(this.m_AnalogClockFace);
        }
        public string CityName
        {
            get
            {
                return m_CityLabel.Text;
            }
            set
            {
                m_CityLabel.Text = value;
            }
        }
        public DateTime AlfaNumericTime
        {
            get
            {
                return m_DigitalClockFace.AlfaNumericTime;
            }
            set
            {
                m_DigitalClockFace.AlfaNumericTime = value;
                // Rewrites the label text with "T", the culture's long time pattern. Storing the
                // value alone would leave the old text showing.
                m_DigitalClockFace.SetTime(m_DigitalClockFace.AlfaNumericTime, "T", 0);
            }
        }
        /// <summary>
        /// The analog face stores the time and repaints at once. Its status, -1 on a bad format, is
        /// dropped, and 0 is always returned.
        /// </summary>
        public int DrawAnalogTime(DateTime inTime, string strTimeFormat, int inTBD)
        {
            m_AnalogClockFace.SetTime(inTime, strTimeFormat, inTBD);
            return 0;
        }
        public Image PrAnalogClockFacePicture
        {
            // Write-only. base.OnPaint draws this image before the hands are drawn over it.
            set { m_AnalogClockFace.Image = value; }
        }
    }
    public class MmPanelItem : System.Windows.Forms.Label
    {
        public MmPanelItem()
        {
        }
    }
    public class MmPanelPictureBox: System.Windows.Forms.PictureBox
    {
        public MmPanelPictureBox()
        { }
    }
    public class MmAnalogClockFace: MmPanelPictureBox
    {
        private String              m_strErrMsg;
        private DateTime            m_DateTimePresented;
        private int                 m_HoursClockHandWidth;
        private int                 m_MinutesClockHandWidth;
        private int                 m_SecondsClockHandWidth;
        private int                 m_HoursClockHandLength;
        private int                 m_MinutesClockHandLength;
        private int                 m_SecondsClockHandLength;
        private byte[]              m_arrHoursClockHandColor;
        private byte[]              m_arrMinutesClockHandColor;
        private byte[]              m_arrSecondsClockHandColor;

        public MmAnalogClockFace()
        {
            m_strErrMsg = "";
            m_arrHoursClockHandColor = new byte[3];
            m_arrMinutesClockHandColor = new byte[3];
            m_arrSecondsClockHandColor = new byte[3];

            try
            {

                this.Width = 80;
                this.Height = 80;

                this.Location = new System.Drawing.Point(107, 3);

                ControlStyles E = new ControlStyles();
                this.GetStyle(E);
                E = E & ControlStyles.SupportsTransparentBackColor;


            }
            catch (Exception exc)
            {
                // A constructor failure is kept as a message rather than thrown to the caller.
                m_strErrMsg = exc.Message;
            }
        }
        public DateTime AlfaNumericTime
        {
            get
            {
                return m_DateTimePresented;
            }
            set
            {
                m_DateTimePresented = value;
            }
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
            double angle;
            double hx;
            double hy;
            Color AlphaChannel = new Color();

            System.Drawing.Pen TridiPen = new System.Drawing.Pen(System.Drawing.Color.Black);
            // Hands start at the client centre (x / 2, y / 2) in integer pixels. On the 80 x 80
            // face that is (40, 40), and a width of 81 also gives 40.
            int x = this.ClientRectangle.Width;
            int y = this.ClientRectangle.Height;

            { //the minute hand
                // Each minute is pi/30 (6 degrees), and seconds add up to one more minute. At 30
                // min 0 s the angle is pi: hx is 0, hy is -40, and the end point is (40, 40 + 32)
                // = (40, 72), straight down. The y term is subtracted because screen y grows
                // downward.
                angle = (Math.PI * AlfaNumericTime.Minute / 30) + (Math.PI * AlfaNumericTime.Second / (30 * 60));
                hx = (x / 2 * Math.Sin(angle));
                hy = (y / 2 * Math.Cos(angle));
                pe.Graphics.DrawLine(TridiPen, x / 2, y / 2, (int)((x / 2 + (hx * .80))), (int)((y / 2 - (hy * .80))));
            }

            { //the hour hand
                // Each hour is pi/6 (30 degrees), and minutes add up to one more hour. At 15:30,
                // (15 % 12) = 3 gives pi/2, and 30 / 360 adds pi/12 (15 degrees), halfway to four.
                angle = (Math.PI * (AlfaNumericTime.Hour % 12) / 6) + (Math.PI * AlfaNumericTime.Minute / (360));
                hx = (x / 2 * Math.Sin(angle));
                hy = (y / 2 * Math.Cos(angle));
                pe.Graphics.DrawLine(TridiPen, x / 2, y / 2, (int)((x / 2 + (hx * .60))), (int)((y / 2 - (hy * .60))));
            }
            TridiPen.Color = System.Drawing.Color.Red;
            { //the second hand
                // Seconds get the full radius and are drawn in red, set just above. At 15 s the
                // angle is pi/2, so the end is (80, 40) on an 80 x 80 face.
                angle = (Math.PI * AlfaNumericTime.Second / 30);
                hx = (x / 2 * Math.Sin(angle));
                hy = (y / 2 * Math.Cos(angle));
                pe.Graphics.DrawLine(TridiPen, x / 2, y / 2, (int)((x / 2 + (hx * 1))), (int)((y / 2 - (hy * 1))));
            }

        }
        public int SetTime(DateTime inTime, string inTimeFormat, int inTBD)
        {
            // The time is stored before formatting, so a later paint shows it even if the format
            // throws.
            AlfaNumericTime = inTime;
            try
            {
                // An invalid format string throws here, which also skips the repaint below.
                m_strErrMsg = AlfaNumericTime.ToString(inTimeFormat);

                // Refresh forces an immediate OnPaint with the new time.
                this.Refresh();
            }
            catch (Exception exc)
            {
                m_strErrMsg = exc.Message;
                inTBD = -1;
            }
            finally
            {

            }
            // On success the caller's value comes back unchanged; on failure it is -1.
            return inTBD;
        }
    }
    public class MmWeatherBox : MmPanelPictureBox
    {
        public MmWeatherBox ()
        {

        }
    }
    public class MmDigitalClockFace : MmPanelItem
    {
        private DateTime    m_DateTimePresented;

        public MmDigitalClockFace()
        {
            this.Width = 100;
            this.Height = 45;

            this.Location = new System.Drawing.Point(3, 45);

            m_DateTimePresented = System.DateTime.Now;
            // The label shows the construction time until SetTime is called again.
            SetTime(m_DateTimePresented, "T", 0);
        }

        public DateTime AlfaNumericTime 
        {
            get
            {
                return this.m_DateTimePresented;
            }
            set
            {
                this.m_DateTimePresented = value;
            }
        }
        public int SetTime(DateTime inTime, string inTimeFormat, int inTBD)
        {
            AlfaNumericTime = inTime;
            try
            {
                this.Text = AlfaNumericTime.ToString(inTimeFormat);

            }
            catch (Exception exc)
            {
                // On a bad format the label shows the exception message in place of a time.
                this.Text = exc.Message;
                inTBD = -1;
            }
            finally
            {

            }
            return inTBD;
        }

    }
    public class MmCityLabel : MmPanelItem
    {
        public MmCityLabel()
        {
            this.Width = 58;
            this.Height = 38;

            this.Location = new System.Drawing.Point(3, 3);

        }

    }
    /// <summary>
    /// Layout sizes and status codes. The status values 0 and -1 match what the SetTime methods
    /// return.
    /// </summary>
    public enum CLOCK_PANEL_FACTORY_DEFAULTS
    {
        PANEL_WIDTH = 170,
        PANEL_HIGHT = 80,

        DIGITAL_CLOCK_LABEL_X_LOCATION = 3,
        DIGITAL_CLOCK_LABEL_Y_LOCATION = 45,
        DIGITAL_CLOCK_LABEL_WIDTH = 100,
        DIGITAL_CLOCK_LABEL_HIGHT = 38,
        DIGITAL_CLOCK_STATUS_OK = 0,
        DIGITAL_CLOCK_STATUS_FAILED = -1,

        CITY_LABEL_X_LOCATION = 3,
        CITY_LABEL_Y_LOCATION = 3,
        CITY_LABEL_WIDTH = 58,
        CITY_LABEL_HIGHT = 38,

        ANALOG_CLOCK_FACE_X_LOCATION = 107,
        ANALOG_CLOCK_FACE_Y_LOCATION = 3,
        ANALOG_CLOCK_FACE_WIDTH = 80,
        ANALOG_CLOCK_FACE_HIGHT = 80,
        ANALOG_CLOCK_FACE_RGB_COLOR_ARRAY = 3,
        ANALOG_CLOCK_FACE_HAND_WIDTH = 1,
        ANALOG_CLOCK_FACE_HAND_COLOR_RED = 0,
        ANALOG_CLOCK_FACE_HAND_COLOR_GREEN = 0,
        ANALOG_CLOCK_FACE_HAND_COLOR_BLUE = 0,



    }
}
