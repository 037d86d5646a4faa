namespace MIDAVO.Digital.Global.Core.Common.App.Models
{
    using System;
    using Newtonsoft.Json;

    /// <summary>
    /// Box feedback in the model's own JSON form, as stored with a car event.
    /// </summary>
    public class BoxFeedback
    {
        public int? BatteryStateOfCharge { get; set; }

        /// <summary>
        /// Reads <paramref name="json"/> as a feedback model; false where it is no such JSON object.
        /// </summary>
        public static bool Create(string json, out BoxFeedback result)
        {
            try
            {
                result = JsonConvert.DeserializeObject<BoxFeedback>(json);
                return result?.BatteryStateOfCharge != null;
            }
            catch (Exception)
            {
                result = null;
                return false;
            }
        }
    }
}
