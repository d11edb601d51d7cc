// Stand-in for the Chartboost SDK: interstitials cached by location; showing one prints a line.
using System;
using System.Collections.Generic;

namespace ChartboostSDK
{
    public class CBLocation
    {
        /// <summary>
        /// Only Default exists here, unlike the Chartboost SDK, which also defines other named
        /// locations.
        /// </summary>
        public static readonly CBLocation Default = new CBLocation("Default");

        readonly string name;

        CBLocation(string name)
        {
            this.name = name;
        }

        public override string ToString()
        {
            return name;
        }
    }

    public static class Chartboost
    {
        internal static readonly HashSet<CBLocation> cached = new HashSet<CBLocation>();

        public static void cacheInterstitial(CBLocation location)
        {
            cached.Add(location);
        }

        /// <summary>A cached interstitial shows once.</summary>
        public static void showInterstitial(CBLocation location)
        {
            Console.WriteLine(cached.Remove(location) ? "chartboost interstitial " + location + " shown" : "chartboost interstitial " + location + " not cached");
        }
    }
}
