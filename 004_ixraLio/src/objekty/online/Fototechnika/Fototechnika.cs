/*
 * Fetches a product file over authenticated HTTP and maps it to typed records. online reads a
 * login, password and URL through rejestry.GetRejestry at construction. GetCheck and GetXml both
 * make the same call to HttpHelpers.GetAbStoreFototechnikaAuthHttp: GetCheck only judges the
 * outcome, while GetXml also saves the returned text to disk. FototechnikaConnector then reads
 * such a file with XmlSerializer into DuzyXML.list and returns its listProduct entries. Errors
 * come back as false plus ErrMsg, and exceptions from the request are caught and turned into that
 * message.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace ixraLio.objekty.online.Fototechnika
{
	internal class FototechnikaConnector
	{
		/// <summary>
		/// Builds a serializer for the root type DuzyXML.list and opens the existing file;
		/// FileMode.Open throws if it is missing. It then deserializes the file and copies the
		/// product array into a new list. The using block closes the stream even when
		/// deserialization throws, and that exception goes on to the caller.
		/// </summary>
		public List<ixraLio.objekty.online.Fototechnika.DuzyXML.listProduct> PrzetworzProduktyDuzyXML(string _file)
		{
            XmlSerializer ser = new XmlSerializer(typeof(ixraLio.objekty.online.Fototechnika.DuzyXML.list));
            using (FileStream fs = new FileStream(_file, FileMode.Open))
            {
                return ((ixraLio.objekty.online.Fototechnika.DuzyXML.list)ser.Deserialize(fs)).product.ToList();                
            }
        }
	}


	public class online
	{
		/// <summary>
		/// Set by GetCheck and GetXml: empty on success and a message on failure. It stays null
		/// until one of them runs.
		/// </summary>
		public string ErrMsg { get; private set; }
		private string login;
		private string haslo;
		private string url;
		private string app;
		private string sklep;


		/// <summary>
		/// Only reads settings; no network call happens here. The keys LoginFototechnika,
		/// PwdFototechnika and PlikFototechnika are looked up for the settings entry idUstawienia,
		/// and app and idUstawienia are also kept in fields.
		/// </summary>
		public online(string _registry_Logowanie, string app, string Conn, string idUstawienia)
		{
			this.app = app;
			this.sklep = idUstawienia;

			login = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "LoginFototechnika", true, Conn);
			haslo = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PwdFototechnika", true, Conn);
			url = rejestry.GetRejestry(idUstawienia, _registry_Logowanie, "PlikFototechnika", true, Conn);
		}

		public bool GetCheck()
		{
			bool result = true;

			// Only the credentials are tested before the request. An empty url is not rejected
			// here and goes on to the HTTP helper as it is.
			if (string.IsNullOrWhiteSpace(login) || string.IsNullOrWhiteSpace(haslo))
			{
				result = false;
				ErrMsg = "Login i hasło nie mogą być puste";
			}
			else
			{
				try
				{
					// This is the same call GetXml makes. The Content it returns is not used here;
					// only Wynik and ErrMsg matter.
					HttpHelpers.output getAbStoreFromatedOutput = HttpHelpers.GetAbStoreFototechnikaAuthHttp(this.url, this.login, this.haslo, "-");

					if (!getAbStoreFromatedOutput.Wynik)
					{
                        ErrMsg = getAbStoreFromatedOutput.ErrMsg;
						result = false;
					}
					else
					{
						ErrMsg = string.Empty;
						result = true;
					}					
				}
				catch (Exception ex)
				{
					result = false;
					ErrMsg = ex.Message;
				}
			}

			return result; 
		}
		
		/// <summary>
		/// Runs the same validation and request as GetCheck, and on success writes the response
		/// text to _file, replacing any existing file. It returns false with ErrMsg set when
		/// credentials are empty, when the helper reports failure, or when the request or the write
		/// throws.
		/// </summary>
		public bool GetXml(BackgroundWorker backgroundWorker, string _file)
		{
			bool result = true;

			if (string.IsNullOrWhiteSpace(login) || string.IsNullOrWhiteSpace(haslo))
			{
				result = false;
				ErrMsg = "Login i hasło nie mogą być puste";
			}
			else
			{
				try
				{
					HttpHelpers.output getAbStoreFromatedOutput = HttpHelpers.GetAbStoreFototechnikaAuthHttp(this.url, this.login, this.haslo, "-");

					if (!getAbStoreFromatedOutput.Wynik)
					{
						ErrMsg = getAbStoreFromatedOutput.ErrMsg;
						result = false;
					}
					else
					{
						// Encoding.UTF8 makes WriteAllText put a byte order mark at the start of
						// the file. XmlSerializer, as used by FototechnikaConnector, reads past
						// it.
						System.IO.File.WriteAllText(_file, getAbStoreFromatedOutput.Content, Encoding.UTF8);
						ErrMsg = string.Empty;
						result = true;
					}

				}
				catch (Exception ex)
				{
					result = false;
					ErrMsg = ex.Message;
				}
			}

			return result;
		}
	}

}

namespace ixraLio.objekty.online.Fototechnika.DuzyXML
{
	/// <summary>
	/// Serializer shape of one product element. Being an anonymous type with no XmlRoot, it is read
	/// only as a child of DuzyXML.list. Each property maps to a child element of the same name, so
	/// renaming a property changes what it reads.
	/// </summary>
	[System.SerializableAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
	public class listProduct
	{

		/// <summary>
		/// ushort admits 0 to 65535. An id or eid outside that range, or a non-numeric one, makes
		/// deserialization of the whole file throw.
		/// </summary>
		private ushort idField;

		private ushort eidField;

		private string nameField;

		private string additionalNameField;

		private string descriptionField;

		private string longDescriptionField;

		private decimal priceField;

		private decimal basePriceField;

		private decimal priceNetField;

		private decimal basePriceNetField;

		/// <summary>
		/// byte fields such as this and the availability flags accept only whole numbers from 0 to
		/// 255; a larger or fractional value fails deserialization.
		/// </summary>
		private byte vatCodeField;

		private decimal vatRateField;

		private listProductCategory categoryField;

		private listProductAllCategories allCategoriesField;

		private string promotionInfoField;

		private string imageUrlField;

		/// <summary>
		/// Filled from an allImages wrapper element: each imageUrl child becomes one
		/// listProductImageUrl, per the XmlArrayItem attribute on the property.
		/// </summary>
		private listProductImageUrl[] allImagesField;

		private string urlField;

		private string availabilityDescField;

		private decimal availabilityCountField;

		/// <summary>
		/// Read the same way, from an attributes wrapper element whose attribute children each
		/// become one entry.
		/// </summary>
		private listProductAttribute[] attributesField;

		private listProductUnits unitsField;

		private byte availabilityBooleanField;

		private byte availableForOrderField;

		private string estimateDeliveryHoursField;

		private string currencyField;

		private string indexCatalogueField;
        
		private decimal weightPackageField;

		/// <summary>
		/// Backs weightPackageSpecified, which XmlSerializer sets to true only when a weightPackage
		/// element was present. That tells a real 0 apart from a missing weight.
		/// </summary>
		private bool weightPackageFieldSpecified;

		/// <remarks/>
		public ushort id
		{
			get
			{
				return this.idField;
			}
			set
			{
				this.idField = value;
			}
		}

		/// <remarks/>
		public ushort eid
		{
			get
			{
				return this.eidField;
			}
			set
			{
				this.eidField = value;
			}
		}

		/// <remarks/>
		public string name
		{
			get
			{
				return this.nameField;
			}
			set
			{
				this.nameField = value;
			}
		}

		/// <remarks/>
		public string additionalName
		{
			get
			{
				return this.additionalNameField;
			}
			set
			{
				this.additionalNameField = value;
			}
		}

		/// <remarks/>
		public string description
		{
			get
			{
				return this.descriptionField;
			}
			set
			{
				this.descriptionField = value;
			}
		}

		/// <remarks/>
		public string longDescription
		{
			get
			{
				return this.longDescriptionField;
			}
			set
			{
				this.longDescriptionField = value;
			}
		}

		/// <remarks/>
		public decimal price
		{
			get
			{
				return this.priceField;
			}
			set
			{
				this.priceField = value;
			}
		}

		/// <remarks/>
		public decimal basePrice
		{
			get
			{
				return this.basePriceField;
			}
			set
			{
				this.basePriceField = value;
			}
		}

		/// <remarks/>
		public decimal priceNet
		{
			get
			{
				return this.priceNetField;
			}
			set
			{
				this.priceNetField = value;
			}
		}

		/// <remarks/>
		public decimal basePriceNet
		{
			get
			{
				return this.basePriceNetField;
			}
			set
			{
				this.basePriceNetField = value;
			}
		}

		/// <remarks/>
		public byte vatCode
		{
			get
			{
				return this.vatCodeField;
			}
			set
			{
				this.vatCodeField = value;
			}
		}

		/// <remarks/>
		public decimal vatRate
		{
			get
			{
				return this.vatRateField;
			}
			set
			{
				this.vatRateField = value;
			}
		}

		/// <remarks/>
		public listProductCategory category
		{
			get
			{
				return this.categoryField;
			}
			set
			{
				this.categoryField = value;
			}
		}

		/// <remarks/>
		public listProductAllCategories allCategories
		{
			get
			{
				return this.allCategoriesField;
			}
			set
			{
				this.allCategoriesField = value;
			}
		}

		/// <remarks/>
		public string promotionInfo
		{
			get
			{
				return this.promotionInfoField;
			}
			set
			{
				this.promotionInfoField = value;
			}
		}

		/// <remarks/>
		public string imageUrl
		{
			get
			{
				return this.imageUrlField;
			}
			set
			{
				this.imageUrlField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlArrayItemAttribute("imageUrl", IsNullable = false)]
		public listProductImageUrl[] allImages
		{
			get
			{
				return this.allImagesField;
			}
			set
			{
				this.allImagesField = value;
			}
		}

		/// <remarks/>
		public string url
		{
			get
			{
				return this.urlField;
			}
			set
			{
				this.urlField = value;
			}
		}

		/// <remarks/>
		public string availabilityDesc
		{
			get
			{
				return this.availabilityDescField;
			}
			set
			{
				this.availabilityDescField = value;
			}
		}

		/// <remarks/>
		public decimal availabilityCount
		{
			get
			{
				return this.availabilityCountField;
			}
			set
			{
				this.availabilityCountField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlArrayItemAttribute("attribute", IsNullable = false)]
		public listProductAttribute[] attributes
		{
			get
			{
				return this.attributesField;
			}
			set
			{
				this.attributesField = value;
			}
		}

		/// <remarks/>
		public listProductUnits units
		{
			get
			{
				return this.unitsField;
			}
			set
			{
				this.unitsField = value;
			}
		}

		/// <remarks/>
		public byte availabilityBoolean
		{
			get
			{
				return this.availabilityBooleanField;
			}
			set
			{
				this.availabilityBooleanField = value;
			}
		}

		/// <remarks/>
		public byte availableForOrder
		{
			get
			{
				return this.availableForOrderField;
			}
			set
			{
				this.availableForOrderField = value;
			}
		}

		/// <remarks/>
		public string estimateDeliveryHours
		{
			get
			{
				return this.estimateDeliveryHoursField;
			}
			set
			{
				this.estimateDeliveryHoursField = value;
			}
		}

		/// <remarks/>
		public string currency
		{
			get
			{
				return this.currencyField;
			}
			set
			{
				this.currencyField = value;
			}
		}

		/// <remarks/>
		public string indexCatalogue
		{
			get
			{
				return this.indexCatalogueField;
			}
			set
			{
				this.indexCatalogueField = value;
			}
		}

		/// <remarks/>
		public decimal weightPackage
		{
			get
			{
				return this.weightPackageField;
			}
			set
			{
				this.weightPackageField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool weightPackageSpecified
		{
			get
			{
				return this.weightPackageFieldSpecified;
			}
			set
			{
				this.weightPackageFieldSpecified = value;
			}
		}
	}

}
