using System;
using Pelrelix.Shared.Helpers;
using Xunit;

namespace Pelrelix.Shared.Tests
{
    public class HelperTests
    {
        [Theory]
        [InlineData(" UInt32 ", DataTypeMapper.DataTypes.UInt)]
        [InlineData("UNSIGNED CHAR", DataTypeMapper.DataTypes.Byte)]
        [InlineData("정수", DataTypeMapper.DataTypes.Int)]
        public void TypeNamesMatchTrimmedInAnyCaseAndByAlias(string name, DataTypeMapper.DataTypes expected)
        {
            Assert.True(DataTypeMapper.TryMatch(name, out var type));
            Assert.Equal(expected, type);
            Assert.True(DataTypeMapper.IsSupported(name));
        }

        [Theory]
        [InlineData(null)]
        [InlineData("  ")]
        [InlineData("unsigned  int")]
        public void BlankOrUnknownTypeNamesDoNotMatch(string? name)
        {
            Assert.False(DataTypeMapper.TryMatch(name!, out _));
            Assert.False(DataTypeMapper.IsSupported(name!));
        }

        [Fact]
        public void ExtractBitsCutsAFieldOutOfAWord()
        {
            Assert.Equal(3UL, DataExtractor.ExtractBits(0xB5, 4, 3));
            Assert.Equal(1UL, DataExtractor.ExtractBits(int.MinValue, 31, 1));
            Assert.Equal(0xFFFFFFFFUL, DataExtractor.ExtractBits(-1, 0, 32));
            Assert.Equal(0x7FFFFFFFUL, DataExtractor.ExtractBits(uint.MaxValue, 0, 31));
        }

        [Theory]
        [InlineData(-1, 4)]
        [InlineData(0, 0)]
        [InlineData(30, 3)]
        public void ExtractBitsRejectsARangeOutsideTheWord(int offset, int size)
        {
            Assert.Throws<ArgumentOutOfRangeException>(() => DataExtractor.ExtractBits(0xB5u, offset, size));
        }
    }
}
