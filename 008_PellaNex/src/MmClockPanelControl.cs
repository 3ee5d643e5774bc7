/*
 * Builds a clock panel: a Panel holding a city label, a digital time label and an analog face
 * whose hands are painted from a stored time. The panel's constructor lays out the three children
 * and tints the analog face from the panel's own back color. Callers then push values through
 * CityName, AlfaNumericTime (digital label) and DrawAnalogTime (analog face). These are set
 * independently, so each face shows only what was last sent to it. Both SetTime methods report a
 * format failure as the enum's failed status.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PellaNex
{
	public class MmClockPanelControl : System.Windows.Forms.Panel
	{
		MmAnalogClockFace m_AnalogClockFace;
		MmDigitalClockFace m_DigitalClockFace;
		MmCityLabel m_CityLabel;

		public MmClockPanelControl()
		{
			// This must run first because it creates m_AnalogClockFace, which the lines below
			// dereference.
			InitializeComponent();
			// 
			// Panel
			//
			System.Drawing.Color panel_color = BackColor;
			// Gives the analog face the panel's RGB with alpha 254, one step below fully opaque.
			byte alpha_channel = (byte)254;
			byte rValue = (byte)panel_color.R;
			byte gValue = (byte)panel_color.G;
			byte bValue = (byte)panel_color.B;
			this.m_AnalogClockFace.BackColor = System.Drawing.Color.FromArgb(alpha_channel, rValue, gValue, bValue);
		} // MmClockPanelControl

		/// <summary>
		/// Creates and places the three children after each child's own constructor has run, so
		/// these sizes and locations replace the defaults set there. Layout is suspended while the
		/// children are added, and ResumeLayout(false) resumes without forcing an immediate layout
		/// pass. The analog face is anchored on all four sides, so it stretches with the panel and
		/// OnPaint scales the hands to its client size.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_CityLabel = new PellaNex.MmCityLabel();
			this.m_DigitalClockFace = new PellaNex.MmDigitalClockFace();
			this.m_AnalogClockFace = new PellaNex.MmAnalogClockFace();
			this.SuspendLayout();
			// 
			// m_CityLabel
			// 
			this.m_CityLabel.Location = new System.Drawing.Point(17, 17);
			this.m_CityLabel.Name = "m_CityLabel";
			this.m_CityLabel.Size = new System.Drawing.Size(58, 38);
			this.m_CityLabel.TabIndex = 0;
			// 
			// m_DigitalClockFace
			// 
			this.m_DigitalClockFace.AlfaNumericTime = new System.DateTime(2004, 9, 28, 17, 31, 53, 820);
			this.m_DigitalClockFace.Location = new System.Drawing.Point(316, 17);
			this.m_DigitalClockFace.Name = "m_DigitalClockFace";
			this.m_DigitalClockFace.Size = new System.Drawing.Size(100, 45);
			this.m_DigitalClockFace.TabIndex = 1;
			this.m_DigitalClockFace.Text = "17:31:53";
			// 
			// m_AnalogClockFace
			// 
			this.m_AnalogClockFace.AlfaNumericTime = new System.DateTime(633888290296899104L);
			this.m_AnalogClockFace.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.m_AnalogClockFace.Location = new System.Drawing.Point(141, 17);
			this.m_AnalogClockFace.Name = "m_AnalogClockFace";
			this.m_AnalogClockFace.PrHoursClockHandWidth = 1;
			this.m_AnalogClockFace.PrMinutesClockHandWidth = 1;
			this.m_AnalogClockFace.PrSecondsClockHandWidth = 1;
			this.m_AnalogClockFace.PrSecondsVisible = true;
			this.m_AnalogClockFace.Size = new System.Drawing.Size(80, 80);
			this.m_AnalogClockFace.TabIndex = 2;
			this.m_AnalogClockFace.TabStop = false;
			// 
			// MmClockPanelControl
			// 
			this.Controls.Add(this.m_CityLabel);
			this.Controls.Add(this.m_DigitalClockFace);
			this.Controls.Add(this.m_AnalogClockFace);
			this.ResumeLayout(false);

		} // InitializeComponent

		//////////////////
		// Access Methods for Clock Panel Components
		//

		public System.String CityName
		{
			set
			{
				this.m_CityLabel.Text = value;
			}
			get
			{
				return this.m_CityLabel.Text;
			}
		} // CityName

		public System.DateTime AlfaNumericTime
		{
			set
			{
				this.m_DigitalClockFace.AlfaNumericTime = value;
				// The digital face's setter only stores the time, so SetTime rebuilds the label
				// text using the standard "T" (long time) format.
				m_DigitalClockFace.SetTime(m_DigitalClockFace.AlfaNumericTime, "T", 0);
			}
			get
			{
				return m_DigitalClockFace.AlfaNumericTime;
			}
		} // AlfaNumericTime

		/// <summary>
		/// Forwards to the analog face, which stores the time and repaints; returns 0 whatever the
		/// face's SetTime returns.
		/// </summary>
		public System.Int32 DrawAnalogTime(System.DateTime inTime, string strTimeFormat, int inTBD)
		{
			m_AnalogClockFace.SetTime(inTime, strTimeFormat, inTBD);
			return 0;
		} // DrawAnalogTime

		/// <summary>
		/// Write-only; sets the image the analog face shows behind its hands.
		/// </summary>
		public System.Drawing.Image PrAnalogClockFacePicture
		{
			set
			{
				m_AnalogClockFace.Image = value;
			}
		} // PrAnalogClockFacePicture

	} // MmClockPanelControl

	//////////////////////////////
	//////////////////////////////
	//
	// MmPanelItem
	//
	public class MmPanelItem : System.Windows.Forms.Label
	{
		public MmPanelItem()
		{
		}
	} // end class MmPanelItem

	//////////////////////////////
	//////////////////////////////
	//
	// MmPanelPictureBox
	//
	public class MmPanelPictureBox : System.Windows.Forms.PictureBox
	{
		public MmPanelPictureBox()
		{
		}
	} // end class MmPanelPictureBox

	//////////////////////////////
	//////////////////////////////
	//
	// MmAnalogClockFace
	//
	public class MmAnalogClockFace : MmPanelPictureBox
	{
		private String m_strErrMsg = "";
		/// <summary>
		/// The time the hands show, set through AlfaNumericTime or SetTime and read on every paint.
		/// </summary>
		private DateTime m_DateTimePresented;

		private System.Int32 m_HoursClockHandWidth = 1;
		private System.Int32 m_MinutesClockHandWidth = 1;
		private System.Int32 m_SecondsClockHandWidth = 1;

		private readonly Color kHourHandColor = Color.FromArgb(5, 79, 170);
		private readonly Color kMinuteHandColor = Color.FromArgb(125, 163, 211);

		private bool m_SecondsVisibility = true;


		//////////////////
		// Constructor(s) 
		//
		public MmAnalogClockFace()
		{
			try
			{
				// These defaults are replaced when the panel's InitializeComponent sets Size and
				// Location.
				Width = 80;
				Height = 80;
				Location = new Point(107, 3);
				ControlStyles styles = 0;
				this.GetStyle(styles);
				styles = styles & ControlStyles.SupportsTransparentBackColor;
			} // end try block
			catch (System.Exception e)
			{
				m_strErrMsg = e.Message;
			} // end catch block
		} // end constructor

		//////////////////
		// Methods: Set & Get
		//
		public DateTime AlfaNumericTime
		{
			set
			{
				m_DateTimePresented = value;
			}
			get
			{
				return m_DateTimePresented;
			}
		} // end set/get

		public System.Int32 PrHoursClockHandWidth
		{
			set
			{
				m_HoursClockHandWidth = value; 
			}
			get
			{
				return m_HoursClockHandWidth;
			}
		} // PrHoursClockHandWidth

		public System.Int32 PrMinutesClockHandWidth
		{
			set
			{
				m_MinutesClockHandWidth = value; 
			}
			get
			{
				return m_MinutesClockHandWidth;
			}
		} // PrMinutesClockHandWidth

		public System.Int32 PrSecondsClockHandWidth
		{
			set
			{
				m_SecondsClockHandWidth = value; 
			}
			get
			{
				return m_SecondsClockHandWidth;
			}
		} // PrSecondsClockHandWidth

		public System.Boolean PrSecondsVisible
		{
			set
			{
				m_SecondsVisibility = value; 
			}
			get
			{
				return m_SecondsVisibility;
			}
		} // PrSecondsVisible

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
		{
			// The base paint runs first so the Image lies under the hands drawn afterwards.
			base.OnPaint(pe);
			double x, y;

			//Set up pen
			Pen Drawing_Pen = new Pen(Color.Black);

			// Define Panel-size (width & height)
			int inPicW = ClientRectangle.Width;
			// Hands start at the client-area center, computed with integer halves: an 81-pixel
			// width gives a center x of 40.
			int inPicH = ClientRectangle.Height;

			// Set Minute Hand Width
			Drawing_Pen.Width = m_MinutesClockHandWidth;
			
			// Set Minute Hand Color
			Drawing_Pen.Color = kMinuteHandColor;
			// One revolution per 60 minutes, plus a seconds fraction. At 30 min 0 s the angle is
			// π, so sin is 0 and cos is -1.
			double angle = Math.PI * (AlfaNumericTime.Minute) / 30 +
				Math.PI * (AlfaNumericTime.Second) / (30 * 60);

			// Sin gives the horizontal offset and cos the vertical one. Y is subtracted below
			// because screen y grows downward, so angle 0 points up. At 30 min on an 80x80 face,
			// the minute hand runs from (40,40) to (40,66), straight down, at 0.65 of the radius.
			x = (inPicW/2 * Math.Sin(angle));
			y = (inPicH/2  * Math.Cos(angle));
			
			/* draw minutes line */
			pe.Graphics.DrawLine(Drawing_Pen, 
				inPicW/2, inPicH/2, 
				((int) (inPicW/2 + x * 0.65)), 
				((int) (inPicH/2 - y * 0.65)));

			// Set Hour Hand Width
			Drawing_Pen.Color = kHourHandColor;
			Drawing_Pen.Width = m_HoursClockHandWidth;
			
			// Hour % 12 folds 0–23 onto twelve positions, π/6 per hour, and each minute adds π/360
			// so the hand creeps between hours. At 15:00 the angle is π/2, ending at (58,40) on an
			// 80x80 face, at 0.45 of the radius.
			angle = Math.PI * (AlfaNumericTime.Hour % 12) / 6 
				+ Math.PI * (AlfaNumericTime.Minute) / 360;
			
			x = (inPicW/2 * Math.Sin(angle));
			y = (inPicH/2 * Math.Cos(angle));
			
			/* draw hour line */
			pe.Graphics.DrawLine(Drawing_Pen, 
				inPicW/2, inPicH/2, 
				(int) (inPicW/2 + x * 0.45), 
				(int) (inPicH/2 - y * 0.45));


			// The optional seconds hand is drawn last, over the others, at full radius. At 15 s it
			// ends at (80,40) on an 80x80 face.
			if (m_SecondsVisibility)
			{
				// set Seconds Hand visible
				Drawing_Pen.Color = Color.Red;
				Drawing_Pen.Width = m_SecondsClockHandWidth;
				angle = Math.PI * (AlfaNumericTime.Second) / 30; 
				
				x = (inPicW/2 * Math.Sin(angle));
				y = (inPicH/2  * Math.Cos(angle));
				
				/* draw seconds line */
				pe.Graphics.DrawLine(Drawing_Pen, 
					inPicW/2, inPicH/2, 
					(int) (inPicW/2 + x), 
					(int) (inPicH/2 - y));
			} // end if block

		} // OnPaint

		/// <summary>
		/// Stores the time before formatting, so the new value holds even if formatting fails. The
		/// formatted text goes into m_strErrMsg, and Refresh repaints at once. If the format string
		/// is invalid, the exception message is kept and -1 replaces inTBD.
		/// </summary>
		public System.Int32 SetTime(System.DateTime inTime, string inTimeFormat, int inTBD)
	    {
			AlfaNumericTime = inTime;
			try
			{
				m_strErrMsg = AlfaNumericTime.ToString(inTimeFormat);
				Refresh();
			} // end try block
			catch (System.Exception e)
			{
				m_strErrMsg = e.Message;
				inTBD = (int)CLOCK_PANEL_FACTORY_DEFAULTS.DIGITAL_CLOCK_STATUS_FAILED;
			} // end catch block	
			return inTBD;
		} // SetTime
	
	} // MmAnalogClockFace

	//////////////////////////////
	//////////////////////////////
	//
	// MmWeatherBox
	//
	public class MmWeatherBox : MmPanelPictureBox
	{
		public MmWeatherBox()
		{
		}
	} // end class MmWeatherBox

	//////////////////////////////
	//////////////////////////////
	//
	// MmDigitalClockFace
	//
	public class MmDigitalClockFace : MmPanelItem
	{
		private DateTime m_DateTimePresented;

		//////////////////
		// Constructor(s) 
		//
		public MmDigitalClockFace()
		{
			Width = 100;
			Height = 45;
			Location = new Point(3, 45);
			// Shows the current time as soon as the label is built.
			m_DateTimePresented = DateTime.Now;
			SetTime(m_DateTimePresented, "T", 0);
		} // end constructor

		//////////////////
		// Methods: Set & Get
		//
		public DateTime AlfaNumericTime
		{
			set
			{
				m_DateTimePresented = value;
			}
			get
			{
				return m_DateTimePresented;
			}
		} // end set/get

		/// <summary>
		/// Writes the formatted time into the label text and passes inTBD back unchanged. If the
		/// format string throws, the label shows the exception message and -1 is returned.
		/// </summary>
		public System.Int32 SetTime(System.DateTime inTime, string inTimeFormat, int inTBD)
	    {
			AlfaNumericTime = inTime;
			try
			{
				this.Text = AlfaNumericTime.ToString(inTimeFormat);
			} // end try block
			catch (System.Exception e)
			{
				this.Text = e.Message;
				inTBD = (int)CLOCK_PANEL_FACTORY_DEFAULTS.DIGITAL_CLOCK_STATUS_FAILED;
			} // end catch block	
			return inTBD;
		} // SetTime
	
	} // MmDigitalClockFace


	//////////////////////////////
	//////////////////////////////
	//
	// MmCityLabel
	//
	public class MmCityLabel : MmPanelItem
	{
		public MmCityLabel()
		{
			Width = 58;
			Height = 38;
			Location = new Point(3, 3);
		}
	} // end class MmCityLabel


	//////////////////////////////
	//////////////////////////////
	//
	// External Enumerators
	//
	///////////////////

	public enum CLOCK_PANEL_FACTORY_DEFAULTS
	{
		/// <summary>
		/// Several members share a value (0, 3, 38, 80), which C# enums allow.
		/// </summary>
		PANEL_WIDTH = 170,
		PANEL_HIGHT = 80,
		DIGITAL_CLOCK_LABEL_X_LOCATION = 3,
		DIGITAL_CLOCK_LABEL_Y_LOCATION = 45,
		DIGITAL_CLOCK_LABEL_WIDTH = 100,
		DIGITAL_CLOCK_LABEL_HIGHT = 38,
		DIGITAL_CLOCK_STATUS_OK = 0,
		/// <summary>
		/// Evaluates to -1; both SetTime methods return it when formatting throws.
		/// </summary>
		DIGITAL_CLOCK_STATUS_FAILED = (DIGITAL_CLOCK_STATUS_OK - 1),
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
	} // CLOCK_PANEL_FACTORY_DEFAULTS
} // end namespace PellaNex
