namespace ixraLio.Parcel
{
    /// <summary>
    /// Wymiary (cm) i waga (kg) jednej paczki przesyłki: SizeX szerokość, SizeY wysokość, SizeZ długość.
    /// </summary>
    public class Sizes
    {
        public decimal SizeX { get; set; }
        public decimal SizeY { get; set; }
        public decimal SizeZ { get; set; }
        public decimal Weight { get; set; }
    }
}
