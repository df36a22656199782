// Stand-in for the maker's update-check library (About.About). The newest version is read from a local
// feed file named by the environment variable READER5_UPDATE_FEED (any text or XML file; the first
// version number in it, such as 5.3.1 or <version>5.3.1</version>, counts). Nothing is downloaded.
using System;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace About
{
    public static class About
    {
        public enum Programs { Reader }

        public const string FeedVariable = "READER5_UPDATE_FEED";

        /// <summary>Calls <paramref name="onNewVersion"/> only when the feed names a version newer than the running one.</summary>
        public static void CheckExistsNewWersion(Programs program, string currentVersion, string lang, Action onNewVersion)
        {
            if (IsNewer(NewestVersion(), currentVersion)) onNewVersion?.Invoke();
        }

        /// <summary>Shows both versions; true when the user chose to update.</summary>
        public static bool RunFrmUpdate(string lang, Programs program, string currentVersion)
        {
            Version newest = NewestVersion();
            bool newer = IsNewer(newest, currentVersion);
            using (var form = new Form { Text = program + " update", FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, ClientSize = new Size(320, 110) })
            {
                var label = new Label
                {
                    Location = new Point(12, 12), Size = new Size(296, 50),
                    Text = "Installed version: " + currentVersion + Environment.NewLine + "Newest version: " + (newest?.ToString() ?? "unknown")
                        + Environment.NewLine + (newer ? "A newer version is available." : "No newer version is available.")
                };
                var update = new Button { Text = "Update", DialogResult = DialogResult.OK, Enabled = newer, Location = new Point(152, 75), Size = new Size(75, 23) };
                var close = new Button { Text = "Close", DialogResult = DialogResult.Cancel, Location = new Point(233, 75), Size = new Size(75, 23) };
                form.Controls.AddRange(new Control[] { label, update, close });
                form.AcceptButton = newer ? update : close;
                form.CancelButton = close;
                return form.ShowDialog() == DialogResult.OK;
            }
        }

        static Version NewestVersion()
        {
            string feed = Environment.GetEnvironmentVariable(FeedVariable);
            if (string.IsNullOrEmpty(feed) || !File.Exists(feed)) return null;
            try
            {
                var m = Regex.Match(File.ReadAllText(feed), @"\d+(\.\d+){1,3}");
                return m.Success ? new Version(m.Value) : null;
            }
            catch (Exception) { return null; }
        }

        static bool IsNewer(Version newest, string current)
            => newest != null && Version.TryParse(current, out Version cur) && Full(newest) > Full(cur);

        static Version Full(Version v) => new Version(v.Major, v.Minor, Math.Max(0, v.Build), Math.Max(0, v.Revision));
    }
}
