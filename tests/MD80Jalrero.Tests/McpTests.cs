/*
 * Drives the autopilot panel: buttons that send controls or macros, encoders that wrap or stop at
 * limits, and displays whose text format is pinned down. Turn repeats one encoder step many times.
 */
using System.Linq;
using FSUIPC;
using Xunit;
using static MD80Jalrero.MD80Jalrero;
using static MD80Jalrero.Tests.Cockpit;

namespace MD80Jalrero.Tests
{
    public class McpTests
    {
        [Fact]
        public void ButtonsSendAndDisplaysFollow()
        {
            using (Cockpit cockpit = new Cockpit().Start())
            {
                cockpit.Execute(FUNCTION_FD_CS_OFF);
                Assert.True(cockpit.Wrote(Control, 69651));
                cockpit.Execute(FUNCTION_VERT_SPD);
                // Sent checks the control write and the parameter write separately, not that they
                // belong to one command.
                Assert.True(cockpit.Sent(69676, 16777216));
                Assert.True(cockpit.Fired(EVENT_DISPLAY_ALPHANUMERIC_V_ON));

                // Generator1 is set before any display value is expected, because the displays
                // blank without power.
                FlightSimulator.Set(Generator1, 1);
                FlightSimulator.Set(0x0350, (short)0x1030);
                Assert.True(cockpit.Fired(EVENT_DISPLAY_NAV1, "110.30"));
            }
        }

        [Fact]
        public void EncodersWrapAndStopAtTheirLimits()
        {
            using (Cockpit cockpit = new Cockpit().Start())
            {
                FlightSimulator.Set(Generator1, 1);
                FlightSimulator.Set(0x0C4E, (short)360);
                // Poll gives the module's thread time to read the new course before the encoder
                // step is applied to it.
                Poll();
                // Starting from 360, one step up gives 1, and from 0 one step down gives 359, so
                // the course wraps within 0 to 359.
                cockpit.Execute(FUNCTION_ENCODER_OBS1_VALUE, true, false);
                Assert.True(cockpit.Wrote(0x0C4E, (short)1));
                FlightSimulator.Set(0x0C4E, (short)0);
                Poll();
                cockpit.Execute(FUNCTION_ENCODER_OBS1_VALUE, false, false);
                Assert.True(cockpit.Wrote(0x0C4E, (short)359));
                FlightSimulator.Set(0x0C4E, (short)300);
                Poll();
                // With the second parameter true, the step is 100. So 300 + 100 = 400 wraps to 40,
                // and 50 - 100 = -50 wraps to 310.
                cockpit.Execute(FUNCTION_ENCODER_OBS1_VALUE, true, true);
                Assert.True(cockpit.Wrote(0x0C4E, (short)40));
                FlightSimulator.Set(0x0C4E, (short)50);
                Poll();
                cockpit.Execute(FUNCTION_ENCODER_OBS1_VALUE, false, true);
                Assert.True(cockpit.Wrote(0x0C4E, (short)310));

                // The heading starts at zero. One step down shows 359, and one step up returns to
                // 000, always three digits.
                cockpit.Execute(FUNCTION_ENCODER_HEADING_VALUE, false);
                Assert.True(cockpit.Fired(EVENT_DISPLAY_HEADING_VALUE, "359"));
                cockpit.Execute(FUNCTION_ENCODER_HEADING_VALUE, true);
                Assert.True(cockpit.Fired(EVENT_DISPLAY_HEADING_VALUE, "000"));

                // 400 steps go well past the range. The display must stop at 350 going up and at
                // 100 going down.
                Turn(cockpit, FUNCTION_ENCODER_SPEED_VALUE, true, 400);
                Assert.True(cockpit.Fired(EVENT_DISPLAY_SPEED_VALUE, "350"));
                Turn(cockpit, FUNCTION_ENCODER_SPEED_VALUE, false, 400);
                Assert.True(cockpit.Fired(EVENT_DISPLAY_SPEED_VALUE, "100"));

                cockpit.Execute(FUNCTION_SPD_SPDMACH);
                // After the speed/Mach switch, the same encoder is expected to run between 500.00
                // and 900.00 instead.
                Turn(cockpit, FUNCTION_ENCODER_SPEED_VALUE, true, 500);
                Assert.True(cockpit.Fired(EVENT_DISPLAY_SPEED_VALUE, "900.00"));
                Turn(cockpit, FUNCTION_ENCODER_SPEED_VALUE, false, 500);
                Assert.True(cockpit.Fired(EVENT_DISPLAY_SPEED_VALUE, "500.00"));

                // None of these values, each one or two steps past a limit, may have been raised
                // at any point in the test.
                Assert.DoesNotContain(cockpit.Events, e => new[] { "351", "099", "902.00", "498.00" }.Contains(e.Item3));
            }
        }

        [Fact]
        public void DisplaysFormatTheirValues()
        {
            using (Cockpit cockpit = new Cockpit().Start())
            {
                FlightSimulator.Set(Generator1, 1);
                FlightSimulator.Set(0x07F2, (short)-500);
                // Vertical speed takes five characters: a minus sign or a leading zero, followed
                // by four digits.
                Assert.True(cockpit.Fired(EVENT_DISPLAY_VSPEED_VALUE, "-0500"));
                FlightSimulator.Set(0x07F2, (short)700);
                Assert.True(cockpit.Fired(EVENT_DISPLAY_VSPEED_VALUE, "00700"));

                cockpit.Execute(FUNCTION_ENCODER_ALTITUDE_VALUE, true);
                // One altitude step up is expected to produce this exact text.
                Assert.True(cockpit.Fired(EVENT_DISPLAY_ALTITUDE_VALUE, "==100"));

                cockpit.Execute(FUNCTION_SPD_SPDMACH);
                Assert.True(cockpit.Wrote(Macro, "MD82MCP:SPD_MACH"));
                // Switching to Mach is expected to write its macro and to show 0.00 in the speed
                // display.
                Assert.True(cockpit.Fired(EVENT_DISPLAY_SPEED_VALUE, "0.00"));
            }
        }

        private static void Turn(Cockpit cockpit, string encoder, bool up, int steps)
        {
            // Each step is a separate ExecuteFunction call that carries only the direction
            // parameter.
            for (int i = 0; i < steps; i++)
            {
                cockpit.Execute(encoder, up);
            }
        }
    }
}
