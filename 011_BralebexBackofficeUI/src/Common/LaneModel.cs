/*
 * Holds one lane's number, colours and status for data binding, and recolours Fill whenever Status
 * is assigned.
 */
using System.Windows.Media;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Bralebex.Backoffice.UI.Common;
public partial class LaneModel : ObservableObject
{
    [ObservableProperty]
    public partial int Number { get; set; }
    [ObservableProperty]
    public partial Brush Fill { get; set; } = Brushes.Red;
    [ObservableProperty]
    public partial Brush Stroke { get; set; } = Brushes.Black;


    [ObservableProperty]
    public partial string Status { get; set; } = string.Empty;

    partial void OnStatusChanged(string oldValue, string newValue)
    {
        UpdateFillBasedOnStatus();
    }

    private void UpdateFillBasedOnStatus()
    {
        // Matching is case-sensitive, and any unlisted status, including empty, shows light blue.
        Fill = Status switch
        {
            "Active" => Brushes.LightGreen,
            "Idle" => Brushes.Gray,
            "Error" => Brushes.Red,
            _ => Brushes.LightBlue
        };
    }
}
