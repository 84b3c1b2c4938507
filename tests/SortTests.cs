/*
 * Checks the list view sorters by sorting two-cell rows on their second cell and comparing the
 * resulting order. It also covers edge cases and calls the chat handler delegate.
 */
using System.Linq;
using System.Windows.Forms;
using Vision.Client.Core.Enums;
using Vision.Client.Services;
using Xunit;

namespace Vision.Client.Tests
{
    public class SortTests
    {
        static ListViewItem Row(string cell) => new ListViewItem(new[] { "row", cell });

        /// <summary>
        /// Sorts rows built from the cells with the given comparer and returns their second cells
        /// in sorted order, so results compare as plain strings.
        /// </summary>
        static string[] Sort(ListViewTextSort sorter, params string[] cells)
        {
            ListViewItem[] items = cells.Select(Row).ToArray();
            System.Array.Sort(items, sorter);
            return items.Select(i => i.SubItems[1].Text).ToArray();
        }

        [Fact]
        public void TextSortOrdersByColumnAndReverses()
        {
            Assert.Equal(new[] { "a", "b", "c" }, Sort(new ListViewTextSort(1, true), "b", "c", "a"));
            Assert.Equal(new[] { "c", "b", "a" }, Sort(new ListViewTextSort(1, false), "b", "c", "a"));
        }

        [Fact]
        public void DurationSortComparesSeconds()
        {
            // Expects ordering by total seconds rather than by text: 1:23 is 83 and 9:00 is 540,
            // so both come before 10:00 at 600.
            Assert.Equal(new[] { "45", "1:23", "9:00", "10:00", "1:00:00" },
                Sort(new ListViewDurationSort(1, true), "1:00:00", "10:00", "1:23", "9:00", "45"));
        }

        [Fact]
        public void EmptyMissingAndNonItemCells()
        {
            ListViewItem missing = new ListViewItem("only");
            // A row without the sorted cell is expected to come first when ascending and last when
            // descending.
            Assert.True(new ListViewDurationSort(1, true).Compare(missing, Row("0")) < 0);
            Assert.True(new ListViewDurationSort(1, false).Compare(missing, Row("0")) > 0);
            // A non-item argument is expected to compare equal.
            Assert.Equal(0, new ListViewTextSort(0, true).Compare("a", missing));
        }

        [Fact]
        public void DurationThatIsNoTimeFallsBackToCaseInsensitiveText()
        {
            Assert.Equal(0, new ListViewDurationSort(1, true).Compare(Row("Soon"), Row("soon")));
        }

        [Fact]
        public void ChatHandlerReceivesArguments()
        {
            string got = null;
            ChatSubscriberAction action = (type, message, sender, self) => got = $"{type} {message} {sender} {self}";
            action(ClientLogChatType.Whisper, "hi", "bob", true);
            Assert.Equal("Whisper hi bob True", got);
        }
    }
}
