/*
 * Checks unit conversion and validation messages. UnitConverter is tested both ways between feet
 * and metres, through alternate unit names and letter case, and with unknown or incompatible
 * units, which throw UnitConversionException. A ValidationMessage is rendered in English and
 * metric units. The tests then check how a ValidationMessageList replaces, blocks on and removes
 * messages by group.
 */
using TORDERIO;
using TORDERIO.Validation;
using Xunit;

namespace TORDERIO.Tests
{
    public class RulesTests
    {
        [Fact]
        public void Units_convert_both_ways_through_alternate_names_and_an_unknown_unit_is_refused()
        {
            // 10 ft × 0.3048 = 3.048 m, compared to four decimals.
            Assert.Equal(3.048, UnitConverter.convert(10, "ft", "m"), 4);
            Assert.Equal(10, UnitConverter.convert(3.048, "m", "ft"), 4);
            Assert.Equal(UnitConverter.convert(100, "kip-ft", "kN-m"), UnitConverter.convert(100, "ft-k", "kN-m"), 9);
            Assert.Equal(5, UnitConverter.convert(5, "Ft", "ft"));
            Assert.Throws<UnitConversionException>(() => UnitConverter.convert(1, "furlong", "m"));
            Assert.Throws<UnitConversionException>(() => UnitConverter.convert(1, "ft", "kN"));
        }

        [Fact]
        public void Validation_messages_render_in_the_active_units_replace_by_group_and_only_errors_block()
        {
            var message = new ValidationMessage("Depth", "tooDeep", ValidationSeverity.Warning,
                "Depth ", new UnitConvertingString(10, "ft", "m"), new UnitConditionalString(" (English)", " (metric)"));
            message.Unit = MeasurementUnits.English;
            Assert.Equal("Depth 10 ft (English)", message.ToText());
            message.Unit = MeasurementUnits.Metric;
            // 3.048 m renders as "03.05": rounded to two decimals and padded to two integer
            // digits.
            Assert.Equal("Depth 03.05 m (metric)", message.ToText());

            using (var form = new System.Windows.Forms.Form())
            {
                var list = new ValidationMessageList();
                form.Controls.Add(list);
                list.AddMessage(message);
                Assert.False(list.HasBlocker());
                // Same group "Depth" as the warning, so this error replaces it: the list holds a
                // single message, and now it blocks.
                list.AddMessage(new ValidationMessage("Depth", "missing", ValidationSeverity.Error, "Depth is required"));
                Assert.True(list.HasBlocker());
                Assert.Single(list);
                // Removing the group drops the error, so nothing blocks any more.
                list.RemoveMessage("Depth");
                Assert.False(list.HasBlocker());
            }
        }
    }
}
