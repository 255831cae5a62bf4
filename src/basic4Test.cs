namespace dalriDex
{
	/// <summary>
	/// The bottom row test: asks the keys of row 4.
	/// </summary>
	public class basic4Test : basic
	{
		public basic4Test() : base("إختبار الصف السفلي", basic.rows[3].Split(' '))
		{
		}
	}
}
