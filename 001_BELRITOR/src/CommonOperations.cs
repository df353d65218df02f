using System;
using System.Globalization;

using BelriVel.StatInfo;

namespace BELRITOR
{
    /// <summary>
    /// Helpers that move values between .NET types and fixed-width record fields. Texts become
    /// space- or zero-padded char arrays, flags become the characters '0' and '1', and dates become
    /// yyyyMMdd numbers.
    /// </summary>
    public static class CommonOperations
    {
        /// <summary>
        /// Numeric date layout: 15 March 2024 is stored as 20240315.
        /// </summary>
        private const string date_format = "yyyyMMdd";

        /// <summary>
        /// Convertione da stringa a char array
        /// </summary>
        /// <param name="value">Stringa</param>
        /// <param name="maxlen">Dimensione char array</param>
        /// <returns>char array</returns>
        public static char[] StringToCharArray(string value, ushort maxlen)
        {
            // The result always has exactly maxlen characters. Longer text is cut, and shorter
            // text is filled with spaces, so "AB" with maxlen 5 gives "AB   ". A null value
            // throws.
            char[] buffer = new char[maxlen];
            if (value.Length > maxlen)
                buffer = value.ToCharArray(0, maxlen);
            else
            {
                //Devo copiare la stringa caricando di spazi i caratteri 
                //rimanenti perche' il buffer non potrebbe essere stato inizializzato a zero
                string proc_value = value.PadRight(maxlen + 1);
                buffer = proc_value.ToCharArray(0, maxlen);
            }

            return buffer;
        }

        /// <summary>
        /// Formatta il codice di un'anagafica (cliente, percipiente, ecc...)
        /// </summary>
        /// <param name="value">Il codice di partenza</param>
        /// <param name="maxlen">La lunghezza massima del codice</param>
        /// <returns>Il codice formattato</returns>
        public static char[] StringToCodeArray(string value, ushort maxlen)
        {
            // The code is trimmed and then right-aligned with leading zeros, so " 42 " with maxlen
            // 5 gives "00042". Inner spaces also become zeros, so "A B" gives "00A0B". A code
            // longer than maxlen keeps its first maxlen characters, with no zero fill.
            char[] buffer = new char[maxlen];
            string proc_value = value.Trim();
            if (proc_value.Length > maxlen)
                buffer = proc_value.ToCharArray(0, maxlen);
            else
            {
                proc_value = proc_value.PadLeft(maxlen);
                proc_value = proc_value.Replace(' ', '0');
                proc_value = proc_value.PadRight(maxlen + 1);
                buffer = proc_value.ToCharArray(0, maxlen);
            }

            return buffer;
        }

        /// <summary>
        /// Convertione da byte a bool
        /// </summary>
        /// <param name="value">Dato in byte</param>
        /// <returns>Dato in bool</returns>
        public static bool ByteToBool(byte value)
        {
            // The comparison is against the character '1' (byte 49), not the number 1. A byte
            // value of 1, or any other value, returns false.
            if (value == '1')
                return true;

            return false;
        }

        /// <summary>
        /// Convertione da bool a byte
        /// </summary>
        /// <param name="value">Dato in bool</param>
        /// <returns>Dato in byte</returns>
        public static byte BoolToByte(bool value)
        {
            // Produces the character bytes '1' and '0', matching what ByteToBool accepts.
            if (value)
                return Convert.ToByte('1');

            return Convert.ToByte('0');
        }

        /// <summary>
        /// Convertione da uint a DateTime
        /// </summary>
        /// <param name="value">Dato in uint</param>
        /// <returns>Dato in DateTime</returns>
        public static DateTime UInt32ToDateTime(uint value)
        {
            // The value is read as a yyyyMMdd number. Zero, or a number that does not form a valid
            // date, gives DateTime.MinValue, because TryParseExact sets its output to MinValue on
            // failure. The two marker values give MinValue plus 1 or 99 days, which
            // DateTimeToUInt32 turns back into the markers.
            DateTime date = DateTime.MinValue;
            if ((int)value == GenericCounter.ErrorValue || (int)value == GenericCounter.UnmanagedValue)
                date = date.AddDays((int)value * -1);
            else if (value > 0)
            {
                int strdate = (int)value;
                DateTime.TryParseExact(strdate.ToString(), date_format, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
            }

            return date;
        }

        /// <summary>
        /// Inverse of UInt32ToDateTime. The time of day is dropped, so 15 March 2024 14:30 gives
        /// 20240315. DateTime.MinValue gives 0.
        /// </summary>
        public static uint DateTimeToUInt32(DateTime value)
        {
            if (value != DateTime.MinValue)
            {
                if (value.AddDays(GenericCounter.ErrorValue) == DateTime.MinValue)
                    return (uint)GenericCounter.ErrorValue;

                if (value.AddDays(GenericCounter.UnmanagedValue) == DateTime.MinValue)
                    return (uint)GenericCounter.UnmanagedValue;
                
                string strdate = value.ToString(date_format);
                return (Convert.ToUInt32(strdate));
            }
            else
                return 0;
        }

        /// <summary>
        /// The two counter marker values are returned as they are, not converted to ticks. Zero, or
        /// an invalid yyyyMMdd number, gives the ticks of DateTime.MinValue, which is 0.
        /// </summary>
        public static Int64 UInt32ToDateTimeTicks(uint value)
        {
            if ((int)value == GenericCounter.ErrorValue || (int)value == GenericCounter.UnmanagedValue)
                return value;

            DateTime date = DateTime.MinValue;
            if (value > 0)
            {
                int strdate = (int)value;
                DateTime.TryParseExact(strdate.ToString(), date_format, CultureInfo.InvariantCulture, DateTimeStyles.None, out date);
            }

            return date.Ticks;
        }

        /// <summary>
        /// The two counter marker values pass through unchanged. Otherwise the ticks are turned
        /// into a yyyyMMdd number with the time of day dropped, and 0 ticks give 0. A negative or
        /// out-of-range tick count makes the DateTime constructor throw.
        /// </summary>
        public static uint DateTimeTicksToUInt32(Int64 value)
        {
            if (value == (uint)GenericCounter.ErrorValue || value == (uint)GenericCounter.UnmanagedValue)
                return (uint)value;

            DateTime dt = new DateTime(value);
            if (dt != DateTime.MinValue)
            {
                string strdate = dt.ToString(date_format);
                return (Convert.ToUInt32(strdate));
            }
            else
                return 0;
        }
    }
}
