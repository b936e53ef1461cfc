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
    }
}
