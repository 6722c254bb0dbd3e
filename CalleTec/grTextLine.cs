/*
 * SingleLine is 0, so a default value of this enum means it.
 */
namespace CalleTec
{
	public enum grTextLine
	{
		grTextSingleLine,
		grTextNoLimit
	}
}
