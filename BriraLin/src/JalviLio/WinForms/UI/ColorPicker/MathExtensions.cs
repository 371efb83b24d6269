namespace JalviLio.WinForms.UI.ColorPicker
{
  internal static class MathExtensions
	{
		public static int Round( double val)
	{
		//. Round the float to the nearest int
		int ret = (int)val; // explicit cast on val truncates toward zero
		// Halves round up: 2.5 gives tmp 250, 250 % 100 is 50, so 3; 2.4 gives 240, so 2.
		int tmp = (int)(val * 100);

		//.. if tmp is on the rail with the modulo >= 50, round it up
		if( tmp%100 >= 50 )
			ret++;

		return ret;
	}

		

public static int LimitToRange( int value, int inclusiveMinimum, int inclusiveMaximum)
	{
		if( value < inclusiveMinimum ) { return inclusiveMinimum; }
		if( value > inclusiveMaximum ) { return inclusiveMaximum; }
		return value;
	}
}
}
