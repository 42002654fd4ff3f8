// Stand-in for Telerik UI for WinForms, namespace Telerik.WinControls.UI.Localization: the provider the
// grid asks for its texts (menu items, the empty-grid text). The program puts its own subclass in
// LocalizationProvider<RadGridLocalizationProvider>.CurrentProvider. Written from the program's calls.
using Telerik.WinControls.Localization;

namespace Telerik.WinControls.UI.Localization
{
    /// <summary>Ids of the texts the grid asks for.</summary>
    public static class RadGridStringId
    {
        public const string CopyMenuItem = "CopyMenuItem";
        public const string DeleteRowMenuItem = "DeleteRowMenuItem";
        public const string SortAscendingMenuItem = "SortAscendingMenuItem";
        public const string SortDescendingMenuItem = "SortDescendingMenuItem";
        public const string ClearSortingMenuItem = "ClearSortingMenuItem";
        public const string NoDataText = "NoDataText";
    }

    /// <summary>Gives the grid's texts; this base gives the English ones.</summary>
    public class RadGridLocalizationProvider : LocalizationProvider<RadGridLocalizationProvider>
    {
        public override string GetLocalizedString(string id)
        {
            switch (id)
            {
                case RadGridStringId.CopyMenuItem: return "Copy";
                case RadGridStringId.DeleteRowMenuItem: return "Delete Row";
                case RadGridStringId.SortAscendingMenuItem: return "Sort Ascending";
                case RadGridStringId.SortDescendingMenuItem: return "Sort Descending";
                case RadGridStringId.ClearSortingMenuItem: return "Clear Sorting";
                case RadGridStringId.NoDataText: return "No data to display";
                default: return string.Empty;
            }
        }
    }
}
