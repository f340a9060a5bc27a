using System;
using FSUIPC;
using SkalarkiIOProfiler.IO;
using Xunit;
using static MD80Jalrero.MD80Jalrero;
using static MD80Jalrero.Tests.Cockpit;

namespace MD80Jalrero.Tests
{
    public class PanelTests
    {
        [Fact]
        public void GlareWingsAndFmaFollowTheSimulator()
        {
            using (Cockpit cockpit = new Cockpit().Start())
            {
                FlightSimulator.Set(0xA02C, 100);
                // An annunciator offset set to 100 is expected to turn its LED on.
                Assert.True(cockpit.Fired(EVENT_MASTER_WARNING_ON));
                FlightSimulator.Set(0xA030, 100);
                Assert.True(cockpit.Fired(EVENT_STALL_WARNING_ON));
                // The FMA offset at 0xA090 takes 200 for the AP2 event.
                FlightSimulator.Set(0xA090, 200);
                Assert.True(cockpit.Fired(EVENT_FMA_CS_AP2_ON));
                FlightSimulator.Set(0xA0B8, 100);
                Assert.True(cockpit.Fired(EVENT_FMA_FO_FD_ON));

                // The cancel button only writes a macro and nothing clears the warning, so the
                // test resets 0xA02C itself to get the OFF event.
                cockpit.Execute(FUNCTION_MASTER_WARNING_CS);
                Assert.True(cockpit.Wrote(Macro, "MD82GLARE:CS_MWARNING"));
                FlightSimulator.Set(0xA02C, 0);
                Assert.True(cockpit.Fired(EVENT_MASTER_WARNING_OFF));
            }
        }

        [Fact]
        public void MipGearAndDisplays()
        {
            using (Cockpit cockpit = new Cockpit().Start())
            {
                cockpit.Execute(FUNCTION_LANDING_GEAR_DOWN);
                // Gear down and barometric STD each send a control with no parameter checked.
                Assert.True(cockpit.Wrote(Control, 66080));
                cockpit.Execute(FUNCTION_BAROMETRIC_STD);
                Assert.True(cockpit.Wrote(Control, 66846));

                FlightSimulator.Set(Generator1, 1);
                // At 8000 the nose gear is expected to show unlocked and not down. At 16383 it
                // should show down and not unlocked.
                FlightSimulator.Set(0x0BEC, 8000);
                Assert.True(cockpit.Fired(EVENT_GEAR_NOSEUNLK_ON));
                Assert.True(cockpit.Fired(EVENT_GEAR_NOSEDOWN_OFF));
                FlightSimulator.Set(0x0BEC, 16383);
                Assert.True(cockpit.Fired(EVENT_GEAR_NOSEDOWN_ON));
                Assert.True(cockpit.Fired(EVENT_GEAR_NOSEUNLK_OFF));

                FlightSimulator.Set(0xA044, 100);
                Assert.True(cockpit.Fired(EVENT_ALT_LED_CS_ON));
                // This is a double offset; -12.4 is shown as the whole number -12.
                FlightSimulator.Set(0x34A8, -12.4);
                Assert.True(cockpit.Fired(EVENT_DISPLAY_SAT, "-12"));
                // The display shows 200, not the raw 262, so the offset is scaled before it is
                // shown.
                FlightSimulator.Set(0x02B8, 262);
                Assert.True(cockpit.Fired(EVENT_DISPLAY_TAS, "200"));
            }
        }

