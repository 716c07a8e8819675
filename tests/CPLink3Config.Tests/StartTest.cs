/*
 * Checks that clients stored before start appear in order in the window's list and grid, each
 * marked Unchanged.
 */
using System.Linq;
using Xunit;

namespace CPLink3Config.Tests
{
    public class StartTest : MainWindowTest
    {
        [Fact]
        public void StartListsTheStoredClients()
        {
            StoreClients("Panel 1", "192.0.2.10", "Panel 2", "192.0.2.11");
            Start();
            Assert.Equal(new[] { "Panel 1", "Panel 2" }, Clients.Select(c => c.Name));
            Assert.All(Clients, c => Assert.Equal(CplCfgClientInternal.StateEnum.Unchanged, c.ClientState));
            Assert.Equal(2, Grid.Rows.Count);
        }
    }
}
