// Stand-in for the game's ad and analytics service. It shows no ad and sends nothing: an event is
// recorded here and logged.
using System.Collections.Generic;
using UnityEngine;

public class BannerAndInterstital
{
    public static BannerAndInterstital Instance { get; } = new BannerAndInterstital();

    /// <summary>
    /// The events sent, in order: (world, level).
    /// </summary>
    public readonly List<(int world, int level)> sentStats = new List<(int world, int level)>();

    public void SendFlurryStats(int world, int level)
    {
        sentStats.Add((world, level));
        Debug.Log("Analytics: world " + world + ", level " + level);
    }
}
