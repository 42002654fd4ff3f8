/*
 * Shows a list of orders in a read-only grid whose Id, TrackingNumber and Message columns come
 * from the designer part; the list is bound when the form loads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls.Themes;
using Telerik.WinControls.UI;
using static ixraLio.Parcel.Formatki.UniversalControl;

namespace ixraLio.Parcel.Formatki
{
    public partial class Raport_cs : RadForm
    {
        public Raport_cs()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set this before the form loads, because a list assigned afterwards is not bound to the
        /// grid.
        /// </summary>
        public List<Order> lOrders { get; set; } = new List<Order>();

		private void Raport_cs_Load(object sender, EventArgs e)
		{
			dGVRaport.DataSource = lOrders;
		}
	}
}