        [Fact]
        public void LightsAndOverhead()
        {
            using (Cockpit cockpit = new Cockpit().Start())
            {
                cockpit.Execute(FUNCTION_NOSE_LTS_DIM);
                Assert.True(cockpit.Wrote(Macro, "MD82GLARE:NOSE_LTS-"));
                cockpit.Execute(FUNCTION_APU_EMER_PWR_ON);
                Assert.True(cockpit.Sent(69835, 16777216));
                cockpit.Execute(FUNCTION_YAWDAMP_OFF);
                // ON is executed after OFF, so the PLUS macro is expected for the move from OFF to
                // ON.
                cockpit.Execute(FUNCTION_YAWDAMP_ON);
                Assert.True(cockpit.Wrote(Macro, "MD82OVERHEAD:YAW_DAMP_PLUS"));
                cockpit.Execute(FUNCTION_ENG_ROTARY_OVRD);
                cockpit.Execute(FUNCTION_ENG_ROTARY_BOTH);
                // Clearing after OVRD and then BOTH means the next Wrote sees only the second
                // OVRD, a move from BOTH, which is expected to write the PLUS macro.
                cockpit.Clear();
                cockpit.Execute(FUNCTION_ENG_ROTARY_OVRD);
                Assert.True(cockpit.Wrote(Macro, "MD82OVERHEAD:ENG_IGNIT_PLUS"));

                // Overhead annunciators follow their offsets at 100, the same way the glare LEDs
                // do.
                FlightSimulator.Set(0xA140, 100);
                Assert.True(cockpit.Fired(EVENT_EMER_PWR_INUSE_ON));
                FlightSimulator.Set(0xA154, 100);
                Assert.True(cockpit.Fired(EVENT_OVHD_ATTCALL_ON));
                FlightSimulator.Set(0xA18C, 100);
                Assert.True(cockpit.Fired(EVENT_OVHD_EXT_PWR_R_BUS_ON));
                FlightSimulator.Set(0xA190, 100);
                Assert.True(cockpit.Fired(EVENT_OVHD_EXT_PWR_AVAIL_ON));
            }
        }

        [Fact]
        public void ThrottleSide()
        {
            using (Cockpit cockpit = new Cockpit().Start())
            {
                // With every offset still zero after Start, the takeoff light is expected on
                // before anything is set.
                Assert.True(cockpit.Fired(EVENT_ENGINE_TO_ON));
                cockpit.Execute(FUNCTION_TRP_TO);
                Assert.True(cockpit.Wrote(Macro, "MD82TRC:TO_MODE"));
                FlightSimulator.Set(0xA048, 100);
                Assert.True(cockpit.Fired(EVENT_TRPPANEL_TO_ON));
                cockpit.Execute(FUNCTION_TRP_ENCODER_ASSUMED_TEMP, true);
                Assert.True(cockpit.Sent(69738, 1));
                cockpit.Execute(FUNCTION_ENG_PANEL_FUELUSED);
                Assert.True(cockpit.Wrote(Macro, "MD82MIP:FUEL_USED"));

                // A reverser offset of 0.5 is expected to light both the unlock LED and the thrust
                // LED for the left engine.
                FlightSimulator.Set(0xA018, 0.5);
                Assert.True(cockpit.Fired(EVENT_ENGINE_REVUNLOCK_LEFT_ON));
                Assert.True(cockpit.Fired(EVENT_ENGINE_REVTHRUST_LEFT_ON));
                FlightSimulator.Set(0x0BDC, 16383);
                FlightSimulator.Set(0x0BE0, 16383);
                // With both offsets at 16383, the takeoff light is expected to go off.
                Assert.True(cockpit.Fired(EVENT_ENGINE_TO_OFF));
            }
        }

        [Fact]
        public void FirePanel()
        {
            using (Cockpit cockpit = new Cockpit().Start())
            {
                // Each fire function sends its own control and parameter. The agent LEDs below
                // come only from their own offsets.
                cockpit.Execute(FUNCTION_LOOP_A_TEST_ON);
                Assert.True(cockpit.Sent(69736, 16777218));
                cockpit.Execute(FUNCTION_LEFT_ENG_AGENT_DISCH_1);
                Assert.True(cockpit.Sent(69732, 3));

                FlightSimulator.Set(0xA03C, 100);
                Assert.True(cockpit.Fired(EVENT_FIRE_AGENT1_ON));
                FlightSimulator.Set(0xA034, 100);
                Assert.True(cockpit.Fired(EVENT_FIRE_AGENT1_LOW_ON));
            }
        }

