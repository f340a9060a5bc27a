/*
 * Checks the module's catalogue as a host would list it: its name, its version, how many distinct
 * function and event names it offers, and one known entry of each kind.
 */
using System;
using System.Linq;
using Xunit;

namespace MD80Jalrero.Tests
{
    public class CatalogueTests
    {
        [Fact]
        public void ListsEveryFunctionAndEvent()
        {
            MD80Jalrero module = new MD80Jalrero();
            Assert.Equal("MD80 Jalrero", module.Name);
            Assert.Equal(new Version(3, 5, 0, 0), module.Version);
            // Distinct means a repeated name lowers the count, so a duplicate fails this test just
            // as a missing entry does.
            Assert.Equal(628, module.Functions.Select(f => f.Name).Distinct().Count());
            Assert.Equal(276, module.Events.Select(e => e.Name).Distinct().Count());
            Assert.Contains(module.Functions, f => f.Name == "[MCP] AP ON");
            Assert.Contains(module.Events, e => e.Name == "[GLARE WINGS] MASTER CAUTION LED ON");
        }
    }
}
