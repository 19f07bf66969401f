/*
 * Builds parameter items and cuts their values out of raw register words. A caller passes a type
 * name or a DataTypes value to MotorParameterItem.Create, which picks the CLR type and returns a
 * MotorParameterItem<T> behind IMotorParameterItem. SetRawValue masks Size bits starting at
 * Offset, shifts them down and converts them to T. ToString and GetValueOption then map that value
 * through the metadata's option table. MotorParameterCategory groups items under an ID and labels.
 */
using Pelrelix.Shared.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrelix.Shared.Models
{
    public static class MotorParameterItem
    {
        /// <summary>
        /// The name is resolved through DataTypeMapper.TryMatch, which trims it and ignores case,
        /// so " int32 " builds an int item; an unknown or blank name throws ArgumentException
        /// before any item is built.
        /// </summary>
        public static IMotorParameterItem Create(
            string   dataTypeName, 
            string   id, int address, int offset, int size,
            TextAttribute?   name         = null, 
            TextAttribute?   unit         = null, 
            TextAttribute?   description  = null,
            ValueMetadata?   valueMeta    = null)
        {
            if (!DataTypeMapper.TryMatch(dataTypeName, out var dataType))
                throw new ArgumentException($"지원하지 않는 데이터 타입입니다: '{dataTypeName}'", nameof(dataTypeName));

            return Create(dataType, id, address, offset, size, name, unit, description, valueMeta);
        }        
        
        /// <summary>
        /// Each DataTypes value picks a CLR type; UFloat and UDouble share float and double, and
        /// the DataTypes value itself is not passed on to the item.
        /// </summary>
        public static IMotorParameterItem Create(
            DataTypeMapper.DataTypes dataType, 
            string   id, int address, int offset, int size,
            TextAttribute?   name         = null, 
            TextAttribute?   unit         = null, 
            TextAttribute?   description  = null,
            ValueMetadata?   valueMeta    = null)
        {
            switch (dataType)
            {
                case DataTypeMapper.DataTypes.Bool:    return Build<bool  >(id, address, offset, size, name, unit, description, valueMeta);
                // Char is built as sbyte, a signed 8-bit value.
                case DataTypeMapper.DataTypes.Char:    return Build<sbyte >(id, address, offset, size, name, unit, description, valueMeta);
                case DataTypeMapper.DataTypes.Short:   return Build<short >(id, address, offset, size, name, unit, description, valueMeta);
                case DataTypeMapper.DataTypes.Int:     return Build<int   >(id, address, offset, size, name, unit, description, valueMeta);
                case DataTypeMapper.DataTypes.Byte:    return Build<byte  >(id, address, offset, size, name, unit, description, valueMeta);
                case DataTypeMapper.DataTypes.UShort:  return Build<ushort>(id, address, offset, size, name, unit, description, valueMeta);
                case DataTypeMapper.DataTypes.UInt:    return Build<uint  >(id, address, offset, size, name, unit, description, valueMeta);
                case DataTypeMapper.DataTypes.Float:   return Build<float >(id, address, offset, size, name, unit, description, valueMeta);
                case DataTypeMapper.DataTypes.UFloat:  return Build<float >(id, address, offset, size, name, unit, description, valueMeta);
                case DataTypeMapper.DataTypes.Double:  return Build<double>(id, address, offset, size, name, unit, description, valueMeta);
                case DataTypeMapper.DataTypes.UDouble: return Build<double>(id, address, offset, size, name, unit, description, valueMeta);
                // String is a valid match in DataTypeMapper but has no numeric form to mask out,
                // so it is rejected here.
                case DataTypeMapper.DataTypes.String:
                    throw new NotSupportedException("String 타입은 비트 추출을 지원하지 않습니다.");
                // Only reached for an integer cast to DataTypes that is not a declared member.
                default:
                    throw new ArgumentOutOfRangeException(nameof(dataType), $"처리되지 않은 DataTypes: {dataType}");
            }
        }

        /// <summary>
        /// Build only sets properties, so Value stays default(T), showing 0 or false, until
        /// SetRawValue is called.
        /// </summary>
        private static MotorParameterItem<T> Build<T>(
            string id, int address, int offset, int size,
            TextAttribute? name, TextAttribute? unit, TextAttribute? description, ValueMetadata? valueMeta) 
            where T : struct, IConvertible
        {
            return new MotorParameterItem<T>() 
            { 
                ID = id, 
                Address = address, 
                Offset = offset, 
                Size = size,
                Name = name, 
                Unit = unit, 
                Description = description, 
                ValueMetadata = valueMeta 
            };
        }
    }

    /// <summary>
    /// The struct and IConvertible constraint admits bool, the numeric primitives and enums, which
    /// are the three branches SetRawValue handles.
    /// </summary>
    public class MotorParameterItem<T> : IMotorParameterItem where T : struct, IConvertible
    {
        /// <summary>
        /// Identifier for item
        /// </summary>
        public string ID { get; set; } = null!;

        /// <summary>
        /// Mapping address for value of item
        /// </summary>
        public int Address { get; set; } = 0x0000;

        /// <summary>
        /// Start bit position from source address
        /// </summary>
        public int Offset { get; set; } = 0;

        /// <summary>
        /// Lenth bits from Offset 
        /// </summary>
        public int Size { get; set; } = default;

        /// <summary>
        /// Name of item, It can have Localize Key (Resource Dictionary Key). 
        /// </summary>
        public TextAttribute? Name { get; set; }

        /// <summary>
        /// Unit of item, It can have Localize Key (Resource Dictionary Key). 
        /// </summary>
        public TextAttribute? Unit { get; set; }

        /// <summary>
        /// string of item, It can have Localize Key (Resource Dictionary Key).
        /// </summary>
        public TextAttribute? Description { get; set; }

        /// <summary>
        /// Value meta data, used for validation and option display
        /// </summary>
        public ValueMetadata? ValueMetadata { get; set; } = null;

        /// <summary>
        /// Value of item
        /// </summary>
        public T Value { get; private set; } = default;

        /// <summary>
        /// Value of item
        /// </summary>
        public object ValueAsObject => Value;

        /// <summary>
        /// In the default unchecked context the cast widens to 64 bits and a negative int fills
        /// bits 32 to 63 with ones; this only matters when Offset + Size exceeds 32.
        /// </summary>
        public void SetRawValue(int rawValue)
        {
            SetRawValue((ulong)rawValue);
        }

        public void SetRawValue(ulong rawValue)
        {
            // Both range checks, like the conversion below, throw before Value is assigned, so a
            // bad layout leaves the old value in place. Example: Offset 60 with Size 8 reaches 68
            // and throws.
            if (Size <= 0 || Size > 64)
                throw new ArgumentOutOfRangeException(nameof(Size), $"Size는 1~64이어야 합니다. 현재: {Size}");

            if (Offset < 0 || (Offset + Size) > 64)
                throw new ArgumentOutOfRangeException(nameof(Offset), $"Offset({Offset}) + Size({Size}) > 64");

            // Size 64 needs its own branch because C# masks a ulong shift count to six bits, so
            // 1UL << 64 would equal 1 and give an empty mask; the check above forces Offset 0 in
            // that case. Example: Offset 4 and Size 3 give mask 0x70; raw 0xB5 AND 0x70 is 0x30,
            // and shifting right by 4 gives 3.
            ulong mask = Size == 64 ? ulong.MaxValue : ((1UL << Size) - 1) << Offset;
            ulong value = (rawValue & mask) >> Offset;

            // Any nonzero field is true, so a two-bit field holding 2 reads as true; the cast
            // through object is how a bool is assigned to a generic T.
            if (typeof(T) == typeof(bool))
            {
                Value = (T)(object)(value != 0);
            }
            else if (typeof(T).IsEnum)
            {
                // Enums go through their underlying type so that Enum.ToObject can build the
                // value; a number with no named member still becomes that numeric enum value.
                Value = (T)Enum.ToObject(typeof(T), Convert.ChangeType(value, Enum.GetUnderlyingType(typeof(T))));
            }
            else
            {
                // Convert.ChangeType converts the number and throws OverflowException when it does
                // not fit T, for example a 32-bit field of 40000 into short. Signed types read the
                // field as two's complement, so its top bit is extended as the sign: a 16-bit field
                // of 0xFFFE gives -2.
                bool signed = typeof(T) == typeof(sbyte) || typeof(T) == typeof(short) || typeof(T) == typeof(int) || typeof(T) == typeof(long);
                Value = (T)Convert.ChangeType(signed ? (object)((long)(value << (64 - Size)) >> (64 - Size)) : value, typeof(T));
            }
        }

        public TextAttribute? GetValueOption()
        {
            // Null metadata and a null table both mean there is no option text.
            if (ValueMetadata?.OptionDictionary == null) return null;

            // The key is Convert.ToInt32(Value): true becomes 1, a float rounds to the nearest
            // integer with halves going to even, and a uint above int.MaxValue throws
            // OverflowException instead of returning null.
            if(ValueMetadata.OptionDictionary.TryGetValue(Convert.ToInt32(Value), out var option) == false) 
                return null;

            return option;
        }

        public override string ToString()
        {
            var option = GetValueOption();

            // Example: with options {0: Off, 1: On}, a bool item holding true prints On; with no
            // matching entry it prints Value.ToString(), which for floats follows the current
            // culture.
            return option?.Text ?? Value.ToString()!;
        }
    }

    /// <summary>
    /// Groups items under one ID with a name and description; the list passed in is kept by
    /// reference, so later changes to it show in Items.
    /// </summary>
    public class MotorParameterCategory
    {
        public string ID { get; private set; }

        public TextAttribute? Name { get; private set; }

        public TextAttribute? Description { get; private set; } = null;

        public List<IMotorParameterItem> Items { get; private set; }

        public MotorParameterCategory(string id, TextAttribute? nameAttr, TextAttribute? descriptionAttr,
            List<IMotorParameterItem> items)
        {
            this.ID = id;
            this.Name = nameAttr;
            this.Description = descriptionAttr;
            this.Items = items;
        }
    }
}
