/*
 * Hosts Pelrelix.Shared the way a caller does: one form with a ticker, an editable raw-value field
 * and a read-only field per parameter item, whose names and units come from Strings.resx. Read
 * parses the typed register word (decimal or 0x hex) and loads it into every item.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using Pelrelix.Shared.Controls;
using Pelrelix.Shared.Extensions;
using Pelrelix.Shared.Models;

namespace Pelrelix.Shared.Example
{
    internal static class Program
    {
        private static readonly ResourceManager Strings =
            new ResourceManager("Pelrelix.Shared.Example.Strings", typeof(Program).Assembly);

        private static TextAttribute Text(string key, string text) => new TextAttribute { Key = key, Text = text };

        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();

            var onOff = new ValueMetadata
            {
                OptionDictionary = new Dictionary<int, TextAttribute> { { 0, Text("", "Off") }, { 1, Text("", "On") } }
            };
            // Param.Mode is left out of Strings.resx, so its Text is shown.
            var category = new MotorParameterCategory("Drive", Text("Category.Drive", "Drive"), null, new List<IMotorParameterItem>
            {
                MotorParameterItem.Create("bool", "Enable", 0x10, 0, 1, Text("Param.Enable", "Enable"), null, Text("", "Bit 0: drive on or off"), onOff),
                MotorParameterItem.Create("uint8", "Mode", 0x10, 4, 3, Text("Param.Mode", "Mode"), null, Text("", "Bits 4 to 6: operating mode")),
                MotorParameterItem.Create("ushort", "Speed", 0x10, 8, 8, Text("Param.Speed", "Speed"), Text("Unit.Rpm", "rpm"), Text("", "Bits 8 to 15: speed command")),
            });

            var form = new Form { Text = "Pelrelix.Shared example", ClientSize = new Size(420, 200) };
            var layout = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false };
            var raw = new LabelTextControl { Title = "Raw value", ContentReadOnly = false, ToolTipText = "Register word, decimal or 0x hex" };
            var read = new Button { Text = "Read" };
            layout.Controls.Add(raw);
            layout.Controls.Add(read);

            var fields = new List<LabelTextControl>();
            foreach (var item in category.Items)
            {
                var field = new LabelTextControl
                {
                    Title = Strings.GetString(item.Name),
                    Description = Strings.GetString(item.Unit, ""),
                    Content = item.ToString(),
                    ContentReadOnly = true,
                    ToolTipText = Strings.GetString(item.Description, ""),
                };
                fields.Add(field);
                layout.Controls.Add(field);
            }
            fields[0].Icon = SystemIcons.Information.ToBitmap();

            form.Controls.Add(layout);
            var ticker = new ViewTicker();
            ticker.Attach(form);
            // The fill panel is docked last, below the ticker's top strip.
            layout.BringToFront();

            read.Click += (s, e) =>
            {
                var text = raw.Content.Trim();
                try
                {
                    var word = text.StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                        ? ulong.Parse(text.Substring(2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture)
                        : ulong.Parse(text, NumberStyles.None, CultureInfo.InvariantCulture);
                    foreach (var item in category.Items)
                        item.SetRawValue(word);
                }
                catch (Exception ex)
                {
                    ticker.Show($"Read failed: {ex.Message}", TickerMessageType.Error);
                    return;
                }

                for (int i = 0; i < fields.Count; i++)
                    fields[i].Content = category.Items[i].ToString();
                // An error still on the ticker would outrank the Info message, so it goes first.
                ticker.Hide();
                ticker.Show($"Read {text}", TickerMessageType.Info, 3000);
            };

            Application.Run(form);
        }
    }
}
