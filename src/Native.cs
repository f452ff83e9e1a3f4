/*
 * Declares the Win32 interop for starting a process. The caller fills a StartupInfo, and
 * CreateProcess returns handles in ProcessInformation that are later released with CloseHandle.
 * Sequential layout keeps the field order the native code expects.
 */
using System;
using System.Runtime.InteropServices;

namespace TorlaVel {
    public static class Native {
        [StructLayout(LayoutKind.Sequential)]
        public struct StartupInfo {
            /// <summary>
            /// Windows requires callers to set this to the struct's byte size, for example with
            /// Marshal.SizeOf.
            /// </summary>
            public uint cb;
            public string lpReserved;
            public string lpDesktop;
            public string lpTitle;
            public uint dwX;
            public uint dwY;
            public uint dwXSize;
            public uint dwYSize;
            public uint dwXCountChars;
            public uint dwYCountChars;
            public uint dwFillAttribute;
            public uint dwFlags;
            public ushort wShowWindow;
            public ushort cbReserved2;
            public IntPtr lpReserved2;
            public IntPtr hStdInput;
            public IntPtr hStdOutput;
            public IntPtr hStdError;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct ProcessInformation {
            /// <summary>
            /// Both handles stay open until passed to CloseHandle.
            /// </summary>
            public IntPtr hProcess;
            public IntPtr hThread;
            public uint dwProcessId;
            public uint dwThreadId;
        }

        /// <summary>
        /// SetLastError allows Marshal.GetLastWin32Error to report why a call returned false.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool CreateProcess(string lpApplicationName, string lpCommandLine,
            IntPtr lpProcessAttributes, IntPtr lpThreadAttributes, bool bInheritHandles, uint dwCreationFlags,
            IntPtr lpEnvironment, string lpCurrentDirectory, ref StartupInfo lpStartupInfo,
            out ProcessInformation lpProcessInformation);

        [DllImport("kernel32.dll", SetLastError = true)]
        public static extern bool CloseHandle(IntPtr hObject);
    }
}
