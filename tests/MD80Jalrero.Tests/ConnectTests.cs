/*
 * Checks that Start fails without the simulator. It also checks that a started module sends
 * functions and raises events until Stop, after which it neither polls nor reports errors.
 */
using System;
using FSUIPC;
using Xunit;

namespace MD80Jalrero.Tests
{
    public class ConnectTests
    {
        [Fact]
        public void StartWithoutSimulatorFails()
        {
            using (Cockpit cockpit = new Cockpit())
            {
                FlightSimulator.Stop();
                // Assert.Throws needs the exact type, so Start must throw a plain Exception with
                // this message, not a subclass. The Cockpit constructor has already started the
                // simulator, which is why it is stopped just before.
                Exception error = Assert.Throws<Exception>(() => cockpit.Start());
                Assert.Equal("No connection to FSUIPC.", error.Message);
            }
        }

        [Fact]
        public void RunsFunctionsAndEventsUntilStopped()
        {
            using (Cockpit cockpit = new Cockpit().Start())
            {
                cockpit.Execute(MD80Jalrero.FUNCTION_AP_ON);
                Assert.True(cockpit.Wrote(0x0D70, "MD82MCP:AP"));

                FlightSimulator.Set(0xA028, 100);
                Assert.True(cockpit.Fired(MD80Jalrero.EVENT_MASTER_CAUTION_ON));

                cockpit.Module.Stop();
                // After Stop, processing the module's data group is expected to throw
                // InvalidOperationException.
                Assert.Throws<InvalidOperationException>(() => FSUIPCConnection.Process("MD82Jalrero"));
                FlightSimulator.Set(0xA028, 0);
                // Fired waits its full two seconds here; false means no poll read the cleared
                // offset after Stop.
                Assert.False(cockpit.Fired(MD80Jalrero.EVENT_MASTER_CAUTION_OFF));
                Assert.Empty(cockpit.Errors);
            }
        }
    }
}
