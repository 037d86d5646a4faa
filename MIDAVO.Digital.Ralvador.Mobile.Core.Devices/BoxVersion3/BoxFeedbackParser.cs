namespace MIDAVO.Digital.Ralvador.Mobile.Core.Devices.BoxVersion3
{
    /// <summary>
    /// This class parses the box feedback on byte level.
    /// </summary>
    public static class BoxFeedbackParser
    {
        private const int LegacyBoxFeedbackLength = 10;
        private const int ResponseHeaderLength = 2;
        private const int GroupHeaderLength = 2;

        /// <summary>
        /// This method parses the passed <paramref name="data"/> and returns whether a <see cref="BoxFeedback"/> was found.
        /// </summary>
        /// <param name="data">The data to parse for a valid <see cref="BoxFeedback"/>.</param>
        /// <param name="boxFeedback">The <see cref="BoxFeedback"/>.</param>
        /// <returns>True, if the passed data stream contained a valid feedback.</returns>
        public static bool Parse(byte[] data, out BoxFeedback boxFeedback)
        {
            bool boxFeedbackFound = false;
            boxFeedback = null;

            if (data == null)
            {
                return false;
            }

            // dont use komunication feedback in legacy mode (data.Length != 10)
            if ((ResponseHeaderLength + GroupHeaderLength) < data.Length && data.Length != LegacyBoxFeedbackLength)
            {
                boxFeedback = new BoxFeedback();

                // Here i indexes a group's length byte, and its id is the byte before it.
                for (var i = ResponseHeaderLength + 1; i < data.Length; i++)
                {
                    // iterate the command groups
                    var groupId = data[i - 1];
                    var groupLength = data[i];

                    // A group whose declared values would run past the end makes the whole reply
                    // invalid.
                    if (i + groupLength >= data.Length)
                    {
                        return false;
                    }

                    if (groupId == 1)
                    {
                        // The top bit of this byte is the charging flag, so it is masked off the
                        // level.
                        boxFeedback.BatteryStateOfCharge = (byte)(data[i + 1] & 0x7F);
                        boxFeedback.BatteryIsCharging = (data[i + 1] & 0x80) != 0;

                        boxFeedback.BatteryChargerIsConnected = (data[i + 2] & 0x80) != 0;

                        boxFeedback.DrawerState = (data[i + 3] & 0x80) != 0;
                        boxFeedback.DrawerAccessibility = (data[i + 3] & 0x40) != 0;

                        boxFeedbackFound = true;
                        // Only the first group with id 1 is used.
                        break;
                    }
                    else
                    {
                        // Together with the loop's increment, this moves i to the next group's
                        // length byte: for a length of 2 at index 3, i becomes 7.
                        i += 1 + groupLength;
                    }
                }
            }

            return boxFeedbackFound;
        }
    }
}
