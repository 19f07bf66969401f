/*
 * Checks MotorParameterItem from creation to display. Create picks the generic item type from a
 * type name or DataTypes value. SetRawValue cuts a field out of a register word and converts it to
 * that type. ToString prefers an option label over the number, and MotorParameterCategory groups
 * items. A failed load throws and keeps the old value.
 */
using System;
using System.Collections.Generic;
using Pelrelix.Shared.Helpers;
using Pelrelix.Shared.Models;
using Xunit;

namespace Pelrelix.Shared.Tests
{
    public class MotorParameterItemTests
    {
        private enum Mode : byte { Stop, Run }

        private static ValueMetadata OnOff() => new ValueMetadata
        {
            OptionDictionary = new Dictionary<int, TextAttribute>
            {
                { 0, new TextAttribute { Text = "Off" } },
                { 1, new TextAttribute { Text = "On" } },
            }
        };

        [Fact]
        public void CreateBuildsTheItemTypeNamedByTheTypeNameOrDataType()
        {
            // The name is trimmed and matched without regard to case, so " UInt8 " gives a byte
            // item.
            Assert.IsType<MotorParameterItem<byte>>(MotorParameterItem.Create(" UInt8 ", "P1", 0x10, 4, 3));
            Assert.IsType<MotorParameterItem<sbyte>>(MotorParameterItem.Create(DataTypeMapper.DataTypes.Char, "P2", 0, 0, 8));
        }

        [Fact]
        public void CreateRejectsUnknownNamesAndString()
        {
            // An unknown name throws ArgumentException, while a known name for string throws
            // NotSupportedException.
            Assert.Throws<ArgumentException>(() => MotorParameterItem.Create("decimal", "P1", 0, 0, 8));
            Assert.Throws<NotSupportedException>(() => MotorParameterItem.Create("text", "P1", 0, 0, 8));
        }

        [Fact]
        public void SetRawValueCutsSizeBitsAtOffset()
        {
            var item = MotorParameterItem.Create("uint8", "P1", 0, 4, 3);

            // 0xB5 is 1011 0101, and bits 4 to 6 are 011, so the value is 3.
            item.SetRawValue(0xB5);

            Assert.Equal((byte)3, item.ValueAsObject);
        }

        [Fact]
        public void SetRawValueConvertsToBoolEnumAndFullWidthFields()
        {
            var flag = MotorParameterItem.Create("bool", "P1", 0, 1, 2);
            // Bits 1 and 2 of 0b100 are 10, which is 2, and that nonzero field reads as true.
            flag.SetRawValue(0b100);
            Assert.Equal(true, flag.ValueAsObject);

            var mode = new MotorParameterItem<Mode> { Offset = 8, Size = 8 };
            mode.SetRawValue(0x0100);
            Assert.Equal(Mode.Run, mode.Value);

            var wide = MotorParameterItem.Create("double", "P2", 0, 0, 64);
            wide.SetRawValue(ulong.MaxValue);
            Assert.Equal((double)ulong.MaxValue, wide.ValueAsObject);

            var negative = MotorParameterItem.Create("uint", "P3", 0, 32, 8);
            // -1 has all 64 bits set, so bits 32 to 39 are all ones and give 255.
            negative.SetRawValue(-1);
            Assert.Equal(255u, negative.ValueAsObject);

            var signed = MotorParameterItem.Create("short", "P4", 0, 0, 16);
            // The 16 bits are read as a two's-complement short, so 0xFFFE becomes -2.
            signed.SetRawValue(0xFFFE);
            Assert.Equal((short)-2, signed.ValueAsObject);
        }

        [Fact]
        public void ABadLayoutOrOverflowThrowsAndKeepsTheOldValue()
        {
            var item = MotorParameterItem.Create("short", "P1", 0, 0, 32);
            item.SetRawValue(1234);

            // 40000 fits in the 32-bit field but not in a short, so the conversion overflows.
            Assert.Throws<OverflowException>(() => item.SetRawValue(40000));
            item.Size = 0;
            Assert.Throws<ArgumentOutOfRangeException>(() => item.SetRawValue(1));
            item.Size = 8;
            // An offset of 60 plus a size of 8 runs past bit 63 of the word.
            item.Offset = 60;
            Assert.Throws<ArgumentOutOfRangeException>(() => item.SetRawValue(1));

            // None of the three failed loads replaced the value from the first load.
            Assert.Equal((short)1234, item.ValueAsObject);
        }

        [Fact]
        public void ToStringShowsTheOptionTextOrElseTheValue()
        {
            var item = MotorParameterItem.Create("byte", "P1", 0, 0, 8, valueMeta: OnOff());

            item.SetRawValue(1);
            Assert.Equal("On", item.ToString());
            Assert.Equal("On", item.GetValueOption()!.Text);

            // 7 has no entry in the option dictionary, so no option is found and ToString falls
            // back to the number.
            item.SetRawValue(7);
            Assert.Null(item.GetValueOption());
            Assert.Equal("7", item.ToString());

            // Metadata with no options set also yields no option.
            item.ValueMetadata = new ValueMetadata();
            Assert.Null(item.GetValueOption());
        }

        [Fact]
        public void CategoryGroupsItemsUnderItsIdAndLabels()
        {
            var items = new List<IMotorParameterItem> { MotorParameterItem.Create("bool", "P1", 0, 0, 1) };
            var category = new MotorParameterCategory("C1", new TextAttribute { Text = "Drive" }, null, items);

            // This item is added after the category is built, yet the category lists it, so the
            // category works on the list it was given.
            items.Add(MotorParameterItem.Create("int", "P2", 1, 0, 32));

            Assert.Equal("C1", category.ID);
            Assert.Equal(new[] { "P1", "P2" }, category.Items.ConvertAll(i => i.ID));
        }
    }
}
