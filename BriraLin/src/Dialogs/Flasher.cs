/*
 * Declares a progress callback that receives an untyped Hashtable of arguments and a progress
 * percentage.
 */
using System.Collections;

namespace BriraLin.Dialogs {
	public delegate void FlasherProgressChangedFn(Hashtable args, int progressPercentage);
}
