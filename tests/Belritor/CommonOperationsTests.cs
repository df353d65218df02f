/*
 * Checks the fixed-width field conversions of CommonOperations: text is padded or cut, codes are
 * trimmed and zero-filled, and flags are the characters '1' and '0'. Dates are yyyyMMdd numbers,
 * and the error and unmanaged marker values must come back unchanged through a round trip.
 */
using System;
using BELRITOR;
using BelriVel.StatInfo;
using Xunit;

namespace Tests.Belritor
{
    public class CommonOperationsTests
    {
        [Fact]
        public void TextFields_ArePaddedWithSpacesOrCut_CodesAreZeroFilled()
        {
            Assert.Equal("AB   ", new string(CommonOperations.StringToCharArray("AB", 5)));
            Assert.Equal("ABC", new string(CommonOperations.StringToCharArray("ABCDEF", 3)));
            // Codes are trimmed before the left zero-fill, so " 42 " becomes "42" and then
            // "00042". An inner space is written as '0', so "A B" gives "00A0B".
            Assert.Equal("00042", new string(CommonOperations.StringToCodeArray(" 42 ", 5)));
            Assert.Equal("00A0B", new string(CommonOperations.StringToCodeArray("A B", 5)));
            Assert.Equal("ABC", new string(CommonOperations.StringToCodeArray("ABCDEF", 3)));
        }

        [Fact]
        public void Flags_AreTheCharactersOneAndZero()
        {
            Assert.Equal((byte)'1', CommonOperations.BoolToByte(true));
            Assert.Equal((byte)'0', CommonOperations.BoolToByte(false));
            Assert.True(CommonOperations.ByteToBool((byte)'1'));
            // Only the character '1' (byte 49) counts as true; the raw byte 1 does not.
            Assert.False(CommonOperations.ByteToBool(1));
        }

        [Fact]
        public void Dates_AreYyyyMMddNumbers_AndTheMarkerValuesSurviveTheRoundTrip()
        {
            Assert.Equal(new DateTime(2024, 3, 15), CommonOperations.UInt32ToDateTime(20240315));
            // Month 13 is not a valid date, so the number maps to DateTime.MinValue, which
            // DateTimeToUInt32 turns back into 0.
            Assert.Equal(DateTime.MinValue, CommonOperations.UInt32ToDateTime(20241345));
            Assert.Equal(20240315u, CommonOperations.DateTimeToUInt32(new DateTime(2024, 3, 15, 14, 30, 0)));
            Assert.Equal(0u, CommonOperations.DateTimeToUInt32(DateTime.MinValue));
            Assert.Equal(new DateTime(2024, 3, 15).Ticks, CommonOperations.UInt32ToDateTimeTicks(20240315));
            Assert.Equal(20240315u, CommonOperations.DateTimeTicksToUInt32(new DateTime(2024, 3, 15).Ticks));

            foreach (uint marker in new[] { (uint)GenericCounter.ErrorValue, (uint)GenericCounter.UnmanagedValue })
            {
                Assert.Equal(marker, CommonOperations.DateTimeToUInt32(CommonOperations.UInt32ToDateTime(marker)));
                Assert.Equal(marker, CommonOperations.DateTimeTicksToUInt32(CommonOperations.UInt32ToDateTimeTicks(marker)));
            }
        }
    }
}
