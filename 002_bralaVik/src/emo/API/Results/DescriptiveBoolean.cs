namespace emo.API.Results
{
    /// <summary>
    /// A yes/no answer of the API's results (lormeVan.Set.Faktury.Nexo.AddFlag reports through it).
    /// </summary>
    public sealed class DescriptiveBoolean
    {
        public static readonly DescriptiveBoolean False = new DescriptiveBoolean(false);

        private DescriptiveBoolean(bool value)
        {
            Value = value;
        }

        public bool Value { get; }
    }
}
