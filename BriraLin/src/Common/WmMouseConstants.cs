namespace BriraLin.Common
{
	/// <summary>
	/// Mouse messages seen by the mouse hook.
	/// </summary>
	public static class WmMouseConstants
	{
		public const int WM_MOUSEMOVE = 0x0200;
		public const int WM_LBUTTONDOWN = 0x0201;
		public const int WM_LBUTTONUP = 0x0202;
		public const int WM_RBUTTONDOWN = 0x0204;
		public const int WM_RBUTTONUP = 0x0205;
	}
}
