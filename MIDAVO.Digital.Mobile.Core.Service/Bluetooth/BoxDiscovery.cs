/*
 * Records each signal reading of one box at the front of a bounded list and offers static average
 * and population standard deviation helpers. Both helpers return 0 for an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MIDAVO.Digital.Mobile.Core.Service.Bluetooth
{
    /// <summary>
    /// A box seen by the scanner, with the signal strengths it was seen with, newest first.
    /// </summary>
    public class BoxDiscovery
    {
        /// <summary>
        /// How many readings are kept.
        /// </summary>
        private const int MaxRssiInfos = 100;

        private readonly List<RssiInfo> _rssiInfos = new List<RssiInfo>();

        public BoxDiscovery(string boxId, string address, int rssi)
        {
            BoxId = boxId;
            Address = address;
            // Seeds the list with a first reading stamped with local time, so RssiAct never reads
            // an empty list.
            Update(rssi, DateTime.Now);
        }

        public string BoxId { get; }

        public string Address { get; }

        /// <summary>
        /// The latest reading.
        /// </summary>
        public int RssiAct => _rssiInfos[0].Value;

        /// <summary>
        /// Returns a copy, so callers cannot change the stored history.
        /// </summary>
        public IList<RssiInfo> RssiInfos => _rssiInfos.ToList();

        public void Update(int rssi, DateTime timestamp)
        {
            _rssiInfos.Insert(0, new RssiInfo(rssi, timestamp));
            // With 100 entries kept, a 101st insert pushes the oldest to index 100, which is then
            // removed, leaving exactly 100.
            if (_rssiInfos.Count > MaxRssiInfos)
            {
                _rssiInfos.RemoveAt(MaxRssiInfos);
            }
        }

        public static double CalculateAverage(IList<double> values)
        {
            return values.Any() ? values.Average() : 0;
        }

        public static double CalculateStandardDeviation(IList<double> values, double average)
        {
            // Divides by the count rather than the count minus one, so this is the population
            // deviation. For example, values 2 and 4 with average 3 give sqrt((1+1)/2) = 1.
            return values.Any() ? Math.Sqrt(values.Sum(x => (x - average) * (x - average)) / values.Count) : 0;
        }

        public class RssiInfo
        {
            public RssiInfo(int value, DateTime timestamp)
            {
                Value = value;
                Timestamp = timestamp;
            }

            public int Value { get; }

            public DateTime Timestamp { get; }
        }
    }
}
