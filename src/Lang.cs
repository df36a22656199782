using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using ComponentFactory.Krypton.Toolkit;
using ComponentFactory.Krypton.Ribbon;

namespace AbstractLang
{
    /// <summary>
    /// Texts of one program language, looked up by section and key.
    /// </summary>
    public abstract class Lang
    {
        public abstract string ReadString(string section, string key, string def);
        public abstract string ReadString(string section, string key);
        public abstract string ReadStringFromValue(string section, string key, string valueName, string def);
        public abstract void WczytajAutoDlaKontenera(Control.ControlCollection controls, bool flag, string sectionName);
        public abstract string WczytajJezyk();
    }
}

namespace Reader5
{
    /// <summary>
    /// Language table from an embedded "Reader5.Lang.lang_&lt;code&gt;.xml":
    /// &lt;lang&gt;&lt;Section&gt;&lt;key Text="..." Text2="..."/&gt;&lt;/Section&gt;&lt;/lang&gt;.
    /// Section/key is read as an XPath below the root. A missing document, entry or value, or a
    /// key that is no valid name, gives the default.
    /// </summary>
    public class Lang : AbstractLang.Lang
    {
        private XmlDocument _document;

        public Lang(XmlDocument document)
        {
            _document = document;
        }

        public override string ReadString(string section, string key, string def)
        {
            return ReadStringFromValue(section, key, "Text", def);
        }

        public override string ReadString(string section, string key)
        {
            return ReadString(section, key, key);
        }

        public override string ReadStringFromValue(string section, string key, string valueName, string def)
        {
            if (string.IsNullOrEmpty(section) || string.IsNullOrEmpty(key)) return def;
            try
            {
                return _document.DocumentElement.SelectSingleNode(section + "/" + key).Attributes[valueName].Value;
            }
            catch
            {
                return def;
            }
        }

        /// <summary>
        /// Language code of the table (section Lang, key Code).
        /// </summary>
        public override string WczytajJezyk()
        {
            return ReadString("Lang", "Code", "en");
        }

        /// <summary>
        /// Translates every control of the container and of its children by Name, ribbons by the
        /// Tag of their items. A control without an entry keeps its text. flag (forms) also
        /// translates the owner itself, e.g. the window title.
        /// </summary>
        public override void WczytajAutoDlaKontenera(Control.ControlCollection controls, bool flag, string sectionName)
        {
            if (controls == null) return;
            if (flag && controls.Owner != null) TranslateControl(controls.Owner, sectionName);
            foreach (Control c in controls)
            {
                TranslateControl(c, sectionName);
                WczytajAutoDlaKontenera(c.Controls, false, sectionName);
            }
        }

        /// <summary>
        /// Fills the Krypton global strings (OK, Cancel, Yes, No, ...) from the section, by property
        /// name. They are found by reflection, so a toolkit build without GlobalStrings is left as is.
        /// </summary>
        public void LoadGlobalString(KryptonManager manager, string section)
        {
            object strings = manager?.GetType().GetProperty("GlobalStrings")?.GetValue(manager, null);
            if (strings == null) return;
            foreach (PropertyInfo p in strings.GetType().GetProperties())
                if (p.PropertyType == typeof(string) && p.CanWrite && p.GetIndexParameters().Length == 0)
                    p.SetValue(strings, ReadString(section, p.Name, (string)p.GetValue(strings, null)), null);
        }

        /// <summary>
        /// Translates the items of a context menu from section KryptonContextMenu.
        /// </summary>
        public void ReadKryptonContextMenu(KryptonContextMenu menu)
        {
            if (menu == null) return;
            foreach (object item in menu.Items) TranslateMenuItem(item, "KryptonContextMenu");
        }

        private void TranslateControl(Control c, string section)
        {
            string text = ReadString(section, c.Name, null);
            if (text != null) c.Text = text;
            if (c is KryptonRibbon ribbon)
            {
                ribbon.RibbonAppButton.AppButtonText = ReadString(section, "buttonStart", ribbon.RibbonAppButton.AppButtonText);
                foreach (object item in ribbon.RibbonAppButton.AppButtonMenuItems) TranslateMenuItem(item, section);
                foreach (ButtonSpecAppMenu spec in ribbon.RibbonAppButton.AppButtonSpecs) spec.Text = ReadString(section, spec.Tag as string ?? spec.Text, spec.Text);
                foreach (KryptonRibbonTab tab in ribbon.RibbonTabs)
                {
                    tab.Text = ReadString(section, tab.Tag as string, tab.Text);
                    foreach (KryptonRibbonGroup group in tab.Groups)
                    {
                        group.TextLine1 = ReadString(section, group.Tag as string, group.TextLine1);
                        group.TextLine2 = ReadStringFromValue(section, group.Tag as string, "Text2", group.TextLine2);
                        foreach (object container in group.Items)
                        {
                            IEnumerable items = container is KryptonRibbonGroupTriple triple ? (IEnumerable)triple.Items
                                : container is KryptonRibbonGroupLines lines ? lines.Items : new object[0];
                            foreach (object item in items)
                            {
                                if (item is KryptonRibbonGroupButton button)
                                {
                                    button.TextLine1 = ReadString(section, button.Tag as string, button.TextLine1);
                                    button.TextLine2 = ReadStringFromValue(section, button.Tag as string, "Text2", button.TextLine2);
                                }
                                else if (item is KryptonRibbonGroupCheckBox check)
                                    check.TextLine1 = ReadString(section, check.Tag as string, check.TextLine1);
                            }
                        }
                    }
                }
            }
        }

        private void TranslateMenuItem(object item, string section)
        {
            if (item is KryptonContextMenuItem menuItem)
            {
                menuItem.Text = ReadString(section, menuItem.Tag as string ?? menuItem.Text, menuItem.Text);
                foreach (object sub in menuItem.Items) TranslateMenuItem(sub, section);
            }
            else if (item is KryptonContextMenuHeading heading)
                heading.Text = ReadString(section, heading.Tag as string ?? heading.Text, heading.Text);
            else if (item is KryptonContextMenuItems items)
                foreach (object sub in items.Items) TranslateMenuItem(sub, section);
        }
    }
}
