using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using bralaVik.Rejestry.Helpers;
using bralaVik.web.ProduktyPomoc;

namespace ixraLio.formatki
{
    /// <summary>
    /// The window as the products screen opens it for one product: the picture settings of the
    /// shop (Obrazki of idUstawienia) with the product's pictures below them, read from their
    /// bytes or, without bytes, from the pictures' folder.
    /// </summary>
    public partial class sklep_zdjecia
    {
        /// <summary>The shop engine the products screen works with.</summary>
        public string typWebserwisu { get; set; }

        public sklep_zdjecia(List<Images> images, string symbol, int idUstawienia, string sciezka, SqlConnection connEmo) : this()
        {
            this.uObrazki = new Obrazki(connEmo.ConnectionString, "Obrazki", idUstawienia);
            this.Text = "Zdjęcia " + symbol;

            var panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 140, AutoScroll = true };
            foreach (Images image in (images ?? new List<Images>()).Where(i => i.Symbol == symbol).OrderBy(i => i.Order))
            {
                Image picture = null;
                if (image.Base64 != null && image.Base64.Length > 0)
                    picture = Image.FromStream(new MemoryStream(image.Base64));
                else if (!string.IsNullOrEmpty(sciezka) && !string.IsNullOrEmpty(image.Name) && File.Exists(Path.Combine(sciezka, image.Name)))
                    picture = Image.FromFile(Path.Combine(sciezka, image.Name));
                panel.Controls.Add(new PictureBox { Image = picture, Size = new Size(120, 120), SizeMode = PictureBoxSizeMode.Zoom, BorderStyle = BorderStyle.FixedSingle });
            }
            this.Controls.Add(panel);
            this.Height += panel.Height;
        }
    }
}
