using System.Windows.Forms;
using Xunit;

namespace Reader5.Tests
{
    public class LangAndSettingTests
    {
        [Fact]
        public void Lang_reads_texts_falls_back_and_translates_controls_by_name()
        {
            Lang pl = new Lang(Zasoby.loadXML("Reader5.Lang.lang_pl.xml"));
            Assert.Equal("pl", pl.WczytajJezyk());
            Assert.NotEqual("fileIsDamage", pl.ReadString("ReaderForm", "fileIsDamage", "fileIsDamage"));
            Assert.Equal("no such key", pl.ReadString("ReaderForm", "noSuchKey", "no such key"));
            Assert.Equal("noSuchKey", pl.ReadString("NoSuchSection", "noSuchKey"));

            Lang en = Support.English;
            Panel panel = new Panel();
            Panel inner = new Panel();
            Button button = new Button { Name = "buttonOpen", Text = "x" };
            Label other = new Label { Name = "labelWithoutEntry", Text = "kept" };
            inner.Controls.Add(button);
            panel.Controls.Add(inner);
            panel.Controls.Add(other);
            en.WczytajAutoDlaKontenera(panel.Controls, false, "ReaderForm");
            Assert.Equal(en.ReadString("ReaderForm", "buttonOpen", "?"), button.Text);
            Assert.NotEqual("x", button.Text);
            Assert.Equal("kept", other.Text);
        }

        [Fact]
        public void ClassSetting_keeps_values_and_recent_files_across_instances()
        {
            ClassSetting first = new ClassSetting();
            string key = "testKey" + System.Guid.NewGuid().ToString("N");
            first.AddValue(key, "value1", true);
            first.AddLasOpenFile("/tmp/a.client");
            first.AddLasOpenFile("/tmp/b.client");
            first.AddLasOpenFile("/tmp/a.client");

            ClassSetting second = new ClassSetting();
            Assert.Equal("value1", second.GetValue(key, "default"));
            Assert.Equal("default", second.GetValue(key + "x", "default"));
            Assert.Equal("/tmp/a.client", second.GetLastOpenFile()[0]);
            Assert.Equal("/tmp/b.client", second.GetLastOpenFile()[1]);
            Assert.Single(second.GetLastOpenFile().FindAll(f => f == "/tmp/a.client"));
        }
    }
}
