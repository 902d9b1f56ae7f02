/*
 * Names three button states, valued 0 to 2: Close, Working, Cancel.
 */
namespace RSSFeed.RSSClassLib
{
	public enum ButtonCloseCancelState
	{
		Close = 0,
		Working = 1,
		Cancel = 2
	}
}
