using System.Linq;

namespace BreadDesktop.Utils
{
    public class TelUtil
    {
        /// <summary>
        /// Korean display form of a phone number: 02-123-4567, 02-1234-5678, 010-1234-5678, 031-123-4567,
        /// 0502-1234-1234, 1588-1234. A number that already has dashes, or that fits none of these, is
        /// returned as given; null gives "".
        /// </summary>
        public static string telFormat(string number)
        {
            if (number == null)
            {
                return "";
            }
            if (number.Length == 0 || !number.All(char.IsDigit))
            {
                return number;
            }

            int length = number.Length;
            if (number.StartsWith("02") && (length == 9 || length == 10))
            {
                return group(number, 2, length - 6);
            }
            if (number.StartsWith("050") && (length == 11 || length == 12))
            {
                return group(number, 4, length - 8);
            }
            if (number.StartsWith("0") && (length == 10 || length == 11))
            {
                return group(number, 3, length - 7);
            }
            if (length == 8 && (number.StartsWith("15") || number.StartsWith("16") || number.StartsWith("18")))
            {
                return number.Substring(0, 4) + "-" + number.Substring(4);
            }
            return number;
        }

        /// <summary>
        /// prefix-middle-last, the last part always four digits.
        /// </summary>
        private static string group(string number, int prefix, int middle)
        {
            return number.Substring(0, prefix) + "-" + number.Substring(prefix, middle) + "-" + number.Substring(prefix + middle);
        }
    }
}
