/*
 * Checks how FTPDataFileName splits an .rte name into leading plus signs, a text part, dates and a
 * count, and how it builds names back from them.
 */
using System;
using Xunit;

namespace LaunchPiPClient.Tests
{
    public class FTPDataFileNameTests
    {
        [Fact]
        public void NameIsParsedAndRebuilt()
        {
            FTPDataFileName name = new FTPDataFileName("++НЛ_КП_HL-mini_01.06.2020_13.10.2020_2000.rte");

            Assert.True(name.IsRight);
            Assert.True(name.IsProcessedHL);
            Assert.True(name.IsProcessedHLmini);
            Assert.Equal("НЛ", name.HLminiId);
            Assert.Equal("КП_HL-mini", name.SubId);
            Assert.Equal(new[] { new DateTime(2020, 6, 1), new DateTime(2020, 10, 13) }, name.Dates);
            Assert.Equal(2000, name.Count);
            Assert.Equal("++НЛ_КП_HL-mini_01.06.2020_13.10.2020_2000.rte", name.ToString());
            // GetNewFileName keeps every part and adds today's date after the existing dates,
            // before the count.
            Assert.Equal("++НЛ_КП_HL-mini_01.06.2020_13.10.2020_" + DateTime.Now.ToString("dd.MM.yyyy") + "_2000.rte", name.GetNewFileName());
        }

        /// <summary>
        /// The files and 404 flags come from the text part, and a trailing CL after the count still
        /// leaves the name right; GetAddFTPName keeps only the text part and first date, without
        /// plus signs.
        /// </summary>
        [Theory]
        [InlineData("+КП_files_01.06.2020_16.10.2020_7.rte", true, false, "КП_files_01.06.2020.rte")]
        [InlineData("ТВИ_ТПО_404_06.10.2020_156_CL.rte", false, true, "ТВИ_ТПО_404_06.10.2020.rte")]
        public void TrailingFlagPartAndAddFTPName(string filename, bool isFiles, bool is404, string addName)
        {
            FTPDataFileName name = new FTPDataFileName(filename);

            Assert.True(name.IsRight);
            Assert.Equal(isFiles, name.IsFiles);
            Assert.Equal(is404, name.Is404);
            Assert.Equal("", name.HLminiId);
            Assert.Equal(addName, name.GetAddFTPName());
        }

        /// <summary>
        /// One name lacks a text part, the other a count; either makes IsRight false and leaves
        /// Dates empty.
        /// </summary>
        [Theory]
        [InlineData("01.06.2020_13.10.2020_2000_HL.rte")]
        [InlineData("КП_01.06.2020_13.10.2020_HL.rte")]
        public void NameWithoutTextPartOrCountIsNotRight(string filename)
        {
            FTPDataFileName name = new FTPDataFileName(filename);

            Assert.False(name.IsRight);
            Assert.Empty(name.Dates);
        }
    }
}
