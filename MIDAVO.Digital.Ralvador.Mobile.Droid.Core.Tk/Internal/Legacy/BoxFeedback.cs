/*
 * Decodes the ten-byte feedback of a lock box into readable values. Every Create overload funnels
 * into the string-array overload, which stores each hex string and rejects input whose item count
 * is not ten or whose hex does not convert. Each BinaryN property turns ByteN into eight bit
 * characters, most significant bit first. The public properties slice those strings by character
 * index and scale the numbers. Nothing is cached, so every read converts again.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MIDAVO.Digital.Ralvador.Mobile.Droid.Core.Tk.Internal.Legacy {
    internal class BoxFeedback {
        /// <summary>
        /// Lookup keys are lowercase only; HexStringToBinary lowercases each character first, so
        /// the uppercase output of the byte overload also matches.
        /// </summary>
        private static readonly Dictionary<char, string> HexCharacterToBinary
            = new Dictionary<char, string> {
                {'0', "0000"},
                {'1', "0001"},
                {'2', "0010"},
                {'3', "0011"},
                {'4', "0100"},
                {'5', "0101"},
                {'6', "0110"},
                {'7', "0111"},
                {'8', "1000"},
                {'9', "1001"},
                {'a', "1010"},
                {'b', "1011"},
                {'c', "1100"},
                {'d', "1101"},
                {'e', "1110"},
                {'f', "1111"}
            };

        public string[] Bytes => new [] {
            Byte1, Byte2, Byte3, Byte4, Byte5, Byte6, Byte7, Byte8, Byte9, Byte10 };

        /// <summary>
        /// Create uses this array to detect a byte whose conversion came back empty.
        /// </summary>
        public string[] Binaries => new [] {
            Binary1, Binary2, Binary3, Binary4, Binary5, Binary6, Binary7, Binary8, Binary9, Binary10 };

        /// <summary>
        /// Byte 1 holds either a rotation time or a hall value. Values above 19 are read here as
        /// milliseconds, e.g. hex 33 = 51 gives 51 ms.
        /// </summary>
        public TimeSpan? TimeOfRotation
        {
            get
            {
                int timeOfRotation = Convert.ToInt32(Binary1, 2);
                if(timeOfRotation > 19)
                {
                    return TimeSpan.FromMilliseconds(timeOfRotation);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Byte 1 values below 20 are multiplied by 50 here, e.g. hex f = 15 gives 750. Values of
        /// 20 or more give null here and a value in TimeOfRotation.
        /// </summary>
        public int? DrawHall
        {
            get
            {
                int drawHall = Convert.ToInt32(Binary1, 2);
                if(drawHall >= 20)
                {
                    return null;
                }
                else
                {
                    return 50 * drawHall;
                }
            }
        }

        /// <summary>
        /// The most significant bit of byte 2 selects Open when set, otherwise Closed; e.g. hex f =
        /// 00001111 gives Closed.
        /// </summary>
        public LockState LockState
        {
            get
            {
                LockState result;
                string binaryString = Binary2.ToCharArray()[0].ToString();
                if(binaryString == "1")
                {
                    result = LockState.Open;
                }
                else
                {
                    result = LockState.Closed;
                }

                return result;
            }
        }

        /// <summary>
        /// The lower seven bits of byte 2 minus 40, so hex f gives 15 - 40 = -25; the range is -40
        /// to 87.
        /// </summary>
        public int Temperature => Convert.ToInt32(new string(Binary2.ToCharArray()
            .Skip(1).Take(7).ToArray()), 2) - 40;

        /// <summary>
        /// The low five bits of byte 3, in steps of 400 above 6000, giving a range of 6000 to
        /// 18400.
        /// </summary>
        public int VMaxCurrent
        {
            get
            {
                string binaryStr = new string(Binary3.ToCharArray().Skip(3).Take(5).ToArray());
                return 6000 + 400 * Convert.ToInt32(binaryStr, 2);
            }
        }

        /// <summary>
        /// The high three bits of byte 3 times 500, giving 0 to 3500.
        /// </summary>
        public int VDrop
        {
            get
            {
                string binaryStr = new string(Binary3.ToCharArray().Take(3).ToArray());
                return 500 * Convert.ToInt32(binaryStr, 2);
            }
        }

        /// <summary>
        /// The low four bits of byte 4 times 130. For hex 7f = 01111111 this gives 15 × 130 = 1950,
        /// while MinHallCamshaft reads the high four bits: 7 × 130 = 910.
        /// </summary>
        public int MaxHallCamshaft
        {
            get
            {
                string binaryStr = new string(Binary4.ToCharArray().Skip(4).Take(4).ToArray());
                return 130 * Convert.ToInt32(binaryStr, 2);
            }
        }

        public int MinHallCamshaft
        {
            get
            {
                string binaryStr = new string(Binary4.ToCharArray().Take(4).ToArray());
                return 130 * Convert.ToInt32(binaryStr, 2);
            }
        }

        /// <summary>
        /// All of byte 5 times 13.72; hex c5 = 197 gives 2702.84.
        /// </summary>
        public double MaxMotorCurrent => 13.72 * Convert.ToInt32(Binary5, 2);

        /// <summary>
        /// Byte 6 is a set of flags read by character index, where index 0 is the most significant
        /// bit and Error reads index 7. For hex b9 = 10111001, Error, ErrorCurrentDifference,
        /// ErrorIncorrectPosition, ErrorStoredPosition and ErrorBatteryLow are true and the other
        /// three are false.
        /// </summary>
        public bool Error => Binary6.Last() == '1';

        public bool ErrorTimeout
        {
            get
            {
                return Binary6.Skip(6).Take(1).First() == '1';
            }
        }

        public bool ErrorBackmove
        {
            get
            {
                return Binary6.Skip(5).Take(1).First() == '1';
            }
        }

        public bool ErrorCurrentDifference
        {
            get
            {
                return Binary6.Skip(4).Take(1).First() == '1';
            }
        }

        public bool ErrorIncorrectPosition
        {
            get
            {
                return Binary6.Skip(3).Take(1).First() == '1';
            }
        }

        public bool ErrorStoredPosition
        {
            get
            {
                return Binary6.Skip(2).Take(1).First() == '1';
            }
        }

        public bool ErrorHighMinCurrentDifference
        {
            get
            {
                return Binary6.Skip(1).Take(1).First() == '1';
            }
        }

        public bool ErrorBatteryLow
        {
            get
            {
                return Binary6.Skip(0).Take(1).First() == '1';
            }
        }

        /// <summary>
        /// Only the two lowest bits of byte 7 are read: index 6 for ErrorDrawerOpen and index 7 for
        /// CamshaftNotMoved.
        /// </summary>
        public bool ErrorDrawerOpen
        {
            get
            {
                string binaryStr = new string(Binary7.ToCharArray().Skip(6).Take(1).ToArray());
                return binaryStr == "1";
            }
        }

        public bool CamshaftNotMoved
        {
            get
            {
                string binaryStr = new string(Binary7.ToCharArray().Skip(7).Take(1).ToArray());
                return binaryStr == "1";
            }
        }

        public double MinMotorCurrent
        {
            get
            {
                return 13.72 * Convert.ToInt32(Binary8, 2);
            }
        }

        public int MidMagTime => 10 * Convert.ToInt32(Binary9, 2);

        public int DrawHall8 => Convert.ToInt32(Binary10, 2);

        /// <summary>
        /// Parses the ten feedback bytes of a lock box.
        /// </summary>
        public static bool Create(byte[] values, out BoxFeedback result)
        {
            // Null is rejected here because Select below would throw before the catching overload
            // runs.
            if (values == null)
            {
                result = null;
                return false;
            }
            // Each byte becomes uppercase hex without padding, e.g. 0x0f becomes F;
            // HexStringToBinary later pads it to 00001111.
            return Create(values.Select(v => v.ToString("X")).ToArray(), out result);
        }

        /// <summary>
        /// Parses the ten space separated hex feedback bytes of a lock box.<br/>
        /// Example: BoxFeedback.Create("33 f 0 7f c5 b9 0 0 0 0", out var feedback);
        /// </summary>
        public static bool Create(string values, out BoxFeedback result)
        {
            // Splitting on single spaces turns doubled, leading or trailing spaces into empty
            // items. Those items count toward the ten, and an empty item converts to 00000000.
            return Create(
                values.Split(' '),
                out result
            );
        }

        /// <summary>
        /// Parses the ten hex feedback bytes of a lock box.<br/>
        /// Example: BoxFeedback.Create(new[] {"33", "f", "0", "7f", "c5", "b9", "0", "0", "0", "0"}, out var feedback);
        /// </summary>
        public static bool Create(string[] hexValues, out BoxFeedback result)
        {
            try
            {
                // A null array throws on this line; the catch below turns that into false.
                if (hexValues.Length != 10)
                {
                    result = null;
                    return false;
                }

                result = new BoxFeedback {
                    Byte1 = hexValues[0],
                    Byte2 = hexValues[1],
                    Byte3 = hexValues[2],
                    Byte4 = hexValues[3],
                    Byte5 = hexValues[4],
                    Byte6 = hexValues[5],
                    Byte7 = hexValues[6],
                    Byte8 = hexValues[7],
                    Byte9 = hexValues[8],
                    Byte10 = hexValues[9]
                };

                // HexStringToBinary returns an empty string for a null item or a non-hex
                // character, so such input is rejected here.
                if (result.Binaries.Any(string.IsNullOrEmpty))
                {
                    result = null;
                    return false;
                }

                return true;
            }
            catch
            {
                result = null;
                return false;
            }
        }

        private string Byte1 { get; set; }

        private string Binary1 => HexStringToBinary(Byte1);

        private string Byte2 { get; set; }
        private string Binary2 => HexStringToBinary(Byte2);

        private string Byte3 { get; set; }

        private string Binary3 => HexStringToBinary(Byte3);

        private string Byte4 { get; set; }

        private string Binary4 => HexStringToBinary(Byte4);

        private string Byte5 { get; set; }

        private string Binary5 => HexStringToBinary(Byte5);

        private string Byte6 { get; set; }

        private string Binary6 => HexStringToBinary(Byte6);

        private string Byte7 { get; set; }

        private string Binary7 => HexStringToBinary(Byte7);

        private string Byte8 { get; set; }

        private string Binary8 => HexStringToBinary(Byte8);

        private string Byte9 { get; set; }

        private string Binary9 => HexStringToBinary(Byte9);

        private string Byte10 { get; set; }

        private string Binary10 => HexStringToBinary(Byte10);

        /// <summary>
        /// Concatenates four bits per digit and left-pads with zeros to eight characters, e.g. 7F
        /// gives 01111111 and f gives 00001111. The bit indexes the properties read assume exactly
        /// two digits.
        /// </summary>
        private string HexStringToBinary(string hex)
        {
            try
            {
                var sb = new System.Text.StringBuilder();

                foreach (var c in hex)
                {
                    sb.Append(HexCharacterToBinary[char.ToLower(c)]);
                }

                var result = sb.ToString();
                while (result.Length < 8)
                {
                    result = "0" + result;
                }

                return result;
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
