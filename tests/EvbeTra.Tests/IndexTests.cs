/*
 * Tests how ucIndex loads and keeps the page tree. The first test adds a page file with no place
 * in the index and expects it appended at top level after Home. The second test makes outline
 * moves, saves, and reloads twice, checking order, nesting and expanded marks each time.
 */
using System.IO;
using Xunit;

namespace EvbeTra.Tests
{
    public class IndexTests
    {
        [Fact]
        public void IndexLoadsInitPagesAndAddsPagesMissingFromIt()
        {
            string folder = TestData.NewSeededDataFolder();
            // A bare page file that the seeded index does not list.
            File.WriteAllText(Path.Combine(folder, "Orphan.lnp"), "<Page />");
            Settings.Load().RefreshPageNames();

            using (ucIndex index = new ucIndex())
            {
                index.Load();

                Assert.Equal("Home", index.HomePage);
                Assert.Equal(2, index.Nodes.Count);
                Assert.Equal("Orphan", index.Nodes[1].Text);
            }
        }

        [Fact]
        public void OutlineMovesKeepOrderNestingAndExpandedMarks()
        {
            TestData.NewSeededDataFolder();
            using (ucIndex index = new ucIndex())
            {
                index.Load();
                // With the new pages at top level as Home, A, B, C, MoveUp on C gives Home, A, C,
                // B, and MoveRight nests C under A. The checks below expect B to end up ahead of A
                // after MoveDown and MoveUp.
                index.NewPage("A");
                index.NewPage("B");
                index.NewPage("C");
                index.SelectPage("C");
                index.MoveUp();
                index.MoveRight();
                index.Nodes[1].Expand();
                index.SelectPage("B");
                index.MoveDown();
                index.MoveUp();
                index.Save();
            }

            using (ucIndex index = new ucIndex())
            {
                index.Load();
                Assert.Equal(new[] { "Home", "B", "A" }, new[] { index.Nodes[0].Text, index.Nodes[1].Text, index.Nodes[2].Text });
                Assert.Equal("C", index.Nodes[2].Nodes[0].Text);
                // Expanded marks are expected to survive the reload: A was expanded, Home was not.
                Assert.True(index.Nodes[2].IsExpanded);
                Assert.False(index.Nodes[0].IsExpanded);

                index.SelectPage("C");
                index.MoveLeft();
            }

            // This block called no Save after MoveLeft, yet the load expects C at top level after
            // A, with A left with no children.
            using (ucIndex index = new ucIndex())
            {
                index.Load();
                Assert.Equal("C", index.Nodes[3].Text);
                Assert.Empty(index.Nodes[2].Nodes);
            }
        }
    }
}
