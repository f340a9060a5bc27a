/*
 * Runs a polling loop that waits for a start signal and then, on each pass, refreshes FSUIPC
 * offsets, compares every reading with the value kept from the last change, and raises a per-item
 * flag when it differs. A second stage walks the names in _expectingEventsNames. For each name
 * whose flag is set, it sends a Display string or a Digital on/off event through
 * _moduleParent.FireEvent and clears the flag. Current values, old values and flags are shared
 * fields that persist between passes, so a flag stays raised until its event goes out. The APU bus
 * and engine 1 generator readings decide whether most numeric displays show values or blanks.
 */
using System;
using System.Threading;

using FSUIPC;
using SkalarkiIOProfiler.Framework;

namespace MD80Jalrero {
    public partial class MD80Jalrero : SkalarkiIOProfiler.Framework.IModule {

        /// <summary>
        /// Thread body for the module's polling loop. It leaves the loop when _working turns false,
        /// when the thread is aborted, or after any other exception, which is passed to
        /// ReportError. The method never loops back after an exception, so polling stops for good
        /// at that point.
        /// </summary>
        private void WorkingThread()
        {
            // A single try wraps the whole loop. One exception from any offset read, string format
            // or FireEvent call therefore ends all polling, not just the current pass.
            try {
                // Blocks until _startFireEvents is signalled, so no offset is read and no event is
                // sent before that handle is set. If it is never set, the thread waits here
                // indefinitely and the loop never starts.
                this._startFireEvents.WaitOne();


                // _working is tested at the top of every pass and again before sleeping. Clearing
                // it lets the pass in progress finish, including all events it sends, and then
                // ends the loop without a further sleep.
                while (this._working) {

                    // The FSUIPC exchange, the change detection and all event dispatch happen
                    // under this lock. String literals are interned, so every lock on this same
                    // literal text in the process shares one monitor. Any other code locking
                    // "FSUIPC" is serialized against this whole pass. The 40 ms sleep sits outside
                    // the lock, which leaves other holders a window between passes.
                    lock ("FSUIPC")
                    {
                        // Exchanges only the offsets registered under this group name in one call,
                        // so every .Value read below sees the same snapshot. A value assigned to a
                        // writable offset later in this pass, such as the MD82_Macro string, can
                        // only travel on a following call.
                        FSUIPCConnection.Process("MD82Jalrero");
                        //Flags pour les Master Warn et Stall Warn
                        master_caution_current = this.GLARE_WINGS_MASTER_CAUTION.Value;
                        // Change detection used for every item in this stage: the fresh reading
                        // goes into a _current field and is compared with the _old field saved at
                        // the last change. On any difference the flag is raised and _old is
                        // updated. For these items the flag is cleared only in dispatch after an
                        // event is sent, so several changes made while a flag is pending collapse
                        // into one delivery of the latest value. On the first pass _old still
                        // holds its initial value, so any reading that differs from it fires at
                        // once.
                        if (this.master_caution_current != master_caution_old)

                        {
                            this.master_caution_flag = true;
                            master_caution_old = this.master_caution_current;
                        }

                        // Master warning uses the same pattern. In dispatch, a reading of exactly
                        // 100 selects EVENT_MASTER_WARNING_ON and every other value, including
                        // values near 100, selects the OFF event.
                        master_warning_current = this.GLARE_WINGS_OVHD_MASTER_WARN.Value;
                        if (master_warning_current != master_warning_old)

                        {
                            master_warning_flag = true;
                            master_warning_old = master_warning_current;
                        }

                        // Stall warning follows the master warning rule: exactly 100 turns the
                        // lamp on and anything else turns it off.
                        stall_warning_current = this.GLARE_WINGS_STALL_WARN.Value;
                        if (stall_warning_current != stall_warning_old)

                        {
                            stall_warning_flag = true;
                            stall_warning_old = stall_warning_current;
                        }

                        //Flag pour Gear du train e des jambe de train.

                        gear_nose_current = this.Gear_NOSE.Value;
                        // A nose gear change raises two flags. gear_nose_flag feeds the NOSEDOWN
                        // pair and gear_nose_flag1 feeds the NOSEUNLK pair. Each pair clears only
                        // its own flag, so sending one pair's event cannot swallow the other
                        // pair's update from the same change.
                        if (gear_nose_current != gear_nose_old)

                        {
                            gear_nose_flag = true;
                            gear_nose_flag1 = true;
                            gear_nose_old = gear_nose_current;
                        }

                        // Left gear uses the same two-flag scheme. gear_left_flag is also forced
                        // on by the APU bus refresh further down, so the left down lamp is
                        // re-evaluated whenever either APU bus changes, even if the gear itself
                        // did not move.
                        gear_left_current = this.Gear_LEFT.Value;
                        if (gear_left_current != gear_left_old)

                        {
                            gear_left_flag = true;
                            gear_left_flag1 = true;
                            gear_left_old = gear_left_current;
                        }

                        // Right gear uses the same two-flag scheme. Dispatch treats exactly 16383
                        // and values strictly between 0 and 16383 differently, and a reading of 0
                        // triggers neither down event, leaving that flag raised.
                        gear_right_current = this.Gear_RIGHT.Value;
                        if (gear_right_current != gear_right_old)

                        {
                            gear_right_flag = true;
                            gear_right_flag1 = true;
                            gear_right_old = gear_right_current;
                        }

                        //Flag pour les NAV1 et 2 Frequency

                        nav1_current = this.MD82_NAV1_FREQUENCY.Value;
                        // NAV1 is compared in its raw form. Turning it into a frequency string
                        // happens only in dispatch, where the value is printed as hexadecimal
                        // digits and each digit is read as a decimal figure.
                        if (nav1_current != nav1_old)

                        {
                            nav1_flag = true;
                            nav1_old = nav1_current;
                        }

                        // NAV2 uses the same raw comparison and hex-digit formatting as NAV1. In
                        // dispatch its blanking test uses the right APU bus instead of the left
                        // one.
                        nav2_current = this.MD82_NAV2_FREQUENCY.Value;
                        if (nav2_current != nav2_old)

                        {
                            nav2_flag = true;
                            nav2_old = nav2_current;
                        }

                        //Flag Pour OBS1 et OBS2

                        obs1_current = this.MD82_NAV1_OBS1_VALUE.Value;
                        // OBS1 course is sent in dispatch as three zero-padded digits. It is
                        // blanked when the left APU bus and the engine 1 generator both read 0.
                        if (obs1_current != obs1_old)

                        {
                            obs1_flag = true;
                            obs1_old = obs1_current;
                        }

                        // OBS2 course is formatted like OBS1, but its blanking test uses the right
                        // APU bus together with the engine 1 generator.
                        obs2_current = this.MD82_NAV2_OBS2_VALUE.Value;
                        if (obs2_current != obs2_old)

                        {
                            obs2_flag = true;
                            obs2_old = obs2_current;
                        }

                        //Flag V/S
                        vspeed_current = this.MD82_VSPEED_VALUE.Value;
                        // Vertical speed is compared raw. Its flag is also consumed by the
                        // alphanumeric-S branch in dispatch, which shows
                        // alphanumericS_value_current in its place while alphanumericS_current is
                        // true.
                        if (vspeed_current != vspeed_old)

                        {
                            vspeed_flag = true;
                            vspeed_old = vspeed_current;
                        }

                        //Flag SPD
                        if (spd_current != spd_old)

                        {
                            // Unlike its neighbours, spd_current is not read from an offset in
                            // this method. This check only notices changes to the field itself
                            // between passes, and the APU bus refresh below also raises spd_flag
                            // directly.
                            spd_flag = true;
                            spd_old = spd_current;
                        }

                        //Flag SAT
                        sat_current = Math.Round(this.MD82_SAT.Value, 0);
                        // Outside air temperature is rounded to a whole number before comparing,
                        // so small drift does not raise the flag. For example, 14.4 and 13.6 both
                        // become 14 and compare equal, while 14.6 becomes 15. Math.Round rounds a
                        // midpoint to the even neighbour by default, so 14.5 gives 14 and 15.5
                        // gives 16.
                        if (sat_current != sat_old)

                        {
                            sat_flag = true;
                            sat_old = sat_current;
                        }

                        //Flag TAS
                        tas_current = this.MD82_TAS.Value;
                        // True airspeed is compared without conversion. The division by 1.31 and
                        // three-digit formatting happen only when it is sent, so changes smaller
                        // than one displayed unit still raise the flag and resend the same text.
                        if (tas_current != tas_old)

                        {
                            tas_flag = true;
                            tas_old = tas_current;
                        }

                        //Flag Left Tank
                        leftTank_current = (Math.Round(((this.MD82_LEFT_TANK.Value / 8388608) * 4227 / 25), 0)) * 25;
                        // Left tank: the raw value is divided by 8388608, multiplied by 4227 and
                        // snapped to the nearest multiple of 25. Example: a raw 4194304 gives 0.5
                        // × 4227 = 2113.5, divided by 25 is 84.54, rounded to 85, times 25 is
                        // 2125. Because of the snapping, the flag rises only when the result
                        // crosses into a different 25-step.
                        if (leftTank_current != leftTank_old)

                        {
                            leftTank_flag = true;
                            leftTank_old = leftTank_current;
                        }

                        //Flag Right Tank

                        rightTank_current = (Math.Round(((this.MD82_RIGHT_TANK.Value / 8388608) * 4227 / 25), 0)) * 25;
                        // Right tank uses the same 4227 scale and 25-step snapping as the left
                        // tank, so equal raw readings on both sides give equal displayed figures.
                        if (rightTank_current != rightTank_old)

                        {
                            rightTank_flag = true;
                            rightTank_old = rightTank_current;
                        }

                        //Flag center Tank

                        centerTank_current = (Math.Round(((this.MD82_CENTRE_TANK.Value / 8388608) * 8290 / 25), 0)) * 25;
                        // Centre tank uses 8290 in place of 4227 and is otherwise computed the
                        // same way. Example: a raw 8388608 gives 1 × 8290 / 25 = 331.6, rounded to
                        // 332, times 25 is 8300.
                        if (centerTank_current != centerTank_old)

                        {
                            centerTank_flag = true;
                            centerTank_old = centerTank_current;
                        }

                        //Flag Total FUEL Boxed
                        totalFuel_current = leftTank_current + rightTank_current + centerTank_current;
                        // Total fuel is the sum of the three tank figures already snapped in this
                        // pass, so it is itself a multiple of 25 and changes only when a tank
                        // figure does. With 2125, 2125 and 8300 it is 12550. It must stay below
                        // the three tank computations, or it would add last pass's figures.
                        if (totalFuel_current != totalFuel_old)

                        {
                            totalFuel_flag = true;
                            totalFuel_old = totalFuel_current;
                        }

                        //Flag zero fuel weight
                        zfw_curent = Math.Round(((this.MD82_ZFW.Value) / 256 * 0.4535 / 50), 0) * 50;
                        // Zero fuel weight: the raw value is divided by 256, multiplied by 0.4535
                        // and snapped to the nearest multiple of 50. Example: a raw 256000 gives
                        // 1000 × 0.4535 = 453.5, over 50 is 9.07, rounded to 9, times 50 is 450.
                        // The snapped value is recomputed every pass, even when the flag is not
                        // raised.
                        if (zfw_curent != zfw_old)
                        {
                            zfw_flag = true;
                            zfw_old = zfw_curent;
                            // Both zfw_display fields are reset to the new whole-number figure
                            // whenever the snapped weight changes. The cast truncates toward zero,
                            // but the value is already a whole multiple of 50, so nothing is lost.
                            zfw_display_old = (int)zfw_curent;
                            zfw_display_curent = (int)zfw_curent;
                        }

                        //Flag TOGW
                        grossWeight_current = (int)(zfw_curent + totalFuel_current);
                        // Gross weight is the snapped zero fuel weight plus total fuel, truncated
                        // to an integer. It relies on both figures having been computed earlier in
                        // this same pass. With 450 and 12550 it is 13000, and because both parts
                        // are multiples of 25 the sum is too.
                        if (grossWeight_current != grossWeight_old)
                        {
                            grossWeight_flag = true;
                            grossWeight_old = grossWeight_current;
                        }
                        //Flag Flaps notch
                        flapsNotches_current = this.MD82_FLAPS_NOTCHES.Value;
                        // Flap handle notch: on a change the raw reading is first mapped to
                        // flaps_position, then the flag is raised. In dispatch, flaps_position ==
                        // 1 is one of the two conditions that select the ENGINE_TO_ON event.
                        if (flapsNotches_current != flapsNotches_old)
                        {
                            // Only the six listed readings update flaps_position. Any other
                            // reading, such as one taken while the value is between notches,
                            // leaves the previous position in place, yet the flag below is still
                            // raised and dispatch acts on the old position.
                            switch (flapsNotches_current)
                            {
                                case 0:
                                    this.flaps_position = 0;
                                    break;
                                case 3277:
                                    this.flaps_position = 1;
                                    break;
                                case 6553:
                                    this.flaps_position = 11;
                                    break;
                                case 9830:
                                    this.flaps_position = 15;
                                    break;
                                case 13106:
                                    this.flaps_position = 28;
                                    break;
                                case 16383:
                                    this.flaps_position = 40;
                                    break;
                            }
                            // The notch flag is consumed by the ENGINE_TO pair in dispatch, which
                            // clears it together with flapsPositionL_flag once it sends either
                            // event.
                            flapsNotches_flag = true;
                            flapsNotches_old = flapsNotches_current;
                        }


                        //Flag Left Flaps position
                        this.flapsPositionL_current = this.MD82_FLAPSL_POSITION.Value;
                        // Left flap surface position. Its flag drives both the ENGINE_TO pair
                        // (below 11168) and the ENGINE_LAND pair (11168 and above). Whichever case
                        // sends first clears the shared flag, so the order of those names in
                        // _expectingEventsNames decides whether both pairs update after one
                        // change.
                        if (this.flapsPositionL_current != this.flapsPositionL_old)
                        {
                            this.flapsPositionL_flag = true;
                            this.flapsPositionL_old = this.flapsPositionL_current;
                        }

                        //Flag Right Flaps position
                        this.flapsPositionR_current = this.MD82_FLAPSR_POSITION.Value;
                        if (this.flapsPositionR_current != this.flapsPositionR_old)
                        {
                            this.flapsPositionR_flag = true;
                            this.flapsPositionR_old = this.flapsPositionR_current;
                        }

                        //flag TRP REV lever position

                        tqLeverL_current = Math.Round(MD82_TQ_REVERSE_L_POSITION.Value, 2);
                        // The left reverse lever reading is rounded to two decimals before
                        // comparing, so jitter smaller than that is ignored. For example, 0.006
                        // and 0.014 both round to 0.01 and raise no flag against each other.
                        if (this.tqLeverL_current != this.tqLeverL_old)
                        {
                            // One lever change raises two flags, one for the REVTHRUST pair and
                            // one for the REVUNLOCK pair. Each pair compares against its own
                            // threshold (0.02 and 0.01) and clears only its own flag, so both
                            // lamps are re-evaluated after every change.
                            this.tqLeverReverseL_flag = true;
                            this.tqLeverUnlockL_flag = true;
                            this.tqLeverL_old = this.tqLeverL_current;
                        }

                        // Right reverse lever, rounded to two decimals and double-flagged exactly
                        // like the left one. It feeds the RIGHT variants of the REVUNLOCK and
                        // REVTHRUST pairs.
                        tqLeverR_current = Math.Round(MD82_TQ_REVERSE_R_POSITION.Value, 2);
                        if (this.tqLeverR_current != this.tqLeverR_old)
                        {
                            this.tqLeverReverseR_flag = true;
                            this.tqLeverUnlockR_flag = true;
                            this.tqLeverR_old = this.tqLeverR_current;
                        }

                        //Flag OVHD FIRE AGENT 1 LOW / AGENT 2 LOW

                        agent1_low_current = this.AGENT1_LOW.Value;
                        // Fire agent 1 low lamp. In dispatch, exactly 100 sends the ON event and
                        // any other value sends OFF, the rule most lamp pairs in this method
                        // follow.
                        if (this.agent1_low_current != this.agent1_low_old)
                        {
                            this.agent1_low_flag = true;
                            this.agent1_low_old = this.agent1_low_current;
                        }

                        // Fire agent 2 low lamp, detected and dispatched the same way as agent 1,
                        // with its own current, old and flag fields.
                        agent2_low_current = this.AGENT2_LOW.Value;
                        if (this.agent2_low_current != this.agent2_low_old)
                        {
                            this.agent2_low_flag = true;
                            this.agent2_low_old = this.agent2_low_current;
                        }

                        //Flag FIRE AGENT1 / AGENT2
                        fire_agent1_current = this.FIRE_AGENT1.Value;
                        // Fire agent 1 discharge lamp, kept separate from the low-agent lamp
                        // above. It feeds the EVENT_FIRE_AGENT1 pair with the 100-means-on rule.
                        if (this.fire_agent1_current != this.fire_agent1_old)
                        {
                            this.fire_agent1_flag = true;
                            this.fire_agent1_old = this.fire_agent1_current;
                        }

                        // Fire agent 2 discharge lamp, feeding the EVENT_FIRE_AGENT2 pair with the
                        // same rule.
                        fire_agent2_current = this.FIRE_AGENT2.Value;
                        if (this.fire_agent2_current != this.fire_agent2_old)
                        {
                            this.fire_agent2_flag = true;
                            this.fire_agent2_old = this.fire_agent2_current;
                        }

                        //Flag altimeter syncronisation LED on the lower central Glareshield
                        altLED_cs_current = this.ALT_LED_CS.Value;
                        // Captain-side altimeter LED. It has no power test in dispatch, so it
                        // follows its offset even when the APU buses are off.
                        if (this.altLED_cs_current != this.altLED_cs_old)
                        {
                            this.altLED_cs_flag = true;
                            this.altLED_cs_old = this.altLED_cs_current;
                        }

                        // First-officer-side altimeter LED, independent of the captain side, with
                        // the same 100-means-on rule.
                        altLED_fo_current = this.ALT_LED_FO.Value;
                        if (this.altLED_fo_current != this.altLED_fo_old)
                        {
                            this.altLED_fo_flag = true;
                            this.altLED_fo_old = this.altLED_fo_current;
                        }

                        //FLAG TRP PANEL BUTTONS R1-R5  

                        trp_to_current = this.TRP_TO.Value;
                        // The TRP panel buttons (TO, TO FLEX, GA, MCT, CL, CR and no mode) each
                        // keep their own current, old and flag fields. Any number of them can
                        // change in one pass, and each is delivered separately in dispatch.
                        if (this.trp_to_current != this.trp_to_old)
                        {
                            this.trp_to_flag = true;
                            this.trp_to_old = this.trp_to_current;
                        }

                        // TO FLEX button lamp. It feeds the EVENT_TRPPANEL_TOFLX pair; the field
                        // spelling differs from the event name.
                        trp_toflex_current = this.TRP_TOFLEX.Value;
                        if (this.trp_toflex_current != this.trp_toflex_old)
                        {
                            this.trp_toflex_flag = true;
                            this.trp_toflex_old = this.trp_toflex_current;
                        }

                        // Go-around button lamp, feeding the EVENT_TRPPANEL_GA pair.
                        trp_ga_current = this.TRP_GA.Value;
                        if (this.trp_ga_current != this.trp_ga_old)
                        {
                            this.trp_ga_flag = true;
                            this.trp_ga_old = this.trp_ga_current;
                        }

                        // MCT button lamp, feeding the EVENT_TRPPANEL_MCT pair.
                        trp_mct_current = this.TRP_MCT.Value;
                        if (this.trp_mct_current != this.trp_mct_old)
                        {
                            this.trp_mct_flag = true;
                            this.trp_mct_old = this.trp_mct_current;
                        }

                        // CL button lamp, feeding the EVENT_TRPPANEL_CL pair.
                        trp_cl_current = this.TRP_CL.Value;
                        if (this.trp_cl_current != this.trp_cl_old)
                        {
                            this.trp_cl_flag = true;
                            this.trp_cl_old = this.trp_cl_current;
                        }

                        // CR button lamp, feeding the EVENT_TRPPANEL_CR pair.
                        trp_cr_current = this.TRP_CR.Value;
                        if (this.trp_cr_current != this.trp_cr_old)
                        {
                            this.trp_cr_flag = true;
                            this.trp_cr_old = this.trp_cr_current;
                        }

                        // No-mode lamp, feeding the EVENT_TRPPANEL_NOMODE pair. Like the other TRP
                        // lamps, it is on only at exactly 100.
                        trp_nomode_current = this.TRP_NOMODE.Value;
                        if (this.trp_nomode_current != this.trp_nomode_old)
                        {
                            this.trp_nomode_flag = true;
                            this.trp_nomode_old = this.trp_nomode_current;
                        }

                        //FLAG FMA LED LOGIC lining on the top of the Cockpit C/S side
                        fmaCS_throttle_current = this.FMA_CS_THROTTLE.Value;
                        // Captain-side FMA lamps. Several fields are named by slot number, but the
                        // events they feed have descriptive names, so match them by following the
                        // flag into dispatch rather than by field name.
                        if (this.fmaCS_throttle_current != this.fmaCS_throttle_old)
                        {
                            this.fmaCS_throttle_flag = true;
                            this.fmaCS_throttle_old = this.fmaCS_throttle_current;
                        }

                        // The AP lamp is separate from the AP1 and AP2 lamps further down and
                        // feeds the EVENT_FMA_CS_AP pair.
                        fmaCS_ap_current = this.FMA_CS_AP.Value;
                        if (this.fmaCS_ap_current != this.fmaCS_ap_old)
                        {
                            this.fmaCS_ap_flag = true;
                            this.fmaCS_ap_old = this.fmaCS_ap_current;
                        }

                        // fmaCS_3 is the flag consumed by the EVENT_FMA_CS_ILS pair.
                        fmaCS_3_current = this.FMA_CS_3.Value;
                        if (this.fmaCS_3_current != this.fmaCS_3_old)
                        {
                            this.fmaCS_3_flag = true;
                            this.fmaCS_3_old = this.fmaCS_3_current;
                        }

                        // fmaCS_4 feeds the EVENT_FMA_CS_HORIZON pair.
                        fmaCS_4_current = this.FMA_CS_4.Value;
                        if (this.fmaCS_4_current != this.fmaCS_4_old)
                        {
                            this.fmaCS_4_flag = true;
                            this.fmaCS_4_old = this.fmaCS_4_current;
                        }

                        // fmaCS_5 feeds the EVENT_FMA_CS_HEADING pair.
                        fmaCS_5_current = this.FMA_CS_5.Value;
                        if (this.fmaCS_5_current != this.fmaCS_5_old)
                        {
                            this.fmaCS_5_flag = true;
                            this.fmaCS_5_old = this.fmaCS_5_current;
                        }

                        // The _empty fields are filled from FMA_CS_6 and feed the
                        // EVENT_FMA_CS_EMPTY pair.
                        fmaCS_empty_current = this.FMA_CS_6.Value;
                        if (this.fmaCS_empty_current != this.fmaCS_empty_old)
                        {
                            this.fmaCS_empty_flag = true;
                            this.fmaCS_empty_old = this.fmaCS_empty_current;
                        }

                        // No-autoland lamp, feeding the EVENT_FMA_CS_NOAUTOLAND pair.
                        fmaCS_noautoland_current = this.FMA_CS_NOAUTOLAND.Value;
                        if (this.fmaCS_noautoland_current != this.fmaCS_noautoland_old)
                        {
                            this.fmaCS_noautoland_flag = true;
                            this.fmaCS_noautoland_old = this.fmaCS_noautoland_current;
                        }

                        // fmaCS_8 feeds the EVENT_FMA_CS_APTRIM pair.
                        fmaCS_8_current = this.FMA_CS_8.Value;
                        if (this.fmaCS_8_current != this.fmaCS_8_old)
                        {
                            this.fmaCS_8_flag = true;
                            this.fmaCS_8_old = this.fmaCS_8_current;
                        }

                        // fmaCS_9 feeds the EVENT_FMA_CS_MONITOR pair.
                        fmaCS_9_current = this.FMA_CS_9.Value;
                        if (this.fmaCS_9_current != this.fmaCS_9_old)
                        {
                            this.fmaCS_9_flag = true;
                            this.fmaCS_9_old = this.fmaCS_9_current;
                        }

                        // Flight director lamp, feeding the EVENT_FMA_CS_FD pair.
                        fmaCS_fd_current = this.FMA_CS_FD.Value;
                        if (this.fmaCS_fd_current != this.fmaCS_fd_old)
                        {
                            this.fmaCS_fd_flag = true;
                            this.fmaCS_fd_old = this.fmaCS_fd_current;
                        }

                        // AP1 lamp; in dispatch it turns on at exactly 100, like the other FMA
                        // lamps.
                        fmaCS_ap1_current = this.FMA_CS_AP1.Value;
                        if (this.fmaCS_ap1_current != this.fmaCS_ap1_old)
                        {
                            this.fmaCS_ap1_flag = true;
                            this.fmaCS_ap1_old = this.fmaCS_ap1_current;
                        }
                        // AP2 is read the same way, but in dispatch its lamp turns on only at
                        // exactly 200. Any other value, including 100, selects the OFF event.
                        fmaCS_ap2_current = this.FMA_CS_AP2.Value;
                        if (this.fmaCS_ap2_current != this.fmaCS_ap2_old)
                        {
                            this.fmaCS_ap2_flag = true;
                            this.fmaCS_ap2_old = this.fmaCS_ap2_current;
                        }

                        //FLAG FMA LED LOGIC lining on top of the Cockpit FO side
                        fmaFO_throttle_current = this.FMA_FO_THROTTLE.Value;
                        // First-officer-side FMA lamps mirror the captain side field for field.
                        // The slot-numbered fields again map to ILS (3), HORIZON (4), HEADING (5),
                        // APTRIM (8) and MONITOR (9).
                        if (this.fmaFO_throttle_current != this.fmaFO_throttle_old)
                        {
                            this.fmaFO_throttle_flag = true;
                            this.fmaFO_throttle_old = this.fmaFO_throttle_current;
                        }

                        // FO AP lamp, feeding the EVENT_FMA_FO_AP pair.
                        fmaFO_ap_current = this.FMA_FO_AP.Value;
                        if (this.fmaFO_ap_current != this.fmaFO_ap_old)
                        {
                            this.fmaFO_ap_flag = true;
                            this.fmaFO_ap_old = this.fmaFO_ap_current;
                        }

                        // fmaFO_3 feeds the EVENT_FMA_FO_ILS pair.
                        fmaFO_3_current = this.FMA_FO_3.Value;
                        if (this.fmaFO_3_current != this.fmaFO_3_old)
                        {
                            this.fmaFO_3_flag = true;
                            this.fmaFO_3_old = this.fmaFO_3_current;
                        }

                        // fmaFO_4 feeds the EVENT_FMA_FO_HORIZON pair.
                        fmaFO_4_current = this.FMA_FO_4.Value;
                        if (this.fmaFO_4_current != this.fmaFO_4_old)
                        {
                            this.fmaFO_4_flag = true;
                            this.fmaFO_4_old = this.fmaFO_4_current;
                        }

                        // fmaFO_5 feeds the EVENT_FMA_FO_HEADING pair.
                        fmaFO_5_current = this.FMA_FO_5.Value;
                        if (this.fmaFO_5_current != this.fmaFO_5_old)
                        {
                            this.fmaFO_5_flag = true;
                            this.fmaFO_5_old = this.fmaFO_5_current;
                        }

                        // The FO _empty fields are filled from FMA_FO_6 and feed the
                        // EVENT_FMA_FO_EMPTY pair.
                        fmaFO_empty_current = this.FMA_FO_6.Value;
                        if (this.fmaFO_empty_current != this.fmaFO_empty_old)
                        {
                            this.fmaFO_empty_flag = true;
                            this.fmaFO_empty_old = this.fmaFO_empty_current;
                        }

                        // FO no-autoland lamp, feeding the EVENT_FMA_FO_NOAUTOLAND pair.
                        fmaFO_noautoland_current = this.FMA_FO_NOAUTOLAND.Value;
                        if (this.fmaFO_noautoland_current != this.fmaFO_noautoland_old)
                        {
                            this.fmaFO_noautoland_flag = true;
                            this.fmaFO_noautoland_old = this.fmaFO_noautoland_current;
                        }

                        // fmaFO_8 feeds the EVENT_FMA_FO_APTRIM pair.
                        fmaFO_8_current = this.FMA_FO_8.Value;
                        if (this.fmaFO_8_current != this.fmaFO_8_old)
                        {
                            this.fmaFO_8_flag = true;
                            this.fmaFO_8_old = this.fmaFO_8_current;
                        }

                        // fmaFO_9 feeds the EVENT_FMA_FO_MONITOR pair.
                        fmaFO_9_current = this.FMA_FO_9.Value;
                        if (this.fmaFO_9_current != this.fmaFO_9_old)
                        {
                            this.fmaFO_9_flag = true;
                            this.fmaFO_9_old = this.fmaFO_9_current;
                        }

                        // FO flight director lamp, feeding the EVENT_FMA_FO_FD pair.
                        fmaFO_fd_current = this.FMA_FO_FD.Value;
                        if (this.fmaFO_fd_current != this.fmaFO_fd_old)
                        {
                            this.fmaFO_fd_flag = true;
                            this.fmaFO_fd_old = this.fmaFO_fd_current;
                        }

                        // FO AP1 lamp, on at exactly 100.
                        fmaFO_ap1_current = this.FMA_FO_AP1.Value;
                        if (this.fmaFO_ap1_current != this.fmaFO_ap1_old)
                        {
                            this.fmaFO_ap1_flag = true;
                            this.fmaFO_ap1_old = this.fmaFO_ap1_current;
                        }

                        // FO AP2 uses the same 200 threshold as the captain-side AP2 in dispatch.
                        fmaFO_ap2_current = this.FMA_FO_AP2.Value;
                        if (this.fmaFO_ap2_current != this.fmaFO_ap2_old)
                        {
                            this.fmaFO_ap2_flag = true;
                            this.fmaFO_ap2_old = this.fmaFO_ap2_current;
                        }

                        //Flag for EAOP panel
                        //Row A
                        A1_current = this.EAOP_AHRS1.Value;
                        // EAOP annunciator row A. Unlike the other lamps, dispatch inverts these:
                        // a reading of exactly 100 sends the LED_OFF event, and any other value
                        // sends LED_ON. The letter-and-number fields follow row and position; the
                        // source offset for each is named on its own line.
                        if (this.A1_current != this.A1_old)
                        {
                            this.A1_flag = true;
                            this.A1_old = this.A1_current;
                        }

                        // A2 is sourced from EAOP_ELEVATOR_POWER and drives the
                        // EVENT_EAOP_ELEVATOR pair.
                        A2_current = this.EAOP_ELEVATOR_POWER.Value;
                        if (this.A2_current != this.A2_old)
                        {
                            this.A2_flag = true;
                            this.A2_old = this.A2_current;
                        }

                        // A3 has no descriptive offset name; it feeds the EVENT_EAOP_A3 pair.
                        A3_current = this.EAOP_A3.Value;
                        if (this.A3_current != this.A3_old)
                        {
                            this.A3_flag = true;
                            this.A3_old = this.A3_current;
                        }

                        // A4, from EAOP_LENG_ANTI_ICE, feeds the EVENT_EAOP_L_ENG_ANTIICE pair.
                        A4_current = this.EAOP_LENG_ANTI_ICE.Value;
                        if (A4_current != A4_old)
                        {
                            this.A4_flag = true;
                            this.A4_old = A4_current;
                        }

                        // A5, from EAOP_LFUEL_HEAT_ON, feeds the EVENT_EAOP_L_FUEL_HEAT pair.
                        A5_current = this.EAOP_LFUEL_HEAT_ON.Value;
                        if (this.A5_current != this.A5_old)
                        {
                            this.A5_flag = true;
                            this.A5_old = this.A5_current;
                        }

                        // A6, from EAOP_CARGO_FIRE, feeds the EVENT_EAOP_CARGO_FIRE pair, which is
                        // inverted like the rest of the row.
                        A6_current = this.EAOP_CARGO_FIRE.Value;
                        if (this.A6_current != this.A6_old)
                        {
                            this.A6_flag = true;
                            this.A6_old = this.A6_current;
                        }

                        // A7, from EAOP_AC_EMER_BUS_OFF, feeds the EVENT_EAOP_AC_EMERBUS pair.
                        A7_current = this.EAOP_AC_EMER_BUS_OFF.Value;
                        if (this.A7_current != this.A7_old)
                        {
                            this.A7_flag = true;
                            this.A7_old = this.A7_current;
                        }

                        //Row B
                        B1_current = this.EAOP_AHRS2.Value;
                        // Row B is inverted the same way as row A: 100 sends LED_OFF. B1 comes
                        // from EAOP_AHRS2 and feeds the EVENT_EAOP_AHRS2 pair.
                        if (this.B1_current != this.B1_old)
                        {
                            this.B1_flag = true;
                            this.B1_old = this.B1_current;
                        }

                        // B2 feeds the EVENT_EAOP_B2 pair.
                        B2_current = this.EAOP_B2.Value;
                        if (this.B2_current != this.B2_old)
                        {
                            this.B2_flag = true;
                            this.B2_old = this.B2_current;
                        }

                        // B3, from EAOP_APU_STARTER_ON, feeds the EVENT_EAOP_APU_STARTER pair.
                        B3_current = this.EAOP_APU_STARTER_ON.Value;
                        if (this.B3_current != this.B3_old)
                        {
                            this.B3_flag = true;
                            this.B3_old = this.B3_current;
                        }

                        // B4, from EAOP_WING_ANTI_ICE_ON, feeds the EVENT_EAOP_WING_ANTIICE pair.
                        B4_current = this.EAOP_WING_ANTI_ICE_ON.Value;
                        if (this.B4_current != this.B4_old)
                        {
                            this.B4_flag = true;
                            this.B4_old = this.B4_current;
                        }

                        // B5, from EAOP_TAIL_DE_ICE_ON, feeds the EVENT_EAOP_TAIL_DEICE pair.
                        B5_current = this.EAOP_TAIL_DE_ICE_ON.Value;
                        if (this.B5_current != this.B5_old)
                        {
                            this.B5_flag = true;
                            this.B5_old = this.B5_current;
                        }

                        // B6, from EAOP_TAIL_COMPT_TEMP_HIGH, feeds the EVENT_EAOP_TAIL_COMPT
                        // pair.
                        B6_current = this.EAOP_TAIL_COMPT_TEMP_HIGH.Value;
                        if (this.B6_current != this.B6_old)
                        {
                            this.B6_flag = true;
                            this.B6_old = this.B6_current;
                        }

                        // B7, from EAOP_APU_FIRE, feeds the EVENT_EAOP_APUFIRE pair.
                        B7_current = this.EAOP_APU_FIRE.Value;
                        if (this.B7_current != this.B7_old)
                        {
                            this.B7_flag = true;
                            this.B7_old = this.B7_current;
                        }

                        //Row C
                        C1_current = this.EAOP_AHRS3.Value;
                        // Row C, with the same inverted rule. C1 comes from EAOP_AHRS3 and feeds
                        // the EVENT_EAOP_AHRS3 pair.
                        if (this.C1_current != this.C1_old)
                        {
                            this.C1_flag = true;
                            this.C1_old = this.C1_current;
                        }

                        // C2, from EAOP_RUDDER_TRAVEL_UNRESTRICTED, feeds the
                        // EVENT_EAOP_RUDDER_TRAVEL pair.
                        C2_current = this.EAOP_RUDDER_TRAVEL_UNRESTRICTED.Value;
                        if (this.C2_current != this.C2_old)
                        {
                            this.C2_flag = true;
                            this.C2_old = this.C2_current;
                        }

                        // C3, from EAOP_CABIN_OXYGEN_ON, feeds the EVENT_EAOP_CABIN_OXYGEN pair.
                        C3_current = this.EAOP_CABIN_OXYGEN_ON.Value;
                        if (this.C3_current != this.C3_old)
                        {
                            this.C3_flag = true;
                            this.C3_old = this.C3_current;
                        }

                        // C4, from EAOP_RENG_ANTI_ICE_ON, feeds the EVENT_EAOP_R_ENG_ANTIICE pair.
                        C4_current = this.EAOP_RENG_ANTI_ICE_ON.Value;
                        if (this.C4_current != this.C4_old)
                        {
                            this.C4_flag = true;
                            this.C4_old = this.C4_current;
                        }

                        // C5, from EAOP_RFUEL_HEAT_ON, feeds the EVENT_EAOP_R_FUEL_HEAT pair.
                        C5_current = this.EAOP_RFUEL_HEAT_ON.Value;
                        if (this.C5_current != this.C5_old)
                        {
                            this.C5_flag = true;
                            this.C5_old = this.C5_current;
                        }

                        // C6, from EAOP_CABIN_ALT, feeds the EVENT_EAOP_CABIN_ALT pair.
                        C6_current = this.EAOP_CABIN_ALT.Value;
                        if (this.C6_current != this.C6_old)
                        {
                            this.C6_flag = true;
                            this.C6_old = this.C6_current;
                        }

                        // C7, from EAOP_DC_EMER_BUS_OFF, feeds the EVENT_EAOP_DC_EMERBUS pair.
                        C7_current = this.EAOP_DC_EMER_BUS_OFF.Value;
                        if (this.C7_current != this.C7_old)
                        {
                            this.C7_flag = true;
                            this.C7_old = this.C7_current;
                        }

                        //EAOP Master LED ELEC
                        eaop_elec_current = this.EAOP_ELEC.Value;
                        // EAOP master LEDs (ELEC, ICE, ENG, CTRL, MISC, HYD, MON, DOOR and the two
                        // arrows) are not inverted: exactly 100 sends LED_ON, as for ordinary
                        // lamps.
                        if (this.eaop_elec_current != this.eaop_elec_old)
                        {
                            this.eaop_elec_flag = true;
                            this.eaop_elec_old = this.eaop_elec_current;
                        }


                        //EAOP Master LED ICE
                        eaop_ice_current = this.EAOP_ICE.Value;
                        // ICE master LED, feeding the EVENT_EAOP_ICE_LED pair.
                        if (this.eaop_ice_current != this.eaop_ice_old)
                        {
                            this.eaop_ice_flag = true;
                            this.eaop_ice_old = this.eaop_ice_current;
                        }

                        //EAOP Master LED ENG
                        eaop_eng_current = this.EAOP_ENG.Value;
                        // ENG master LED, feeding the EVENT_EAOP_ENG_LED pair.
                        if (this.eaop_eng_current != this.eaop_eng_old)
                        {
                            this.eaop_eng_flag = true;
                            this.eaop_eng_old = this.eaop_eng_current;
                        }

                        //EAOP Master LED CONTROL
                        eaop_ctrl_current = this.EAOP_CTRL.Value;
                        // CTRL master LED, feeding the EVENT_EAOP_CTRL_LED pair.
                        if (this.eaop_ctrl_current != this.eaop_ctrl_old)
                        {
                            this.eaop_ctrl_flag = true;
                            this.eaop_ctrl_old = this.eaop_ctrl_current;
                        }

                        //EAOP Master LED MISC
                        eaop_misc_current = this.EAOP_MISC.Value;
                        // MISC master LED, feeding the EVENT_EAOP_MISC_LED pair.
                        if (this.eaop_misc_current != this.eaop_misc_old)
                        {
                            this.eaop_misc_flag = true;
                            this.eaop_misc_old = this.eaop_misc_current;
                        }

                        //EAOP Master LED HYD
                        eaop_hyd_current = this.EAOP_HYD.Value;
                        // HYD master LED, feeding the EVENT_EAOP_HYD_LED pair.
                        if (this.eaop_hyd_current != this.eaop_hyd_old)
                        {
                            this.eaop_hyd_flag = true;
                            this.eaop_hyd_old = this.eaop_hyd_current;
                        }

                        //EAOP Master LED MON
                        eaop_mon_current = this.EAOP_MON.Value;
                        // MON master LED, feeding the EVENT_EAOP_MON_LED pair.
                        if (this.eaop_mon_current != this.eaop_mon_old)
                        {
                            this.eaop_mon_flag = true;
                            this.eaop_mon_old = this.eaop_mon_current;
                        }

                        //EAOP Master LED DOOR
                        eaop_door_current = this.EAOP_DOOR.Value;
                        // DOOR master LED, feeding the EVENT_EAOP_DOOR_LED pair.
                        if (this.eaop_door_current != this.eaop_door_old)
                        {
                            this.eaop_door_flag = true;
                            this.eaop_door_old = this.eaop_door_current;
                        }

                        //EAOP Master LED UP ARROW
                        eaop_arrowup_current = this.EAOP_ARROW_UP.Value;
                        // Up-arrow LED, feeding the EVENT_EAOP_ARROWUP_LED pair.
                        if (this.eaop_arrowup_current != this.eaop_arrowup_old)
                        {
                            this.eaop_arrowup_flag = true;
                            this.eaop_arrowup_old = this.eaop_arrowup_current;
                        }

                        //EAOP Master LED DOWN ARROW
                        eaop_arrowdown_current = this.EAOP_ARROW_DOWN.Value;
                        // Down-arrow LED, feeding the EVENT_EAOP_ARROWDOWN_LED pair.
                        if (this.eaop_arrowdown_current != this.eaop_arrowdown_old)
                        {
                            this.eaop_arrowdown_flag = true;
                            this.eaop_arrowdown_old = this.eaop_arrowdown_current;
                        }

                        //Flag OVHD Panel Power LED

                        emer_pwr_inuse_current = this.OVHD_EMER_PWR_INUSE.Value;
                        // Emergency power in use lamp. It follows the 100-means-on rule and has no
                        // power test of its own.
                        if (this.emer_pwr_inuse_current != this.emer_pwr_inuse_old)
                        {
                            this.emer_pwr_inuse_flag = true;
                            this.emer_pwr_inuse_old = this.emer_pwr_inuse_current;
                        }

                        // APU power available lamp. It is independent of the APU bus readings that
                        // drive the display power gate.
                        apu_pwr_avail_current = this.OVHD_APU_PWR_AVAIL.Value;
                        if (this.apu_pwr_avail_current != this.apu_pwr_avail_old)
                        {
                            this.apu_pwr_avail_flag = true;
                            this.apu_pwr_avail_old = this.apu_pwr_avail_current;
                        }

                        // Left APU bus. Besides raising its own lamp flag, a change here
                        // recomputes coldDarkLeft (1 at exactly 100, otherwise 0) and raises
                        // coldDarkLeft_flag. That flag triggers the display refresh further down
                        // in this same pass.
                        apuLbus_current = this.OVHD_APU_L_BUS.Value;
                        if (this.apuLbus_current != this.apuLbus_old)
                        {
                            this.apuLbus_flag = true;
                            this.apuLbus_old = this.apuLbus_current;
                            // coldDarkLeft is the power gate that dispatch checks for most numeric
                            // displays and the gear lamps. Together with engine1Generator_current,
                            // it decides between sending values and sending blanks.
                            if (this.apuLbus_current == 100)
                            {
                                this.coldDarkLeft_flag = true;
                                this.coldDarkLeft = 1;
                            }
                            else
                            {
                                this.coldDarkLeft = 0;
                                this.coldDarkLeft_flag = true;
                            }
                        }

                        // Right APU bus, using the same logic to set coldDarkRight. In dispatch,
                        // coldDarkRight gates only NAV2 and OBS2; the other displays look at the
                        // left bus.
                        apuRbus_current = this.OVHD_APU_R_BUS.Value;
                        if (this.apuRbus_current != this.apuRbus_old)
                        {
                            this.apuRbus_flag = true;
                            this.apuRbus_old = this.apuRbus_current;
                            if (this.apuRbus_current == 100)
                            {
                                this.coldDarkRight_flag = true;
                                this.coldDarkRight = 1;
                            }
                            else
                            {
                                this.coldDarkRight = 0;
                                this.coldDarkRight_flag = true;
                            }
                        }

                        // External power on the left bus. This reading drives only its lamp and
                        // does not affect the display power gate.
                        extpwrLbus_current = this.OVHD_EXT_PWR_L_BUS.Value;
                        if (this.extpwrLbus_current != this.extpwrLbus_old)
                        {
                            this.extpwrLbus_flag = true;
                            this.extpwrLbus_old = this.extpwrLbus_current;
                        }

                        // External power on the right bus, lamp only, same 100-means-on rule.
                        extpwrRbus_current = this.OVHD_EXT_PWR_R_BUS.Value;
                        if (this.extpwrRbus_current != this.extpwrRbus_old)
                        {
                            this.extpwrRbus_flag = true;
                            this.extpwrRbus_old = this.extpwrRbus_current;
                        }

                        // External power available lamp.
                        extPwrAvailable_current = this.OVHD_EXT_PWR_AVAIL.Value;
                        if (this.extPwrAvailable_current != this.extPwrAvailable_old)
                        {
                            this.extPwrAvailable_flag = true;
                            this.extPwrAvailable_old = this.extPwrAvailable_current;
                        }


                        //Flag force refresh Avionics when the left or right APU bus changes to light up DigitalDisplay

                        if (this.coldDarkLeft_flag == true || this.coldDarkRight_flag == true)
                        {

                            // Runs after any APU bus change. Whichever bus changed, the same set
                            // of display flags is raised so every numeric display is redrawn with
                            // values or blanks for the new power state. Only gear_left_flag is
                            // raised among the gear flags. coldDark_flag ends true only when both
                            // buses read 100.
                            if (coldDarkLeft == 1 && coldDarkRight == 1)
                            {

                                // Both buses powered: coldDark_flag is set, so the
                                // EVENT_COLD_AND_DARK case in dispatch writes the macro string.
                                // The blanking block further down cannot run in this state,
                                // because it needs both buses at 0.
                                coldDark_flag = true;
                                obs1_flag = true;
                                obs2_flag = true;
                                nav1_flag = true;
                                nav2_flag = true;
                                spd_flag = true;
                                heading_flag = true;
                                vspeed_flag = true;
                                altitude_flag = true;
                                leftTank_flag = true;
                                rightTank_flag = true;
                                centerTank_flag = true;
                                totalFuel_flag = true;
                                grossWeight_flag = true;
                                gear_left_flag = true;
                            }
                            else
                            {
                                // Any other combination clears coldDark_flag, so the macro is not
                                // written. A generator change further down can still set the flag
                                // again within this pass.
                                coldDark_flag = false;
                                obs1_flag = true;
                                obs2_flag = true;
                                nav1_flag = true;
                                nav2_flag = true;
                                spd_flag = true;
                                heading_flag = true;
                                vspeed_flag = true;
                                altitude_flag = true;
                                leftTank_flag = true;
                                rightTank_flag = true;
                                centerTank_flag = true;
                                totalFuel_flag = true;
                                grossWeight_flag = true;
                                gear_left_flag = true;
                            }
                            // Both side flags are cleared here, so the refresh happens once per
                            // bus change rather than on every pass.
                            this.coldDarkLeft_flag = false;
                            this.coldDarkRight_flag = false;

                        }

                        //flag attcall
                        attcall_reset_current = this.ATT_CALL_RESET.Value;
                        // Attendant call reset lamp, feeding the EVENT_OVHD_ATTCALL pair with the
                        // 100-means-on rule.
                        if (attcall_reset_current != attcall_reset_old)
                        {
                            attcall_reset_flag = true;
                            attcall_reset_old = attcall_reset_current;
                        }

                        //flag generator DC1/DC2

                        engine2Generator_current = this.ENGINE2_GENERATOR.Value;
                        // A change on either generator raises coldDark_flag as well as the
                        // generator's own flag. That is what lets the blanking block below run,
                        // and it also triggers the EVENT_COLD_AND_DARK macro in dispatch.
                        if (engine2Generator_current != engine2Generator_old)
                        {
                            this.engine2Generator_flag = true;
                            this.engine2Generator_old = engine2Generator_current;
                            coldDark_flag = true;
                        }

                        // Besides raising coldDark_flag, engine1Generator_current is the second
                        // power source checked throughout dispatch. The "show value" tests need
                        // exactly 1, while the NAV/OBS "blank" tests need exactly 0. A reading of
                        // 2 with the left bus off therefore shows NAV1 and OBS1 but blanks the
                        // other displays.
                        engine1Generator_current = this.ENGINE1_GENERATOR.Value;
                        if (engine1Generator_current != engine1Generator_old)
                        {
                            this.engine1Generator_flag = true;
                            this.engine1Generator_old = engine1Generator_current;
                            coldDark_flag = true;
                        }

                        //Set all the value to cld and dark in case of external pwr is off
                        if (coldDark_flag == true)
                        {
                            // Blanks the eight avionics displays directly, without consulting
                            // _expectingEventsNames. coldDark_flag starts each pass false and,
                            // with both buses at 0, can only be true after a generator change.
                            // Example: buses 0 and 0, generator 1 going to 0: coldDark_flag
                            // becomes true, the test holds, and eight blank strings go out.
                            if (coldDarkRight == 0 && coldDarkLeft == 0 && engine1Generator_current == 0)
                            {
                                {
                                    // The blanks are as wide as each display's content: five
                                    // spaces for NAV, V/S and altitude, three for OBS, speed and
                                    // heading. Dispatch later sends the same blanks through the
                                    // flags raised by the generator change.
                                    this._moduleParent.FireEvent(this, EventType.Display, EVENT_DISPLAY_NAV1, "     ");
                                    this._moduleParent.FireEvent(this, EventType.Display, EVENT_DISPLAY_NAV2, "     ");
                                    this._moduleParent.FireEvent(this, EventType.Display, EVENT_DISPLAY_OBS1_VALUE, "   ");
                                    this._moduleParent.FireEvent(this, EventType.Display, EVENT_DISPLAY_OBS2_VALUE, "   ");
                                    this._moduleParent.FireEvent(this, EventType.Display, EVENT_DISPLAY_VSPEED_VALUE, "     ");
                                    this._moduleParent.FireEvent(this, EventType.Display, EVENT_DISPLAY_SPEED_VALUE, "   ");
                                    this._moduleParent.FireEvent(this, EventType.Display, EVENT_DISPLAY_HEADING_VALUE, "   ");
                                    this._moduleParent.FireEvent(this, EventType.Display, EVENT_DISPLAY_ALTITUDE_VALUE, "     ");
                                }

                            }
                        }

                        //Flag for FMS MDC Pannel Light event
                        //FMS CAPTAIN MCDU
                        fmsCS_exec_current = this.FMS_CS_EXEC.Value;
                        // Captain MCDU lamps (EXEC, OFFSET, MSG, DISP, FAIL). Each has its own
                        // flag and follows the 100-means-on rule, with no power test.
                        if (this.fmsCS_exec_current != this.fmsCS_exec_old)
                        {
                            this.fmsCS_exec_flag = true;
                            this.fmsCS_exec_old = this.fmsCS_exec_current;
                        }

                        // Captain OFFSET lamp, feeding the EVENT_FMS_CS_OFFSET pair.
                        fmsCS_offset_current = this.FMS_CS_OFFSET.Value;
                        if (this.fmsCS_offset_current != this.fmsCS_offset_old)
                        {
                            this.fmsCS_offset_flag = true;
                            this.fmsCS_offset_old = this.fmsCS_offset_current;
                        }

                        // Captain MSG lamp, feeding the EVENT_FMS_CS_MSG pair.
                        fmsCS_msg_current = this.FMS_CS_MSG.Value;
                        if (this.fmsCS_msg_current != this.fmsCS_msg_old)
                        {
                            this.fmsCS_msg_flag = true;
                            this.fmsCS_msg_old = this.fmsCS_msg_current;
                        }

                        // Captain DISP lamp, feeding the EVENT_FMS_CS_DISP pair.
                        fmsCS_disp_current = this.FMS_CS_DISP.Value;
                        if (this.fmsCS_disp_current != this.fmsCS_disp_old)
                        {
                            this.fmsCS_disp_flag = true;
                            this.fmsCS_disp_old = this.fmsCS_disp_current;
                        }

                        // Captain FAIL lamp, feeding the EVENT_FMS_CS_FAIL pair.
                        fmsCS_fail_current = this.FMS_CS_FAIL.Value;
                        if (this.fmsCS_fail_current != this.fmsCS_fail_old)
                        {
                            this.fmsCS_fail_flag = true;
                            this.fmsCS_fail_old = this.fmsCS_fail_current;
                        }

                        //FMS FIRST OFFICER MCDU
                        fmsFO_exec_current = this.FMS_FO_EXEC.Value;
                        // First officer MCDU lamps mirror the captain set, each with independent
                        // fields.
                        if (this.fmsFO_exec_current != this.fmsFO_exec_old)
                        {
                            this.fmsFO_exec_flag = true;
                            this.fmsFO_exec_old = this.fmsFO_exec_current;
                        }

                        // FO OFFSET lamp, feeding the EVENT_FMS_FO_OFFSET pair.
                        fmsFO_offset_current = this.FMS_FO_OFFSET.Value;
                        if (this.fmsFO_offset_current != this.fmsFO_offset_old)
                        {
                            this.fmsFO_offset_flag = true;
                            this.fmsFO_offset_old = this.fmsFO_offset_current;
                        }

                        // FO MSG lamp, feeding the EVENT_FMS_FO_MSG pair.
                        fmsFO_msg_current = this.FMS_FO_MSG.Value;
                        if (this.fmsFO_msg_current != this.fmsFO_msg_old)
                        {
                            this.fmsFO_msg_flag = true;
                            this.fmsFO_msg_old = this.fmsFO_msg_current;
                        }

                        // FO DISP lamp, feeding the EVENT_FMS_FO_DISP pair.
                        fmsFO_disp_current = this.FMS_FO_DISP.Value;
                        if (this.fmsFO_disp_current != this.fmsFO_disp_old)
                        {
                            this.fmsFO_disp_flag = true;
                            this.fmsFO_disp_old = this.fmsFO_disp_current;
                        }

                        // FO FAIL lamp, feeding the EVENT_FMS_FO_FAIL pair.
                        fmsFO_fail_current = this.FMS_FO_FAIL.Value;
                        if (this.fmsFO_fail_current != this.fmsFO_fail_old)
                        {
                            this.fmsFO_fail_flag = true;
                            this.fmsFO_fail_old = this.fmsFO_fail_current;
                        }


                        // Dispatch stage: visits each expected name in array order. An ON/OFF pair
                        // shares one flag, which is cleared only when the name matching the
                        // current state is visited, so the pair works whichever name comes first.
                        // If the matching name is missing from the array, the flag stays raised
                        // and nothing is sent for that item. Names without a case are ignored.
                        for (int i = 0; i < this._expectingEventsNames.Length; i++)
                        {
                            string evtName = this._expectingEventsNames[i];

                            // Every case reads fields filled earlier in this pass. The detection
                            // stage must therefore run first, so that the events describe this
                            // pass's snapshot.
                            switch (evtName)
                            {
                                // NAV1 is blanked only when both the left APU bus and the engine 1
                                // generator read 0. If either source is on, the frequency is
                                // shown. The flag is cleared either way.
                                case EVENT_DISPLAY_NAV1:
                                    if (this.nav1_flag)
                                    {
                                        if (this.coldDarkLeft == 0 && engine1Generator_current == 0)
                                        {
                                            this._moduleParent.FireEvent(this, EventType.Display, evtName, "     ");
                                            nav1_flag = false;
                                        }
                                        else
                                        {
                                            // The raw value is printed as four hexadecimal digits,
                                            // and each digit is used as a decimal figure. Example:
                                            // 4245 is 0x1095, which gives "1095". If the value
                                            // needs more than four hex digits, the substrings
                                            // below use only the first four.
                                            string nav1_mhz = nav1_current.ToString("X4");
                                            // Prefixes "1" and splits the four digits with a dot,
                                            // so "1095" is sent as "110.95".
                                            this._moduleParent.FireEvent(this, EventType.Display, evtName, ("1" + nav1_mhz.Substring(0, 2) + "." + nav1_mhz.Substring(2, 2)));
                                            nav1_flag = false;
                                        }
                                    }
                                    break;
                                case EVENT_DISPLAY_NAV2:
                                    if (this.nav2_flag)
                                    {
                                        // NAV2 uses the right APU bus with the engine 1 generator
                                        // for its blanking test. Otherwise it is formatted exactly
                                        // as NAV1.
                                        if (this.coldDarkRight == 0 && engine1Generator_current == 0)
                                        {
                                            this._moduleParent.FireEvent(this, EventType.Display, evtName, "     ");
                                            nav2_flag = false;
                                        }
                                        else
                                        {
                                            string nav2_mhz = nav2_current.ToString("X4");
                                            this._moduleParent.FireEvent(this, EventType.Display, evtName, ("1" + nav2_mhz.Substring(0, 2) + "." + nav2_mhz.Substring(2, 2)));
                                            nav2_flag = false;

                                        }
                                    }
                                    break;
                                // OBS1 uses the left-bus blanking test, like NAV1.
                                case EVENT_DISPLAY_OBS1_VALUE:
                                    if (this.obs1_flag)
                                    {
                                        if (this.coldDarkLeft == 0 && engine1Generator_current == 0)
                                        {
                                            this._moduleParent.FireEvent(this, EventType.Display, evtName, "   ");
                                            obs1_flag = false;
                                        }
                                        else
                                        {
                                            // Three zero-padded digits: 5 becomes "005" and 270
                                            // stays "270".
                                            this._moduleParent.FireEvent(this, EventType.Display, evtName, obs1_current.ToString("000"));
                                            obs1_flag = false;
                                            
                                        }
                                    }
                                    break;
                                // OBS2 uses the right-bus blanking test and the same three-digit
                                // format.
                                case EVENT_DISPLAY_OBS2_VALUE:
                                    if (this.obs2_flag)
                                    {
                                        if (this.coldDarkRight == 0 && engine1Generator_current == 0)
                                        {
                                            this._moduleParent.FireEvent(this, EventType.Display, evtName, "   ");
                                            obs2_flag = false;
                                        }
                                        else
                                        {
                                            this._moduleParent.FireEvent(this, EventType.Display, evtName, obs2_current.ToString("000"));
                                            obs2_flag = false;

                                        }
                                    }
                                    break;
                                // The V/S display has two sources. While alphanumericS_current is
                                // true it shows alphanumericS_value_current; otherwise it shows
                                // the vertical speed. Both paths need the left APU bus or exactly
                                // 1 on engine 1 generator, and send five spaces when unpowered.
                                case EVENT_DISPLAY_VSPEED_VALUE:
                                    if (this.vspeed_flag)
                                    {
                                        if (this.alphanumericS_current == true)
                                        {
                                            if (this.coldDarkLeft == 1 || engine1Generator_current == 1)
                                            {
                                                // A zero value is sent as four spaces and a "0", and
                                                // the flag is cleared.
                                                if (alphanumericS_value_current == 0)
                                                {
                                                    this._moduleParent.FireEvent(this, EventType.Display, evtName, "    0");
                                                    this.vspeed_flag = false;
                                                }
                                                else
                                                {
                                                    // A non-zero value uses two literal leading spaces
                                                    // and three zero-padded digits, so 25 gives "  025".
                                                    // This branch leaves vspeed_flag raised, so the same
                                                    // string is sent on every pass until another branch
                                                    // clears the flag.
                                                    this._moduleParent.FireEvent(this, EventType.Display, evtName, alphanumericS_value_current.ToString("  000"));
                                                }
                                            }
                                            else
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Display, evtName, "     ");
                                                vspeed_flag = false;
                                            }
                                        }
                                        else
                                        {

                                            if (this.coldDarkLeft == 1 || engine1Generator_current == 1)
                                            {
                                                // A negative value uses one digit fewer, so the
                                                // minus sign takes the fifth position. -500 gives
                                                // "-0500", while +500 with five digits gives
                                                // "00500"; both fill five places.
                                                if (vspeed_current < 0)
                                                {
                                                    this._moduleParent.FireEvent(this, EventType.Display, evtName, vspeed_current.ToString("0000"));
                                                    vspeed_flag = false;
                                                }
                                                else
                                                {
                                                    this._moduleParent.FireEvent(this, EventType.Display, evtName, vspeed_current.ToString("00000"));
                                                    vspeed_flag = false;
                                                }
                                            }
                                            else
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Display, evtName, "     ");
                                                vspeed_flag = false;
                                            }
                                        }

                                    }
                                    break;
                                // Runs when any of spd_mach_flag, spd_flag or mach_flag is set.
                                // When powered, it first sends Mach or speed according to
                                // spd_mach, then speed again if spd_flag is set, then Mach if
                                // mach_flag is set. Up to three strings can go out in one pass.
                                // Example: spd_mach true and spd_flag true sends Mach and then
                                // speed, so speed is sent last.
                                case EVENT_DISPLAY_SPEED_VALUE:
                                    if ((this.spd_mach_flag) || (this.spd_flag) || (this.mach_flag))
                                    {
                                        if (this.coldDarkLeft == 1 || engine1Generator_current == 1)
                                        {
                                            if (spd_mach == true)
                                            {
                                                // Mach is shown with two decimals, so 0.786 is sent
                                                // as "0.79".
                                                this._moduleParent.FireEvent(this, EventType.Display, evtName, mach_current.ToString("0.00"));
                                                spd_mach_flag = false;
                                            }
                                            else
                                            {
                                                // Speed uses three zero-padded digits, so 95 gives
                                                // "095".
                                                this._moduleParent.FireEvent(this, EventType.Display, evtName, spd_current.ToString("000"));
                                                spd_mach_flag = false;
                                            }

                                            if (this.spd_flag)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Display, evtName, spd_current.ToString("000"));
                                                spd_flag = false;
                                            }

                                            if (this.mach_flag)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Display, evtName, mach_current.ToString("0.00"));
                                                mach_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            // Without power, one blank string is sent and all
                                            // three flags are cleared together.
                                            this._moduleParent.FireEvent(this, EventType.Display, evtName, "   ");
                                            spd_mach_flag = false;
                                            mach_flag = false;
                                            spd_flag = false;
                                        }
                                    }
                                    break;
                                // Heading has no detection step in this method; heading_flag is
                                // raised by the APU bus refresh or by code outside this method.
                                case EVENT_DISPLAY_HEADING_VALUE:
                                    if (heading_flag)
                                    {
                                        if (this.coldDarkLeft == 1 || engine1Generator_current == 1)
                                        {
                                            // A heading of 360 is rewritten to 0 in the field
                                            // itself, so "000" is shown and the stored value stays
                                            // 0 afterwards.
                                            if (heading_current == 360)
                                            {
                                                heading_current = 0;
                                            }
                                            this._moduleParent.FireEvent(this, EventType.Display, evtName, heading_current.ToString("000"));
                                            heading_flag = false;
                                        }
                                        else
                                        {
                                            this._moduleParent.FireEvent(this, EventType.Display, evtName, "   ");
                                            heading_flag = false;
                                        }
                                    }
                                    break;
                                case EVENT_DISPLAY_ALTITUDE_VALUE:
                                    if (altitude_flag)
                                    {
                                        if (this.coldDarkLeft == 1 || engine1Generator_current == 1)
                                        {
                                            // '=' is a literal in these custom formats and pads
                                            // altitude to five places: 5000 gives "=5000", 500
                                            // gives "==500" and 12000 gives "12000". A negative
                                            // altitude matches none of the three ranges, so
                                            // nothing is sent and the flag stays raised.
                                            if ((altitude_current < 10000) && (altitude_current >= 1000))
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Display, evtName, altitude_current.ToString("=0000"));
                                                altitude_flag = false;
                                            }

