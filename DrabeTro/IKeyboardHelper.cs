/*
 * Interface for platform code that hides the on-screen keyboard.
 */
namespace DrabeTro
{
	public interface IKeyboardHelper
	{
		void HideKeyboard();
	}
}
