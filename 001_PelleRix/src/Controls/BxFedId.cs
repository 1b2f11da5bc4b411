/*
 * Hands out 64-bit ids from a static counter that wraps inside MinId..MaxId. BumpId starts a new
 * block of 100000 at the old MaxId, while BumpMaxId only widens the current block.
 */
using System;

namespace PelleRix.Controls
{
    public static class BxFedId
    {
        public static void BumpId()
        {
            // Example with the defaults: ID becomes 100000 and MaxId becomes 200000. The next
            // reads then return 100000, 100001 and so on.
            ID = MaxId;
            MaxId = MaxId + 100000;
        }

        public static void BumpMaxId()
        {
            MaxId = MaxId + 100000;
        }

        private static Int64 _ID = 1;
        public static Int64 ID {
            get {
                Int64 newId;
                // Once the counter hits MaxId, it wraps back to MinId and counts up from there.
                if (_ID >= MaxId)
                {
                    newId = MinId;
                    _ID = MinId;
                }
                else
                {
                    newId = _ID;
                }
                _ID = _ID + 1;
                return newId;
            }
            set { _ID = value; }
        }
        public static Int64 MinId { get; set; } = 1;
        public static Int64 MaxId { get; set; } = 100000;
    }
}
