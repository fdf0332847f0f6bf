using System;

namespace Com.Pirate.Common.Utils
{
    /// <summary>
    /// Finds two factors whose product is at least target and which lie symmetric about the
    /// rounded-up square root, as close to square as the search allows.
    /// </summary>
    public class MathUtil
    {
        public static int[] OptimalWidthAndHeight(int target)
        {
            int distance = (int)System.Math.Ceiling(Math.Sqrt((double)target));
            int dif = (int)System.Math.Pow((double)distance, 2) - target;
            int signal = 0 ;
            while( dif > 0)
            {
                signal++;
                dif = (distance-signal) *(distance+signal) - target;
            }
            // The loop stops on the first pair not above target; when that pair falls short it
            // steps back, e.g. target 10 gives distance 4, pair 2 x 6 = 12, and target 8 keeps 2 x 4.
            if (dif < 0)
            {
                signal--;
            }
            return new int[] { distance - signal, distance + signal};
        }

    }
}
