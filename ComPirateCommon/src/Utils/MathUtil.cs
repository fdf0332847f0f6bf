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
            int root = (int)Math.Ceiling(Math.Sqrt(target));
            int dif = root * root - target;
            int offset = 0 ;
            while( dif > 0)
            {
                offset++;
                dif = (root-offset) *(root+offset) - target;
            }
            // The loop stops on the first pair not above target; when that pair falls short it
            // steps back, e.g. target 10 gives root 4, pair 2 x 6 = 12, and target 8 keeps 2 x 4.
            if (dif < 0)
            {
                offset--;
            }
            return new int[] { root - offset, root + offset};
        }

    }
}
