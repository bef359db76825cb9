/*
 * Turns an array of ulong values into a text key and back. DataToKey bit-interleaves the values
 * with Splice_LeftDown, writes each one in base 34 followed by a 'Y', appends a bit-reversed
 * checksum of those characters, then pads with 'Z' to the requested length. KeyToData removes the
 * padding and whitespace, checks the checksum, splits on 'Y' and undoes the interleave with
 * Splice_RightUp. InsertSpaces groups a key for display, and KeyToData strips those spaces again.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace TORDERIO
{
    /// <summary>
    /// This class is used to keep track of some demo unlocking
    /// </summary>
    public static class CDemoUnlockGen
    {
        #region Demo Unlocking

        /// <summary>
        /// Base 34 digits run 0-9 then A-X, so 'Y' and 'Z' never occur as digits and can serve as
        /// separator and padding.
        /// </summary>
        public const int USE_BASE = 34;

        #region public static string DataToKey(ulong[] values)
        public static string DataToKey(ulong[] values)
        {
            // Defaults to a key of at least 16 characters whose length is a multiple of 4.
            return DataToKey(values, 16, 4);
        }
	    #endregion
        #region public static string DataToKey(ulong[] values, int minLength)
        public static string DataToKey(ulong[] values, int minLength)
        {
            return DataToKey(values, minLength, minLength);
        }
	    #endregion
        #region public static string DataToKey(ulong[] values, int minLength, int lengthMultipleOf)
        public static string DataToKey( ulong[] values, int minLength, int lengthMultipleOf )
        {
            // The splice works on its own copy, so the caller's array is left unchanged.
            values = Splice_LeftDown(values);

            StringBuilder key = new StringBuilder();
            foreach (ulong value in values)
            {
                // Append Base 34
                key.Append(ULongToString(value, USE_BASE));
                // Zero encodes as an empty digit string, so a zero field shows up as a bare 'Y';
                // the separator still keeps field boundaries.
                key.Append('Y');
            }

            // Create a checksum of that
            ulong checksum = 0;
            // Sums the character codes of every digit and separator, e.g. "1Y" gives 49 + 89 =
            // 138; KeyToData sums the same prefix, up to and including the last 'Y'.
            for (int i = 0; i < key.Length; i++) checksum += key[i];

            // Append that onto the end
            key.Append(ULongToString(ReverseBits(checksum), USE_BASE));

            while (key.Length < minLength || key.Length % lengthMultipleOf != 0)
            {
                // The insert position comes from the first spliced value modulo the current
                // length; KeyToData drops every 'Z', so the position does not affect decoding;
                // values must be non-empty whenever padding is needed.
                key.Insert(Math.Abs( (int)values[0]) % key.Length, 'Z');
            }

            return key.ToString();
        }
	    #endregion

        #region public static ulong[] KeyToData( string input )
        public static ulong[] KeyToData( string input )
        {
            // Uppercasing accepts lowercase keys; removing Z, spaces and tabs undoes both the
            // padding and InsertSpaces grouping.
            input = input.ToUpper().Replace("Z", "").Replace(" ", "").Replace("\t", "");
            // Index just past the last 'Y'; everything before it is the part the checksum covers,
            // everything after it is the checksum.
            int checksumLoc = input.LastIndexOf('Y') + 1;

            // Verify checksum first
            ulong checksum = 0;
            for (int i = 0; i < checksumLoc; i++)
                checksum += input[i];
            // A key whose trailing digits differ from the recomputed checksum is rejected with
            // null.
            if (ULongToString(ReverseBits(checksum), USE_BASE) != input.Substring(input.LastIndexOf('Y') + 1))
                return null;
            

            // Now get the data
            string[] datavals = input.Replace("Z", "").Split('Y');
            // The last piece after the final 'Y' is the checksum, so it is not decoded as data.
            ulong[] values = new ulong[datavals.Length - 1];
            for (int i = 0; i < values.Length; i++)
            {
                values[i] = StringToULong(datavals[i], USE_BASE);
            }

            // Now "lift" it to reverse the splicing
            values = Splice_RightUp(values);

            // Done
            return values;
        }
	    #endregion

        #region public static ulong[] Splice_LeftDown( ulong[] source )
        /// <summary>
        /// Transposes bits: bit 0 of every value, then bit 1 of every value, and so on, packed 64
        /// per output word with the earliest bit most significant; with two values, result[0] holds
        /// bits 0-31 of both, alternating, and result[1] holds bits 32-63.
        /// </summary>
        public static ulong[] Splice_LeftDown(ulong[] source)
        {
            ulong[] result = new ulong[source.Length];
            ulong[] copy = new ulong[source.Length];
            Array.Copy(source, copy, copy.Length);

            const int shift = 64;
            int location = 0;
            
            // Fill in each row
            for (int col = 0; col < shift; col++)
            {
                for (int spot = 0; spot < copy.Length; spot++)
                {
                    result[location / shift] <<= 1;
                    // location is incremented only here, so the shift and the add above address
                    // the same output word.
                    result[location++ / shift] += (copy[spot] % 2);
                    copy[spot] >>= 1;
                }
            }

            // Done
            return result;
        }
	    #endregion
        #region public static ulong[] Splice_RightUp( ulong[] source )
        /// <summary>
        /// Inverse of Splice_LeftDown: reads each source word from its lowest bit up while stream
        /// position p counts down from 64n-1, and sends position p to result[p % n], rebuilding
        /// each original value from its top bit down.
        /// </summary>
        public static ulong[] Splice_RightUp(ulong[] source)
        {
            ulong[] result = new ulong[source.Length];
            ulong[] copy = new ulong[source.Length];
            Array.Copy(source, copy, copy.Length);

            const int shift = 64;
            int location = 64 * copy.Length - 1;

            for (int spot = copy.Length - 1; spot >= 0; spot--)
            {
                for (int col = 0; col < shift; col++)
                {
                    result[location % result.Length] <<= 1;
                    result[location-- % result.Length] += (copy[spot] % 2);
                    copy[spot] >>= 1;
                }
            }

            // Done
            return result;
        }
	    #endregion
        #region public static string ULongToString( ulong value )
        /// <summary>
        /// Writes digits least significant first, using 0-9 then letters from 'A'; e.g. 36 gives
        /// "21" (36 % 34 = 2, then 1). Zero yields an empty string.
        /// </summary>
        public static string ULongToString( ulong value, int useBase )
        {
            StringBuilder sb = new StringBuilder();

            while (value > 0)
            {
                uint answer = (uint)(value % (ulong)useBase);

                if (answer < 10)
                {
                    sb.Append(answer.ToString());
                }
                else
                {
                    sb.Append((char)((answer - 10) + 'A'));
                }

                value /= (ulong)useBase;
            }

            return sb.ToString();
        }
	    #endregion
        #region public static ulong StringToULong( string value )
        public static ulong StringToULong( string value, int useBase )
        {
            ulong total = 0;


            // Walks from the last character back to match ULongToString's order: "21" gives 1 * 34
            // + 2 = 36; an empty string gives 0.
            for( int i = value.Length - 1; i >= 0; i-- )
            {
                total *= (ulong) useBase;

                if (value[i] >= '0' && value[i] <= '9')
                {
                    total += (ulong)(value[i] - '0');
                }
                else
                {
                    // Any non-digit is read as a letter counted from 'A', so input is expected
                    // uppercase.
                    total += (ulong)(value[i] - 'A' + 10);
                }
            }

            return total;
        }
	    #endregion
        #region public static ulong ReverseBits( ulong value )
        /// <summary>
        /// Mirrors all 64 bits, e.g. 1 becomes 0x8000000000000000.
        /// </summary>
        public static ulong ReverseBits( ulong value )
        {
            ulong reverse = 0;

            for (int i = 0; i < 64; i++)
            {
                reverse <<= 1;
                reverse += value % 2;
                value >>= 1;
            }

            return reverse;
        }
	    #endregion

        #region public static string InsertSpaces( string text, int sizeOfGroupings )
        public static string InsertSpaces(string text, int sizeOfGroupings)
        {
            return InsertSpaces(text, sizeOfGroupings, " " );
        }
	    #endregion
        #region public static string InsertSpaces( string text, int sizeOfGroupings )
        public static string InsertSpaces(string text, int sizeOfGroupings, string useForSpacing)
        {
            // Each insert lengthens the text by one separator, so the index steps by group size
            // plus one; "ABCDEFGH" with groups of 4 becomes "ABCD EFGH".
            for (int i = sizeOfGroupings; i < text.Length; text = text.Insert(i, useForSpacing), i += sizeOfGroupings + 1) ;//empty, we just want the actual sequence definition

            return text;
        }
        #endregion
        #endregion
    }
}
