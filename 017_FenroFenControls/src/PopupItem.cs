namespace System.Windows.Forms.PopupItemControl
{
	/// <summary>
	/// A panel of item buttons (frmMain's "new itinerary item" and "new expense item" panels): its
	/// height is split into SetNumberOfItemInControl equal rows, and a click on row i runs
	/// MyDelegates[i] and then RefreshAllPannelsDelegate. The row pictures are its BackgroundImage.
	/// </summary>
	public class PopupItem : Control
	{
		private int mNumberOfItems;

		public Delegate[] MyDelegates { get; set; }
		public Delegate RefreshAllPannelsDelegate { get; set; }

		public void SetNumberOfItemInControl(int inNumberOfItems)
		{
			mNumberOfItems = inNumberOfItems;
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			int row = mNumberOfItems > 0 ? e.Y * mNumberOfItems / Math.Max(Height, 1) : -1;
			if (MyDelegates == null || row < 0 || row >= MyDelegates.Length)
				return;
			MyDelegates[row].DynamicInvoke();
			if (RefreshAllPannelsDelegate != null)
				RefreshAllPannelsDelegate.DynamicInvoke();
		}
	}
}
