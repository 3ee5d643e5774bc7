/*
 * A WinForms user control that shows one city's weather row: the city name, a symbol image, a
 * description and max/min temperatures. The text setters measure strings with GDI+ and cut them
 * with an ellipsis so they fit their labels. Both temperature setters store their own value and
 * then rebuild the shared degree label from both stored values. Clicking the city label or the
 * small button raises ButtonClicked, while clicks elsewhere only take focus. Enter and Leave swap
 * the button image, and hovering the city label or the button underlines the city name.
 */
namespace PellaNex
{
	using System;
	using System.Drawing;
	using System.Drawing.Imaging;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Resources;

	public delegate void ButtonClickEventHandler(object sender, EventArgs e);

	public class ctWeatherperCity : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		public Label lblCity;
		private string city;
		private Image symbol;
		private string desc;
		private string maxTemp;
		private string minTemp;
		private string _CityCode;
		public Button btnChange;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.PictureBox pbSymbol;
		private System.Windows.Forms.Label lblDegree;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.PictureBox pictureBox1;
		private int _locationOnForm;
		public ctWeatherperCity()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public int PrLocationOnForm
		{
			get
			{	
				return _locationOnForm;
			}
			set
			{
				_locationOnForm = value;
			}
		}

			
		public string PrCityCode
		{
			get
			{
				return _CityCode;
			}
			set
			{
				_CityCode = value;
			}
		}

		public event ButtonClickEventHandler ButtonClicked;

