/*
 * Converts text to and from Base64 using UTF-8 bytes. Both methods return an empty string for null
 * or empty input and also when any exception is thrown, such as malformed Base64 in Decode, so
 * callers cannot tell a failure from empty input. For example, Encode("hi") gives "aGk=" and
 * Decode("aGk=") gives "hi".
 */
using System;
namespace MIDAVO.Digital.Mobile.Core.Db.Converters
{
    class Base64Converter
    {
        public static string Encode(string text)
        {
            var result = string.Empty;
            if (!string.IsNullOrEmpty(text))
            {
                try
                {
                    var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(text);
                    result = Convert.ToBase64String(plainTextBytes);
                }
                catch (Exception)
                {
                
                }
            }
            return result;
        }
        public static string Decode(string base64)
        {
            var result = string.Empty;
            if (!string.IsNullOrEmpty(base64))
            {
                try
                {
                    var plainTextBytes = Convert.FromBase64String(base64);
                    result = System.Text.Encoding.UTF8.GetString(plainTextBytes);
                }
                catch (Exception)
                {

                }
            }
            return result;
        }
    }
}
