using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

// In the root namespace so that every page and control reaches these members without a using.
namespace MelveRo
{
    /// <summary>
    /// Windows Forms members that newer .NET has and .NET Framework 4.8 lacks, as far as this
    /// project calls them.
    /// </summary>
    public static class NetFrameworkCompat
    {
        /// <summary>
        /// The gray label that shows a TextBox's placeholder text, one per TextBox that has one.
        /// </summary>
        private static readonly ConditionalWeakTable<TextBox, Label> placeholders = new();

        extension(TextBox textBox)
        {
            /// <summary>
            /// Gray hint text shown inside the box while it is empty and does not have the focus.
            /// </summary>
            public string PlaceholderText
            {
                get => placeholders.TryGetValue(textBox, out var label) ? label.Text : string.Empty;
                set
                {
                    if (!placeholders.TryGetValue(textBox, out var label))
                    {
                        label = new Label
                        {
                            AutoSize = true,
                            ForeColor = SystemColors.GrayText,
                            Location = new Point(1, 1),
                            Cursor = Cursors.IBeam
                        };
                        // A click on the hint is a click into the box.
                        label.Click += (_, _) => textBox.Focus();
                        textBox.TextChanged += (_, _) => UpdatePlaceholder(textBox, label);
                        textBox.GotFocus += (_, _) => UpdatePlaceholder(textBox, label);
                        textBox.LostFocus += (_, _) => UpdatePlaceholder(textBox, label);
                        textBox.Controls.Add(label);
                        placeholders.Add(textBox, label);
                    }

                    label.Text = value;
                    UpdatePlaceholder(textBox, label);
                }
            }
        }

        extension(DataGridView dataGridView)
        {
            /// <summary>
            /// The designer's call; on .NET Framework the grid has it only through ISupportInitialize.
            /// </summary>
            public void BeginInit() => ((ISupportInitialize)dataGridView).BeginInit();

            public void EndInit() => ((ISupportInitialize)dataGridView).EndInit();
        }

        private static void UpdatePlaceholder(TextBox textBox, Label label)
        {
            label.Visible = label.Text.Length > 0 && textBox.TextLength == 0 && !textBox.Focused;
        }
    }
}
