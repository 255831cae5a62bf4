namespace dalriDex
{
	/// <summary>
	/// The top row test: asks the keys of row 2.
	/// </summary>
	public class basic2Test : basic
	{
		public basic2Test() : base("إختبار الصف العلوي", basic.rows[1].Split(' '))
		{
		}
	}
}
