/*
 * Describes the allowed values of a motor parameter: a data type from DataTypeMapper, an integer
 * range, and an optional table that turns numeric values into display text.
 * MotorParameterItem<T>.GetValueOption reads that table by converting the item's current value to
 * int. OptionDictionary has no initializer, so it stays null until set, and in that case
 * GetValueOption returns null.
 */
using System.Collections.Generic;
using Pelrelix.Shared.Helpers;

namespace Pelrelix.Shared.Models;

public class ValueMetadata
{
    /// <summary>
    /// Gets or sets the data type represented by the value.
    /// </summary>
    /// <remarks>This property is typically used to indicate the expected type of a value, enabling proper
    /// validation and serialization. Changing the data type may affect how the value is interpreted and processed
    /// elsewhere in the application.</remarks>
    public DataTypeMapper.DataTypes DataType { get; set; }

    /// <summary>
    /// Gets or sets the maximum permissible value for the associated property.
    /// </summary>
    /// <remarks>This property can be updated to enforce an upper limit on the value of the associated
    /// resource or setting. Changes take effect immediately and may impact subsequent validation or processing
    /// logic.</remarks>
    public int Maximum { get; set; }

    /// <summary>
    /// Gets or sets the minimum allowable value.
    /// </summary>
    public int Minimum { get; set; }

    /// <summary>
    /// Mapping value to text (Description) for display
    /// </summary>
    public Dictionary<int, TextAttribute> OptionDictionary { get; set; }
}
