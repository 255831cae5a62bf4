using System.IO;
using System.Reflection;
using System.Text;

namespace dalriDex
{
	/// <summary>
	/// The word test: asks the words of the embedded wordTest.txt, one a line.
	/// </summary>
	public class wordTest : basic
	{
		public wordTest() : base("إختبار الكلمات", words())
		{
		}

		private static string[] words()
		{
			Assembly assm = System.Reflection.Assembly.GetExecutingAssembly();
			StreamReader sr = new StreamReader(assm.GetManifestResourceStream("dalriDex.wordTest.txt"), Encoding.GetEncoding("utf-8"));
			string mes = sr.ReadToEnd();
			sr.Close();
			return mes.Split('\n');
		}
	}
}
