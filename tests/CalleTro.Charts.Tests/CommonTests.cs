/*
 * Exercises three helpers from CalleTro.Common: trimming a list to its newest items, stacking text
 * one character per line, and measuring text width with a GDI+ Font.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using CalleTro.Common;
using Xunit;

namespace CalleTro.Charts.Tests
{
    public class CommonTests
    {
        [Fact]
        public void DelExtraData_KeepsNewestMaxCountAndLeavesShorterList()
        {
            var longer = new List<int> { 1, 2, 3, 4, 5 };
            // Five items with a limit of 3 lose the two oldest from the front, so the list passed
            // by ref ends as 3, 4, 5.
            ProcessDatasHelper.DelExtraData(3, ref longer);
            Assert.Equal(new[] { 3, 4, 5 }, longer);

            var shorter = new List<string> { "a", "b" };
            ProcessDatasHelper.DelExtraData(3, ref shorter);
            Assert.Equal(new[] { "a", "b" }, shorter);
        }

        [Fact]
        public void HorizontalTextToVerticalText_PutsEachCharacterOnItsOwnLine()
        {
            Assert.Equal(new[] { "温", "度" }, TextHelper.HorizontalTextToVerticalText("温度").Split(new[] { Environment.NewLine }, StringSplitOptions.None));
            // Empty input gives an empty string, not a lone line break.
            Assert.Equal("", TextHelper.HorizontalTextToVerticalText(""));
        }

        [Fact]
        public void MeasureString_WidensWithLeadingSpace()
        {
            // The Y-label formatter pads with leading spaces until the label measures 150 px.
            using (var font = new Font("宋体", 14f, FontStyle.Regular))
            {
                Assert.True(TextHelper.MeasureString(" 100    ", font).Width > TextHelper.MeasureString("100    ", font).Width);
            }
        }
    }
}
