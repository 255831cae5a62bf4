// Stand-in for the NVDA screen reader's controller client: the reader is a host program that does
// not run here. It answers that the reader runs and writes each spoken text as a line to standard
// output.
using System;

namespace dalriDex
{
	public static class nvdaclient
	{
		public static bool IsRunning()
		{
			return true;
		}

		public static void SpeakText(string text)
		{
			Console.WriteLine(text);
		}
	}
}
