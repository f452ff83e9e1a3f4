/*
 * Starts a game client as a new process, with a command line built from the window's server,
 * language and architecture choices. The constructor sets default selections; the click handler
 * validates the server text, maps the language name to a code, then launches the client and
 * releases the process handles.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace TorlaVel {
    public partial class MainWindow : Window {
        public MainWindow() {
            InitializeComponent();
            languageBox.SelectedIndex = 0;
            archBox.SelectedIndex = 1;
        }

        private void launchButton_Click(object sender, RoutedEventArgs e) {
            Native.StartupInfo startupInfo = new Native.StartupInfo();
            Native.ProcessInformation procInfo = new Native.ProcessInformation();
            // The path is resolved against the working directory; only index 0 picks the 32-bit
            // client.
            string filePath = string.Format("{0}\\Client64\\WildStar64.exe", Directory.GetCurrentDirectory());
            if (archBox.SelectedIndex == 0) {
                filePath = string.Format("{0}\\Client\\WildStar32.exe", Directory.GetCurrentDirectory());

            }

            string server = serverTextBox.Text.Trim();
            // Whitespace or a quote would split the unquoted arguments, so such input silently
            // cancels the launch.
            if (server.IndexOfAny(new[] { ' ', '\t', '\r', '\n', '"' }) >= 0)
                return;

            string language = (languageBox.SelectedValue as ComboBoxItem).Content.ToString();
            switch (language) {
                case "English":
                    language = "en";
                    break;
                case "Deutsch":
                    language = "de";
                    break;
                case "Français":
                    language = "fr";
                    break;
                // Other language names pass through unchanged.
                default:
                    break;
            }

            // Items {0}, {2} and {3} all receive the server.
            Native.CreateProcess(filePath, string.Format("/auth {0} /lang {1} /authnc {2} /authServer {2} " +
                "/patcher {3} /SettingsKey WildStar /realmDataCenterId 6 /RealmDataCenter 6",
                server, language, server, server), IntPtr.Zero, IntPtr.Zero, false, 0, IntPtr.Zero, null, ref startupInfo, out procInfo);
            Native.CloseHandle(procInfo.hThread);
            Native.CloseHandle(procInfo.hProcess);
        }
    }
}
