// Stand-in for the ad SDK (no ad service here): a placement is ready only once a test's own call
// marks it so; showing one prints it.
using System;
using System.Collections.Generic;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        /// <summary>
        /// Placements a test has marked ready; empty at first.
        /// </summary>
        public static readonly HashSet<string> ReadyPlacements = new HashSet<string>();

        public static bool IsReady(string placementId)
        {
            return ReadyPlacements.Contains(placementId);
        }

        public static void Show(string placementId)
        {
            Console.WriteLine("Ad shown: " + placementId);
        }
    }
}
