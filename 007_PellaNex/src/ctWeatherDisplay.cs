/*
 * A UserControl that shows one day's weather: day name, date, a symbol image, a description and a
 * temperature label, placed at fixed pixel positions by InitializeComponent. Each Set property
 * stores its value in a field and copies it into the matching child control. SetMaxTemp and
 * SetMinTemp share lblDegree, and each rebuilds its text from both temperature fields. SetDesc
 * shortens long descriptions to the label width through GetTruncatedText.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

namespace PellaNex
{
	/// <summary>
	/// WMD custom control for displaying a weather for one day
	/// </summary>
	public class ctWeatherDisplay : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label lblDay;
		private System.Windows.Forms.Label lblDegree;
		private System.Windows.Forms.PictureBox pbSymbol;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblDate;
		private string day;
		private string date;
		private Image symbol;
		private string desc;
		private string maxTemp;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.ToolTip toolTip;
		/// <summary>
		/// Read by SetMaxTemp as well as by SetMinTemp, since both build the same label text.
		/// </summary>
		private string minTemp;


		public ctWeatherDisplay()
		{
			// This call is required by the Windows.Forms Form Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The container owns the ToolTip created in InitializeComponent, so disposing it
				// releases the tooltip too.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			this.lblDay = new System.Windows.Forms.Label();
			this.lblDegree = new System.Windows.Forms.Label();
			this.pbSymbol = new System.Windows.Forms.PictureBox();
			this.lblDate = new System.Windows.Forms.Label();
			this.lblDesc = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// lblDay
			// 
			this.lblDay.Anchor = ((System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Left));
			this.lblDay.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblDay.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle) (System.Drawing.FontStyle.Bold)), ((System.Drawing.GraphicsUnit) (System.Drawing.GraphicsUnit.Point)), ((System.Byte) (177)));
			this.lblDay.ForeColor = System.Drawing.Color.Black;
			this.lblDay.Location = new System.Drawing.Point(24, 4);
			this.lblDay.Name = "lblDay";
			this.lblDay.Size = new System.Drawing.Size(48, 18);
			this.lblDay.TabIndex = 0;
			this.lblDay.Text = "Wed";
			this.lblDay.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDegree
			// 
			this.lblDegree.Anchor = ((System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.lblDegree.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblDegree.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle) (System.Drawing.FontStyle.Bold)));
			this.lblDegree.Location = new System.Drawing.Point(392, 12);
			this.lblDegree.Name = "lblDegree";
			this.lblDegree.Size = new System.Drawing.Size(48, 16);
			this.lblDegree.TabIndex = 1;
			this.lblDegree.Text = "23/43";
			this.lblDegree.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pbSymbol
			// 
			this.pbSymbol.Anchor = ((System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Left));
			this.pbSymbol.Location = new System.Drawing.Point(96, 4);
			this.pbSymbol.Name = "pbSymbol";
			this.pbSymbol.Size = new System.Drawing.Size(31, 31);
			this.pbSymbol.TabIndex = 3;
			this.pbSymbol.TabStop = false;
			// 
			// lblDate
			// 
			this.lblDate.Anchor = ((System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Left));
			this.lblDate.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblDate.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle) (System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit) (System.Drawing.GraphicsUnit.Point)), ((System.Byte) (177)));
			this.lblDate.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblDate.Location = new System.Drawing.Point(24, 24);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(48, 16);
			this.lblDate.TabIndex = 4;
			this.lblDate.Text = "Aug 22";
			this.lblDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblDesc
			// 
			this.lblDesc.Anchor = ((System.Windows.Forms.AnchorStyles) (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.lblDesc.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblDesc.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle) (System.Drawing.FontStyle.Regular)), ((System.Drawing.GraphicsUnit) (System.Drawing.GraphicsUnit.Point)), ((System.Byte) (177)));
			this.lblDesc.Location = new System.Drawing.Point(144, 12);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(240, 16);
			this.lblDesc.TabIndex = 5;
			this.lblDesc.Text = "Bla bsdl;;sld s;;l;lsdf; sldfk";
			this.lblDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblDesc.MouseHover += new System.EventHandler(this.lblDesc_MouseHover);
			// 
			// ctWeatherDisplay
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte) (224)), ((System.Byte) (237)), ((System.Byte) (252)));
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.lblDesc,
																		  this.lblDate,
																		  this.pbSymbol,
																		  this.lblDegree,
																		  this.lblDay});
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, ((System.Drawing.FontStyle) (System.Drawing.FontStyle.Bold)), ((System.Drawing.GraphicsUnit) (System.Drawing.GraphicsUnit.Point)), ((System.Byte) (177)));
			this.Name = "ctWeatherDisplay";
			this.Size = new System.Drawing.Size(448, 40);
			this.ResumeLayout(false);

		}
		
		public string SetDay  {
			get  {
				return day;
			}
			set {
				this.day = value;	
				this.lblDay.Text = this.day;
			}
		}
		
		public string SetDate  {
			get  {
				return date;
			}
			set {
				this.date = value;	
				this.lblDate.Text = this.date;
			}
		}

		public Image SetSymbol  {
			get  {
				return symbol;
			}
			set {
				this.symbol = value;	
				this.pbSymbol.Image = this.symbol;
			}
		}
		public string SetDesc  {
			get  {
				return desc;
			}
			set {
				this.desc = value;	
				// A zero width would force every description to be cut, so a fixed fallback width
				// is applied before measuring.
				if(this.lblDesc.Width == 0)	
					this.lblDesc.Width = 309;
				this.lblDesc.Text = GetTruncatedText(this.lblDesc.Width, desc,this.lblDesc.Font); 
			}
		}

		public string SetMaxTemp  {
			get  {
				return maxTemp;
			}
			set {
				this.maxTemp = value;	
				// Builds "max°/min°", for example "30" and "18" give "30°/18°"; an empty max gives
				// "/18°", and both empty clear the label.
				if(this.maxTemp != "")	
				{
					this.lblDegree.Text=this.maxTemp + "°/";
					if(this.maxTemp=="*")
						this.lblDegree.Text=this.maxTemp + "/";
					if(this.minTemp != "")
					{
						this.lblDegree.Text=this.lblDegree.Text + this.minTemp + "°";
						if(this.minTemp=="*")
							this.lblDegree.Text=this.lblDegree.Text + this.minTemp ;
					}
				}
				else if (this.minTemp != "")
				{
						this.lblDegree.Text="/" + this.minTemp + "°";
						if(this.minTemp=="*")
							this.lblDegree.Text="/" + this.minTemp ;
				}
				else
				{
					this.lblDegree.Text="";
				}	
			}
		}

		public string SetMinTemp  {
			get  {
				return minTemp;
			}
			set {
				this.minTemp = value;	
				if(this.minTemp != "")	
				{
					// Starts with the min-only form and replaces it when a max is also present, so
					// "18" alone gives "/18°".
					this.lblDegree.Text="/" + this.minTemp + "°";
					if(this.maxTemp != "")
					{
						this.lblDegree.Text=this.maxTemp + "°/" + this.minTemp + "°";
						if(this.maxTemp=="*")
							this.lblDegree.Text=this.maxTemp + "/" + this.minTemp + "°";
					}
				}
				else if (maxTemp != "")
				{
					this.lblDegree.Text=this.maxTemp + "°/";
						if(this.maxTemp=="*")
							this.lblDegree.Text=this.maxTemp + "/" ;
				}
				else
				{
					this.lblDegree.Text="";
				}	
			}
		}

		// truncates the text with "..." if the string given is too long for the label
		protected string GetTruncatedText(int inMaxLengthInPixels, string inText, Font inFont)
		{
			string outputString = inText;
			// The 1x1 bitmap is never drawn on; it only supplies a Graphics object for
			// MeasureString.
			Bitmap objBitmap = new Bitmap(1,1,System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			Graphics objGraphics = Graphics.FromImage(objBitmap);
			
			SizeF objSize = objGraphics.MeasureString(inText, inFont);
			int nWidth = (int)objSize.Width;

			// Text that already fits is returned unchanged.
			if(nWidth > inMaxLengthInPixels)
			{
				string strNewString = null;
				// Grows the prefix one character at a time and measures it after each addition. If
				// the prefix never reaches the limit, outputString keeps the full text.
				for(int curChar = 0; curChar < inText.Length; curChar++)
				{
					strNewString = strNewString + inText.Substring(curChar,1);
					SizeF objNewSize = objGraphics.MeasureString(strNewString, inFont);
					int nNewWidth = (int)objNewSize.Width;
					if(nNewWidth >= inMaxLengthInPixels)
					{
						// Drops four characters and appends "..." so the result stays near the
						// width where the prefix first reached the limit. A prefix shorter than
						// four characters is dropped whole.
						strNewString = strNewString.Remove(Math.Max(0, strNewString.Length-4));  //truncates the last 4 chars
						strNewString = strNewString+"...";
						outputString = strNewString;
						break;
					}
				}
			}
			return outputString;
		}

		private void lblDesc_MouseHover(object sender, System.EventArgs e)
		{
		}
	}
}
