/*
 * Does the host's part (the Skalarki IO Profiler's) for the MD80 Jalrero module and no more: creates,
 * loads and starts it against the simulator stand-in, and drives it from standard input, one command
 * a line:
 *   fn <function name>|<parameter>|...   ExecuteFunction with the name exactly as typed, spaces included;
 *                                        parameters are true, false or whole numbers
 *   sim <offset in hex> <type> <value>   the simulator changes that offset (short, int or double)
 *   wait <ms>                            lets the module's thread poll
 * It prints what the module offers, every event it fires, error it reports and brightness it sets,
 * and each value it writes into the simulator; it rejects a line it cannot read. Run with --no-simulator
 * to see Start fail.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using FSUIPC;
using SkalarkiIOProfiler.Framework;
using SkalarkiIOProfiler.IO;

namespace MD80Jalrero.Example
{
    /// <summary>
    /// Stands in for the host. The module reports through these three IModuleParent methods, and
    /// each one only prints what it is given.
    /// </summary>
    public class Program : IModuleParent
    {
        public static int Main(string[] args)
        {
            MD80Jalrero module = new MD80Jalrero();
            Console.WriteLine("{0} {1} by {2}: {3}", module.Name, module.Version, module.Author, module.Description);
            Console.WriteLine("{0} functions, {1} events", module.Functions.Length, module.Events.Length);
            // The module gets its parent here, before Start and before any function can run.
            module.Load(new Program());

            if (!args.Contains("--no-simulator"))
            {
                FlightSimulator.Start();
                // This is subscribed before module.Start, so writes the module makes while
                // starting are printed as well.
                FlightSimulator.Written += (address, value) => Console.WriteLine("write 0x{0:X4} = {1}", address, value);
            }
            try
            {
                // Every function and event the module offers is requested; none are filtered out.
                module.Start(module.Functions.Select(f => f.Name).ToArray(), module.Events.Select(e => e.Name).ToArray());
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                return 1;
            }
            module.StartFireEvents();

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                // The line splits into at most two pieces: the command word, and the rest with its
                // spaces kept, so "fn [EFIS CS] MODE - ROSE" keeps the whole name. A blank line
                // gives an empty command, which matches no case and is ignored.
                string[] words = line.TrimStart().Split(new[] { ' ' }, 2);
                // Only index, format and overflow errors are caught and reported as rejected. Any
                // other exception leaves the loop and ends the program.
                try
                {
                    switch (words[0])
                    {
                        case "fn":
                            // The name comes first, then the parameters, so "fn X|true|3" calls X
                            // with true and 3. A bare "fn" has no words[1] and is rejected.
                            string[] parts = words[1].Split('|');
                            module.ExecuteFunction(parts[0], parts.Skip(1).Select(Parameter).ToArray());
                            break;
                        case "sim":
                            string[] sim = words[1].Split(' ');
                            // The offset is hex without a prefix: "1A0" is accepted and "0x1A0" is
                            // rejected.
                            int offset = int.Parse(sim[0], NumberStyles.HexNumber);
                            if (sim[1] == "short")
                            {
                                FlightSimulator.Set(offset, short.Parse(sim[2]));
                            }
                            else if (sim[1] == "double")
                            {
                                // Invariant culture, so "0.5" reads the same whatever the
                                // machine's locale.
                                FlightSimulator.Set(offset, double.Parse(sim[2], CultureInfo.InvariantCulture));
                            }
                            else
                            {
                                // Any type word other than short or double is taken as int.
                                FlightSimulator.Set(offset, int.Parse(sim[2]));
                            }
                            break;
                        case "wait":
                            Thread.Sleep(int.Parse(words[1]));
                            break;
                    }
                }
                catch (Exception ex) when (ex is IndexOutOfRangeException || ex is FormatException || ex is OverflowException)
                {
                    Console.WriteLine("rejected: {0}", ex.Message);
                }
            }

            // Reached only at the end of input. Stop and Unload run in the reverse order of Start
            // and Load.
            module.Stop();
            module.Unload();
            return 0;
        }

        /// <summary>
        /// Booleans win over numbers. bool.TryParse ignores case, so "True" and "TRUE" also give a
        /// flag. Anything else must be a whole number, or int.Parse throws and the line is
        /// rejected.
        /// </summary>
        private static object Parameter(string text)
        {
            bool flag;
            if (bool.TryParse(text.Trim(), out flag))
            {
                return flag;
            }
            return int.Parse(text.Trim());
        }

        public void FireEvent(IModule module, EventType eventType, string eventName, object value)
        {
            // Events fired with a null value, such as LED outputs, print without the "= value"
            // part.
            Console.WriteLine(value == null ? "event {0} {1}" : "event {0} {1} = \"{2}\"", eventType, eventName, value);
        }

        public void ReportError(IModule module, Exception exception)
        {
            Console.WriteLine("error {0}", exception.Message);
        }

        public void SetDisplaysBrightness(IModule module, DeviceType deviceType, byte brightness)
        {
            Console.WriteLine("brightness {0} {1}", deviceType, brightness);
        }
    }
}
