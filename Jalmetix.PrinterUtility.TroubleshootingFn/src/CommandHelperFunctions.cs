using System.Collections.Generic;

namespace Jalmetix.PrinterUtility.TroubleshootingFn
{
    class CommandHelperFunctions
    {
        /// <summary>
        /// Joins the arrays in argument order; with no arguments the result is empty, and a null
        /// element throws.
        /// </summary>
        public static byte[] Flatten(params byte[][] array)
        {

            List<byte> retVal = new List<byte>();
            foreach (byte[] element in array)
            {
                retVal.AddRange(element);
            }

            return retVal.ToArray();
        }

        /// <summary>
        /// This method creates a range of byte(s) which is inclusive.  i.e. [0x00,0x0a] = {0x00,0x01,...,0x0a}
        /// 0x00 is a valid value assuming that it is long enough to
        /// cover the message length passed in (end-start). If you want to 
        /// have a seperator pass in the third value.
        /// All ranges are inclusive.
        /// </summary>
        /// <param name="start">Starting Value</param>
        /// <param name="end">End Value</param>
        /// <param name="seperator">Value added after each byte; 0x00 adds none</param>
        /// <returns>A byte array which starts at the start and stops at the end, inclusively.</returns>
        public static byte[] CreateByteRange(byte start, byte end, byte seperator)
        {
            List<byte> retVal = new List<byte>();

            // int loop variable so that end 0xFF still terminates; a byte counter would wrap to 0
            // and never exceed end. If start is greater than end the result is empty.
            for (int i = start; i <= end; i++)
            {
                retVal.Add((byte)i);

                // 0x00 can therefore never be used as a separator.
                if (seperator != 0x00)
                    retVal.Add(seperator);
            }

            return retVal.ToArray();
        }

        /// <summary>
        /// This method creates a range of byte(s) which is inclusive.  i.e. [0x00,0x0a] = {0x00,0x01,...,0x0a}
        /// 0x00 is a valid value assuming that it is long enough to
        /// cover the message length passed in (end-start). 
        /// All ranges are inclusive.
        /// </summary>
        /// <param name="start">Starting Value</param>
        /// <param name="end">End Value</param>
        /// <returns>A byte array which starts at the start and stops at the end, inclusively.</returns>
        public static byte[] CreateByteRange(byte start, byte end)
        {
            return CreateByteRange(start, end, 0x00);
        }

        public static byte[] RepeatByteCommand(byte[] command, int amount)
        {
            // Capacity is preset to the final size; amount zero or less gives an empty array,
            // while a negative amount with a non-empty command throws here.
            List<byte> retVal = new List<byte>(amount * command.Length);
            for (int i = 0; i < amount; i++)
            {
                retVal.AddRange(command);
            }

            return retVal.ToArray();
        }

        public static byte[] CreateRepeatByteArray(byte value, int amoutOfSpace)
        {
            // A negative size throws; zero gives an empty array.
            byte[] byteArray = new byte[amoutOfSpace];
            for (int i = 0; i < byteArray.Length; i++)
            {
                byteArray[i] = value;
            }

            return byteArray;
        }

        /// <summary>
        /// Each char keeps only its low 8 bits, so characters above 0xFF lose information; intended
        /// for plain single-byte command text.
        /// </summary>
        public static byte[] Sb(string value)
        {
            byte[] byteArray = new byte[value.Length];

            for (int i = 0; i < value.Length; i++)
            {
                byteArray[i] = (byte)value[i];
            }

            return byteArray;
        }
    }
}
