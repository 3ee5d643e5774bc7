using System.Drawing;

namespace System.Windows.Forms
{
	/// <summary>
	/// A picture box that shows ImageNormal, ImageHover while the mouse is over it and
	/// ImagePressed while a button is held down on it (a missing image falls back to ImageNormal).
	/// </summary>
	public class PictureBoxWithImages : PictureBox
	{
		private Image mNormal, mHover, mPressed;
		private bool mOver, mDown;

		public Image ImageNormal { get { return mNormal; } set { mNormal = value; ShowState(); } }
		public Image ImageHover { get { return mHover; } set { mHover = value; ShowState(); } }
		public Image ImagePressed { get { return mPressed; } set { mPressed = value; ShowState(); } }

		protected virtual Image StateImage()
		{
			if (mDown && mPressed != null) return mPressed;
			if (mOver && mHover != null) return mHover;
			return mNormal;
		}

		protected void ShowState() { Image = StateImage(); }

		protected override void OnMouseEnter(EventArgs e) { mOver = true; ShowState(); base.OnMouseEnter(e); }
		protected override void OnMouseLeave(EventArgs e) { mOver = mDown = false; ShowState(); base.OnMouseLeave(e); }
		protected override void OnMouseDown(MouseEventArgs e) { mDown = true; ShowState(); base.OnMouseDown(e); }
		protected override void OnMouseUp(MouseEventArgs e) { mDown = false; ShowState(); base.OnMouseUp(e); }
	}

	/// <summary>A tab of frmMain: while Selected it shows ImageSelected.</summary>
	public class TabPictureBoxWithImages : PictureBoxWithImages
	{
		private Image mSelectedImage;
		private bool mSelected;

		public Image ImageSelected { get { return mSelectedImage; } set { mSelectedImage = value; ShowState(); } }
		public bool Selected { get { return mSelected; } set { mSelected = value; ShowState(); } }

		protected override Image StateImage()
		{
			return mSelected && mSelectedImage != null ? mSelectedImage : base.StateImage();
		}
	}
}
