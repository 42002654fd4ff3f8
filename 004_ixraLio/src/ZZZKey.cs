/*
 * Holds a license name and key as mutable static strings shared across the process.
 */
namespace ixraLio
{
	public class ZZZKey
	{
		public static string licenseName = "YOUR_LICENSE_NAME";
		public static string licenseKey = "YOUR_LICENSE_KEY";
	}
}
