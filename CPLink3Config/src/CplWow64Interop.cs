/*
 * Wraps the two kernel32 redirection calls so that a missing library or entry point turns into a
 * false result instead of an exception. The OldValue filled in by the disable call is the token
 * the revert call expects, so the two are used as a pair in that order.
 */
using System;
using System.Runtime.InteropServices;

namespace CPLink3Config
{
    /// <summary>
    /// kernel32's WOW64 file system redirection switch. Where there is no kernel32 (Mono on Linux)
    /// nothing is redirected and Disable reports false.
    /// </summary>
    internal static class CplWow64Interop
    {
        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool Wow64DisableWow64FsRedirection(ref IntPtr OldValue);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool Wow64RevertWow64FsRedirection(IntPtr OldValue);

        internal static bool DisableWow64FsRedirection(ref IntPtr OldValue)
        {
            try
            {
                // On success the OS stores the previous redirection state in OldValue, which must
                // reach RevertWow64FsRedirection unchanged.
                return Wow64DisableWow64FsRedirection(ref OldValue);
            }
            catch (DllNotFoundException)
            {
                return false;
            }
            catch (EntryPointNotFoundException)
            {
                return false;
            }
        }

        internal static bool RevertWow64FsRedirection(IntPtr OldValue)
        {
            try
            {
                // False also comes back when the call itself fails; SetLastError lets the caller
                // read the Win32 error through Marshal.GetLastWin32Error.
                return Wow64RevertWow64FsRedirection(OldValue);
            }
            catch (DllNotFoundException)
            {
                return false;
            }
            catch (EntryPointNotFoundException)
            {
                return false;
            }
        }
    }
}
