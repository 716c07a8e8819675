// Stands in for Windows' regsvr32.exe (started through the launcher regsvr32.sh, copied as stubs-bin/regsvr32.exe): records the DLLs it registers in the stand-in's data folder and exits 0.
using System;
using System.Collections.Generic;
using System.IO;

namespace regsvr32
{
    static class Program
    {
        /// <summary>
        /// regsvr32 [/u] [/s] dll: the registered DLLs are kept one a line in regsvr32.txt in the folder named by
        /// CPLINK3_STANDIN_DIR, by default the folder standin beside the program that ships this tool.
        /// </summary>
        static int Main(string[] args)
        {
            bool unregister = false;
            string dll = null;
            foreach (string arg in args)
            {
                if (arg.Equals("/u", StringComparison.OrdinalIgnoreCase))
                    unregister = true;
                else if (!arg.Equals("/s", StringComparison.OrdinalIgnoreCase))
                    dll = arg;
            }
            if (dll == null)
            {
                Console.Error.WriteLine("Usage: regsvr32 [/u] [/s] dllname");
                return 1;
            }

            string dir = Environment.GetEnvironmentVariable("CPLINK3_STANDIN_DIR");
            if (string.IsNullOrEmpty(dir))
                dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "standin");
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "regsvr32.txt");
            List<string> registered = new List<string>(File.Exists(file) ? File.ReadAllLines(file) : new string[0]);
            registered.Remove(dll);
            if (!unregister)
                registered.Add(dll);
            File.WriteAllLines(file, registered.ToArray());
            Console.WriteLine((unregister ? "DllUnregisterServer in " : "DllRegisterServer in ") + dll + " succeeded.");
            return 0;
        }
    }
}
