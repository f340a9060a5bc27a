/*
 * Checks that a function executed before Start, and a name the module does not list, are both
 * dropped without any write or error.
 */
using Xunit;
using static MD80Jalrero.MD80Jalrero;

namespace MD80Jalrero.Tests
{
    public class FunctionRulesTests
    {
        [Fact]
        public void UnknownFunctionsAndFunctionsBeforeStartAreIgnored()
        {
            using (Cockpit cockpit = new Cockpit())
            {
                cockpit.Execute(FUNCTION_AP_ON);
                cockpit.Start();
                cockpit.Execute("[MCP] NO SUCH BUTTON");
                Cockpit.Poll();
                // Once started, AP ON writes a macro, so an empty list shows the call made before
                // Start was not kept for later.
                Assert.Empty(cockpit.Writes);
                Assert.Empty(cockpit.Errors);
            }
        }
    }
}
