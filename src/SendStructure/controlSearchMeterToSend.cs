/*
 * A search page that asks a Fetcher for connected meters, shows each one found as a check button
 * with an icon and description, and passes the picked meter on to the owning SenderForm. The start
 * button clears the list, subscribes to the fetcher's SearchUpdated and MeterSearchFinished events
 * and starts a search shaped by the reader settings. SearchUpdated is moved onto the UI thread,
 * where UpdateList adds buttons only for meters not yet shown. MeterSearchFinished unsubscribes
 * both handlers and reports error, none or the count found. Picking a button aborts the search,
 * stores the meter, then either loads its configuration through the parent at once or enables the
 * send button.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DaslFetcher.DataProviders;
using DaslFetcher.Meters;
using Reader5.OdczytZMiernika;

namespace Reader5.SendStructure
{
    /// <summary>
    /// Handlers use _lang, _fetcher, _readerSettings and _kryptonManager, so at run time the
    /// control must be built through one of the parameterized constructors.
    /// </summary>
    internal class controlSearchMeterToSend : baseControlSendToMeter
    {
        /// <summary>
        /// Builds the designer layout only; both parameterized constructors chain here before doing
        /// their own wiring.
        /// </summary>
        public controlSearchMeterToSend()
        {
            InitializeComponent();

            // One product build gives the start button the alternate Krypton style; every other
            // build keeps the designer style.
            if (Application.ProductName == ReaderForm.TelbetorPE6Name)
                buttonStartSearch.ButtonStyle = ButtonStyle.Alternate;
        }

        /// <summary>
        /// Standard variant: the send button is visible but stays disabled until a meter that needs
        /// it is selected.
        /// </summary>
        public controlSearchMeterToSend(KryptonManager managerKryptona, Lang lang, Fetcher fetcher,ReaderSettings readerSettings) : this()
        {

            // In the designer the manager, language and fetcher are not at hand, so all run-time
            // wiring is skipped there.
            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                _kryptonManager = managerKryptona;
                _readerSettings = readerSettings;

                // Colours are taken from the global Krypton palette; the search status group
                // copies the table colour so it blends with it.
                this.BackColor = _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient,
                    PaletteState.Normal);
                tableLayoutPanel1.BackColor =
                    _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.GridBackgroundList,
                        PaletteState.Normal);
                groupSearching.BackColor = tableLayoutPanel1.BackColor;
                foundListPanel.BackColor =
                    _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.GridBackgroundList,
                        PaletteState.Normal);


                _fetcher = fetcher;
                _lang = lang;
                // The send button's text is read from its own section after this container-wide
                // call, so that later value is the one it keeps.
                _lang.WczytajAutoDlaKontenera(this.Controls, false, "controlSearchMeter");
                titleText = _lang.ReadString("controlSearchMeter", "labelTitle", "labelTitle");

                sendButton.Text = _lang.ReadString("controlSearchMeterToSend", "sendButtonText", "");
                sendButton.Enabled = false;
            }
        }

        /// <summary>
        /// Tree variant: TreeStructure is set even in the designer, and the send button is hidden
        /// because a selection loads the configuration directly.
        /// </summary>
        public controlSearchMeterToSend(KryptonManager managerKryptona, Lang lang, Fetcher fetcher, ReaderSettings readerSettings,bool TreeStruct) : this()
        {
            TreeStructure = TreeStruct;

            if (LicenseManager.UsageMode != LicenseUsageMode.Designtime)
            {
                _kryptonManager = managerKryptona;
                _readerSettings = readerSettings;

                this.BackColor = _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient,
                    PaletteState.Normal);
                tableLayoutPanel1.BackColor =
                    _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.GridBackgroundList,
                        PaletteState.Normal);
                groupSearching.BackColor = tableLayoutPanel1.BackColor;
                foundListPanel.BackColor =
                    _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.GridBackgroundList,
                        PaletteState.Normal);


                _fetcher = fetcher;
                _lang = lang;
                _lang.WczytajAutoDlaKontenera(this.Controls, false, "controlSearchMeter");
                titleText = _lang.ReadString("controlSearchMeter", "labelTitle", "labelTitle");

                sendButton.Text = _lang.ReadString("controlSearchMeterToSend", "sendButtonText", "");
                sendButton.Visible = false;
            }
        }

       

        /// <summary>
        /// Replaces each %n% token in a meter's interface description with the localized label
        /// under the key shown. '%1%' is not a substring of '%10%', '%11%' or '%12%', so the order
        /// of the replacements does not mix them up.
        /// </summary>
        private string ParseMeterInfo(string info)
        {
            return info.Replace("%1%", _lang.ReadString("meterInformation", "port", "port"))
                .Replace("%2%", _lang.ReadString("meterInformation", "serialNumber", "serialNumber"))
                .Replace("%3%", _lang.ReadString("meterInformation", "cellsCount", "cellsCount"))
                .Replace("%4%", _lang.ReadString("meterInformation", "bankCount", "bankCount"))
                .Replace("%5%", _lang.ReadString("meterInformation", "treeMemoryType", "treeMemoryType"))
                .Replace("%6%", _lang.ReadString("meterInformation", "noSubborted", "noSubborted"))
                .Replace("%7%", _lang.ReadString("meterInformation", "softVersion", "softVersion"))
                .Replace("%8%", _lang.ReadString("meterInformation", "softNotSubport", "softNotSubport"))
                .Replace("%9%", _lang.ReadString("meterInformation", "containsLogger", "containsLogger"))
                .Replace("%10%", _lang.ReadString("meterInformation", "connectionOn", "connectionOn"))
                .Replace("%11%", _lang.ReadString("meterInformation", "connectionOff", "connectionOff"))
                .Replace("%12%", _lang.ReadString("meterInformation", "containsSnapShot", "containsSnapShot"));
        }

        private void fetch_SearchUpdated(object sender, EventArgs e)
        {
            // The fetcher raises this on its search thread; the list is built on the UI thread.
            BeginInvoke(new MethodInvoker(UpdateList));
        }

        /// <summary>
        /// Runs on the UI thread for every search update and adds one button per meter not already
        /// listed, so repeated updates never duplicate entries.
        /// </summary>
        private void UpdateList()
        {
            bool alreadyContains;
            // A copy of AvailableMeters is walked, so the fetcher can keep changing its collection
            // during the loop.
            foreach (var meter in _fetcher.AvailableMeters.ToArray())
            {
                alreadyContains = false;
                foreach (KryptonCheckButton foundCtrl in foundListPanel.Controls)
                {
                    // Tag is an object, so this is a reference comparison: a meter counts as
                    // listed only if this same instance is already tagged on a button.
                    if (foundCtrl.Tag == meter)
                    {
                        alreadyContains = true;
                        break;
                    }
                }

                if (alreadyContains == false)
                {
                    var btn = new KryptonCheckButton();
                    btn.AutoSize = true;
                    btn.Tag = meter;
                    btn.Values.Text = meter.BasicInformation.MeterName.ToString();

                    // Meters with old software get a warning as extra text instead of their
                    // description.
                    if (meter.BasicInformation.OldSoftwareVersion)
                        btn.Values.ExtraText = _lang.ReadString("controlSearchMeter", "meterSoftIsOld", "meterSoftIsOld");
                    else
                    {
                        // For the M5_K models a description that splits into exactly two parts on
                        // spaces is shown on two lines: "A B" becomes "A\nB". "A B C" has three
                        // parts and stays on one line.
                        if (meter.Model == Meter.MeterModel.M5_K1 ||
                            meter.Model == Meter.MeterModel.M5_K2 ||
                            meter.Model == Meter.MeterModel.M5_K3 ||
                            meter.Model == Meter.MeterModel.M5_K4)
                        {
                            string[] split = meter.InterfaceDescription.Split(' ');
                            if (split.Length == 2)
                                btn.Values.ExtraText = this.ParseMeterInfo(split[0]+"\n"+ split[1]);
                            else
                                btn.Values.ExtraText = this.ParseMeterInfo(meter.InterfaceDescription);
                        }
                        else
                            btn.Values.ExtraText = this.ParseMeterInfo(meter.InterfaceDescription);

                    }


                    // The icon is looked up by meter name, falling back to the generic meter icon
                    // when no named resource loads.
                    Image img = Zasoby.LoadImage("Reader5.Image.MeterIcon.Size_32." + meter.BasicInformation.MeterName +
                                                  "-32.png");

                    if (img == null)
                        img = Zasoby.LoadImage("Reader5.Image.MeterIcon.Size_32.meter-32.png");


                    // Images are keyed by model and several meters can share a model. The keyed
                    // lookup below then returns the image added first under that key, so all
                    // meters of one model show the same icon.
                    // No icon at all (the generic one missing too) leaves the button without an image.
                    if (img != null)
                    {
                        meterIconList.Images.Add(meter.Model.ToString(), img);
                        btn.Values.Image = meterIconList.Images[meter.Model.ToString()];
                    }

                    // Layout: the name is bold in the top left, the multi-line description is
                    // left-aligned and vertically centred, and the icon sits top left.
                    btn.StateCommon.Content.ShortText.TextH = PaletteRelativeAlign.Near;
                    btn.StateCommon.Content.ShortText.TextV = PaletteRelativeAlign.Near;
                    // Builds a bold copy of the button's normal short-text font for each new
                    // button.
                    btn.StateCommon.Content.ShortText.Font = new Font(btn.StateCommon.Content.GetContentShortTextFont(PaletteState.Normal), FontStyle.Bold);
                    btn.StateCommon.Content.LongText.TextH = PaletteRelativeAlign.Near;
                    btn.StateCommon.Content.LongText.TextV = PaletteRelativeAlign.Center;
                    btn.StateCommon.Content.LongText.MultiLine = InheritBool.Inherit;
                    btn.StateCommon.Content.LongText.MultiLineH = PaletteRelativeAlign.Near;
                    btn.StateCommon.Content.Image.ImageH = PaletteRelativeAlign.Near;
                    btn.StateCommon.Content.Image.ImageV = PaletteRelativeAlign.Near;

                    btn.ButtonStyle = ButtonStyle.Standalone;

                    foundListPanel.Controls.Add(btn);
                    // Adding the button to the check set makes the found meters mutually exclusive
                    // and routes clicks to checkSetFoundMeter_CheckedButtonChanged.
                    checkSetFoundMeter.CheckButtons.Add(btn);
                }
            }
            // The list and start button are unlocked after every update, so the user can pick a
            // meter before the search has finished.
            this.interfaceUnlock();
        }

        private void interfaceLock()
        {
            foundListPanel.Enabled = false;
            buttonStartSearch.Enabled = false;
            this.FindForm().Cursor = Cursors.WaitCursor;
        }

        /// <summary>
        /// FindForm is checked because the control may no longer sit on a form when this queued
        /// call runs.
        /// </summary>
        private void interfaceUnlock()
        {
            foundListPanel.Enabled = true;
            buttonStartSearch.Enabled = true;
            if (this.FindForm() != null)
            {
                this.FindForm().Cursor = Cursors.Default;
            }

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Unsubscribing both handlers first means the next click on start subscribes them once
        /// again rather than twice.
        /// </summary>
        private void fetch_MeterSearchFinished(object sender, EventArgs e)
        {
            _fetcher.MeterSearchFinished -= fetch_MeterSearchFinished;
            _fetcher.SearchUpdated -= fetch_SearchUpdated;
            BeginInvoke(new MethodInvoker(interfaceUnlock));

            // A null meter collection is reported as a search error. The return keeps the Count
            // access below from running on null.
            if (_fetcher.AvailableMeters == null)
            {
                groupSearching.SetInfoState(
                    _lang.ReadStringFromValue("controlSearchMeter", "labelSearchingError", "Text",
                        "labelSearchingError"),
                    _lang.ReadStringFromValue("controlSearchMeter", "labelSearchingError", "Text2",
                        "labelSearchingError"), false, -1);
                return;
            }

            // An empty collection shows the not-found message; otherwise the found message gets
            // the number of meters in place of %1%.
            if (_fetcher.AvailableMeters.Count == 0)
            {
                groupSearching.SetInfoState(
                    _lang.ReadStringFromValue("controlSearchMeter", "labelSearchingNoFound", "Text",
                        "labelSearchingNoFound"),
                    _lang.ReadStringFromValue("controlSearchMeter", "labelSearchingNoFound", "Text2",
                        "labelSearchingNoFound"), false, 0);
            }
            else
            {
                groupSearching.SetInfoState(
                    _lang.ReadStringFromValue("controlSearchMeter", "labelSearchingFound", "Text",
                        "labelSearchingFound"),
                    _lang.ReadStringFromValue("controlSearchMeter", "labelSearchingFound", "Text2",
                        "labelSearchingFound").Replace("%1%", _fetcher.AvailableMeters.Count.ToString()), false, 1);
            }
        }

        /// <summary>
        /// Resets the list and starts a new search; the start button stays disabled until an update
        /// or the finish handler unlocks it.
        /// </summary>
        private void buttonStartSearch_Click(object sender, EventArgs e)
        {
            this.SuspendLayout();

            buttonStartSearch.Enabled = false;
            groupSearching.SetInfoState(
                _lang.ReadStringFromValue("controlSearchMeter", "labelSearching", "Text", "labelSearching"),
                _lang.ReadStringFromValue("controlSearchMeter", "labelSearching", "Text2", "labelSearching"), true, 2);
            groupSearching.Visible = true;
            // The check set, the buttons and the icon list are cleared together, so icon keys and
            // button tags start fresh for each search.
            checkSetFoundMeter.CheckButtons.Clear();
            foundListPanel.Controls.Clear();
            meterIconList.Images.Clear();
          
            this.ResumeLayout();
            
            // Handlers are attached before SearchMeters is called, so no update raised by the
            // search can be missed.
            _fetcher.MeterSearchFinished += fetch_MeterSearchFinished;
            _fetcher.SearchUpdated += fetch_SearchUpdated;
            switch (_readerSettings.SearchType)
            {
                case ReaderSettings.DetectionType.All:
                    _fetcher.SearchMeters(string.Empty);
                    break;
                // Groups are passed to the fetcher as their integer values.
                case ReaderSettings.DetectionType.Group:
                    List<int> _list = new List<int>();
                    foreach (ReaderSettings.MeterGroup group in _readerSettings.SearchGroup)
                        _list.Add((int)group);
                    _fetcher.SearchMeters(_list, string.Empty);
                    break;
                // A settings model with no matching name contributes nothing to the list.
                case ReaderSettings.DetectionType.List:
                    List<Meter.MeterModel> _listType = new List<Meter.MeterModel>();
                    // The two enums differ in values; names match once '_' is dropped (MPI520 → MPI_520).
                    foreach (ReaderSettings.MeterModel meterModel in _readerSettings.SearchList)
                        _listType.AddRange(Enum.GetValues(typeof(Meter.MeterModel)).Cast<Meter.MeterModel>()
                            .Where(m => string.Equals(m.ToString().Replace("_", ""), meterModel.ToString(), StringComparison.OrdinalIgnoreCase)));

                    _fetcher.SearchMeters(_listType, string.Empty);
                    break;
            }
        }

        /// <summary>
        /// Wybór miernika do zaprogramowania.
        /// </summary>
        private void checkSetFoundMeter_CheckedButtonChanged(object sender, EventArgs e)
        {
            // Send is disabled first and re-enabled only for a current-software meter in the
            // standard variant that is not a Multi model.
            sendButton.Enabled = false;
            if (sender is KryptonCheckSet && ((KryptonCheckSet)sender).CheckedButton != null)
            {
                // Picking a meter stops any search still running.
                _fetcher.AbortSearch();
                var btn = ((KryptonCheckSet)sender).CheckedButton;
                if (btn.Tag != null && btn.Tag is Meter)
                {
                    Meter meter = (Meter)btn.Tag;
                    
                    _selectedMeter = meter;

                    // A meter with old software is remembered but nothing else happens, so sending
                    // stays disabled.
                    if (meter.BasicInformation.OldSoftwareVersion == true)
                    {
                        return;
                    }
                        
                    // Multi models, and any meter in the tree variant (whose send button is
                    // hidden), load their configuration right away instead of waiting for the
                    // send button.
                    if (TreeStructure || _selectedMeter.Model == Meter.MeterModel.Multi5 ||
                        _selectedMeter.Model == Meter.MeterModel.MultiWifiRJ ||
                        _selectedMeter.Model == Meter.MeterModel.MultiWifiTetra ||
                        _selectedMeter.Model == Meter.MeterModel.MultiWifi ||
                        _selectedMeter.Model == Meter.MeterModel.MultiRS232 ||
                        _selectedMeter.Model == Meter.MeterModel.MultiRS485)
                    {
                        // Parent is cast directly to SenderForm, so this throws if the control is
                        // hosted by anything else.
                        if (_selectedMeter.BasicInformation.OldSoftwareVersion == false)
                            ((SenderForm)this.Parent).LoadConfigProgress(_selectedMeter);
                    }

                    else
                        sendButton.Enabled = true;
                }
            }
        }

        /// <summary>
        /// While the list has no buttons, a localized placeholder is painted in its place.
        /// </summary>
        private void foundListPanel_Paint(object sender, PaintEventArgs e)
        {
            if (foundListPanel.Controls.Count == 0)
            {
                e.Graphics.CompositingQuality = CompositingQuality.HighQuality;
                e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                e.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

                // The text uses the palette's label font and colour and is drawn 10 pixels in from
                // the top-left corner.
                e.Graphics.DrawString(_lang.ReadString("controlSearchMeter", "noObiectToDisplay", "noObiectToDisplay"), _kryptonManager.GlobalPalette.GetContentShortTextFont(PaletteContentStyle.LabelNormalPanel, PaletteState.Normal), new SolidBrush(_kryptonManager.GlobalPalette.GetContentShortTextColor1(PaletteContentStyle.LabelNormalPanel, PaletteState.Normal)), 10, 10);

                e.Graphics.Flush();
            }
        }

        /// <summary>
        /// Passes the stored selection to the form; nothing happens when the control is not on a
        /// SenderForm.
        /// </summary>
        private void OnSendButtonClick(object sender, EventArgs e)
        {
            if (this.ParentForm is SenderForm)
            {
                ((SenderForm)this.ParentForm).SelectMeter(_selectedMeter);
            }
        }



        #region Designer

        private TableLayoutPanel tableLayoutPanel1;
        private KryptonButton buttonStartSearch;
        private KryptonLabel labelFoundedMeter;
        private ImageList meterIconList;
        private progressControlClass groupSearching;
        private KryptonCheckSet checkSetFoundMeter;
        private KryptonButton sendButton;
        private FlowLayoutPanel foundListPanel;
        private Lang _lang;
        private ComponentFactory.Krypton.Toolkit.KryptonManager _kryptonManager;
        private Fetcher _fetcher;

        private ReaderSettings _readerSettings;

        /// <summary>
        /// The last meter picked, set even for old-software meters; the send button reads it.
        /// </summary>
        private Meter _selectedMeter;
        /// <summary>
        /// Set only by the tree-variant constructor; when true, every supported selection loads its
        /// configuration at once.
        /// </summary>
        private  bool TreeStructure;

        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container, which holds the icon list and the check
            // set, before the base control is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod wygenerowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(controlSearchMeterToSend));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.sendButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.labelFoundedMeter = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.groupSearching = new Reader5.OdczytZMiernika.progressControlClass();
            this.buttonStartSearch = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.meterIconList = new System.Windows.Forms.ImageList(this.components);
            this.checkSetFoundMeter = new ComponentFactory.Krypton.Toolkit.KryptonCheckSet(this.components);
            this.foundListPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkSetFoundMeter)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.sendButton, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.labelFoundedMeter, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.groupSearching, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonStartSearch, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.foundListPanel, 0, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(665, 506);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // sendButton
            // 
            this.sendButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sendButton.AutoSize = true;
            this.sendButton.Location = new System.Drawing.Point(178, 3);
            this.sendButton.Name = "sendButton";
            this.sendButton.Size = new System.Drawing.Size(129, 54);
            this.sendButton.TabIndex = 10;
            this.sendButton.Tag = "sendButton";
            this.sendButton.Values.Image = ((System.Drawing.Image)(resources.GetObject("sendButton.Values.Image")));
            this.sendButton.Values.Text = "sendButton";
            this.sendButton.Click += new System.EventHandler(this.OnSendButtonClick);
            // 
            // labelFoundedMeter
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.labelFoundedMeter, 2);
            this.labelFoundedMeter.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.BoldControl;
            this.labelFoundedMeter.Location = new System.Drawing.Point(3, 179);
            this.labelFoundedMeter.Name = "labelFoundedMeter";
            this.labelFoundedMeter.Size = new System.Drawing.Size(164, 26);
            this.labelFoundedMeter.TabIndex = 5;
            this.labelFoundedMeter.Tag = "labelFoundedMeter";
            this.labelFoundedMeter.Values.Text = "labelFoundedMeter";
            // 
            // groupSearching
            // 
            this.groupSearching.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.groupSearching.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.groupSearching, 2);
            this.groupSearching.Location = new System.Drawing.Point(3, 63);
            this.groupSearching.MinimumSize = new System.Drawing.Size(526, 0);
            this.groupSearching.Name = "groupSearching";
            this.groupSearching.Padding = new System.Windows.Forms.Padding(30, 0, 0, 0);
            this.groupSearching.Size = new System.Drawing.Size(579, 110);
            this.groupSearching.TabIndex = 9;
            this.groupSearching.Visible = false;
            // 
            // buttonStartSearch
            // 
            this.buttonStartSearch.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonStartSearch.AutoSize = true;
            this.buttonStartSearch.Location = new System.Drawing.Point(3, 3);
            this.buttonStartSearch.Name = "buttonStartSearch";
            this.buttonStartSearch.Size = new System.Drawing.Size(169, 54);
            this.buttonStartSearch.TabIndex = 4;
            this.buttonStartSearch.Tag = "buttonStartSearch";
            this.buttonStartSearch.Values.Image = ((System.Drawing.Image)(resources.GetObject("buttonStartSearch.Values.Image")));
            this.buttonStartSearch.Values.Text = "buttonStartSearch";
            this.buttonStartSearch.Click += new System.EventHandler(this.buttonStartSearch_Click);
            // 
            // meterIconList
            // 
            this.meterIconList.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.meterIconList.ImageSize = new System.Drawing.Size(32, 32);
            this.meterIconList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // checkSetFoundMeter
            // 
            this.checkSetFoundMeter.CheckedButtonChanged += new System.EventHandler(this.checkSetFoundMeter_CheckedButtonChanged);
            // 
            // foundListPanel
            // 
            this.foundListPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.foundListPanel.AutoScroll = true;
            this.foundListPanel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.foundListPanel, 2);
            this.foundListPanel.Location = new System.Drawing.Point(3, 211);
            this.foundListPanel.Name = "foundListPanel";
            this.foundListPanel.Size = new System.Drawing.Size(659, 292);
            this.foundListPanel.TabIndex = 0;
            // 
            // controlSearchMeterToSend
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "controlSearchMeterToSend";
            this.Size = new System.Drawing.Size(665, 506);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkSetFoundMeter)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
