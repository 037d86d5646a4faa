namespace MIDAVO.Digital.Mobile.Core.Models
{
    /// <summary>
    /// Holds information about the car's telemetry: e.g. tires' air-pressure, fuel level etc.
    /// </summary>
    public class TelemetryModel
    {
        /// <summary>
        /// Gets or sets the odometer in [km]
        /// </summary>
        /// <value>The odometer.</value>
        public double? Odometer { get; set; }

        /// <summary>
        /// Gets or sets the fuel level in [l].
        /// </summary>
        /// <value>The fuel level.</value>
        public double? FuelLevelVolume { get; set; }

        /// <summary>
        /// Gets or sets the fuel level in [%]
        /// </summary>
        /// <value>The fuel level.</value>
        public double? FuelLevelPercent { get; set; }

        /// <summary>
        /// Gets or sets the tire pressure front left in pascal [Pa].
        /// </summary>
        /// <value>The tire pressure front left.</value>
        public double? TirePressureFrontLeft { get; set; }

        /// <summary>
        /// Gets or sets the tire pressure front right in pascal [Pa].
        /// </summary>
        /// <value>The tire pressure front right.</value>
        public double? TirePressureFrontRight { get; set; }

        /// <summary>
        /// Gets or sets the tire pressure rear left in pascal [Pa].
        /// </summary>
        /// <value>The tire pressure rear left.</value>
        public double? TirePressureRearLeft { get; set; }

        /// <summary>
        /// Gets or sets the tire pressure rear right in pascal [Pa].
        /// </summary>
        /// <value>The tire pressure rear right.</value>
        public double? TirePressureRearRight { get; set; }

        /// <summary>
        /// Gets or sets the current longitude of the car.
        /// </summary>
        /// <value>The current longitude.</value>
        public double? CurrentLongitude { get; set; }

        /// <summary>
        /// Gets or sets the current latitude of the car.
        /// </summary>
        /// <value>The current latitude.</value>
        public double? CurrentLatitude { get; set; }
    }
}
