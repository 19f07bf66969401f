/*
 * Turns free-form type names from parameter definitions into the DataTypes enum. A static
 * constructor builds one read-only, case-insensitive table of aliases, including a Korean alias
 * for Int. TryMatch and IsSupported both trim the input and look it up in the same table, and null
 * or blank input is rejected before the lookup.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Pelrelix.Shared.Helpers;

public static class DataTypeMapper
{
    /// <summary>Supported Data Types</summary>   
    public enum DataTypes
    {
        /// <summary>
        /// Members are numbered from 0 in declaration order, so Bool is default(DataTypes).
        /// </summary>
        Bool, 
        Char, Byte,
        Short, UShort, Int, UInt, 
        Float, UFloat, Double, UDouble,
        String
    }

    /// <summary>
    /// This is assigned once in the static constructor, and with OrdinalIgnoreCase "Float", "FLOAT"
    /// and "float" are the same key.
    /// </summary>
    private static readonly ReadOnlyDictionary<string, DataTypes> _map;

    /// <summary>
    /// An alias already present in any letter case makes the initializer throw ArgumentException,
    /// which is rethrown as TypeInitializationException and makes every later use of the class
    /// fail.
    /// </summary>
    static DataTypeMapper()
    {
        try
        {
            // Multi-word aliases hold exactly one space, and only the ends of the input are
            // trimmed, so "unsigned  int" with two spaces finds no match.
            _map = new ReadOnlyDictionary<string, DataTypes>(
                new Dictionary<string, DataTypes>(StringComparer.OrdinalIgnoreCase)
                {
                    // 문자열
                    { "str",     DataTypes.String },
                    { "string",  DataTypes.String },
                    { "text",    DataTypes.String },

                    // Boolean
                    { "bool",    DataTypes.Bool },
                    { "boolean", DataTypes.Bool },

                    // 8-bit 정수
                    { "char",            DataTypes.Char },
                    { "int8",            DataTypes.Char },
                    { "byte",            DataTypes.Byte },
                    { "uchar",           DataTypes.Byte },
                    { "uint8",           DataTypes.Byte },
                    { "unsigned char",   DataTypes.Byte },
                    { "unsigned int8",   DataTypes.Byte },

                    // 16-bit 정수
                    { "short",           DataTypes.Short },
                    { "int16",           DataTypes.Short },
                    { "ushort",          DataTypes.UShort },
                    { "uint16",          DataTypes.UShort },
                    { "unsigned short",  DataTypes.UShort },
                    { "unsigned int16",  DataTypes.UShort },

                    // 32-bit 정수
                    { "int",             DataTypes.Int },
                    { "int32",           DataTypes.Int },
                    { "integer",         DataTypes.Int },
                    { "정수",             DataTypes.Int },
                    { "uint",            DataTypes.UInt },
                    { "uint32",          DataTypes.UInt },
                    { "unsigned int",    DataTypes.UInt },
                    { "unsigned int32",  DataTypes.UInt },

                    // 부동소수점
                    { "float",           DataTypes.Float },
                    { "ufloat",          DataTypes.UFloat },
                    { "unsigned float",  DataTypes.UFloat },
                    { "double",          DataTypes.Double },
                    { "unsigned double", DataTypes.UDouble },

                }
            );
        }
        catch (Exception ex)
        {
            throw new TypeInitializationException(typeof(DataTypeMapper).FullName, ex);
        }
    }

    /// <summary>문자열 매칭 시도 (실패 시 false)</summary>
    public static bool TryMatch(string input, out DataTypes result)
    {
        // On a miss TryGetValue overwrites result with default(DataTypes), which is Bool, so
        // callers see this Int value only for null or blank input.
        result = DataTypes.Int; // 기본값

        if (string.IsNullOrWhiteSpace(input))
            return false;

        // Example: " UInt32 " trims to "UInt32" and matches uint32, giving UInt.
        string key = input.Trim();
        return _map.TryGetValue(key, out result);
    }

    /// <summary>문자열이 유효한지 여부만 확인</summary>
    public static bool IsSupported(string input)
    {
        if (string.IsNullOrWhiteSpace(input))
            return false;

        // This runs the same trim and lookup as TryMatch, so the two always agree on what is
        // supported.
        return _map.ContainsKey(input.Trim());
    }
}
