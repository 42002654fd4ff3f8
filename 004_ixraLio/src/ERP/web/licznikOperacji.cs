/*
 * Counts calls in a static field; each call then blocks for 100 ms.
 */
using System.Threading;

namespace ixraLio.ERP.web
{
	public class licznikOperacji
	{
		private static int licznik = 0;

		public static void Dodaj()
		{
			licznikOperacji.licznik++;
			Thread.Sleep(100);
		}
	}
}
