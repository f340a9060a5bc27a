/*
 * Powers the displays through Generator1 and then cuts that power. With power off, the test
 * expects blank displays and the engine start macro. It then expects an APU bus function to bring
 * the NAV1 display back.
 */
using FSUIPC;
using Xunit;
using static MD80Jalrero.MD80Jalrero;
using static MD80Jalrero.Tests.Cockpit;

namespace MD80Jalrero.Tests
{
    public class ColdAndDarkTests
    {
        [Fact]
        public void UnpoweredDisplaysBlankAndTheProcedureRuns()
        {
            using (Cockpit cockpit = new Cockpit().Start())
            {
                FlightSimulator.Set(Generator1, 1);
                FlightSimulator.Set(0x0350, (short)0x1030);
                Assert.True(cockpit.Fired(EVENT_DISPLAY_NAV1, "110.30"));
                // Clearing the recorded events makes the later Fired calls see only what is raised
                // after power is cut, not the 110.30 already shown.
                cockpit.Clear();

                FlightSimulator.Set(Generator1, 0);
                Assert.True(cockpit.Fired(EVENT_DISPLAY_NAV1, "     "));
                Assert.True(cockpit.Fired(EVENT_DISPLAY_HEADING_VALUE, "   "));
                Assert.True(cockpit.Wrote(Macro, "MD82OVERHEAD:ENG_STRT_L_PLUS"));

                // Generator1 is still 0 here, so the test expects this function alone to restore
                // the frequency.
                cockpit.Execute(FUNCTION_ELEC_APU_L_BUS_ON);
                Assert.True(cockpit.Fired(EVENT_DISPLAY_NAV1, "110.30"));
            }
        }
    }
}
