/*
 * A user control that stacks an analog clock face, a city label, a digital time face and a date
 * face in one 92-pixel-wide column. Callers push a DateTime through PrAnalogTime and
 * PrDigitalTime, and setting the digital time also refreshes the date face. The digital time
 * pattern is read from the current user's regional registry settings each time it is set. Clicks
 * on the city label or the analog face raise CityLabelClicked, and moving the mouse over either
 * one underlines the label.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PellaNex
{
	public class MmDesktopClockControl : System.Windows.Forms.UserControl
	{
		/*
		 * privates
		 */
		private MmAnalogClockFace _mmAnalogClockFace;
		private MmCityLabel _mmCityLabel;
		private MmDigitalClockFace _mmDigitalClockFace;
		private MmDigitalClockFace _mmDigitalClockFaceDate;

		/*
		 * controls
		 */
		private System.Windows.Forms.ToolTip toolTip;
		private System.ComponentModel.IContainer components;
		private string _PlaceOnForm="ERROR";//is used to determine which clock controll make a request
		public string PrPlaceOnMainForm
		{
			set{_PlaceOnForm=value;}
			get{return _PlaceOnForm;}
		}
		private string _CityId;//this is WCIkey to clock object in database
		public string PrCityId
		{
			set{_CityId=value;}
			get{return _CityId;}
		}
		/// <summary>
		/// Default constructor
		/// </summary>
		public MmDesktopClockControl()
		{
			this.InitializeComponent();
		}

		/*
		 * Clean up any resources being used.
		 */
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					// The container owns the tooltip created in InitializeComponent, so disposing
					// it also disposes the tooltip.
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/*
		 * Initialize the controls
		 */
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this._mmAnalogClockFace=new MmAnalogClockFace();
			this._mmCityLabel=new MmCityLabel();
			this._mmDigitalClockFace=new MmDigitalClockFace();
			this._mmDigitalClockFaceDate=new MmDigitalClockFace();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
				
			// Init the PictureBox
			this._mmAnalogClockFace.AlfaNumericTime=new System.DateTime(0);
			this._mmAnalogClockFace.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this._mmAnalogClockFace.Location = new System.Drawing.Point(0,0);
			this._mmAnalogClockFace.Name = "_mmAnalogClockFace";
			this._mmAnalogClockFace.Size = new System.Drawing.Size(92, 88);
			this._mmAnalogClockFace.TabIndex = 0;
			this._mmAnalogClockFace.TabStop = false;
			this._mmAnalogClockFace.PrHoursClockHandWidth=4;
			this._mmAnalogClockFace.PrMinutesClockHandWidth=2;
			this._mmAnalogClockFace.PrSecondsClockHandWidth=1;
			this._mmAnalogClockFace.PrSecondsVisible=true;
			this._mmAnalogClockFace.Click += new EventHandler(_mmAnalogClockFace_Click);
			this._mmAnalogClockFace.MouseEnter +=new EventHandler(_mmAnalogClockFace_MouseEnter);
			this._mmAnalogClockFace.MouseLeave +=new EventHandler(_mmAnalogClockFace_MouseLeave);

			// Init the _mmCityLabel
			this._mmCityLabel.Anchor = AnchorStyles.Left|AnchorStyles.Right;
			this._mmCityLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this._mmCityLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(86)), ((System.Byte)(114)), ((System.Byte)(151)));
			this._mmCityLabel.Location = new System.Drawing.Point(5, (int)eCLOCK_SIZE_POSITION.WIDTH);
			this._mmCityLabel.Name = "_mmCityLabel";
			this._mmCityLabel.Size = new System.Drawing.Size( 82, 18);
			this._mmCityLabel.TabIndex = 1;
			this._mmCityLabel.Text = "MMMMM";
			this._mmCityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this._mmCityLabel.Click += new EventHandler(_mmCityLabel_Click);
			this._mmCityLabel.MouseHover +=new EventHandler(_mmCityLabel_MouseHover);
			this._mmCityLabel.MouseMove +=new MouseEventHandler(_mmCityLabel_MouseMove);
			this._mmCityLabel.MouseLeave +=new EventHandler(_mmCityLabel_MouseLeave);
			
			// Init the _mmDigitalClockFace
			this._mmDigitalClockFace.AlfaNumericTime=new System.DateTime(2004,9,1,18,46,7,755);
			this._mmDigitalClockFace.Anchor = AnchorStyles.Left|AnchorStyles.Right;
			this._mmDigitalClockFace.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this._mmDigitalClockFace.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(32)), ((System.Byte)(73)), ((System.Byte)(119)));
			this._mmDigitalClockFace.Location = new System.Drawing.Point(5, (int)eCLOCK_SIZE_POSITION.WIDTH+20);
			this._mmDigitalClockFace.Name = "_mmDigitalClockFace";
			this._mmDigitalClockFace.Size = new System.Drawing.Size(82, 23);
			this._mmDigitalClockFace.TabIndex = 2;
			this._mmDigitalClockFace.Text = "MMMMM";
			this._mmDigitalClockFace.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			
			// Init the _mmDigitalClockFaceDate
			this._mmDigitalClockFaceDate.AlfaNumericTime=new System.DateTime(2004,9,1,20,19,35,974);
			this._mmDigitalClockFaceDate.Anchor = AnchorStyles.Left|AnchorStyles.Right;
			this._mmDigitalClockFaceDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this._mmDigitalClockFaceDate.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(86)), ((System.Byte)(114)), ((System.Byte)(151)));
			this._mmDigitalClockFaceDate.Location = new System.Drawing.Point(5,(int)eCLOCK_SIZE_POSITION.WIDTH+46);
			this._mmDigitalClockFaceDate.Name = "_mmDigitalClockFaceDate";
			this._mmDigitalClockFaceDate.Size = new System.Drawing.Size(82, 18);
			this._mmDigitalClockFaceDate.TabIndex = 3;
			this._mmDigitalClockFaceDate.Text = "mmDigitalClockFaceDate";
			this._mmDigitalClockFaceDate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this._mmDigitalClockFaceDate.Click += new System.EventHandler(this._mmDigitalClockFaceDate_Click);

			// Add the controls to the UserControl Container			
			this.Controls.Add(this._mmDigitalClockFaceDate);
			this.Controls.Add(this._mmDigitalClockFace);
			this.Controls.Add(this._mmCityLabel);
			this.Controls.Add(this._mmAnalogClockFace);

			this.Name = "MmDesktopClockControl";
			this.Size = new System.Drawing.Size(92, 157);
			this.ResumeLayout(false);
		}
		/*
		 * if we have CityLabel we need to respond to click
		 */ 
		public event CityLabelClickEventHandler CityLabelClicked;
		//
		// Raises the CityLabelClicked event. This method is called 
		// when the city label or the analog clock face is clicked.
		//
		protected virtual void OnCityLabelClick(System.EventArgs e)
		{
			if (CityLabelClicked != null)
			{
				// The event is raised only when it has at least one subscriber; invoking a null
				// delegate would throw.
				CityLabelClicked(this, e);
			}

		}
		/*
		 * if the text of _mmCityLabel is clicked we need to consider this case
		 */ 
		private void _mmCityLabel_Click(object sender, System.EventArgs e)
		{
			OnCityLabelClick(e);
		}

		private void _mmDigitalClockFaceDate_Click(object sender, System.EventArgs e)
		{
		
		}


		public DateTime PrAnalogTime
		{

			set
			{
				// The analog face is given the "T" pattern, while the digital face gets a pattern
				// built from the registry.
				DateTime alfaTime=(System.DateTime)value;
				
				// Set the clock face time
				_mmAnalogClockFace.SetTime(alfaTime, "T", 1);
			}
		}
				
		public DateTime PrDigitalTime
		{

			set
			{
				DateTime alfaTime=(System.DateTime)value;

				// Set the clock face time
				_mmDigitalClockFace.SetTime(alfaTime, this.GetHoursFormat(), 1);
				// Passes the same value on to the date face, so callers need only one assignment
				// to keep the time and date in step.
				this.PrDigitalDate=value;
			}
		}
		public System.Drawing.Image PrAnalogClockFaceImage
		{
			set
			{
				_mmAnalogClockFace.Image=(Image)value;		
			}
		}
		private string _CityName;
		public string PrCityLabelText
		{
			get{return _CityName;}
			set
			{
				_CityName=value;
				// The full name stays in _CityName, and the getter and the hover tooltip return
				// it. The label shows a copy cut to the label's width and font at the moment of
				// setting, and later font swaps on hover do not cut it again.
				_mmCityLabel.Text =this.GetTruncatedText(_mmCityLabel.Width, _CityName, _mmCityLabel.Font);
			}
		}
		public DateTime PrDigitalDate
		{

			set
			{
				DateTime alfaTime=(System.DateTime)value;

				// Set the clock face time
				_mmDigitalClockFaceDate.SetTime(alfaTime, "d", 1);
			}
		}
		public int PrHoursClockHandWidth
		{
			set{_mmAnalogClockFace.PrHoursClockHandWidth=value;}
			get{return _mmAnalogClockFace.PrHoursClockHandWidth;}
		}
		public int PrMinutesClockHandWidth
		{
			set{_mmAnalogClockFace.PrMinutesClockHandWidth=value;}
			get{return _mmAnalogClockFace.PrMinutesClockHandWidth;}
		}
		public int PrSecondsClockHandWidth
		{
			set{_mmAnalogClockFace.PrSecondsClockHandWidth=value;}
			get{return _mmAnalogClockFace.PrSecondsClockHandWidth;}
		}
		public bool PrSecondsVisible
		{
			set{_mmAnalogClockFace.PrSecondsVisible=value;}
			get{return _mmAnalogClockFace.PrSecondsVisible;}
		}

		/// <summary>
		/// I use this metod when detrmining length of string which is drawn in specified font
		/// </summary>
		/// <param name="inMaxLengthInPixels">if string is longer than inMaxLengthInPixels then
		/// we need to cut it</param>
		/// <param name="inText">string we have to measure</param>
		/// <param name="inFont">font</param>
		/// <returns></returns>
		protected string GetTruncatedText(int inMaxLengthInPixels,string inText,Font inFont)
		{
			// Text that already fits is returned unchanged.
			string strShortText=inText;
			Bitmap bitmap = new Bitmap(1,1);
			/*
			 * graphics object Only used for Text Size calculation
			 */ 
			Graphics graphics = Graphics.FromImage(bitmap);
				
			/*
				 * measure the string to see how big the rectangle for the whole string 
				 * has to be		  
				 */ 
			SizeF stringSize = graphics.MeasureString(inText, inFont);
			int intStringWidth=(int)stringSize.Width;
				
			// Characters are appended one at a time until the prefix reaches the limit. For
			// example, with a limit of 82 px and a 20-character prefix that first measures 82 px,
			// the last 4 characters are dropped and "..." is added, giving 16 characters plus the
			// ellipsis.
			if(intStringWidth > inMaxLengthInPixels)
			{

				string tmpString=null;
				/*
				 * measure string in loop until it is within max length
				 * and then add this string to buffer
				 */
				for(int ii=0;ii<inText.Length;ii++)
				{

					tmpString=tmpString+inText.Substring(ii,1);
					SizeF stringSizeCalcultation = graphics.MeasureString(tmpString, inFont);
					int intTmpStringWidth=(int)stringSizeCalcultation.Width;
					if(intTmpStringWidth>=inMaxLengthInPixels)
					{
						// Math.Max keeps the Remove index at zero or above when the prefix has
						// fewer than 4 characters; in that case only "..." is left.
						tmpString=tmpString.Remove(Math.Max(0,tmpString.Length-4));
						tmpString=tmpString+"...";
						strShortText=tmpString;
						break;
					}
						
				}				
			}

			return 	strShortText;
		}
		/*
		 * how to get propper format from windows
		 */ 
		protected string GetHoursFormat()
		{
			// The 24-hour, zero-padded pattern is the default. It is returned when either registry
			// value is missing, or when any step throws, such as a missing subkey making OpenKey
			// null.
			string strAnswer="HH:mm";
			try
			{
				Microsoft.Win32.RegistryKey BaseKey;
				Microsoft.Win32.RegistryKey OpenKey;

				BaseKey=Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.CurrentUser, Microsoft.Win32.RegistryView.Default);
				OpenKey = BaseKey.OpenSubKey ("Control Panel\\International");
				object     intSec            =  OpenKey.GetValue("iTime");
				object     intSecPreced      =  OpenKey.GetValue("iTLZero");
				if((intSec!=null)&&(intSecPreced!=null))
				{

					// A nonzero iTime selects the 24-hour "H" patterns, and a nonzero iTLZero
					// doubles the hour letter for a leading zero. So 1,1 gives "HH:mm", 1,0 gives
					// "H:mm", 0,1 gives "hh:mm tt" and 0,0 gives "h:mm tt".
					bool blIsMartialStyle=Convert.ToBoolean(Convert.ToInt32(intSec));
					bool blIsPreceded=Convert.ToBoolean(Convert.ToInt32(intSecPreced));

					if(blIsMartialStyle&&blIsPreceded==true)
						strAnswer="HH:mm";
					else if(blIsMartialStyle&&blIsPreceded==false)
						strAnswer="H:mm";
					else if(blIsMartialStyle==false&&blIsPreceded==true)
						strAnswer="hh:mm tt";
					else
						strAnswer="h:mm tt";
					
				}

				return strAnswer;
			}
			catch	
			{
				return strAnswer;
			}
		}

		private void _mmAnalogClockFace_Click(object sender, System.EventArgs e)
		{
			OnCityLabelClick(e);
		}
		#region Mouse Event Hander
		private void _mmCityLabel_MouseHover(object sender, System.EventArgs e)
		{
			// Hovering underlines the label and shows the full, untruncated city name as a
			// tooltip.
			_mmCityLabel.Font=(new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold|System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177))));
			toolTip.SetToolTip(_mmCityLabel, PrCityLabelText);		

		}
		private void _mmCityLabel_MouseLeave(object sender, System.EventArgs e)
		{
			_mmCityLabel.Font=(new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177))));
		}

		private void _mmCityLabel_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{

			// The underline font is rebuilt only when it is not already on, so moving the mouse
			// does not create a new Font on every event.
			if(!_mmCityLabel.Font.Underline)
				_mmCityLabel.Font=(new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold|System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177))));
		}

		private void _mmAnalogClockFace_MouseEnter(object sender, System.EventArgs e)
		{
			// Entering the analog face underlines the city label too, since a click on the face
			// raises the same event.
			_mmCityLabel.Font=(new System.Drawing.Font("Arial", 9.75f, System.Drawing.FontStyle.Bold|System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177))));
		}
		private void _mmAnalogClockFace_MouseLeave(object sender, System.EventArgs e)
		{
			_mmCityLabel.Font=(new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177))));

		}
		#endregion
	}
	public delegate void CityLabelClickEventHandler( object sender, System.EventArgs e);
	public enum eCLOCK_SIZE_POSITION
	{
		/// <summary>
		/// Used as a vertical offset below the 88-pixel analog face. The city label sits at y=90,
		/// the digital time at 110 and the date at 136.
		/// </summary>
		WIDTH =90
	}
}