                                            if ((altitude_current < 1000) && (altitude_current >= 0))
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Display, evtName, altitude_current.ToString("==000"));
                                                altitude_flag = false;
                                            }

                                            if (altitude_current >= 10000)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Display, evtName, altitude_current.ToString("00000"));
                                                altitude_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            // Unpowered: five spaces, the same blank that the
                                            // direct blanking block sends.
                                            this._moduleParent.FireEvent(this, EventType.Display, evtName, "     ");
                                            altitude_flag = false;
                                        }
                                    }
                                    break;
                                // Alphanumeric V selector. This sends a Digital event with no
                                // payload: ON when alphanumericV_current is true, OFF otherwise.
                                // The pair logic is the same as the lamp pairs, with a boolean in
                                // place of the 100 test.
                                case EVENT_DISPLAY_ALPHANUMERIC_V_ON:
                                case EVENT_DISPLAY_ALPHANUMERIC_V_OFF:
                                    if (this.alphanumericV_flag)
                                    {
                                        if (alphanumericV_current == true)
                                        {
                                            if (evtName == EVENT_DISPLAY_ALPHANUMERIC_V_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_DISPLAY_ALPHANUMERIC_V_ON, null);
                                                this.alphanumericV_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_DISPLAY_ALPHANUMERIC_V_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_DISPLAY_ALPHANUMERIC_V_OFF, null);
                                                this.alphanumericV_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // Alphanumeric S selector, handled like V. The same
                                // alphanumericS_current value also switches the V/S display source
                                // above.
                                case EVENT_DISPLAY_ALPHANUMERIC_S_ON:
                                case EVENT_DISPLAY_ALPHANUMERIC_S_OFF:
                                    if (this.alphanumericS_flag)
                                    {
                                        if (alphanumericS_current == true)
                                        {
                                            if (evtName == EVENT_DISPLAY_ALPHANUMERIC_S_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_DISPLAY_ALPHANUMERIC_S_ON, null);
                                                this.alphanumericS_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_DISPLAY_ALPHANUMERIC_S_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_DISPLAY_ALPHANUMERIC_S_OFF, null);
                                                this.alphanumericS_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // Alphanumeric P selector, handled like V and S.
                                case EVENT_DISPLAY_ALPHANUMERIC_P_ON:
                                case EVENT_DISPLAY_ALPHANUMERIC_P_OFF:
                                    if (this.alphanumericP_flag)
                                    {
                                        if (alphanumericP_current == true)
                                        {
                                            if (evtName == EVENT_DISPLAY_ALPHANUMERIC_P_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_DISPLAY_ALPHANUMERIC_P_ON, null);
                                                this.alphanumericP_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_DISPLAY_ALPHANUMERIC_P_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_DISPLAY_ALPHANUMERIC_P_OFF, null);
                                                this.alphanumericP_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // SAT is sent regardless of the power state. The two-digit format
                                // keeps the sign, so -5 gives "-05" and 7 gives "07".
                                case EVENT_DISPLAY_SAT:
                                    if (sat_flag)
                                    {
                                        this._moduleParent.FireEvent(this, EventType.Display, evtName, sat_current.ToString("00"));
                                        sat_flag = false;
                                    }
                                    break;
                                case EVENT_DISPLAY_TAS:
                                    if (tas_flag)
                                    {
                                        // TAS is divided by 1.31 and rounded to a whole number by
                                        // the format: 262 gives exactly 200, shown as "200", and
                                        // 300 gives about 229.01, shown as "229". It has no power
                                        // test.
                                        this._moduleParent.FireEvent(this, EventType.Display, evtName, (tas_current/1.31).ToString("000"));
                                        tas_flag = false;
                                    }
                                    break;
                                // The tank and weight displays use only the left APU bus, or
                                // exactly 1 on engine 1 generator, as their power test; the right
                                // bus plays no part here.
                                case EVENT_DISPLAY_LMAIN_TANK:
                                    if (leftTank_flag)
                                    {
                                        if (this.coldDarkLeft == 1 || engine1Generator_current == 1)
                                        {
                                            // Four zero-padded digits: 2125 stays "2125" and 450
                                            // would become "0450".
                                            this._moduleParent.FireEvent(this, EventType.Display, evtName, (leftTank_current.ToString("0000")));
                                            leftTank_flag = false;
                                        }
                                        else
                                        {
                                            // A custom format made only of spaces prints those
                                            // spaces for a non-negative number, so this sends a
                                            // four-character blank whatever the fuel figure is.
                                            this._moduleParent.FireEvent(this, EventType.Display, evtName, leftTank_current.ToString("    "));
                                            leftTank_flag = false;
                                        }
                                    }
                                    break;
                                case EVENT_DISPLAY_RMAIN_TANK:
                                    if (rightTank_flag)
                                    {
                                        if (this.coldDarkLeft == 1 || engine1Generator_current == 1)
                                        {
                                            // The right tank uses the same four-digit format and
                                            // left-bus power test as the left tank.
                                            this._moduleParent.FireEvent(this, EventType.Display, evtName, rightTank_current.ToString("0000"));
                                            rightTank_flag = false;
                                        }
                                        else
                                        {
                                            this._moduleParent.FireEvent(this, EventType.Display, evtName, rightTank_current.ToString("    "));
                                            rightTank_flag = false;
                                        }
                                    }
                                    break;
                                case EVENT_DISPLAY_CENTER_TANK:
                                    if (centerTank_flag)
                                    {
                                        if (this.coldDarkLeft == 1 || engine1Generator_current == 1)
                                        {
                                            // The centre tank also uses four digits, so 8300 is
                                            // sent as "8300".
                                            this._moduleParent.FireEvent(this, EventType.Display, evtName, centerTank_current.ToString("0000"));
                                            centerTank_flag = false;
                                        }
                                        else
                                        {
                                            this._moduleParent.FireEvent(this, EventType.Display, evtName, centerTank_current.ToString("    "));
                                            centerTank_flag = false;
                                        }
                                    }
                                    break;
                                case EVENT_DISPLAY_TOTALFUEL:
                                    if (totalFuel_flag)
                                    {
                                        if (this.coldDarkLeft == 1 || engine1Generator_current == 1)
                                        {
                                            // Five zero-padded digits: 12550 stays "12550".
                                            this._moduleParent.FireEvent(this, EventType.Display, evtName, totalFuel_current.ToString("00000"));
                                            totalFuel_flag = false;
                                        }
                                        else
                                        {
                                            // A five-space custom format blanks the five-digit
                                            // total-fuel display.
                                            this._moduleParent.FireEvent(this, EventType.Display, evtName, totalFuel_current.ToString("     "));
                                            totalFuel_flag = false;
                                        }
                                    }
                                    break;
                                case EVENT_DISPLAY_GROSS_WEIGHT:
                                    if (grossWeight_flag)
                                    {
                                        if (this.coldDarkLeft == 1 || engine1Generator_current == 1)
                                        {
                                            // Gross weight uses five digits, so 13000 is sent as
                                            // "13000".
                                            this._moduleParent.FireEvent(this, EventType.Display, evtName, grossWeight_current.ToString("00000"));
                                            grossWeight_flag = false;
                                        }
                                        else
                                        {
                                            this._moduleParent.FireEvent(this, EventType.Display, evtName, grossWeight_current.ToString("     "));
                                            grossWeight_flag = false;
                                        }
                                    }
                                    break;
                                // Each pair case is visited once for each of its two names, and
                                // only the name that matches the state acts. At exactly 100 the
                                // ON-name visit sends ON and clears the flag; otherwise the
                                // OFF-name visit does. A visit by the non-matching name does
                                // nothing, leaving the flag for the other visit.
                                case EVENT_MASTER_CAUTION_ON:
                                case EVENT_MASTER_CAUTION_OFF:
                                    if (this.master_caution_flag)
                                    {
                                        // Digital events carry a null payload. The event name
                                        // alone tells the receiver which state to show.
                                        if (master_caution_current == 100)
                                        {
                                            if (evtName == EVENT_MASTER_CAUTION_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_MASTER_CAUTION_ON, null);
                                                this.master_caution_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_MASTER_CAUTION_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_MASTER_CAUTION_OFF, null);
                                                this.master_caution_flag = false;

                                            }
                                        }


                                    }
                                    break;
                                // Master warning pair, same matching rule as master caution.
                                case EVENT_MASTER_WARNING_ON:
                                case EVENT_MASTER_WARNING_OFF:
                                    if (this.master_warning_flag)
                                    {
                                        if (master_warning_current == 100)
                                        {
                                            if (evtName == EVENT_MASTER_WARNING_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_MASTER_WARNING_ON, null);
                                                this.master_warning_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_MASTER_WARNING_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_MASTER_WARNING_OFF, null);
                                                this.master_warning_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // Stall warning pair, same matching rule.
                                case EVENT_STALL_WARNING_ON:
                                case EVENT_STALL_WARNING_OFF:
                                    if (this.stall_warning_flag)
                                    {
                                        if (stall_warning_current == 100)
                                        {
                                            if (evtName == EVENT_STALL_WARNING_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_STALL_WARNING_ON, null);
                                                this.stall_warning_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_STALL_WARNING_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_STALL_WARNING_OFF, null);
                                                this.stall_warning_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // The nose gear down pair acts only while the left APU bus reads
                                // on or engine 1 generator reads exactly 1. Without power the flag
                                // is kept, so the lamp catches up once power returns, provided the
                                // value differs by then.
                                case EVENT_GEAR_NOSEDOWN_ON:
                                case EVENT_GEAR_NOSEDOWN_OFF:
                                    if ((this.gear_nose_flag) && (coldDarkLeft == 1 || engine1Generator_current == 1))
                                    {
                                        // Exactly 16383 sends NOSEDOWN_ON on the ON-name visit.
                                        if ((gear_nose_current == 16383) && (evtName == EVENT_GEAR_NOSEDOWN_ON))
                                        {
                                            this._moduleParent.FireEvent(this, EventType.Digital, EVENT_GEAR_NOSEDOWN_ON, null);
                                            this.gear_nose_flag = false;
                                        }
                                        // A value strictly between 0 and 16383 sends NOSEDOWN_OFF.
                                        // A reading of 0 sends neither event, and the flag stays
                                        // raised until the next change.
                                        if ((gear_nose_current > 0) && (gear_nose_current < 16383) && (evtName == EVENT_GEAR_NOSEDOWN_OFF))
                                        {
                                            this._moduleParent.FireEvent(this, EventType.Digital, EVENT_GEAR_NOSEDOWN_OFF, null);
                                            this.gear_nose_flag = false;
                                        }
                                    }
                                    break;
                                // The nose unlock pair has the same power test as the down pair
                                // but consumes gear_nose_flag1.
                                case EVENT_GEAR_NOSEUNLK_ON:
                                case EVENT_GEAR_NOSEUNLK_OFF:
                                    if ((this.gear_nose_flag1) && (coldDarkLeft == 1 || engine1Generator_current == 1))
                                    {
                                        // Both 16383 and 0 send NOSEUNLK_OFF. The 16383 test does
                                        // not check the name, so it fires on whichever of the two
                                        // names is visited first. The 0 test fires only on the OFF
                                        // name.
                                        if (((gear_nose_current == 16383) || ((gear_nose_current == 0) && (evtName == EVENT_GEAR_NOSEUNLK_OFF))))
                                        {
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_GEAR_NOSEUNLK_OFF, null);
                                                this.gear_nose_flag1 = false;
                                            }
                                        }
                                        // Values strictly between 0 and 16383 send NOSEUNLK_ON.
                                        if ((gear_nose_current < 16383) && (gear_nose_current > 0) && (evtName == EVENT_GEAR_NOSEUNLK_ON))
                                        {
                                            this._moduleParent.FireEvent(this, EventType.Digital, EVENT_GEAR_NOSEUNLK_ON, null);
                                            this.gear_nose_flag1 = false;
                                        }
                                    }
                                    break;
                                // For the left gear down pair, OFF has no power test, while ON
                                // needs the left APU bus or engine 1 generator. The else-if means
                                // one visit sends at most one of the two events.
                                case EVENT_GEAR_LEFTDOWN_ON:
                                case EVENT_GEAR_LEFTDOWN_OFF:
                                    if (this.gear_left_flag)
                                    {
                                        // A value strictly between 0 and 16383 sends LEFTDOWN_OFF
                                        // even when unpowered.
                                        if (gear_left_current > 0 && gear_left_current < 16383 && evtName == EVENT_GEAR_LEFTDOWN_OFF)
                                        {
                                            this._moduleParent.FireEvent(this, EventType.Digital, EVENT_GEAR_LEFTDOWN_OFF, null);
                                            this.gear_left_flag = false;
                                        }
                                        else if ((this.coldDarkLeft == 1 || engine1Generator_current == 1) && (gear_left_current == 16383) && (evtName == EVENT_GEAR_LEFTDOWN_ON))
                                        {
                                            // Exactly 16383 with power sends LEFTDOWN_ON.
                                            // Unpowered, the flag is kept until a later pass can
                                            // send it.
                                            this._moduleParent.FireEvent(this, EventType.Digital, EVENT_GEAR_LEFTDOWN_ON, null);
                                            this.gear_left_flag = false;
                                        }
                                    }
                                    break;
                                case EVENT_GEAR_LEFTUNLK_ON:
                                case EVENT_GEAR_LEFTUNLK_OFF:
                                    // The left unlock pair needs the same power as the nose pairs
                                    // and consumes gear_left_flag1.
                                    if (this.gear_left_flag1 && (coldDarkLeft == 1 || engine1Generator_current == 1))
                                    {

                                        // As for the nose gear, 16383 fires UNLK_OFF on either
                                        // name, and 0 fires it only on the OFF name.
                                        if (gear_left_current == 16383 || (gear_left_current == 0 && evtName == EVENT_GEAR_LEFTUNLK_OFF))
                                        {
                                            this._moduleParent.FireEvent(this, EventType.Digital, EVENT_GEAR_LEFTUNLK_OFF, null);
                                            this.gear_left_flag1 = false;
                                        }
                                        // Values strictly between 0 and 16383 send LEFTUNLK_ON.
                                        if (gear_left_current < 16383 && gear_left_current > 0 && evtName == EVENT_GEAR_LEFTUNLK_ON)
                                        {
                                            this._moduleParent.FireEvent(this, EventType.Digital, EVENT_GEAR_LEFTUNLK_ON, null);
                                            this.gear_left_flag1 = false;
                                        }
                                    }
                                    break;
                                case EVENT_GEAR_RIGHTDOWN_ON:
                                case EVENT_GEAR_RIGHTDOWN_OFF:
                                    // The right gear down pair uses the left APU bus, not the
                                    // right one, together with engine 1 generator as its power
                                    // test.
                                    if (this.gear_right_flag && (coldDarkLeft == 1 || engine1Generator_current == 1))
                                    {
                                        // Exactly 16383 sends RIGHTDOWN_ON; values strictly
                                        // between 0 and 16383 send OFF; 0 sends nothing.
                                        if ((gear_right_current == 16383) && (evtName == EVENT_GEAR_RIGHTDOWN_ON))
                                        {
                                            this._moduleParent.FireEvent(this, EventType.Digital, EVENT_GEAR_RIGHTDOWN_ON, null);
                                            this.gear_right_flag = false;
                                        }
                                        if ((gear_right_current > 0) && (gear_right_current < 16383) && (evtName == EVENT_GEAR_RIGHTDOWN_OFF))
                                        {
                                            this._moduleParent.FireEvent(this, EventType.Digital, EVENT_GEAR_RIGHTDOWN_OFF, null);
                                            this.gear_right_flag = false;
                                        }
                                    }
                                    break;
                                case EVENT_GEAR_RIGHTUNLK_ON:
                                case EVENT_GEAR_RIGHTUNLK_OFF:
                                    // The right unlock pair has no power test at all, so it
                                    // updates even when both buses are off.
                                    if ((this.gear_right_flag1))
                                    {
                                        // && binds tighter than ||, so this reads as "16383, or 0
                                        // on the OFF name", which is the same test as the nose and
                                        // left versions.
                                        if (gear_right_current == 16383 || gear_right_current == 0 && (evtName == EVENT_GEAR_RIGHTUNLK_OFF))
                                        {
                                            this._moduleParent.FireEvent(this, EventType.Digital, EVENT_GEAR_RIGHTUNLK_OFF, null);
                                            this.gear_right_flag1 = false;
                                        }
                                        // Values strictly between 0 and 16383 send RIGHTUNLK_ON.
                                        if ((gear_right_current < 16383) && (gear_right_current > 0) && ((evtName == EVENT_GEAR_RIGHTUNLK_ON)))
                                        {
                                            this._moduleParent.FireEvent(this, EventType.Digital, EVENT_GEAR_RIGHTUNLK_ON, null);
                                            this.gear_right_flag1 = false;
                                        }
                                    }
                                    break;
                                // TRP TO lamp pair, with the 100-means-on rule and no power test.
                                case EVENT_TRPPANEL_TO_ON:
                                case EVENT_TRPPANEL_TO_OFF:
                                    if (this.trp_to_flag)
                                    {
                                        if (trp_to_current == 100)
                                        {
                                            if (evtName == EVENT_TRPPANEL_TO_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_TRPPANEL_TO_ON, null);
                                                this.trp_to_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_TRPPANEL_TO_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_TRPPANEL_TO_OFF, null);
                                                this.trp_to_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // TO FLEX lamp pair, consuming trp_toflex_flag.
                                case EVENT_TRPPANEL_TOFLX_ON:
                                case EVENT_TRPPANEL_TOFLX_OFF:
                                    if (this.trp_toflex_flag)
                                    {
                                        if (trp_toflex_current == 100)
                                        {
                                            if (evtName == EVENT_TRPPANEL_TOFLX_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_TRPPANEL_TOFLX_ON, null);
                                                this.trp_toflex_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_TRPPANEL_TOFLX_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_TRPPANEL_TOFLX_OFF, null);
                                                this.trp_toflex_flag = false;
                                            }
                                        }

                                    }
                                    break;
                                // Go-around lamp pair.
                                case EVENT_TRPPANEL_GA_ON:
                                case EVENT_TRPPANEL_GA_OFF:
                                    if (this.trp_ga_flag)
                                    {
                                        if (trp_ga_current == 100)
                                        {
                                            if (evtName == EVENT_TRPPANEL_GA_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_TRPPANEL_GA_ON, null);
                                                this.trp_ga_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_TRPPANEL_GA_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_TRPPANEL_GA_OFF, null);
                                                this.trp_ga_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // MCT lamp pair.
                                case EVENT_TRPPANEL_MCT_ON:
                                case EVENT_TRPPANEL_MCT_OFF:
                                    if (this.trp_mct_flag)
                                    {
                                        if (trp_mct_current == 100)
                                        {
                                            if (evtName == EVENT_TRPPANEL_MCT_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_TRPPANEL_MCT_ON, null);
                                                this.trp_mct_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_TRPPANEL_MCT_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_TRPPANEL_MCT_OFF, null);
                                                this.trp_mct_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // CL lamp pair.
                                case EVENT_TRPPANEL_CL_ON:
                                case EVENT_TRPPANEL_CL_OFF:
                                    if (this.trp_cl_flag)
                                    {
                                        if (trp_cl_current == 100)
                                        {
                                            if (evtName == EVENT_TRPPANEL_CL_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_TRPPANEL_CL_ON, null);
                                                this.trp_cl_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_TRPPANEL_CL_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_TRPPANEL_CL_OFF, null);
                                                this.trp_cl_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // CR lamp pair.
                                case EVENT_TRPPANEL_CR_ON:
                                case EVENT_TRPPANEL_CR_OFF:
                                    if (this.trp_cr_flag)
                                    {
                                        if (trp_cr_current == 100)
                                        {
                                            if (evtName == EVENT_TRPPANEL_CR_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_TRPPANEL_CR_ON, null);
                                                this.trp_cr_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_TRPPANEL_CR_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_TRPPANEL_CR_OFF, null);
                                                this.trp_cr_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // No-mode lamp pair.
                                case EVENT_TRPPANEL_NOMODE_ON:
                                case EVENT_TRPPANEL_NOMODE_OFF:
                                    if (this.trp_nomode_flag)
                                    {
                                        if (trp_nomode_current == 100)
                                        {
                                            if (evtName == EVENT_TRPPANEL_NOMODE_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_TRPPANEL_NOMODE_ON, null);
                                                this.trp_nomode_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_TRPPANEL_NOMODE_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_TRPPANEL_NOMODE_OFF, null);
                                                this.trp_nomode_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // Captain FMA throttle lamp pair, with the 100-means-on rule and
                                // no power test; this applies to every FMA pair.
                                case EVENT_FMA_CS_THR_ON:
                                case EVENT_FMA_CS_THR_OFF:
                                    if (this.fmaCS_throttle_flag)
                                    {
                                        if (fmaCS_throttle_current == 100)
                                        {
                                            if (evtName == EVENT_FMA_CS_THR_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_CS_THR_ON, null);
                                                this.fmaCS_throttle_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_FMA_CS_THR_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_CS_THR_OFF, null);
                                                this.fmaCS_throttle_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // Captain FMA AP lamp pair.
                                case EVENT_FMA_CS_AP_ON:
                                case EVENT_FMA_CS_AP_OFF:
                                    if (this.fmaCS_ap_flag)
                                    {
                                        if (fmaCS_ap_current == 100)
                                        {
                                            if (evtName == EVENT_FMA_CS_AP_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_CS_AP_ON, null);
                                                this.fmaCS_ap_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_FMA_CS_AP_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_CS_AP_OFF, null);
                                                this.fmaCS_ap_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // The ILS pair consumes fmaCS_3_flag and compares fmaCS_3_current.
                                case EVENT_FMA_CS_ILS_ON:
                                case EVENT_FMA_CS_ILS_OFF:
                                    if (this.fmaCS_3_flag)
                                    {
                                        if (fmaCS_3_current == 100)
                                        {
                                            if (evtName == EVENT_FMA_CS_ILS_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_CS_ILS_ON, null);
                                                this.fmaCS_3_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_FMA_CS_ILS_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_CS_ILS_OFF, null);
                                                this.fmaCS_3_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // The HORIZON pair consumes fmaCS_4_flag.
                                case EVENT_FMA_CS_HORIZON_ON:
                                case EVENT_FMA_CS_HORIZON_OFF:
                                    if (this.fmaCS_4_flag)
                                    {
                                        if (fmaCS_4_current == 100)
                                        {
                                            if (evtName == EVENT_FMA_CS_HORIZON_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_CS_HORIZON_ON, null);
                                                this.fmaCS_4_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_FMA_CS_HORIZON_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_CS_HORIZON_OFF, null);
                                                this.fmaCS_4_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // The HEADING pair consumes fmaCS_5_flag.
                                case EVENT_FMA_CS_HEADING_ON:
                                case EVENT_FMA_CS_HEADING_OFF:
                                    if (this.fmaCS_5_flag)
                                    {
                                        if (fmaCS_5_current == 100)
                                        {
                                            if (evtName == EVENT_FMA_CS_HEADING_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_CS_HEADING_ON, null);
                                                this.fmaCS_5_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_FMA_CS_HEADING_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_CS_HEADING_OFF, null);
                                                this.fmaCS_5_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // Captain no-autoland pair.
                                case EVENT_FMA_CS_NOAUTOLAND_ON:
                                case EVENT_FMA_CS_NOAUTOLAND_OFF:
                                    if (this.fmaCS_noautoland_flag)
                                    {
                                        if (fmaCS_noautoland_current == 100)
                                        {
                                            if (evtName == EVENT_FMA_CS_NOAUTOLAND_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_CS_NOAUTOLAND_ON, null);
                                                this.fmaCS_noautoland_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_FMA_CS_NOAUTOLAND_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_CS_NOAUTOLAND_OFF, null);
                                                this.fmaCS_noautoland_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // The EMPTY pair consumes fmaCS_empty_flag, which is filled from
                                // FMA_CS_6.
                                case EVENT_FMA_CS_EMPTY_ON:
                                case EVENT_FMA_CS_EMPTY_OFF:
                                    if (this.fmaCS_empty_flag)
                                    {
                                        if (fmaCS_empty_current == 100)
                                        {
                                            if (evtName == EVENT_FMA_CS_EMPTY_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_CS_EMPTY_ON, null);
                                                this.fmaCS_empty_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_FMA_CS_EMPTY_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_CS_EMPTY_OFF, null);
                                                this.fmaCS_empty_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // The APTRIM pair consumes fmaCS_8_flag.
                                case EVENT_FMA_CS_APTRIM_ON:
                                case EVENT_FMA_CS_APTRIM_OFF:
                                    if (this.fmaCS_8_flag)
                                    {
                                        if (fmaCS_8_current == 100)
                                        {
                                            if (evtName == EVENT_FMA_CS_APTRIM_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_CS_APTRIM_ON, null);
                                                this.fmaCS_8_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_FMA_CS_APTRIM_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_CS_APTRIM_OFF, null);
                                                this.fmaCS_8_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // The MONITOR pair consumes fmaCS_9_flag.
                                case EVENT_FMA_CS_MONITOR_ON:
                                case EVENT_FMA_CS_MONITOR_OFF:
                                    if (this.fmaCS_9_flag)
                                    {
                                        if (fmaCS_9_current == 100)
                                        {
                                            if (evtName == EVENT_FMA_CS_MONITOR_ON)
                                            {
                                                _moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_CS_MONITOR_ON, null);
                                                this.fmaCS_9_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_FMA_CS_MONITOR_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_CS_MONITOR_OFF, null);
                                                this.fmaCS_9_flag = false;
                                            }

                                        }
                                    }
                                    break;
                                // Captain flight director pair.
                                case EVENT_FMA_CS_FD_ON:
                                case EVENT_FMA_CS_FD_OFF:
                                    if (this.fmaCS_fd_flag)
                                    {
                                        if (fmaCS_fd_current == 100)
                                        {
                                            if (evtName == EVENT_FMA_CS_FD_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_CS_FD_ON, null);
                                                this.fmaCS_fd_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_FMA_CS_FD_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_CS_FD_OFF, null);
                                                this.fmaCS_fd_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // Captain AP1 pair, on at exactly 100.
                                case EVENT_FMA_CS_AP1_ON:
                                case EVENT_FMA_CS_AP1_OFF:
                                    if (this.fmaCS_ap1_flag)
                                    {
                                        if (fmaCS_ap1_current == 100)
                                        {
                                            if (evtName == EVENT_FMA_CS_AP1_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_CS_AP1_ON, null);
                                                this.fmaCS_ap1_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_FMA_CS_AP1_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_CS_AP1_OFF, null);
                                                this.fmaCS_ap1_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // The captain AP2 pair differs from its neighbours: ON needs
                                // exactly 200, so a reading of 100 sends AP2_OFF.
                                case EVENT_FMA_CS_AP2_ON:
                                case EVENT_FMA_CS_AP2_OFF:
                                    if (this.fmaCS_ap2_flag)
                                    {
                                        if (fmaCS_ap2_current == 200)
                                        {
                                            if (evtName == EVENT_FMA_CS_AP2_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_CS_AP2_ON, null);
                                                this.fmaCS_ap2_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_FMA_CS_AP2_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_CS_AP2_OFF, null);
                                                this.fmaCS_ap2_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // First officer FMA throttle pair, mirroring the captain side.
                                case EVENT_FMA_FO_THR_ON:
                                case EVENT_FMA_FO_THR_OFF:
                                    if (this.fmaFO_throttle_flag)
                                    {
                                        if (fmaFO_throttle_current == 100)
                                        {
                                            if (evtName == EVENT_FMA_FO_THR_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_FO_THR_ON, null);
                                                this.fmaFO_throttle_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_FMA_FO_THR_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_FO_THR_OFF, null);
                                                this.fmaFO_throttle_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // FO AP lamp pair.
                                case EVENT_FMA_FO_AP_ON:
                                case EVENT_FMA_FO_AP_OFF:
                                    if (this.fmaFO_ap_flag)
                                    {
                                        if (fmaFO_ap_current == 100)
                                        {
                                            if (evtName == EVENT_FMA_FO_AP_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_FO_AP_ON, null);
                                                this.fmaFO_ap_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_FMA_FO_AP_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_FO_AP_OFF, null);
                                                this.fmaFO_ap_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // The FO ILS pair consumes fmaFO_3_flag.
                                case EVENT_FMA_FO_ILS_ON:
                                case EVENT_FMA_FO_ILS_OFF:
                                    if (this.fmaFO_3_flag)
                                    {
                                        if (fmaFO_3_current == 100)
                                        {
                                            if (evtName == EVENT_FMA_FO_ILS_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_FO_ILS_ON, null);
                                                this.fmaFO_3_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_FMA_FO_ILS_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_FO_ILS_OFF, null);
                                                this.fmaFO_3_flag = false;

                                            }
                                        }
                                    }
                                    break;
                                // The FO HORIZON pair consumes fmaFO_4_flag.
                                case EVENT_FMA_FO_HORIZON_ON:
                                case EVENT_FMA_FO_HORIZON_OFF:
                                    if (this.fmaFO_4_flag)
                                    {
                                        if (fmaFO_4_current == 100)
                                        {
                                            if (evtName == EVENT_FMA_FO_HORIZON_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_FO_HORIZON_ON, null);
                                                this.fmaFO_4_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_FMA_FO_HORIZON_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_FO_HORIZON_OFF, null);
                                                this.fmaFO_4_flag = false;

                                            }
                                        }
                                    }
                                    break;
                                // The FO HEADING pair consumes fmaFO_5_flag.
                                case EVENT_FMA_FO_HEADING_ON:
                                case EVENT_FMA_FO_HEADING_OFF:
                                    if (this.fmaFO_5_flag)
                                    {
                                        if (fmaFO_5_current == 100)
                                        {
                                            if (evtName == EVENT_FMA_FO_HEADING_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_FO_HEADING_ON, null);
                                                this.fmaFO_5_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_FMA_FO_HEADING_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_FO_HEADING_OFF, null);
                                                this.fmaFO_5_flag = false;

                                            }
                                        }
                                    }
                                    break;
                                // FO no-autoland pair.
                                case EVENT_FMA_FO_NOAUTOLAND_ON:
                                case EVENT_FMA_FO_NOAUTOLAND_OFF:
                                    if (this.fmaFO_noautoland_flag)
                                    {
                                        if (fmaFO_noautoland_current == 100)
                                        {
                                            if (evtName == EVENT_FMA_FO_NOAUTOLAND_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_FO_NOAUTOLAND_ON, null);
                                                this.fmaFO_noautoland_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_FMA_FO_NOAUTOLAND_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_FO_NOAUTOLAND_OFF, null);
                                                this.fmaFO_noautoland_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // The FO EMPTY pair consumes fmaFO_empty_flag, which is filled
                                // from FMA_FO_6.
                                case EVENT_FMA_FO_EMPTY_ON:
                                case EVENT_FMA_FO_EMPTY_OFF:
                                    if (this.fmaFO_empty_flag)
                                    {
                                        if (fmaFO_empty_current == 100)
                                        {
                                            if (evtName == EVENT_FMA_FO_EMPTY_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_FO_EMPTY_ON, null);
                                                this.fmaFO_empty_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_FMA_FO_EMPTY_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_FO_EMPTY_OFF, null);
                                                this.fmaFO_empty_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // The FO APTRIM pair consumes fmaFO_8_flag.
                                case EVENT_FMA_FO_APTRIM_ON:
                                case EVENT_FMA_FO_APTRIM_OFF:
                                    if (this.fmaFO_8_flag)
                                    {
                                        if (fmaFO_8_current == 100)
                                        {
                                            if (evtName == EVENT_FMA_FO_APTRIM_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_FO_APTRIM_ON, null);
                                                this.fmaFO_8_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_FMA_FO_APTRIM_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_FO_APTRIM_OFF, null);
                                                this.fmaFO_8_flag = false;

                                            }
                                        }
                                    }
                                    break;
                                // The FO MONITOR pair consumes fmaFO_9_flag.
                                case EVENT_FMA_FO_MONITOR_ON:
                                case EVENT_FMA_FO_MONITOR_OFF:
                                    if (this.fmaFO_9_flag)
                                    {
                                        if (fmaFO_9_current == 100)
                                        {
                                            if (evtName == EVENT_FMA_FO_MONITOR_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_FO_MONITOR_ON, null);
                                                this.fmaFO_9_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_FMA_FO_MONITOR_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_FO_MONITOR_OFF, null);
                                                this.fmaFO_9_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // FO flight director pair.
                                case EVENT_FMA_FO_FD_ON:
                                case EVENT_FMA_FO_FD_OFF:
                                    if (this.fmaFO_fd_flag)
                                    {
                                        if (fmaFO_fd_current == 100)
                                        {
                                            if (evtName == EVENT_FMA_FO_FD_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_FO_FD_ON, null);
                                                this.fmaFO_fd_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_FMA_FO_FD_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_FO_FD_OFF, null);
                                                this.fmaFO_fd_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // FO AP1 pair, on at exactly 100.
                                case EVENT_FMA_FO_AP1_ON:
                                case EVENT_FMA_FO_AP1_OFF:
                                    if (this.fmaFO_ap1_flag)
                                    {
                                        if (fmaFO_ap1_current == 100)
                                        {
                                            if (evtName == EVENT_FMA_FO_AP1_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_FO_AP1_ON, null);
                                                this.fmaFO_ap1_flag = false;

                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_FMA_FO_AP1_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_FO_AP1_OFF, null);
                                                this.fmaFO_ap1_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // FO AP2 uses the 200 threshold, like the captain AP2.
                                case EVENT_FMA_FO_AP2_ON:
                                case EVENT_FMA_FO_AP2_OFF:
                                    if (this.fmaFO_ap2_flag)
                                    {
                                        if (fmaFO_ap2_current == 200)
                                        {
                                            if (evtName == EVENT_FMA_FO_AP2_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_FO_AP2_ON, null);
                                                this.fmaFO_ap2_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_FMA_FO_AP2_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMA_FO_AP2_OFF, null);
                                                this.fmaFO_ap2_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // The left reverse unlock lamp is on when the rounded lever value
                                // is above 0.01. A value of 0.01 is OFF and 0.02 is ON.
                                case EVENT_ENGINE_REVUNLOCK_LEFT_ON:
                                case EVENT_ENGINE_REVUNLOCK_LEFT_OFF:
                                    if (this.tqLeverUnlockL_flag)
                                    {
                                        if (tqLeverL_current > 0.01)
                                        {
                                            if (evtName == EVENT_ENGINE_REVUNLOCK_LEFT_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_ENGINE_REVUNLOCK_LEFT_ON, null);
                                                this.tqLeverUnlockL_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_ENGINE_REVUNLOCK_LEFT_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_ENGINE_REVUNLOCK_LEFT_OFF, null);
                                                this.tqLeverUnlockL_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // The left reverse thrust lamp has a higher threshold: above 0.02
                                // is ON, so 0.02 is OFF and 0.03 is ON. At 0.02 the unlock lamp is
                                // lit while the reverse thrust lamp is not.
                                case EVENT_ENGINE_REVTHRUST_LEFT_ON:
                                case EVENT_ENGINE_REVTHRUST_LEFT_OFF:
                                    if (this.tqLeverReverseL_flag)
                                    {
                                        if (tqLeverL_current > 0.02)
                                        {
                                            if (evtName == EVENT_ENGINE_REVTHRUST_LEFT_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_ENGINE_REVTHRUST_LEFT_ON, null);
                                                this.tqLeverReverseL_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_ENGINE_REVTHRUST_LEFT_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_ENGINE_REVTHRUST_LEFT_OFF, null);
                                                this.tqLeverReverseL_flag = false;
                                            }
                                        }

                                    }
                                    break;
                                // The right reverse unlock lamp uses the 0.01 threshold on the
                                // right lever.
                                case EVENT_ENGINE_REVUNLOCK_RIGHT_ON:
                                case EVENT_ENGINE_REVUNLOCK_RIGHT_OFF:
                                    if (this.tqLeverUnlockR_flag)
                                    {
                                        if (tqLeverR_current > 0.01)
                                        {
                                            if (evtName == EVENT_ENGINE_REVUNLOCK_RIGHT_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_ENGINE_REVUNLOCK_RIGHT_ON, null);
                                                this.tqLeverUnlockR_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_ENGINE_REVUNLOCK_RIGHT_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_ENGINE_REVUNLOCK_RIGHT_OFF, null);
                                                this.tqLeverUnlockR_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // The right reverse thrust lamp uses the 0.02 threshold on the
                                // right lever.
                                case EVENT_ENGINE_REVTHRUST_RIGHT_ON:
                                case EVENT_ENGINE_REVTHRUST_RIGHT_OFF:
                                    if (this.tqLeverReverseR_flag)
                                    {
                                        if (tqLeverR_current > 0.02)
                                        {
                                            if (evtName == EVENT_ENGINE_REVTHRUST_RIGHT_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_ENGINE_REVTHRUST_RIGHT_ON, null);
                                                this.tqLeverReverseR_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_ENGINE_REVTHRUST_RIGHT_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_ENGINE_REVTHRUST_RIGHT_OFF, null);
                                                this.tqLeverReverseR_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // Runs when either the notch flag or the left flap position flag
                                // is set. ON when flaps_position is 1 or the left flap reading is
                                // below 11168; otherwise OFF. Sending clears both flags, so a
                                // later ENGINE_LAND visit in the same pass finds
                                // flapsPositionL_flag already cleared.
                                case EVENT_ENGINE_TO_ON:
                                case EVENT_ENGINE_TO_OFF:
                                    if ((this.flapsNotches_flag) || (this.flapsPositionL_flag))
                                    {
                                        // Example: flaps_position 11 with a left flap reading of
                                        // 12000 fails both tests and sends ENGINE_TO_OFF; a
                                        // reading of 11167 alone is enough for ON.
                                        if ((this.flaps_position == 1) || (flapsPositionL_current < 11168))
                                        {
                                            if (evtName == EVENT_ENGINE_TO_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_ENGINE_TO_ON, null);
                                                this.flapsPositionL_flag = false;
                                                this.flapsNotches_flag = false;
                                            }
                                        }
                                        else
                                        {

                                            if (evtName == EVENT_ENGINE_TO_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_ENGINE_TO_OFF, null);
                                                this.flapsPositionL_flag = false;
                                                this.flapsNotches_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // The LAND pair looks only at the left flap flag, not at the notch
                                // flag.
                                case EVENT_ENGINE_LAND_ON:
                                case EVENT_ENGINE_LAND_OFF:
                                    if (this.flapsPositionL_flag)
                                    {
                                        // At 11168 and above it sends LAND_ON; below, LAND_OFF. A
                                        // reading of 11168 therefore gives LAND_ON here and fails
                                        // the TO pair's flap-position test.
                                        if (this.flapsPositionL_current >= 11168)
                                        {
                                            if (evtName == EVENT_ENGINE_LAND_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_ENGINE_LAND_ON, null);
                                                this.flapsPositionL_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_ENGINE_LAND_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_ENGINE_LAND_OFF, null);
                                                this.flapsPositionL_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // Agent 1 low pair, 100-means-on rule.
                                case EVENT_FIRE_AGENT1_LOW_ON:
                                case EVENT_FIRE_AGENT1_LOW_OFF:
                                    if (this.agent1_low_flag)
                                    {
                                        if (agent1_low_current == 100)
                                        {
                                            if (evtName == EVENT_FIRE_AGENT1_LOW_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FIRE_AGENT1_LOW_ON, null);
                                                this.agent1_low_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_FIRE_AGENT1_LOW_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FIRE_AGENT1_LOW_OFF, null);
                                                this.agent1_low_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // Agent 2 low pair.
                                case EVENT_FIRE_AGENT2_LOW_ON:
                                case EVENT_FIRE_AGENT2_LOW_OFF:
                                    if (this.agent2_low_flag)
                                    {
                                        if (agent2_low_current == 100)
                                        {
                                            if (evtName == EVENT_FIRE_AGENT2_LOW_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FIRE_AGENT2_LOW_ON, null);
                                                this.agent2_low_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_FIRE_AGENT2_LOW_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FIRE_AGENT2_LOW_OFF, null);
                                                this.agent2_low_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // Agent 1 discharge pair.
                                case EVENT_FIRE_AGENT1_ON:
                                case EVENT_FIRE_AGENT1_OFF:
                                    if (this.fire_agent1_flag)
                                    {
                                        if (fire_agent1_current == 100)
                                        {
                                            if (evtName == EVENT_FIRE_AGENT1_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FIRE_AGENT1_ON, null);
                                                this.fire_agent1_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_FIRE_AGENT1_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FIRE_AGENT1_OFF, null);
                                                this.fire_agent1_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // Agent 2 discharge pair.
                                case EVENT_FIRE_AGENT2_ON:
                                case EVENT_FIRE_AGENT2_OFF:
                                    if (this.fire_agent2_flag)
                                    {
                                        if (fire_agent2_current == 100)
                                        {
                                            if (evtName == EVENT_FIRE_AGENT2_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FIRE_AGENT2_ON, null);
                                                this.fire_agent2_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_FIRE_AGENT2_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FIRE_AGENT2_OFF, null);
                                                this.fire_agent2_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // Captain altimeter LED pair.
                                case EVENT_ALT_LED_CS_ON:
                                case EVENT_ALT_LED_CS_OFF:
                                    if (this.altLED_cs_flag)
                                    {
                                        if (altLED_cs_current == 100)
                                        {
                                            if (evtName == EVENT_ALT_LED_CS_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_ALT_LED_CS_ON, null);
                                                this.altLED_cs_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_ALT_LED_CS_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_ALT_LED_CS_OFF, null);
                                                this.altLED_cs_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // FO altimeter LED pair.
                                case EVENT_ALT_LED_FO_ON:
                                case EVENT_ALT_LED_FO_OFF:
                                    if (this.altLED_fo_flag)
                                    {
                                        if (altLED_fo_current == 100)
                                        {
                                            if (evtName == EVENT_ALT_LED_FO_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_ALT_LED_FO_ON, null);
                                                this.altLED_fo_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_ALT_LED_FO_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_ALT_LED_FO_OFF, null);
                                                this.altLED_fo_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // The EFIS cases each handle a single name rather than a pair. The
                                // pushbutton and event fields are not written in this method; they
                                // are only read here. When the button reads 1 and the event field
                                // is true, the ON event is sent.
                                case EVENT_EFIS_CS_NAID_ON:
                                    if ((efis_cs_naid_pushbutton == 1) && (efis_cs_naid_event == true))
                                    {
                                        // Inside this case the name always equals the case label,
                                        // so this test always passes and the event is sent
                                        // whenever the outer condition holds.
                                        if (evtName == EVENT_EFIS_CS_NAID_ON)
                                        {
                                            this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EFIS_CS_NAID_ON, null);
                                        }
                                        // Clearing the event field stops a repeat on later passes
                                        // and also stops the OFF case from acting on the same
                                        // event.
                                        this.efis_cs_naid_event = false;
                                    }
                                    break;
                                // OFF fires only when the button reads exactly 0. Any value other
                                // than 0 or 1 sends neither event and leaves the event field set.
                                case EVENT_EFIS_CS_NAID_OFF:
                                    if ((efis_cs_naid_pushbutton == 0) && (efis_cs_naid_event == true))
                                    {
                                        if (evtName == EVENT_EFIS_CS_NAID_OFF)
                                        {
                                            this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EFIS_CS_NAID_OFF, null);
                                        }
                                        this.efis_cs_naid_event = false;
                                    }
                                    break;
                                // Captain ARPT button, same single-name scheme as NAID.
                                case EVENT_EFIS_CS_ARPT_ON:
                                    if ((efis_cs_arpt_pushbutton == 1) && (efis_cs_arpt_event == true))
                                    {
                                        if (evtName == EVENT_EFIS_CS_ARPT_ON)
                                        {
                                            this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EFIS_CS_ARPT_ON, null);
                                        }
                                        this.efis_cs_arpt_event = false;
                                    }
                                    break;
                                // Captain ARPT OFF case, sent when the button reads 0.
                                case EVENT_EFIS_CS_ARPT_OFF:
                                    if ((efis_cs_arpt_pushbutton == 0) && (efis_cs_arpt_event == true))
                                    {
                                        if (evtName == EVENT_EFIS_CS_ARPT_OFF)
                                        {
                                            this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EFIS_CS_ARPT_OFF, null);
                                        }
                                        this.efis_cs_arpt_event = false;
                                    }
                                    break;
                                // Captain DATA button ON case.
                                case EVENT_EFIS_CS_DATA_ON:
                                    if ((efis_cs_data_pushbutton == 1) && (efis_cs_data_event == true))
                                    {
                                        if (evtName == EVENT_EFIS_CS_DATA_ON)
                                        {
                                            this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EFIS_CS_DATA_ON, null);
                                        }
                                        this.efis_cs_data_event = false;
                                    }
                                    break;
                                // Captain DATA OFF case.
                                case EVENT_EFIS_CS_DATA_OFF:
                                    if ((efis_cs_data_pushbutton == 0) && (efis_cs_data_event == true))
                                    {
                                        if (evtName == EVENT_EFIS_CS_DATA_OFF)
                                        {
                                            this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EFIS_CS_DATA_OFF, null);
                                        }
                                        this.efis_cs_data_event = false;
                                    }
                                    break;
                                // Captain WPT button ON case.
                                case EVENT_EFIS_CS_WPT_ON:
                                    if ((efis_cs_wpt_pushbutton == 1) && (efis_cs_wpt_event == true))
                                    {
                                        if (evtName == EVENT_EFIS_CS_WPT_ON)
                                        {
                                            this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EFIS_CS_WPT_ON, null);
                                        }
                                        this.efis_cs_wpt_event = false;
                                    }
                                    break;
                                // Captain WPT OFF case.
                                case EVENT_EFIS_CS_WPT_OFF:
                                    if ((efis_cs_wpt_pushbutton == 0) && (efis_cs_wpt_event == true))
                                    {
                                        if (evtName == EVENT_EFIS_CS_WPT_OFF)
                                        {
                                            this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EFIS_CS_WPT_OFF, null);
                                        }
                                        this.efis_cs_wpt_event = false;
                                    }
                                    break;
                                // FO NAID ON case, using the efis_fo_naid fields independently of
                                // the captain side.
                                case EVENT_EFIS_FO_NAID_ON:
                                    if ((efis_fo_naid_pushbutton == 1) && (efis_fo_naid_event == true))
                                    {
                                        if (evtName == EVENT_EFIS_FO_NAID_ON)
                                        {
                                            this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EFIS_FO_NAID_ON, null);
                                        }
                                        this.efis_fo_naid_event = false;
                                    }
                                    break;
                                // FO NAID OFF case.
                                case EVENT_EFIS_FO_NAID_OFF:
                                    if ((efis_fo_naid_pushbutton == 0) && (efis_fo_naid_event == true))
                                    {
                                        if (evtName == EVENT_EFIS_FO_NAID_OFF)
                                        {
                                            this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EFIS_FO_NAID_OFF, null);
                                        }
                                        this.efis_fo_naid_event = false;
                                    }
                                    break;
                                // FO ARPT ON case.
                                case EVENT_EFIS_FO_ARPT_ON:
                                    if ((efis_fo_arpt_pushbutton == 1) && (efis_fo_arpt_event == true))
                                    {
                                        if (evtName == EVENT_EFIS_FO_ARPT_ON)
                                        {
                                            this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EFIS_FO_ARPT_ON, null);
                                        }
                                        this.efis_fo_arpt_event = false;
                                    }
                                    break;
                                // FO ARPT OFF case.
                                case EVENT_EFIS_FO_ARPT_OFF:
                                    if ((efis_fo_arpt_pushbutton == 0) && (efis_fo_arpt_event == true))
                                    {
                                        if (evtName == EVENT_EFIS_FO_ARPT_OFF)
                                        {
                                            this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EFIS_FO_ARPT_OFF, null);
                                        }
                                        this.efis_fo_arpt_event = false;
                                    }
                                    break;
                                // FO DATA ON case.
                                case EVENT_EFIS_FO_DATA_ON:
                                    if ((efis_fo_data_pushbutton == 1) && (efis_fo_data_event == true))
                                    {
                                        if (evtName == EVENT_EFIS_FO_DATA_ON)
                                        {
                                            this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EFIS_FO_DATA_ON, null);
                                        }
                                        this.efis_fo_data_event = false;
                                    }
                                    break;
                                // FO DATA OFF case.
                                case EVENT_EFIS_FO_DATA_OFF:
                                    if ((efis_fo_data_pushbutton == 0) && (efis_fo_data_event == true))
                                    {
                                        if (evtName == EVENT_EFIS_FO_DATA_OFF)
                                        {
                                            this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EFIS_FO_DATA_OFF, null);
                                        }
                                        this.efis_fo_data_event = false;
                                    }
                                    break;
                                // FO WPT ON case.
                                case EVENT_EFIS_FO_WPT_ON:
                                    if ((efis_fo_wpt_pushbutton == 1) && (efis_fo_wpt_event == true))
                                    {
                                        if (evtName == EVENT_EFIS_FO_WPT_ON)
                                        {
                                            this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EFIS_FO_WPT_ON, null);
                                        }
                                        this.efis_fo_wpt_event = false;
                                    }
                                    break;
                                // FO WPT OFF case, the last of the EFIS single-name cases.
                                case EVENT_EFIS_FO_WPT_OFF:
                                    if ((efis_fo_wpt_pushbutton == 0) && (efis_fo_wpt_event == true))
                                    {
                                        if (evtName == EVENT_EFIS_FO_WPT_OFF)
                                        {
                                            this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EFIS_FO_WPT_OFF, null);
                                        }
                                        this.efis_fo_wpt_event = false;
                                    }
                                    break;
                                // EAOP ELEC master LED pair. The master LEDs are not inverted: 100
                                // sends LED_ON.
                                case EVENT_EAOP_ELEC_LED_ON:
                                case EVENT_EAOP_ELEC_LED_OFF:
                                    if (this.eaop_elec_flag)
                                    {
                                        if (eaop_elec_current == 100)
                                        {
                                            if (evtName == EVENT_EAOP_ELEC_LED_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_ELEC_LED_ON, null);
                                                this.eaop_elec_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_EAOP_ELEC_LED_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_ELEC_LED_OFF, null);
                                                this.eaop_elec_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // EAOP ICE master LED pair.
                                case EVENT_EAOP_ICE_LED_ON:
                                case EVENT_EAOP_ICE_LED_OFF:
                                    if (this.eaop_ice_flag)
                                    {
                                        if (eaop_ice_current == 100)
                                        {
                                            if (evtName == EVENT_EAOP_ICE_LED_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_ICE_LED_ON, null);
                                                this.eaop_ice_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_EAOP_ICE_LED_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_ICE_LED_OFF, null);
                                                this.eaop_ice_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // EAOP ENG master LED pair.
                                case EVENT_EAOP_ENG_LED_ON:
                                case EVENT_EAOP_ENG_LED_OFF:
                                    if (this.eaop_eng_flag)
                                    {
                                        if (eaop_eng_current == 100)
                                        {
                                            if (evtName == EVENT_EAOP_ENG_LED_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_ENG_LED_ON, null);
                                                this.eaop_eng_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_EAOP_ENG_LED_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_ENG_LED_OFF, null);
                                                this.eaop_eng_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // EAOP CTRL master LED pair.
                                case EVENT_EAOP_CTRL_LED_ON:
                                case EVENT_EAOP_CTRL_LED_OFF:
                                    if (this.eaop_ctrl_flag)
                                    {
                                        if (eaop_ctrl_current == 100)
                                        {
                                            if (evtName == EVENT_EAOP_CTRL_LED_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_CTRL_LED_ON, null);
                                                this.eaop_ctrl_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_EAOP_CTRL_LED_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_CTRL_LED_OFF, null);
                                                this.eaop_ctrl_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // EAOP MISC master LED pair.
                                case EVENT_EAOP_MISC_LED_ON:
                                case EVENT_EAOP_MISC_LED_OFF:
                                    if (this.eaop_misc_flag)
                                    {
                                        if (eaop_misc_current == 100)
                                        {
                                            if (evtName == EVENT_EAOP_MISC_LED_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_MISC_LED_ON, null);
                                                this.eaop_misc_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_EAOP_MISC_LED_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_MISC_LED_OFF, null);
                                                this.eaop_misc_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // EAOP HYD master LED pair.
                                case EVENT_EAOP_HYD_LED_ON:
                                case EVENT_EAOP_HYD_LED_OFF:
                                    if (this.eaop_hyd_flag)
                                    {
                                        if (eaop_hyd_current == 100)
                                        {
                                            if (evtName == EVENT_EAOP_HYD_LED_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_HYD_LED_ON, null);
                                                this.eaop_hyd_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_EAOP_HYD_LED_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_HYD_LED_OFF, null);
                                                this.eaop_hyd_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // EAOP MON master LED pair.
                                case EVENT_EAOP_MON_LED_ON:
                                case EVENT_EAOP_MON_LED_OFF:
                                    if (this.eaop_mon_flag)
                                    {
                                        if (eaop_mon_current == 100)
                                        {
                                            if (evtName == EVENT_EAOP_MON_LED_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_MON_LED_ON, null);
                                                this.eaop_mon_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_EAOP_MON_LED_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_MON_LED_OFF, null);
                                                this.eaop_mon_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // EAOP DOOR master LED pair.
                                case EVENT_EAOP_DOOR_LED_ON:
                                case EVENT_EAOP_DOOR_LED_OFF:
                                    if (this.eaop_door_flag)
                                    {
                                        if (eaop_door_current == 100)
                                        {
                                            if (evtName == EVENT_EAOP_DOOR_LED_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_DOOR_LED_ON, null);
                                                this.eaop_door_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_EAOP_DOOR_LED_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_DOOR_LED_OFF, null);
                                                this.eaop_door_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // Up-arrow LED pair.
                                case EVENT_EAOP_ARROWUP_LED_ON:
                                case EVENT_EAOP_ARROWUP_LED_OFF:
                                    if (this.eaop_arrowup_flag)
                                    {
                                        if (eaop_arrowup_current == 100)
                                        {
                                            if (evtName == EVENT_EAOP_ARROWUP_LED_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_ARROWUP_LED_ON, null);
                                                this.eaop_arrowup_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_EAOP_ARROWUP_LED_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_ARROWUP_LED_OFF, null);
                                                this.eaop_arrowup_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // Down-arrow LED pair.
                                case EVENT_EAOP_ARROWDOWN_LED_ON:
                                case EVENT_EAOP_ARROWDOWN_LED_OFF:
                                    if (this.eaop_arrowdown_flag)
                                    {
                                        if (eaop_arrowdown_current == 100)
                                        {
                                            if (evtName == EVENT_EAOP_ARROWDOWN_LED_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_ARROWDOWN_LED_ON, null);
                                                this.eaop_arrowdown_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_EAOP_ARROWDOWN_LED_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_ARROWDOWN_LED_OFF, null);
                                                this.eaop_arrowdown_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // Row A starts the inverted lamps: exactly 100 sends AHRS1_LED_OFF
                                // and any other value sends AHRS1_LED_ON. The matching rule is
                                // otherwise the same as for the other pairs.
                                case EVENT_EAOP_AHRS1_LED_ON:
                                case EVENT_EAOP_AHRS1_LED_OFF:
                                    if (this.A1_flag)
                                    {
                                        if (A1_current == 100)
                                        {
                                            if (evtName == EVENT_EAOP_AHRS1_LED_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_AHRS1_LED_OFF, null);
                                                this.A1_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_EAOP_AHRS1_LED_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_AHRS1_LED_ON, null);
                                                this.A1_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // The elevator LED pair is inverted and consumes A2_flag.
                                case EVENT_EAOP_ELEVATOR_LED_ON:
                                case EVENT_EAOP_ELEVATOR_LED_OFF:
                                    if (this.A2_flag)
                                    {
                                        if (A2_current == 100)
                                        {
                                            if (evtName == EVENT_EAOP_ELEVATOR_LED_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_ELEVATOR_LED_OFF, null);
                                                this.A2_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_EAOP_ELEVATOR_LED_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_ELEVATOR_LED_ON, null);
                                                this.A2_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // The A3 LED pair is inverted.
                                case EVENT_EAOP_A3_LED_ON:
                                case EVENT_EAOP_A3_LED_OFF:
                                    if (this.A3_flag)
                                    {
                                        if (A3_current == 100)
                                        {
                                            if (evtName == EVENT_EAOP_A3_LED_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_A3_LED_OFF, null);
                                                this.A3_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_EAOP_A3_LED_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_A3_LED_ON, null);
                                                this.A3_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // The left engine anti-ice LED pair is inverted and consumes
                                // A4_flag.
                                case EVENT_EAOP_L_ENG_ANTIICE_LED_ON:
                                case EVENT_EAOP_L_ENG_ANTIICE_LED_OFF:
                                    if (this.A4_flag)
                                    {
                                        if (A4_current == 100)
                                        {
                                            if (evtName == EVENT_EAOP_L_ENG_ANTIICE_LED_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_L_ENG_ANTIICE_LED_OFF, null);
                                                this.A4_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_EAOP_L_ENG_ANTIICE_LED_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_L_ENG_ANTIICE_LED_ON, null);
                                                this.A4_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // The left fuel heat LED pair is inverted and consumes A5_flag.
                                case EVENT_EAOP_L_FUEL_HEAT_LED_ON:
                                case EVENT_EAOP_L_FUEL_HEAT_LED_OFF:
                                    if (this.A5_flag)
                                    {
                                        if (A5_current == 100)
                                        {
                                            if (evtName == EVENT_EAOP_L_FUEL_HEAT_LED_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_L_FUEL_HEAT_LED_OFF, null);
                                                this.A5_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_EAOP_L_FUEL_HEAT_LED_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_L_FUEL_HEAT_LED_ON, null);
                                                this.A5_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // The cargo fire LED pair is inverted, so a cargo fire reading of
                                // 100 turns the LED off.
                                case EVENT_EAOP_CARGO_FIRE_LED_ON:
                                case EVENT_EAOP_CARGO_FIRE_LED_OFF:
                                    if (this.A6_flag)
                                    {
                                        if (A6_current == 100)
                                        {
                                            if (evtName == EVENT_EAOP_CARGO_FIRE_LED_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_CARGO_FIRE_LED_OFF, null);
                                                this.A6_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_EAOP_CARGO_FIRE_LED_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_CARGO_FIRE_LED_ON, null);
                                                this.A6_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // The AC emergency bus LED pair is inverted and consumes A7_flag.
                                case EVENT_EAOP_AC_EMERBUS_LED_ON:
                                case EVENT_EAOP_AC_EMERBUS_LED_OFF:
                                    if (this.A7_flag)
                                    {
                                        if (A7_current == 100)
                                        {
                                            if (evtName == EVENT_EAOP_AC_EMERBUS_LED_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_AC_EMERBUS_LED_OFF, null);
                                                this.A7_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_EAOP_AC_EMERBUS_LED_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_AC_EMERBUS_LED_ON, null);
                                                this.A7_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // Row B, inverted: the AHRS2 LED pair consumes B1_flag.
                                case EVENT_EAOP_AHRS2_LED_ON:
                                case EVENT_EAOP_AHRS2_LED_OFF:
                                    if (this.B1_flag)
                                    {
                                        if (B1_current == 100)
                                        {
                                            if (evtName == EVENT_EAOP_AHRS2_LED_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_AHRS2_LED_OFF, null);
                                                this.B1_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_EAOP_AHRS2_LED_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_AHRS2_LED_ON, null);
                                                this.B1_flag = false;
                                            }
                                        }

                                    }
                                    break;
                                // The B2 LED pair is inverted.
                                case EVENT_EAOP_B2_LED_ON:
                                case EVENT_EAOP_B2_LED_OFF:
                                    if (this.B2_flag)
                                    {
                                        if (B2_current == 100)
                                        {
                                            if (evtName == EVENT_EAOP_B2_LED_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_B2_LED_OFF, null);
                                                this.B2_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_EAOP_B2_LED_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_B2_LED_ON, null);
                                                this.B2_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // The APU starter LED pair is inverted and consumes B3_flag.
                                case EVENT_EAOP_APU_STARTER_LED_ON:
                                case EVENT_EAOP_APU_STARTER_LED_OFF:
                                    if (this.B3_flag)
                                    {
                                        if (B3_current == 100)
                                        {
                                            if (evtName == EVENT_EAOP_APU_STARTER_LED_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_APU_STARTER_LED_OFF, null);
                                                this.B3_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_EAOP_APU_STARTER_LED_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_APU_STARTER_LED_ON, null);
                                                this.B3_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // The wing anti-ice LED pair is inverted and consumes B4_flag.
                                case EVENT_EAOP_WING_ANTIICE_LED_ON:
                                case EVENT_EAOP_WING_ANTIICE_LED_OFF:
                                    if (this.B4_flag)
                                    {
                                        if (B4_current == 100)
                                        {
                                            if (evtName == EVENT_EAOP_WING_ANTIICE_LED_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_WING_ANTIICE_LED_OFF, null);
                                                this.B4_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_EAOP_WING_ANTIICE_LED_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_WING_ANTIICE_LED_ON, null);
                                                this.B4_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // The tail de-ice LED pair is inverted and consumes B5_flag.
                                case EVENT_EAOP_TAIL_DEICE_LED_ON:
                                case EVENT_EAOP_TAIL_DEICE_LED_OFF:
                                    if (this.B5_flag)
                                    {
                                        if (B5_current == 100)
                                        {
                                            if (evtName == EVENT_EAOP_TAIL_DEICE_LED_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_TAIL_DEICE_LED_OFF, null);
                                                this.B5_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_EAOP_TAIL_DEICE_LED_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_TAIL_DEICE_LED_ON, null);
                                                this.B5_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // The tail compartment LED pair is inverted and consumes B6_flag.
                                case EVENT_EAOP_TAIL_COMPT_LED_ON:
                                case EVENT_EAOP_TAIL_COMPT_LED_OFF:
                                    if (this.B6_flag)
                                    {
                                        if (B6_current == 100)
                                        {
                                            if (evtName == EVENT_EAOP_TAIL_COMPT_LED_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_TAIL_COMPT_LED_OFF, null);
                                                this.B6_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_EAOP_TAIL_COMPT_LED_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_TAIL_COMPT_LED_ON, null);
                                                this.B6_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // The APU fire LED pair is inverted and consumes B7_flag.
                                case EVENT_EAOP_APUFIRE_LED_ON:
                                case EVENT_EAOP_APUFIRE_LED_OFF:
                                    if (this.B7_flag)
                                    {
                                        if (B7_current == 100)
                                        {
                                            if (evtName == EVENT_EAOP_APUFIRE_LED_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_APUFIRE_LED_OFF, null);
                                                this.B7_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_EAOP_APUFIRE_LED_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_APUFIRE_LED_ON, null);
                                                this.B7_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // Row C, inverted: the AHRS3 LED pair consumes C1_flag.
                                case EVENT_EAOP_AHRS3_LED_ON:
                                case EVENT_EAOP_AHRS3_LED_OFF:
                                    if (this.C1_flag)
                                    {
                                        if (C1_current == 100)
                                        {
                                            if (evtName == EVENT_EAOP_AHRS3_LED_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_AHRS3_LED_OFF, null);
                                                this.C1_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_EAOP_AHRS3_LED_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_AHRS3_LED_ON, null);
                                                this.C1_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // The rudder travel LED pair is inverted and consumes C2_flag.
                                case EVENT_EAOP_RUDDER_TRAVEL_LED_ON:
                                case EVENT_EAOP_RUDDER_TRAVEL_LED_OFF:
                                    if (this.C2_flag)
                                    {
                                        if (C2_current == 100)
                                        {
                                            if (evtName == EVENT_EAOP_RUDDER_TRAVEL_LED_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_RUDDER_TRAVEL_LED_OFF, null);
                                                this.C2_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_EAOP_RUDDER_TRAVEL_LED_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_RUDDER_TRAVEL_LED_ON, null);
                                                this.C2_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // The cabin oxygen LED pair is inverted and consumes C3_flag.
                                case EVENT_EAOP_CABIN_OXYGEN_LED_ON:
                                case EVENT_EAOP_CABIN_OXYGEN_LED_OFF:
                                    if (this.C3_flag)
                                    {
                                        if (C3_current == 100)
                                        {
                                            if (evtName == EVENT_EAOP_CABIN_OXYGEN_LED_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_CABIN_OXYGEN_LED_OFF, null);
                                                this.C3_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_EAOP_CABIN_OXYGEN_LED_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_CABIN_OXYGEN_LED_ON, null);
                                                this.C3_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // The right engine anti-ice LED pair is inverted and consumes
                                // C4_flag.
                                case EVENT_EAOP_R_ENG_ANTIICE_LED_ON:
                                case EVENT_EAOP_R_ENG_ANTIICE_LED_OFF:
                                    if (this.C4_flag)
                                    {
                                        if (C4_current == 100)
                                        {
                                            if (evtName == EVENT_EAOP_R_ENG_ANTIICE_LED_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_R_ENG_ANTIICE_LED_OFF, null);
                                                this.C4_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_EAOP_R_ENG_ANTIICE_LED_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_R_ENG_ANTIICE_LED_ON, null);
                                                this.C4_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // The right fuel heat LED pair is inverted and consumes C5_flag.
                                case EVENT_EAOP_R_FUEL_HEAT_LED_ON:
                                case EVENT_EAOP_R_FUEL_HEAT_LED_OFF:
                                    if (this.C5_flag)
                                    {
                                        if (C5_current == 100)
                                        {
                                            if (evtName == EVENT_EAOP_R_FUEL_HEAT_LED_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_R_FUEL_HEAT_LED_OFF, null);
                                                this.C5_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_EAOP_R_FUEL_HEAT_LED_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_R_FUEL_HEAT_LED_ON, null);
                                                this.C5_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // The cabin altitude LED pair is inverted and consumes C6_flag.
                                case EVENT_EAOP_CABIN_ALT_LED_ON:
                                case EVENT_EAOP_CABIN_ALT_LED_OFF:
                                    if (this.C6_flag)
                                    {
                                        if (C6_current == 100)
                                        {
                                            if (evtName == EVENT_EAOP_CABIN_ALT_LED_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_CABIN_ALT_LED_OFF, null);
                                                this.C6_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_EAOP_CABIN_ALT_LED_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_CABIN_ALT_LED_ON, null);
                                                this.C6_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // The DC emergency bus LED pair is inverted and consumes C7_flag,
                                // closing the EAOP rows.
                                case EVENT_EAOP_DC_EMERBUS_LED_ON:
                                case EVENT_EAOP_DC_EMERBUS_LED_OFF:
                                    if (this.C7_flag)
                                    {
                                        if (C7_current == 100)
                                        {
                                            if (evtName == EVENT_EAOP_DC_EMERBUS_LED_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_DC_EMERBUS_LED_OFF, null);
                                                this.C7_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_EAOP_DC_EMERBUS_LED_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EAOP_DC_EMERBUS_LED_ON, null);
                                                this.C7_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // APU power available lamp pair, back to the normal 100-means-on
                                // rule.
                                case EVENT_APU_PWR_AVAIL_ON:
                                case EVENT_APU_PWR_AVAIL_OFF:
                                    if (this.apu_pwr_avail_flag)
                                    {
                                        if (apu_pwr_avail_current == 100)
                                        {
                                            if (evtName == EVENT_APU_PWR_AVAIL_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_APU_PWR_AVAIL_ON, null);
                                                this.apu_pwr_avail_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_APU_PWR_AVAIL_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_APU_PWR_AVAIL_OFF, null);
                                                this.apu_pwr_avail_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // Emergency power in use lamp pair.
                                case EVENT_EMER_PWR_INUSE_ON:
                                case EVENT_EMER_PWR_INUSE_OFF:
                                    if (this.emer_pwr_inuse_flag)
                                    {
                                        if (emer_pwr_inuse_current == 100)
                                        {
                                            if (evtName == EVENT_EMER_PWR_INUSE_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EMER_PWR_INUSE_ON, null);
                                                this.emer_pwr_inuse_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_EMER_PWR_INUSE_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_EMER_PWR_INUSE_OFF, null);
                                                this.emer_pwr_inuse_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // The left APU bus lamp pair. It reacts to the same reading as
                                // coldDarkLeft but only drives this lamp; the display refresh was
                                // handled in the detection stage.
                                case EVENT_OVHD_APU_L_BUS_ON:
                                case EVENT_OVHD_APU_L_BUS_OFF:
                                    if (this.apuLbus_flag)
                                    {
                                        if (apuLbus_current == 100)
                                        {
                                            if (evtName == EVENT_OVHD_APU_L_BUS_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_OVHD_APU_L_BUS_ON, null);
                                                this.apuLbus_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_OVHD_APU_L_BUS_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_OVHD_APU_L_BUS_OFF, null);
                                                this.apuLbus_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // The right APU bus lamp pair, separate from the coldDarkRight
                                // effect.
                                case EVENT_OVHD_APU_R_BUS_ON:
                                case EVENT_OVHD_APU_R_BUS_OFF:
                                    if (this.apuRbus_flag)
                                    {
                                        if (apuRbus_current == 100)
                                        {
                                            if (evtName == EVENT_OVHD_APU_R_BUS_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_OVHD_APU_R_BUS_ON, null);
                                                this.apuRbus_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_OVHD_APU_R_BUS_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_OVHD_APU_R_BUS_OFF, null);
                                                this.apuRbus_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // External power left bus lamp pair.
                                case EVENT_OVHD_EXT_PWR_L_BUS_ON:
                                case EVENT_OVHD_EXT_PWR_L_BUS_OFF:
                                    if (this.extpwrLbus_flag)
                                    {
                                        if (extpwrLbus_current == 100)
                                        {
                                            if (evtName == EVENT_OVHD_EXT_PWR_L_BUS_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_OVHD_EXT_PWR_L_BUS_ON, null);
                                                this.extpwrLbus_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_OVHD_EXT_PWR_L_BUS_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_OVHD_EXT_PWR_L_BUS_OFF, null);
                                                this.extpwrLbus_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // External power right bus lamp pair.
                                case EVENT_OVHD_EXT_PWR_R_BUS_ON:
                                case EVENT_OVHD_EXT_PWR_R_BUS_OFF:
                                    if (this.extpwrRbus_flag)
                                    {
                                        if (extpwrRbus_current == 100)
                                        {
                                            if (evtName == EVENT_OVHD_EXT_PWR_R_BUS_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_OVHD_EXT_PWR_R_BUS_ON, null);
                                                this.extpwrRbus_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_OVHD_EXT_PWR_R_BUS_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_OVHD_EXT_PWR_R_BUS_OFF, null);
                                                this.extpwrRbus_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // External power available lamp pair.
                                case EVENT_OVHD_EXT_PWR_AVAIL_ON:
                                case EVENT_OVHD_EXT_PWR_AVAIL_OFF:
                                    if (this.extPwrAvailable_flag)
                                    {
                                        if (extPwrAvailable_current == 100)
                                        {
                                            if (evtName == EVENT_OVHD_EXT_PWR_AVAIL_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_OVHD_EXT_PWR_AVAIL_ON, null);
                                                this.extPwrAvailable_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_OVHD_EXT_PWR_AVAIL_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_OVHD_EXT_PWR_AVAIL_OFF, null);
                                                this.extPwrAvailable_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // Attendant call lamp pair.
                                case EVENT_OVHD_ATTCALL_ON:
                                case EVENT_OVHD_ATTCALL_OFF:
                                    if (this.attcall_reset_flag)
                                    {
                                        if (attcall_reset_current == 100)
                                        {
                                            if (evtName == EVENT_OVHD_ATTCALL_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_OVHD_ATTCALL_ON, null);
                                                this.attcall_reset_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_OVHD_ATTCALL_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_OVHD_ATTCALL_OFF, null);
                                                this.attcall_reset_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // Captain MCDU EXEC lamp pair, 100-means-on rule with no power
                                // test, like all MCDU pairs.
                                case EVENT_FMS_CS_EXEC_ON:
                                case EVENT_FMS_CS_EXEC_OFF:
                                    if (this.fmsCS_exec_flag)
                                    {
                                        if (fmsCS_exec_current == 100)
                                        {
                                            if (evtName == EVENT_FMS_CS_EXEC_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMS_CS_EXEC_ON, null);
                                                this.fmsCS_exec_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_FMS_CS_EXEC_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMS_CS_EXEC_OFF, null);
                                                this.fmsCS_exec_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // Captain MCDU OFFSET lamp pair.
                                case EVENT_FMS_CS_OFFSET_ON:
                                case EVENT_FMS_CS_OFFSET_OFF:
                                    if (this.fmsCS_offset_flag)
                                    {
                                        if (fmsCS_offset_current == 100)
                                        {
                                            if (evtName == EVENT_FMS_CS_OFFSET_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMS_CS_OFFSET_ON, null);
                                                this.fmsCS_offset_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_FMS_CS_OFFSET_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMS_CS_OFFSET_OFF, null);
                                                this.fmsCS_offset_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // Captain MCDU MSG lamp pair.
                                case EVENT_FMS_CS_MSG_ON:
                                case EVENT_FMS_CS_MSG_OFF:
                                    if (this.fmsCS_msg_flag)
                                    {
                                        if (fmsCS_msg_current == 100)
                                        {
                                            if (evtName == EVENT_FMS_CS_MSG_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMS_CS_MSG_ON, null);
                                                this.fmsCS_msg_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_FMS_CS_MSG_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMS_CS_MSG_OFF, null);
                                                this.fmsCS_msg_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // Captain MCDU DISP lamp pair.
                                case EVENT_FMS_CS_DISP_ON:
                                case EVENT_FMS_CS_DISP_OFF:
                                    if (this.fmsCS_disp_flag)
                                    {
                                        if (fmsCS_disp_current == 100)
                                        {
                                            if (evtName == EVENT_FMS_CS_DISP_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMS_CS_DISP_ON, null);
                                                this.fmsCS_disp_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_FMS_CS_DISP_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMS_CS_DISP_OFF, null);
                                                this.fmsCS_disp_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // Captain MCDU FAIL lamp pair.
                                case EVENT_FMS_CS_FAIL_ON:
                                case EVENT_FMS_CS_FAIL_OFF:
                                    if (this.fmsCS_fail_flag)
                                    {
                                        if (fmsCS_fail_current == 100)
                                        {
                                            if (evtName == EVENT_FMS_CS_FAIL_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMS_CS_FAIL_ON, null);
                                                this.fmsCS_fail_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_FMS_CS_FAIL_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMS_CS_FAIL_OFF, null);
                                                this.fmsCS_fail_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // FO MCDU EXEC lamp pair.
                                case EVENT_FMS_FO_EXEC_ON:
                                case EVENT_FMS_FO_EXEC_OFF:
                                    if (this.fmsFO_exec_flag)
                                    {
                                        if (fmsFO_exec_current == 100)
                                        {
                                            if (evtName == EVENT_FMS_FO_EXEC_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMS_FO_EXEC_ON, null);
                                                this.fmsFO_exec_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_FMS_FO_EXEC_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMS_FO_EXEC_OFF, null);
                                                this.fmsFO_exec_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // FO MCDU OFFSET lamp pair.
                                case EVENT_FMS_FO_OFFSET_ON:
                                case EVENT_FMS_FO_OFFSET_OFF:
                                    if (this.fmsFO_offset_flag)
                                    {
                                        if (fmsFO_offset_current == 100)
                                        {
                                            if (evtName == EVENT_FMS_FO_OFFSET_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMS_FO_OFFSET_ON, null);
                                                this.fmsFO_offset_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_FMS_FO_OFFSET_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMS_FO_OFFSET_OFF, null);
                                                this.fmsFO_offset_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // FO MCDU MSG lamp pair.
                                case EVENT_FMS_FO_MSG_ON:
                                case EVENT_FMS_FO_MSG_OFF:
                                    if (this.fmsFO_msg_flag)
                                    {
                                        if (fmsFO_msg_current == 100)
                                        {
                                            if (evtName == EVENT_FMS_FO_MSG_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMS_FO_MSG_ON, null);
                                                this.fmsFO_msg_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_FMS_FO_MSG_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMS_FO_MSG_OFF, null);
                                                this.fmsFO_msg_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // FO MCDU DISP lamp pair.
                                case EVENT_FMS_FO_DISP_ON:
                                case EVENT_FMS_FO_DISP_OFF:
                                    if (this.fmsFO_disp_flag)
                                    {
                                        if (fmsFO_disp_current == 100)
                                        {
                                            if (evtName == EVENT_FMS_FO_DISP_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMS_FO_DISP_ON, null);
                                                this.fmsFO_disp_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_FMS_FO_DISP_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMS_FO_DISP_OFF, null);
                                                this.fmsFO_disp_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                // FO MCDU FAIL lamp pair, the last lamp pair in the switch.
                                case EVENT_FMS_FO_FAIL_ON:
                                case EVENT_FMS_FO_FAIL_OFF:
                                    if (this.fmsFO_fail_flag)
                                    {
                                        if (fmsFO_fail_current == 100)
                                        {
                                            if (evtName == EVENT_FMS_FO_FAIL_ON)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMS_FO_FAIL_ON, null);
                                                this.fmsFO_fail_flag = false;
                                            }
                                        }
                                        else
                                        {
                                            if (evtName == EVENT_FMS_FO_FAIL_OFF)
                                            {
                                                this._moduleParent.FireEvent(this, EventType.Digital, EVENT_FMS_FO_FAIL_OFF, null);
                                                this.fmsFO_fail_flag = false;
                                            }
                                        }
                                    }
                                    break;
                                
                                // coldDark_flag can be true here only after both APU buses reached
                                // 100 in this pass, or after a generator change. It is not gated
                                // by power, so an all-off generator change also triggers it.
                                case EVENT_COLD_AND_DARK:
                                    if (coldDark_flag)
                                    {
                                        // Assigns the macro name to the writable MD82_Macro
                                        // offset. The FSUIPC client sends it with a later Process
                                        // call, not immediately.
                                        MD82_Macro.Value = "MD82OVERHEAD:ENG_STRT_L_PLUS";
                                        coldDark_flag = false;
                                    }
                                    break;
                            }
                        }
                        // coldDark_flag is cleared at the end of every pass, whether or not
                        // EVENT_COLD_AND_DARK was visited. The blanking block and the macro
                        // therefore react only to bus or generator changes seen in the current
                        // pass.
                        this.coldDark_flag = false;
                    }
                    // Skipping the sleep once _working is false lets the loop exit straight away.
                    if (this._working)
                    {
                        // Sleeping 40 ms outside the lock limits the loop to at most about 25
                        // passes per second, plus the time each pass takes.
                        Thread.Sleep(40);
                    }
                }
            }
            catch (ThreadAbortException) {
            }
            catch (Exception ex) {
                // Any exception other than a thread abort is reported once and the thread then
                // ends; polling does not resume. A ThreadAbortException is swallowed by the empty
                // catch above, and the runtime raises it again at the end of that catch.
                this._moduleParent.ReportError(this, ex);
            }
        }
    }
}
