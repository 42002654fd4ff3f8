/*
 * Device contract: add a receipt from lines or test the connection, each reporting through a
 * Message.
 */
using System.Collections.Generic;
using System.Reflection;

namespace lormeVan.Fiscalization.Interface
{
	[Obfuscation]
	public interface IKasa
	{
		Message AddReceipt(Parametr param, List<Line> lines);

		Message CheckConnection(Parametr param);
	}
}
