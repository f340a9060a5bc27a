/*
 * Fills the fuel tanks and sets the zero fuel weight in the simulator. It then checks the fuel
 * quantity displays and the fuel quantity test. Finally it checks the ZFW encoder, which shows the
 * zero fuel weight and later returns to gross weight.
 */
using System.Linq;
using System.Threading;
using FSUIPC;
using SkalarkiIOProfiler.Framework;
using Xunit;
using static MD80Jalrero.MD80Jalrero;
using static MD80Jalrero.Tests.Cockpit;

namespace MD80Jalrero.Tests
{
    public class FuelTests
    {
        /* Half of each main tank, a full centre tank and 100000 lbs of zero fuel weight. */
        private static Cockpit Fuelled()
        {
            Cockpit cockpit = new Cockpit().Start();
            FlightSimulator.Set(Generator1, 1);
            // Each main tank takes 4194304.0, half of the centre tank's 8388608.0.
            FlightSimulator.Set(0xA000, 4194304.0);
            FlightSimulator.Set(0xA008, 4194304.0);
            FlightSimulator.Set(0xA010, 8388608.0);
            // The zero fuel weight offset takes pounds times 256, so 100000 lbs is written as
            // 25600000.
            FlightSimulator.Set(0x3BFC, 100000 * 256);
            return cockpit;
        }

        [Fact]
        public void QuantitiesInKilogramsAndTest()
        {
            using (Cockpit cockpit = Fuelled())
            {
                Assert.True(cockpit.Fired(EVENT_DISPLAY_LMAIN_TANK, "2125"));
                Assert.True(cockpit.Fired(EVENT_DISPLAY_RMAIN_TANK, "2125"));
                Assert.True(cockpit.Fired(EVENT_DISPLAY_CENTER_TANK, "8300"));
                // The total is the sum of the three tanks: 2125 + 2125 + 8300 = 12550.
                Assert.True(cockpit.Fired(EVENT_DISPLAY_TOTALFUEL, "12550"));
                Assert.True(cockpit.Fired(EVENT_DISPLAY_GROSS_WEIGHT, "57900"));

                cockpit.Execute(FUNCTION_FUELQTY_TEST_ON);
                Assert.True(cockpit.Wrote(Macro, "MD82MIP:FUEL_QTY_TEST"));
                // While the test is on, the test expects these values whatever the simulator
                // holds.
                Assert.True(cockpit.Fired(EVENT_DISPLAY_CENTER_TANK, "1500"));
                Assert.True(cockpit.Fired(EVENT_DISPLAY_GROSS_WEIGHT, "49850"));
            }
        }

        [Fact]
        public void ZfwEncoderShowsZfwThenGrossWeightFiveSecondsLater()
        {
            using (Cockpit cockpit = Fuelled())
            {
                Assert.True(cockpit.Fired(EVENT_DISPLAY_GROSS_WEIGHT, "57900"));
                cockpit.Execute(FUNCTION_FUELQTY_ZFW_ENCODER, true);
                Assert.True(cockpit.Wrote(Macro, "MD82MIP:ZFW_PLUS"));
                // After one encoder step, the gross weight display is expected to show 45400 as
                // the zero fuel weight.
                Assert.True(cockpit.Fired(EVENT_DISPLAY_GROSS_WEIGHT, "45400"));

                // No OutputSignalChanged event may appear for 4.5 s. Until then allows up to 2 s
                // more, so the return is expected between 4.5 and about 6.5 s after the step.
                Thread.Sleep(4500);
                Assert.DoesNotContain(cockpit.Events, e => e.Item1 == EventType.OutputSignalChanged);
                // 57950 is the 45400 shown plus the 12550 total fuel, which is 50 above the 57900
                // shown before the step.
                Assert.True(cockpit.Until(() => cockpit.Events.Any(e => e.Item1 == EventType.OutputSignalChanged && e.Item2 == EVENT_DISPLAY_GROSS_WEIGHT && (string)e.Item3 == "57950")));
                Assert.True(cockpit.Wrote(Control, 0x11071));
            }
        }
    }
}
