/*
 * Converts text to bytes and back, one character to exactly one byte, so the count and max-count
 * methods all return their input unchanged. Encoding and decoding share the two tables below,
 * matched by position.
 */
namespace System.Text
{
    /// <summary>
    /// The Mazovia code page of the fiscal printers: ASCII one to one, the Polish letters at their
    /// Mazovia places, any other character as '?'.
    /// </summary>
    public class MazoviaEncoding : Encoding
    {
        private const string PolishLetters = "ĄĆĘŁŃÓŚŹŻąćęłńóśźż";
        /// <summary>
        /// Paired by index with PolishLetters, so both must keep the same length and order, or
        /// encoding and decoding stop mirroring each other.
        /// </summary>
        private static readonly byte[] PolishBytes =
        {
            0x8F, 0x95, 0x90, 0x9C, 0xA5, 0xA3, 0x98, 0xA0, 0xA1,
            0x86, 0x8D, 0x91, 0x92, 0xA4, 0xA2, 0x9E, 0xA6, 0xA7
        };

        public override int GetByteCount(char[] chars, int index, int count)
        {
            return count;
        }

        public override int GetBytes(char[] chars, int charIndex, int charCount, byte[] bytes, int byteIndex)
        {
            for (int i = 0; i < charCount; i++)
            {
                char c = chars[charIndex + i];
                int idx = PolishLetters.IndexOf(c);
                // Tested in order: below 0x80 the char is its own byte; else its PolishLetters
                // index picks the byte, e.g. 'ą' is index 9 and gives PolishBytes[9].
                bytes[byteIndex + i] = c < 0x80 ? (byte)c : idx >= 0 ? PolishBytes[idx] : (byte)'?';
            }
            return charCount;
        }

        public override int GetCharCount(byte[] bytes, int index, int count)
        {
            return count;
        }

        public override int GetChars(byte[] bytes, int byteIndex, int byteCount, char[] chars, int charIndex)
        {
            for (int i = 0; i < byteCount; i++)
            {
                byte b = bytes[byteIndex + i];
                int idx = Array.IndexOf(PolishBytes, b);
                // A byte of 0x80 or more missing from PolishBytes decodes as '?', so it cannot
                // round-trip.
                chars[charIndex + i] = b < 0x80 ? (char)b : idx >= 0 ? PolishLetters[idx] : '?';
            }
            return byteCount;
        }

        public override int GetMaxByteCount(int charCount)
        {
            return charCount;
        }

        public override int GetMaxCharCount(int byteCount)
        {
            return byteCount;
        }
    }
}
