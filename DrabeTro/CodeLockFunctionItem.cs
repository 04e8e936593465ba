/*
 * Holds one code-lock function: its number, switch time and display name, which default to 1, 1
 * and the localized default name.
 */
using DrabeTro.Resx;

namespace DrabeTro
{
	public class CodeLockFunctionItem
	{
		public CodeLockFunctionItem ()
		{
			Function = 1;
			SwitchTime = 1;
			FunctionName = AppResources.DefaultFunctionName;
		}

		public int Function { get; set; }
		public int SwitchTime { get; set; }
		public string FunctionName { get; set; }

	}
}
