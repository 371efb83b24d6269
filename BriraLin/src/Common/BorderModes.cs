namespace BriraLin.Common
{
	/// <summary>
	/// Named border appearances compared against a panel's BorderAppearance.
	/// </summary>
	public static class BorderModes
	{
		public const BorderAppearance None = BorderAppearance.None;
	}
}
