/*
 * Cuts a bit field out of a 32-bit word by shifting it right by the offset, masking it to the
 * requested width, and returning the result widened to ulong.
 */
using System;

namespace Pelrelix.Shared.Helpers;

public class DataExtractor
{
    /// <summary>
    /// int 값에서 지정된 비트 구간만 잘라냅니다.
    /// </summary>
    /// <param name="source">원본 int 값.</param>
    /// <param name="bitOffset">시작 비트 위치 (0~31).</param>
    /// <param name="bitSize">잘라낼 비트 길이 (1~32).</param>
    /// <returns>추출된 비트 영역.</returns>
    /// <exception cref="ArgumentOutOfRangeException">잘못된 비트 범위일 때 발생.</exception>
    public static ulong ExtractBits(int source, int bitOffset, int bitSize)
    {
        // The unchecked cast keeps the bit pattern, so -1 becomes 0xFFFFFFFF.
        return ExtractBits(unchecked((uint)source), bitOffset, bitSize);
    }

    // 공통 처리식
    public static ulong ExtractBits(uint source, int bitOffset, int bitSize)
    {
        if (bitOffset < 0 || bitSize <= 0 || bitOffset + bitSize > 32)
            throw new ArgumentOutOfRangeException(nameof(bitOffset),
                $"Invalid bit range (offset={bitOffset}, size={bitSize})");

        uint shifted = source >> bitOffset;

        // Width 32 is handled apart because an int shift count is masked to five bits, so 1 << 32
        // would give an empty mask. Example: 0xB5 at offset 4 with size 3 shifts to 0xB, and
        // masking with 7 gives 3.
        uint mask = (bitSize == 32)
            ? uint.MaxValue
            : (uint)((1 << bitSize) - 1);

        return shifted & mask;
    }

}
