/*
 * Attribute for classes only that carries a Name string; ProductId uses "products" and
 * ProductVisibility uses "product".
 */
using System;

namespace ixraLio.objekty.ShopEngines.Shoplo.Sendables
{
	[AttributeUsage(AttributeTargets.Class)]
	public class SendableObjectName : System.Attribute
	{
		private String _Name;

		public String Name
		{
			get { return _Name; }
			set { _Name = value; }
		}
	}
}
