/*
 * Holds a named code lock with its code, which defaults to "123456", and a function list that
 * starts empty; 3 is only the list's initial capacity.
 */
using System.Collections.Generic;

namespace DrabeTro
{
	public class CodeLockItem
	{
		public CodeLockItem ()
		{
			Code = "123456";
			FunctionItems = new List<CodeLockFunctionItem>(3);
		}

		public string Name { get; set; }
		public string Code { get; set; }

		public List<CodeLockFunctionItem> FunctionItems { get; set; }
	}
}
