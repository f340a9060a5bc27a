/*
 * Connects a flight-simulator module to FSUIPC and runs it through the IModule lifecycle. Load
 * stores the parent, Start opens the FSUIPC connection, builds a five-second timer, resets the
 * change-tracking flags and launches a worker thread, and Unload hands off to Stop. The shared
 * AutoResetEvent is cleared in Start and set by StartFireEvents, so the worker thread is released
 * only after that call.
 */
using System;
using System.Windows.Forms;
using SkalarkiIOProfiler.Framework;
using System.Threading;
using FSUIPC;
using System.Timers;

namespace MD80Jalrero
{
    public partial class MD80Jalrero : IModule
    {
        /// <summary>
        /// Each flag starts true, and resetInternalVariables puts them back to true before every
        /// Start, so a restart begins from the same state as a fresh instance.
        /// </summary>
        private bool gear_nose_flag = true;
        private bool gear_nose_flag1 = true;
        private bool gear_left_flag = true;
        private bool gear_left_flag1 = true;
        private bool gear_right_flag = true;
        private bool gear_right_flag1 = true;
        private bool flapsNotches_flag = true;
        private bool flapsPositionL_flag = true;
        private bool flapsPositionR_flag = true;
        private bool tqLeverReverseL_flag = true;
        private bool tqLeverReverseR_flag = true;
        private bool engine1Generator_flag = true;
        private bool engine2Generator_flag = true;
        private bool tas_flag = true;
        private bool sat_flag = true;
        private bool totalFuel_flag = true;
        private bool leftTank_flag = true;
        private bool rightTank_flag = true;
        private bool centerTank_flag = true;
        private bool grossWeight_flag = true;
        private bool zfw_flag = true;
        private bool heading_flag = true;
        private bool spd_flag = true;
        private bool spd_mach_flag = true;
        private bool altitude_flag = true;
        private bool vspeed_flag = true;
        private bool A1_flag = true;
        private bool A2_flag = true;
        private bool A3_flag = true;
        private bool A4_flag = true;
        private bool A5_flag = true;
        private bool A6_flag = true;
        private bool A7_flag = true;
        private bool B1_flag = true;
        private bool B2_flag = true;
        private bool B3_flag = true;
        private bool B4_flag = true;
        private bool B5_flag = true;
        private bool B6_flag = true;
        private bool B7_flag = true;
        private bool C1_flag = true;
        private bool C2_flag = true;
        private bool C3_flag = true;
        private bool C4_flag = true;
        private bool C5_flag = true;
        private bool C6_flag = true;
        private bool C7_flag = true;
        /// <summary>
        /// Created non-signaled: one Set releases a single waiting thread, and the event then
        /// resets itself.
        /// </summary>
        private AutoResetEvent _startFireEvents = new AutoResetEvent(false);

        #region Nagłówek modułu

        #region Pola

        public string Name
        {
            get { return "MD80 Jalrero"; }
        }

        public string Description
        {
            get { return "Module for use with MD80 Jalrero. Controlls works using mouse macros, key presses and FSUIPC Offsets."; }
        }

        public string Author
        {
            get { return "2013 Sample Hardware Co."; }
        }

        public Version Version
        {
            get { return new Version(3, 5, 0, 0); }
        }

        #endregion

        #region Metody

        /// <summary>
        /// Only stores the parent reference; nothing is opened or started here.
        /// </summary>
        public void Load(IModuleParent moduleParent)
        {
            _moduleParent = moduleParent;
        }

        /// <summary>
        /// Stop is called from here, so unloading a running module also shuts it down.
        /// </summary>
        public void Unload()
        {
            Stop();
        }

        /// <summary>
        /// The steps run in order: mark the module as working, connect, build the timer, reset
        /// flags, clear the event, then start the thread.
        /// </summary>
        public void Start(string[] usingFunctionsNames, string[] expectingEventsNames)
        {
            _working = true;
            _expectingEventsNames = expectingEventsNames;
            try
            {
                // Any exception from Open is replaced by a plain Exception with a fixed message,
                // so the original detail is lost. In that case the timer and thread are never
                // created.
                FSUIPC.FSUIPCConnection.Open();
            }catch(Exception){
                throw new Exception("No connection to FSUIPC.");
            }

            // The interval is 5000 ms. A System.Timers.Timer starts disabled, so attaching the
            // handler alone does not make it fire.
            aTimer = new System.Timers.Timer(5000);

            aTimer.Elapsed += new ElapsedEventHandler(aTimer_Elapsed);
            // Flags are reset before the worker thread starts, so the thread never sees values
            // left over from a previous run.
            resetInternalVariables();

            // Clearing the event here drops any Set left over from an earlier run, so the new
            // thread waits for a fresh StartFireEvents call.
            _startFireEvents.Reset();

            // A new Thread is a foreground thread by default, so it can keep the process alive
            // until WorkingThread returns.
            _thread = new Thread(WorkingThread);
            _thread.Start();
        }


        #endregion

        #endregion

        /// <summary>
        /// Every tracked flag is set to true except mach_flag, which is set to false.
        /// </summary>
        private void resetInternalVariables()
        {
            gear_nose_flag = true;
            gear_nose_flag1 = true;
            gear_left_flag = true;
            gear_left_flag1 = true;
            gear_right_flag = true;
            gear_right_flag1 = true;
            sat_flag = true;
            tas_flag = true;
            totalFuel_flag = true;
            grossWeight_flag = true;
            leftTank_flag = true;
            rightTank_flag = true;
            centerTank_flag = true;
            zfw_flag = true;
            flapsNotches_flag = true;
            flapsPositionL_flag = true;
            flapsPositionR_flag = true;
            tqLeverReverseL_flag = true;
            tqLeverReverseR_flag = true;
            engine1Generator_flag = true;
            engine2Generator_flag = true;
            nav1_flag = true;
            nav2_flag = true;
            obs1_flag = true;
            obs2_flag = true;
            heading_flag = true;
            spd_flag = true;
            mach_flag = false;
            spd_mach_flag = true;
            altitude_flag = true;
            vspeed_flag = true;
            A1_flag = true;
            A2_flag = true;
            A3_flag = true;
            A4_flag = true;
            A5_flag = true;
            A6_flag = true;
            A7_flag = true;
            B1_flag = true;
            B2_flag = true;
            B3_flag = true;
            B4_flag = true;
            B5_flag = true;
            B6_flag = true;
            B7_flag = true;
            C1_flag = true;
            C2_flag = true;
            C3_flag = true;
            C4_flag = true;
            C5_flag = true;
            C6_flag = true;
            C7_flag = true;
        }

        /// <summary>
        /// Signals the event; because it auto-resets, each call releases at most one waiting
        /// thread.
        /// </summary>
        public void StartFireEvents()
        {
            _startFireEvents.Set();
        }
    }
}
