// Stand-in of the Microcharts package for this machine, written from the app's calls.
using SkiaSharp;

namespace Microcharts
{
    /// <summary>One value of a chart and the colour it is drawn in.</summary>
    public class ChartEntry
    {
        public ChartEntry(float value)
        {
            Value = value;
        }

        public float Value { get; }

        public SKColor Color { get; set; } = SKColors.Black;
    }
}
