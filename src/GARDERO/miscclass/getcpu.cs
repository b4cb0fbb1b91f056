using System.IO;
using System.Linq;

namespace GARDERO.miscclass
{
    class getcpu
    {
        /// <summary>
        /// This machine's processor identification as the system reports it: the identifying lines
        /// of the first processor in /proc/cpuinfo (vendor, family, model and stepping on x86;
        /// implementer, architecture, variant, part and revision on Arm), joined by '-'.
        /// </summary>
        public string get_cpunum()
        {
            string[] keys = { "vendor_id", "cpu family", "model", "stepping", "CPU implementer", "CPU architecture", "CPU variant", "CPU part", "CPU revision" };
            return string.Join("-", File.ReadLines("/proc/cpuinfo")
                .TakeWhile(line => line.Trim() != "")
                .Select(line => line.Split(new[] { ':' }, 2))
                .Where(pair => pair.Length == 2 && keys.Contains(pair[0].Trim()))
                .Select(pair => pair[1].Trim()));
        }
    }
}
