/*
 * Checks that PropertyItem survives an Export and Import round trip, that Clone gives a copy whose
 * changes leave the source alone, and that ComboItem shows its text.
 */
using Xunit;

namespace LaunchPiPClient.Tests
{
    public class ItemTests
    {
        [Fact]
        public void PropertyItemExportImportAndClone()
        {
            PropertyItem item = new PropertyItem { Name = "port", Value = "21", DisplayName = "Порт" };

            PropertyItem imported = PropertyItem.Import(item.Export());
            Assert.Equal(new[] { "port", "21", "Порт" }, new[] { imported.Name, imported.Value, imported.DisplayName });
            // The two-part string port|21 imports as null rather than as a partial item.
            Assert.Null(PropertyItem.Import("port|21"));

            PropertyItem clone = item.Clone();
            Assert.Equal(item.Export(), clone.Export());
            clone.Value = "22";
            Assert.Equal("21", item.Value);
        }

        [Fact]
        public void ComboItemShowsValue()
        {
            Assert.Equal("Москва", new ComboItem(7, "Москва").ToString());
        }
    }
}
