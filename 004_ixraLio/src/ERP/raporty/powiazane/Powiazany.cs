/*
 * Describes one link between a master item and a slave item, by name, EAN and numeric id, as
 * attributes of a Powiazany element.
 */
namespace ixraLio.ERP.raporty.powiazane
{
	using System;
	using System.Xml.Serialization;

	/// <summary>
	/// Klasa Powiazany
	/// </summary>
	[System.Serializable()]
	public class Powiazany
	{
		private string master;
		[XmlAttribute("Master")]
		public string Master
		{
			get { return master; }
			set { master = value; }
		}

		private string slave;
		[XmlAttribute("Slave")]
		public string Slave
		{
			get { return slave; }
			set { slave = value; }
		}

		/// <summary>
		/// Starts empty rather than null, so the EAN attribute is written even when never set.
		/// Master and Slave are left out while unset.
		/// </summary>
		private string ean = string.Empty;
		[XmlAttribute("EAN")]
		public string EAN
		{
			get { return ean; }
			set { ean = value; }
		}

		private bool akcesoria;
		[XmlAttribute("Akcesoria")]
		public bool Akcesoria
		{
			get { return akcesoria; }
			set { akcesoria = value; }
		}

		/// <summary>
		/// Int and bool attributes have no null state, so unset ids are written as 0 and unset
		/// flags as false.
		/// </summary>
		private int slaveId;
		[XmlAttribute("SlaveId")]
		public int SlaveId
		{
			get { return slaveId; }
			set { slaveId = value; }
		}

		private int masterId;
		[XmlAttribute("MasterId")]
		public int MasterId
		{
			get { return masterId; }
			set { masterId = value; }
		}

		private bool checkId;
		[XmlAttribute("CheckId")]
		public bool CheckId
		{
			get { return checkId; }
			set { checkId = value; }
		}

		private bool removeSlave;
		[XmlAttribute("RemoveSlave")]
		public bool RemoveSlave
		{
			get { return removeSlave; }
			set { removeSlave = value; }
		}
	}
}
