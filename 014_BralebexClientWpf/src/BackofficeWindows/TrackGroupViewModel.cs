/*
 * Holds a numbered group of tracks with a text summary, and pairs such a group with one selectable
 * item per lane, each checked when its lane number is in the given selection.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Bralebex.Core;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Bralebex.Client.Wpf.BackofficeWindows;

public class TrackGroupViewModel
   : ObservableObject
{
   public int TrackGroupNum { get; private set; }

   public List<int> Tracks { get; set; }

   /// <summary>
   /// Recomputed on each read and never announced as changed, e.g. tracks [3, 5] give "3, 5".
   /// </summary>
   public string Description => string.Join(", ", Tracks);

   public TrackGroupViewModel(int trackGroupNum, List<int> tracks)
   {
      TrackGroupNum = trackGroupNum;

      Tracks = tracks;
   }
}

public class TrackGroupLaneMappingViewModel
   : ObservableObject
{
   public TrackGroupViewModel TrackGroup { get; }

   public ObservableCollection<SelectableItem<int>> Lanes { get; } = new();

   public TrackGroupLaneMappingViewModel(
      TrackGroupViewModel trackGroup,
      int numLanes,
      List<int> selectedLanes)
   {
      TrackGroup = trackGroup;

      // Lanes count from 1, so numLanes 4 yields items 1 to 4; zero yields none.
      for (int i = 1; i <= numLanes; i++)
      {
         bool checked_ = selectedLanes.Contains(i);
         Lanes.Add(new SelectableItem<int>(i, checked_, true));
      }
   }
}
