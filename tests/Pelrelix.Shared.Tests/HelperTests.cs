/*
 * Tests DataTypeMapper's matching of type names and DataExtractor's cutting of bit fields out of
 * words.
 */
using System;
using Pelrelix.Shared.Helpers;
using Xunit;

namespace Pelrelix.Shared.Tests
{
    public class HelperTests
    {
        [Fact]
        public void TypeNamesMatchTrimmedInAnyCaseAndByAlias()
        {
            // Surrounding spaces and letter case are ignored, and this alias maps to Byte.
            Assert.True(DataTypeMapper.TryMatch(" Unsigned CHAR ", out var type));
            Assert.Equal(DataTypeMapper.DataTypes.Byte, type);
            Assert.True(DataTypeMapper.IsSupported(" Unsigned CHAR "));
        }

        [Theory]
        [InlineData("  ")]
        [InlineData("unsigned  int")]
        public void BlankOrUnknownTypeNamesDoNotMatch(string name)
        {
            Assert.False(DataTypeMapper.TryMatch(name, out _));
            Assert.False(DataTypeMapper.IsSupported(name));
        }

        [Fact]
        public void ExtractBitsCutsAFieldOutOfAWord()
        {
            // 0xB5 is 1011 0101, and the 3 bits starting at bit 4 are 011, which is 3.
            Assert.Equal(3UL, DataExtractor.ExtractBits(0xB5, 4, 3));
            Assert.Equal(0xFFFFFFFFUL, DataExtractor.ExtractBits(-1, 0, 32));
        }

        [Fact]
        public void ExtractBitsRejectsARangeOutsideTheWord()
        {
            // Bits 30 to 32 run one bit past the top of a 32-bit uint.
            Assert.Throws<ArgumentOutOfRangeException>(() => DataExtractor.ExtractBits(0xB5u, 30, 3));
        }
    }
}
