/*
 * Computes the 2D convex hull of a point set with Andrew's monotone chain. Points are sorted by x,
 * then by y. A lower chain and an upper chain are built with a cross-product turn test, and the
 * combined chain is copied into an array of exact length.
 */
using UnityEngine;
using System;

namespace Exploder.Utils
{
    class Hull2D
    {
        public Hull2D()
        {
        }

        /// <summary>
        /// Sorts in place, so ChainHull2D reorders the caller's array.
        /// </summary>
        public static void Sort(Vector2[] array)
        {
            System.Array.Sort(array, (value0, value1) =>
            {
                var result = value0.x.CompareTo(value1.x);
                if (result != 0)
                {
                    return result;
                }
                return value0.y.CompareTo(value1.y);
            });
        }

        public static void DumpArray(Vector2[] array)
        {
            foreach (var item in array)
            {
                Debug.Log("V: " + item);
            }

        }        

        /// <summary>
        /// Returns the hull counter-clockwise, with the first point repeated at the end, and the
        /// &lt;= 0 test drops collinear points. The corners of a unit square give
        /// (0,0),(1,0),(1,1),(0,1),(0,0). A single point yields just that point, and an empty input
        /// yields an empty array.
        /// </summary>
        public static Vector2[] ChainHull2D(Vector2[] Pnts)
        {
            int n = Pnts.Length;
            int k = 0;
            Sort(Pnts);
            // 2n slots are enough for both chains before trimming.
            Vector2[] H = new Vector2[2 * n];
            int i;
            // Build lower hull
            for (i = 0; i < n; i++)
            {
                while (k >= 2 && Hull2DCross(ref H[k - 2], ref H[k - 1], ref Pnts[i]) <= 0) k--;
                H[k++] = Pnts[i];
            }

            // Build upper hull
            int t = k + 1;
            // The bound t stops the upper chain from popping points of the finished lower chain.
            for (i = n - 2; i >= 0; i--)
            {
                while (k >= t && Hull2DCross(ref H[k - 2], ref H[k - 1], ref Pnts[i]) <= 0) k--;
                H[k++] = Pnts[i];
            }
            Vector2[] hull = new Vector2[k];
            for (i = 0; i < k; i++)
            {
                hull[i] = H[i];
            }
            return hull;
        }


        /// <summary>
        /// Positive when O, A, B turn counter-clockwise, negative when they turn clockwise, and
        /// zero when they are collinear.
        /// </summary>
        static float Hull2DCross(ref Vector2 O, ref Vector2 A, ref Vector2 B)
        {
            return (A.x - O.x) * (B.y - O.y) - (A.y - O.y) * (B.x - O.x);
        }
    };
}
