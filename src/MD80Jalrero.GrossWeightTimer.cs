/*
 * Sets an FSUIPC control offset when the timer fires, stops the timer after one run, and reports
 * zero-fuel weight plus current fuel to the parent as gross weight.
 */
using System.Windows.Forms;
using System.Timers;
using FSUIPC;
using SkalarkiIOProfiler.Framework;

namespace MD80Jalrero
{
    public partial class MD80Jalrero : IModule
    {
        public FSUIPC.Offset<int> MD82_Controls = new FSUIPC.Offset<int>("MD82Jalrero", 0x3110);

        /* Podpięty do aTimer. */
        private void aTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
			MD82_Controls.Value = 0x11071;
            aTimer.Enabled = false;

            // The sum is padded to at least five digits, e.g. 1200 + 300 gives "01500".
            _moduleParent.FireEvent(this, EventType.OutputSignalChanged, EVENT_DISPLAY_GROSS_WEIGHT, ((zfw_display_curent) + (totalFuel_current)).ToString("00000"));
        }
    }
}
