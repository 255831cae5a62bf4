using System.Linq;

namespace dalriDex
{
	/// <summary>
	/// The number test: asks the ten digit keys of row 1.
	/// </summary>
	public class numberTest : basic
	{
		public numberTest() : base("إختبار الأرقام", basic.rows[0].Split(' ').Skip(1).Take(10).ToArray())
		{
		}
	}
}
