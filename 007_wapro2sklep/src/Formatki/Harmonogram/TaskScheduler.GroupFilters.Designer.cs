using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace wapro2sklep.Formatki.Harmonogram
{
	public partial class TaskScheduler : RadForm
	{
		private bool IsNotOrdersConfigGroup(RadGroupBox x)
		{
			return x.Name != this.gBOrdersConfig.Name;
		}

		private bool IsNotOrdersConfigControl(Control x)
		{
			return x.Name != this.gBOrdersConfig.Name;
		}

		private bool IsNotProductsConfigurationGroup(RadGroupBox x)
		{
			return x.Name != this.gBProductsConfiguration.Name;
		}

		private bool IsNotProductsConfigurationControl(Control x)
		{
			return x.Name != this.gBProductsConfiguration.Name;
		}

		private bool IsNotInvoiceOrReceiptGroup(RadGroupBox x)
		{
			return x.Name != this.gBInvoiceOrReceipt.Name;
		}

		private bool IsNotInvoiceOrReceiptControl(Control x)
		{
			return x.Name != this.gBInvoiceOrReceipt.Name;
		}

		private bool IsNotProductParametersGroup(RadGroupBox x)
		{
			return x.Name != this.gBProductParameters.Name;
		}

		private bool IsNotProductParametersControl(Control x)
		{
			return x.Name != this.gBProductParameters.Name;
		}

		private bool IsNotSendInvoicesFromSubiektGroup(RadGroupBox x)
		{
			return x.Name != this.gBSendInvoicesFromSubiekt.Name;
		}

		private bool IsNotSendInvoicesFromSubiektControl(Control x)
		{
			return x.Name != this.gBSendInvoicesFromSubiekt.Name;
		}

		private bool IsNotBackupDatabaseGroup(RadGroupBox x)
		{
			return x.Name != this.gBBackupDatabase.Name;
		}

		private bool IsNotBackupDatabaseControl(Control x)
		{
			return x.Name != this.gBBackupDatabase.Name;
		}

		private bool IsNotAllegroGroup(RadGroupBox x)
		{
			return x.Name != this.gBAllegro.Name;
		}

		private bool IsNotAllegroControl(Control x)
		{
			return x.Name != this.gBAllegro.Name;
		}

		private bool IsNotSendWarehousesQuantityGroup(RadGroupBox x)
		{
			return x.Name != this.gBSendWarehousesQuantity.Name;
		}

		private bool IsNotSendWarehousesQuantityControl(Control x)
		{
			return x.Name != this.gBSendWarehousesQuantity.Name;
		}

		private bool IsNotProductsImportConfigurationGroup(RadGroupBox x)
		{
			return x.Name != this.gBProductsImportConfiguration.Name;
		}

		private bool IsNotProductsImportConfigurationControl(Control x)
		{
			return x.Name != this.gBProductsImportConfiguration.Name;
		}

		private bool IsNotCustomersGroup(RadGroupBox x)
		{
			return x.Name != this.gBCustomers.Name;
		}

		private bool IsNotCustomersControl(Control x)
		{
			return x.Name != this.gBCustomers.Name;
		}

		private bool IsNotDownloadProductsGroup(RadGroupBox x)
		{
			return x.Name != this.gBDownloadProducts.Name;
		}

		private bool IsNotDownloadProductsControl(Control x)
		{
			return x.Name != this.gBDownloadProducts.Name;
		}

		private sealed class TaskExportContext
		{
			internal void CopyCommandLine(object s, EventArgs ev)
			{
				Clipboard.SetText(this.cmdLine);
				MessageBox.Show("Pozycja została skopiowana do schowka.", "Wapro2Sklep", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}

			internal void CopyXml(object s, EventArgs ev)
			{
				Clipboard.SetText(this.xml);
				MessageBox.Show("Pozycja została skopiowana do schowka. Utwórz nowy plik tekstowy i wklej całą zawartość schowka a następnie zapisz plik np. z rozszerzeniem '.xml'.", "Wapro2Sklep", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}

			internal void SaveXmlToFile(object s, EventArgs ev)
			{
				SaveFileDialog dialog = new SaveFileDialog();
				dialog.Filter = "Pliki eksportu zadania (*.xml)|*.xml";
				dialog.FileName = this.taskName.Replace("Wapro2Sklep", "").Replace("wapro2sklep", "").Trim() + ".xml";
				using (SaveFileDialog saveFileDialog = dialog)
				{
					if (saveFileDialog.ShowDialog() == DialogResult.OK)
					{
						File.WriteAllText(saveFileDialog.FileName, this.xml, Encoding.Unicode);
						MessageBox.Show("Zadanie zostało zapisane poprawnie.", "Wapro2Sklep", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
			}

			public string cmdLine;

			public string xml;

			public string taskName;
		}

		private sealed class SettingContext
		{
			public int idUstawienia;
		}
	}
}