		/// <summary>
		/// Raises ButtonClicked only when at least one handler is attached, which avoids a null
		/// delegate call when nobody subscribed.
		/// </summary>
		protected virtual void OnButtonClick(EventArgs e)
		{
		  if(ButtonClicked != null)
			ButtonClicked(this, e);
		}
			

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ctWeatherperCity));
			this.lblCity = new System.Windows.Forms.Label();
			this.btnChange = new System.Windows.Forms.Button();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.pbSymbol = new System.Windows.Forms.PictureBox();
			this.lblDegree = new System.Windows.Forms.Label();
			this.lblDesc = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// lblCity
			// 
			this.lblCity.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.lblCity.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblCity.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblCity.Location = new System.Drawing.Point(20, 5);
			this.lblCity.Name = "lblCity";
			this.lblCity.Size = new System.Drawing.Size(100, 16);
			this.lblCity.TabIndex = 0;
			this.lblCity.Text = "lblCity lblCity MMMMMMMMM";
			this.lblCity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblCity.Click += new System.EventHandler(this.lblCity_Click);
			this.lblCity.MouseEnter += new System.EventHandler(this.lblCity_MouseEnter);
			this.lblCity.MouseHover += new System.EventHandler(this.lblCity_MouseHover);
			this.lblCity.MouseLeave += new System.EventHandler(this.lblCity_MouseLeave);
			// 
			// btnChange
			// 
			this.btnChange.BackColor = System.Drawing.Color.Transparent;
			this.btnChange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnChange.ForeColor = System.Drawing.Color.Transparent;
			this.btnChange.ImageIndex = 0;
			this.btnChange.ImageList = this.imageList1;
			this.btnChange.Location = new System.Drawing.Point(0, 0);
			this.btnChange.Name = "btnChange";
			this.btnChange.Size = new System.Drawing.Size(18, 20);
			this.btnChange.TabIndex = 1;
			this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
			this.btnChange.MouseEnter += new System.EventHandler(this.btnChange_MouseEnter);
			this.btnChange.MouseLeave += new System.EventHandler(this.btnChange_MouseLeave);
			// 
			// imageList1
			// 
			this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
			this.imageList1.ImageSize = new System.Drawing.Size(9, 11);
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// pbSymbol
			// 
			this.pbSymbol.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right) 
				| System.Windows.Forms.AnchorStyles.Bottom);
			this.pbSymbol.Location = new System.Drawing.Point(184, 4);
			this.pbSymbol.Name = "pbSymbol";
			this.pbSymbol.Size = new System.Drawing.Size(31, 31);
			this.pbSymbol.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pbSymbol.TabIndex = 4;
			this.pbSymbol.TabStop = false;
			this.pbSymbol.Click += new System.EventHandler(this.pbSymbol_Click);
			// 
			// lblDegree
			// 
			this.lblDegree.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
			this.lblDegree.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblDegree.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.lblDegree.Location = new System.Drawing.Point(120, 5);
			this.lblDegree.Name = "lblDegree";
			this.lblDegree.Size = new System.Drawing.Size(64, 20);
			this.lblDegree.TabIndex = 5;
			this.lblDegree.Text = "194°/173°";
			this.lblDegree.TextAlign = System.Drawing.ContentAlignment.BottomRight;
			this.lblDegree.Click += new System.EventHandler(this.lblDegree_Click);
			// 
			// lblDesc
			// 
			this.lblDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.lblDesc.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.lblDesc.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(177)));
			this.lblDesc.Location = new System.Drawing.Point(16, 24);
			this.lblDesc.Name = "lblDesc";
			this.lblDesc.Size = new System.Drawing.Size(168, 17);
			this.lblDesc.TabIndex = 6;
			this.lblDesc.Text = "lblDesc lblDesc lblDesc";
			this.lblDesc.TextAlign = System.Drawing.ContentAlignment.TopRight;
			this.lblDesc.Click += new System.EventHandler(this.lblDesc_Click);
			this.lblDesc.MouseHover += new System.EventHandler(this.lblDesc_MouseHover);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBox1.BackColor = System.Drawing.Color.White;
			this.pictureBox1.Location = new System.Drawing.Point(0, 39);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(224, 1);
			this.pictureBox1.TabIndex = 7;
			this.pictureBox1.TabStop = false;
			// 
			// ctWeatherperCity
			// 
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(237)), ((System.Byte)(252)));
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.lblCity);
			this.Controls.Add(this.lblDegree);
			this.Controls.Add(this.lblDesc);
			this.Controls.Add(this.pbSymbol);
			this.Controls.Add(this.btnChange);
			this.Name = "ctWeatherperCity";
			this.Size = new System.Drawing.Size(224, 40);
			this.Leave += new System.EventHandler(this.ctWeatherperCity_Leave);
			this.Enter += new System.EventHandler(this.ctWeatherperCity_Enter);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Forwards with EventArgs.Empty, so subscribers receive this control as sender rather than
		/// the button.
		/// </summary>
		public void btnChange_Click(object sender, EventArgs e)
		{
			OnButtonClick(EventArgs.Empty);
		}
		private void lblCity_Click(object sender, System.EventArgs e)
		{
				// Taking focus first fires Enter, so the button image switches to index 1 before
				// subscribers run.
				Focus();
				OnButtonClick(EventArgs.Empty);
		}

		private void lblDesc_Click(object sender, System.EventArgs e)
		{
			Focus();
		}

		private void pbSymbol_Click(object sender, System.EventArgs e)
		{
			Focus();		
		}

		private void lblDegree_Click(object sender, System.EventArgs e)
		{
			Focus();
		}

		/// <summary>
		/// Image index 1 marks the focused row, and Leave puts back index 0.
		/// </summary>
		private void ctWeatherperCity_Enter(object sender, System.EventArgs e)
		{
			this.btnChange.ImageIndex = 1;
		}

		private void ctWeatherperCity_Leave(object sender, System.EventArgs e)
		{
			this.btnChange.ImageIndex = 0;
		}
		
		public string SetCity
		{
			get { return city; }
			set
			{
				// A 1x1 bitmap exists only to get a Graphics object for measuring the text width.
				Bitmap bmp = new Bitmap(1, 1, PixelFormat.Format32bppArgb);
				Graphics graphics = Graphics.FromImage(bmp);
				SizeF size = graphics.MeasureString(value, this.lblCity.Font);
				int pixels = (int)size.Width;

				// The width budget is the control width minus the degree label, the symbol and a 9
				// px margin; at the designer size that is 224 - (64 + 31 + 9) = 120, so the label
				// fits its text but never exceeds 120 px.
				if (pixels > this.Width - (lblDegree.Width + pbSymbol.Width + 9))
				{
					this.lblCity.Width = this.Width - (lblDegree.Width + pbSymbol.Width + 9);
				}
				else
				{
					this.lblCity.Width = pixels;
				}

				city = value;
				// Truncation runs after the width is set, so it measures against the new label
				// width.
				this.lblCity.Text = GetTruncatedText(this.lblCity.Width, city, this.lblCity.Font);
			}
		}

		public System.Drawing.Image SetSymbol
		{
			get { return symbol; }
			set
			{
				symbol = value;
				pbSymbol.Image = symbol;
			}
		}

		public string SetDesc
		{
			get { return desc; }
			set
			{
				desc = value;
				this.lblDesc.Text = GetTruncatedText(this.lblDesc.Width, desc, this.lblDesc.Font);
			}
		}

		
		public string SetMaxTemp
		{
			get { return maxTemp; }
			set
			{
				maxTemp = value;

				if (maxTemp != "")
				{
					this.lblDegree.Text = maxTemp + "°/";
					if (minTemp != "")
					{
						this.lblDegree.Text = this.lblDegree.Text + minTemp + "°";
						if (minTemp == "*")
						{
							this.lblDegree.Text = maxTemp + "°/" + minTemp;
						}
					}
					
				}
				else
				{
					if (minTemp != "")
					{
						this.lblDegree.Text = "/" + minTemp + "°";
						if (minTemp == "*")
						{
							this.lblDegree.Text = "/" + minTemp;
						}
					}
					else
					{
						this.lblDegree.Text = "";
					}
				}
			}
		}

		public string SetMinTemp
		{
			get { return minTemp; }
			set
			{
				minTemp = value;

				if (minTemp != "")
				{
					this.lblDegree.Text = "/" + minTemp + "°";
					if (maxTemp != "")
					{
						this.lblDegree.Text = maxTemp + "°/" + minTemp + "°";
						if (maxTemp == "*")
						{
							this.lblDegree.Text = maxTemp + "/" + minTemp + "°";
						}
					}
					
				}
				else
				{
					if (maxTemp != "")
					{
						this.lblDegree.Text = maxTemp + "°/";
						if (maxTemp == "*") 
						{
							this.lblDegree.Text = maxTemp + "/";
						}
					}
					else
					{
						this.lblDegree.Text = "";
					}
				}
				
			
			}
		}	


		/// <summary>
		/// Returns the text unchanged when it fits; otherwise it grows a prefix one character at a
		/// time until it reaches the pixel limit.
		/// </summary>
		protected string GetTruncatedText(int inMaxLengthInPixels, string inText, Font inFont)
		{
			string workText = inText;
			try
			{
				Bitmap bmp = new Bitmap(1, 1, PixelFormat.Format32bppArgb);
				Graphics graphics = Graphics.FromImage(bmp);
				SizeF size = graphics.MeasureString(inText, inFont);
				int pixels = (int)size.Width;
				if (pixels > inMaxLengthInPixels)
				{
					string tempString = null;
					for (int i = 0; i < inText.Length; i++)
					{
						tempString += inText.Substring(i, 1);
						SizeF tempSize = graphics.MeasureString(tempString, inFont);
						int tempPixels = (int)tempSize.Width;
						if (tempPixels >= inMaxLengthInPixels)
						{
							// Drops the last four characters to make room for the ellipsis, so a
							// prefix of "Jerusal" becomes "Jer...". With fewer than four
							// characters Remove throws, and the catch below returns the original
							// text.
							tempString = tempString.Remove(tempString.Length - 4, 4);
							tempString += "...";
							workText = tempString;
							break;
						}
					}
				}

			}
			catch
			{
			}
			return workText;
		}

		private void lblCity_MouseEnter(object sender, System.EventArgs e)
		{
			Font font = new Font(this.lblCity.Font,this.lblCity.Font.Style | FontStyle.Underline);
			this.lblCity.Font = font;
		}

		private void lblCity_MouseLeave(object sender, System.EventArgs e)
		{
			// XOR clears the underline added on MouseEnter, so it relies on enter and leave events
			// arriving in pairs.
			Font font = new Font(this.lblCity.Font, this.lblCity.Font.Style ^ FontStyle.Underline);
			this.lblCity.Font = font;

		}

		private void btnChange_MouseEnter(object sender, System.EventArgs e)
		{
			// Hovering the button underlines the city name too, because both raise ButtonClicked.
			Font font = new Font(this.lblCity.Font, this.lblCity.Font.Style | FontStyle.Underline);
			this.lblCity.Font = font;

		}

		private void btnChange_MouseLeave(object sender, System.EventArgs e)
		{
			Font font = new Font(this.lblCity.Font, this.lblCity.Font.Style ^ FontStyle.Underline);
			this.lblCity.Font = font;

		}

		private void lblCity_MouseHover(object sender, System.EventArgs e)
		{
		}

		private void lblDesc_MouseHover(object sender, System.EventArgs e)
		{
			// The tooltip shows the full stored description, since the label itself may display a
			// truncated one.
			toolTip.SetToolTip(this.lblDesc,SetDesc);
		}

	}
}