        [Fact]
        public void EfisRotariesAndPushbuttons()
        {
            using (Cockpit cockpit = new Cockpit().Start())
            {
                // MAP is expected to write MODE_RIGHT, and ARC to write MODE_LEFT.
                cockpit.Execute(FUNCTION_EFIS_CS_MODE_MAP);
                Assert.True(cockpit.Wrote(Macro, "MD82EFIS_CS:MODE_RIGHT"));
                cockpit.Execute(FUNCTION_EFIS_CS_MODE_ARC);
                Assert.True(cockpit.Wrote(Macro, "MD82EFIS_CS:MODE_LEFT"));

                // The NAID pushbutton is a toggle the module tracks itself. The simulator never
                // changes, yet the first press fires ON and the second fires OFF.
                cockpit.Execute(FUNCTION_EFIS_FO_NAID_PUSHBUTTON);
                Assert.True(cockpit.Wrote(Macro, "MD82EFIS_FO:NAID"));
                Assert.True(cockpit.Fired(EVENT_EFIS_FO_NAID_ON));
                cockpit.Execute(FUNCTION_EFIS_FO_NAID_PUSHBUTTON);
                Assert.True(cockpit.Fired(EVENT_EFIS_FO_NAID_OFF));

                cockpit.Execute(FUNCTION_EFIS_CS_ADF1_ON);
                Assert.True(cockpit.Wrote(Macro, "MD82EFIS_CS:ADF1"));
            }
        }

        [Fact]
        public void EaopPagesAndAnnunciators()
        {
            using (Cockpit cockpit = new Cockpit().Start())
            {
                // Selecting the ICE page sends its control and is expected to light the ICE LED
                // and turn the ELEC LED off.
                cockpit.Execute(FUNCTION_EAOP_ICE_PUSHBUTTON);
                Assert.True(cockpit.Sent(69762, 1));
                Assert.True(cockpit.Fired(EVENT_EAOP_ICE_LED_ON));
                Assert.True(cockpit.Fired(EVENT_EAOP_ELEC_LED_OFF));

                // The CTRL LED follows its simulator offset, not a pushbutton.
                FlightSimulator.Set(0xA124, 100);
                Assert.True(cockpit.Fired(EVENT_EAOP_CTRL_LED_ON));
            }
        }

        [Fact]
        public void DimmersSendTheirControlsAndSetBrightness()
        {
            using (Cockpit cockpit = new Cockpit().Start())
            {
                // An encoder step up sends parameter 1 with the PFD dimmer control.
                cockpit.Execute(FUNCTION_DIMMER_CS_ENCODER_PFD, true);
                Assert.True(cockpit.Sent(69910, 1));
                cockpit.Execute(FUNCTION_DIMMER_FO_TEST_ON);
                Assert.True(cockpit.Wrote(Control, 69919));

                cockpit.Execute(FUNCTION_GLARE_DIMMER, false);
                cockpit.Execute(FUNCTION_GLARE_DIMMER, true);
                cockpit.Execute(FUNCTION_OVERHEAD_DIMMER, true);
                // The list is compared at once, without Until, so the brightness calls are
                // expected to happen during ExecuteFunction. The three dimmer steps must yield
                // exactly these two calls, in this order.
                Assert.Equal(new[] { Tuple.Create(DeviceType.PFlare, (byte)1), Tuple.Create(DeviceType.IFlare, (byte)1) }, cockpit.Brightness);
            }
        }

        [Fact]
        public void AftOverhead()
        {
            using (Cockpit cockpit = new Cockpit().Start())
            {
                // Circuit breaker and AHRS functions each send a control together with a
                // parameter.
                cockpit.Execute(FUNCTION_CIRCBRK_C1OFF);
                Assert.True(cockpit.Sent(69792, 16777258));
                cockpit.Execute(FUNCTION_AHRS_NORM);
                Assert.True(cockpit.Sent(69808, 16777216));
            }
        }
    }
}
