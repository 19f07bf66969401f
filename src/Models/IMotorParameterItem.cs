/*
 * Gives callers one non-generic view of a parameter item whatever its value type: the bit position
 * and length inside a register address, its labels and metadata, the boxed current value, and
 * raw-value loading.
 */
namespace Pelrelix.Shared.Models
{
    public interface IMotorParameterItem
    {
        string ID { get; set; }

        int Address { get; set; }

        int Offset { get; set; }

        int Size { get; set; }

        TextAttribute? Name { get; set; }

        TextAttribute? Unit { get; set; }

        TextAttribute? Description { get; set; }

        ValueMetadata? ValueMetadata { get; set; }

        object ValueAsObject { get; }

        TextAttribute? GetValueOption();

        void SetRawValue(int rawValue);

        void SetRawValue(ulong rawValue);

        string ToString();
    }
}
