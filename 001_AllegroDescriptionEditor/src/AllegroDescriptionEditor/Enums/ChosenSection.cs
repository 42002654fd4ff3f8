/*
 * Six section layouts numbered 1 to 6, with no member for 0.
 */
namespace AllegroDescriptionEditor.Enums
{
    public enum ChosenSection
    {
        OnlyText = 1,
        OnlyComboBox = 2,
        TextAndComboBox = 3,
        ComboBoxAndText = 4,
        ComboBoxAndComboBox = 5,
        TextAndText = 6
    }
}
