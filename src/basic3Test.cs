namespace dalriDex
{
	/// <summary>
	/// The home row test: asks the keys of row 3.
	/// </summary>
	public class basic3Test : basic
	{
		public basic3Test() : base("إختبار صف الإرتكاز", basic.rows[2].Split(' '))
		{
		}
	}
}
