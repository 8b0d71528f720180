/*
 * Starts the program with a stored connection string whose port is replaced by 1, so the
 * connection window appears, and drives that window from a timer. The first run checks that a
 * failed try switches the button to restoring defaults, that the defaults then empty the stored
 * connection and let the start end on the licence form with the default connection string, and a
 * second run checks that closing the window makes the start return null with result Cancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Access.Track.Tests
{
    public class DataBaseConnectionTests
    {
        /// <summary>Runs the start, handing the connection window to onWindow when it is shown.</summary>
        private static FormDefault Start(Action<FormDataBaseConnection> onWindow)
        {
            // A Windows Forms timer ticking every 50 ms on the UI thread; it stops at the first
            // open connection window so onWindow runs once, and a window still without a result is
            // set to Abort.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                FormDataBaseConnection window = Application.OpenForms.OfType<FormDataBaseConnection>().FirstOrDefault();
                if (window == null) return;
                timer.Stop();
                onWindow(window);
                if (window.DialogResult == DialogResult.None) window.DialogResult = DialogResult.Abort;
            };
            timer.Start();
            try { return Program.Start(); }
            finally { timer.Dispose(); }
        }

        [Fact]
        public void The_start_waits_in_the_connection_window_until_the_default_parameters_connect()
        {
            // Only the port changes, so restoring the defaults reaches the same server; the
            // finally block empties the setting again.
            string deadPort = Properties.Settings.Default.ConnectionString.Replace("Port=3306", "Port=1");
            Properties.Settings.Default.DataBaseConnection = deadPort;
            try
            {
                List<string> seen = new List<string>();
                FormDefault window = Start(connection =>
                {
                    Ui.Click(connection, "simpleButtonTryConnectDB");
                    // After the first failed try the window still has no result and the button
                    // shows the restore-defaults text; the second click empties the stored
                    // connection, and the third lets the start go on.
                    seen.Add(connection.DialogResult + " " + Ui.Get<Button>(connection, "simpleButtonTryConnectDB").Text);
                    Ui.Click(connection, "simpleButtonTryConnectDB");
                    seen.Add(Properties.Settings.Default.DataBaseConnection);
                    Ui.Click(connection, "simpleButtonTryConnectDB");
                });
                Assert.Equal(new[] { "None Repor parâmetros por omissão", "" }, seen);
                Assert.Single(window.Controls.OfType<LicenceForm>());
                Assert.Equal(Properties.Settings.Default.ConnectionString, window._acTrackRef.ConnectionString);
                window.Dispose();

                Properties.Settings.Default.DataBaseConnection = deadPort;
                Assert.Null(Start(connection =>
                {
                    Ui.Click(connection, "simpleButtonCLose");
                    seen.Add(connection.DialogResult.ToString());
                }));
                Assert.Equal("Cancel", seen.Last());
            }
            finally { Properties.Settings.Default.DataBaseConnection = ""; }
        }
    }
}
