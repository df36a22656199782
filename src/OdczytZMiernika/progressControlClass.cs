/*
 * Shows the status of a running operation as a colored box holding a heading, a multi-line detail
 * text, a progress bar with a percent label and an optional error line. Each internal setter has a
 * private twin that does the control work. The setter calls its twin directly on the UI thread, or
 * marshals it there with a blocking Invoke when called from another thread. A state number chooses
 * the box colors, and the bar runs either as a marquee or as a continuous bar with given bounds.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Reader5.OdczytZMiernika
{
    /// <summary>
    /// Klasa używana w kontrolkach do pokazania stanu wykonywania czynności
    /// </summary>

    public class progressControlClass : UserControl
    {
        public progressControlClass()
        {
            InitializeComponent();
            // White is the default backing of the inner table; the Krypton overload replaces it
            // with the palette color.
            tableLayoutPanel.BackColor = Color.White;
        }

        /// <summary>
        /// Runs the default constructor first, then takes the palette's client back color and
        /// stretches the box horizontally.
        /// </summary>
        public progressControlClass(KryptonManager _kryptonManager):this()
        {
            tableLayoutPanel.BackColor = _kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
            this.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        }

        /// <summary>
        /// Hides the inherited setter so that assigned colors reach only the inner table, not the
        /// control itself.
        /// </summary>
        internal new Color BackColor
        {
            set { tableLayoutPanel.BackColor = value; }
        }

        /// <summary>
        /// Named states of the box: ErrorStop is the pink error state, InProgress the gold one.
        /// </summary>
        internal enum eState { ErrorStop = 0, InProgress = 2 }

        /// <summary>
        /// Typed entry point that passes the enum's numeric value to the int overload; for example,
        /// InProgress becomes 2.
        /// </summary>
        internal void SetInfoState(string text, string extraText, bool showMarqueProgres, eState state) => SetInfoState(text, extraText, showMarqueProgres, (int)state);

        /// <summary>
        /// Sets both heading and detail text; the other overload leaves the heading as it is.
        /// </summary>
        internal void SetInfoState(string text, string extraText, bool showMarqueProgres, int state)
        {
            if (this.InvokeRequired)
            {
                setInfoDelegat delegatSetInfo = new setInfoDelegat(_setInfoState);
                this.Invoke(delegatSetInfo, new object[] { text, extraText, showMarqueProgres, state });
            }
            else
                _setInfoState(text, extraText, showMarqueProgres, state);
        }

        /// <summary>
        /// Changes only the detail text, bar and colors. It returns quietly once the control is
        /// disposed or disposing, so late calls from a worker are dropped.
        /// </summary>
        internal void SetInfoState(string extraText,   bool showMarqueProgres, int state)
        {
            if (IsDisposed || Disposing)
            {
                return;    
            }
            if (this.InvokeRequired)
            {
                setInfoDelegat2 delegatSetInfo = new setInfoDelegat2(_setInfoState);
                this.Invoke(delegatSetInfo, new object[] {extraText , showMarqueProgres, state });
            }
            else
                _setInfoState(extraText, showMarqueProgres, state);
     
            
        }

        /// <summary>
        /// Shows the bar and percent label without touching their style, bounds or value.
        /// </summary>
        public void SetProgressBar()
        {
            progressBar1.Visible = true;
            labelPercent.Visible = true;
        }

        private delegate void setInfoDelegat(string text, string extraText, bool showMarqueProgres, int state);
        private delegate void setInfoDelegat2(string extraText, bool showMarqueProgres, int state);
        /// <summary>
        /// Every call hides the percent label and the error line, so SetErrorInfo must come after
        /// SetInfoState for the error line to stay visible.
        /// </summary>
        private void _setInfoState(string text, string extraText, bool showMarqueProgres, int state)
        {

            this.labelSearching.Values.Text = text;
            this.labelSearching.Values.ExtraText = extraText;
            labelPercent.Visible = false;
            labelErroInfo.Visible = false;
            // A marquee shows activity of unknown length; with false the bar is hidden completely.
            if (showMarqueProgres)
            {
                progressBar1.Style = ProgressBarStyle.Marquee;
                progressBar1.MarqueeAnimationSpeed = 10;
                progressBar1.Visible = true;
            }
            else
            {
                progressBar1.Visible = false;
            }

            // State -1 is solid red, 0 pink with a red border, 1 green-yellow with a green border,
            // 2 gold with an orange border. Any other value keeps the previous colors.
            switch (state)
            {
                case -1:
                    groupProgres.StateCommon.Border.Color1 = Color.Red;
                    groupProgres.StateCommon.Back.Color1 = Color.Red;
                    groupProgres.StateCommon.Back.Color2 = Color.Red;
                    break;
                case 0:
                    groupProgres.StateCommon.Border.Color1 = Color.Red;
                    groupProgres.StateCommon.Back.Color1 = Color.Pink;
                    groupProgres.StateCommon.Back.Color2 = Color.Pink;
                    break;
                case 1:
                    groupProgres.StateCommon.Border.Color1 = Color.Green;
                    groupProgres.StateCommon.Back.Color1 = Color.GreenYellow;
                    groupProgres.StateCommon.Back.Color2 = Color.GreenYellow;
                    break;
                case 2:
                    groupProgres.StateCommon.Border.Color1 = Color.Orange;
                    groupProgres.StateCommon.Back.Color1 = Color.Gold;
                    groupProgres.StateCommon.Back.Color2 = Color.Gold;
                    break;
            }
            
            // Forces an immediate repaint so the new state shows even while the UI thread stays
            // busy.
            this.Refresh();
        }

        /// <summary>
        /// Same coloring and bar handling as the four-argument twin, but the heading text is left
        /// untouched.
        /// </summary>
        private void _setInfoState(string extraText, bool showMarqueProgres, int state)
        {
            this.labelSearching.Values.ExtraText = extraText;
            labelPercent.Visible = false;
            labelErroInfo.Visible = false;
            if (showMarqueProgres)
            {
                progressBar1.Style = ProgressBarStyle.Marquee;
                progressBar1.MarqueeAnimationSpeed = 10;
                progressBar1.Visible = true;
            }
            else
            {
                progressBar1.Visible = false;
            }

            switch (state)
            {
                case -1:
                    groupProgres.StateCommon.Border.Color1 = Color.Red;
                    groupProgres.StateCommon.Back.Color1 = Color.Red;
                    groupProgres.StateCommon.Back.Color2 = Color.Red;
                    break;
                case 0:
                    groupProgres.StateCommon.Border.Color1 = Color.Red;
                    groupProgres.StateCommon.Back.Color1 = Color.Pink;
                    groupProgres.StateCommon.Back.Color2 = Color.Pink;
                    break;
                case 1:
                    groupProgres.StateCommon.Border.Color1 = Color.Green;
                    groupProgres.StateCommon.Back.Color1 = Color.GreenYellow;
                    groupProgres.StateCommon.Back.Color2 = Color.GreenYellow;
                    break;
                case 2:
                    groupProgres.StateCommon.Border.Color1 = Color.Orange;
                    groupProgres.StateCommon.Back.Color1 = Color.Gold;
                    groupProgres.StateCommon.Back.Color2 = Color.Gold;
                    break;
            }

            this.Refresh();
        }
 #region ProgressBar

        private delegate void updateProgresBarDelegat(int value);

        /// <summary>
        /// Ustawienie parametrów progress bara
        /// </summary>
        internal void UpdateProgressBar(int value)
        {

            // Safe to call from a worker thread; the Invoke waits until the bar has been updated.
            if (this.InvokeRequired)
            {
                updateProgresBarDelegat delegatSetInfo = new updateProgresBarDelegat(_updateProgressBar);
                this.Invoke(delegatSetInfo, new object[] {value });
            }
            else
                _updateProgressBar(value);
        }

        private void _updateProgressBar(int value)
        {
            // A value above Maximum is ignored: with Maximum 100, a value of 101 leaves the bar
            // and label as they were.
            if (value <= this.progressBar1.Maximum)
            {
                progressBar1.Value = value;
                labelPercent.Text = value.ToString() + " %";
                // Update and Refresh repaint the bar and label at once instead of waiting for the
                // message loop.
                progressBar1.Update();
                progressBar1.Refresh();
                labelPercent.Update();
                labelPercent.Refresh();
            }
        }



        private delegate void setProgresStateDelegat(int startValue, int maxValue, int value);

        /// <summary>
        /// Switches the bar to continuous mode with explicit bounds, marshalling to the UI thread
        /// when needed.
        /// </summary>
        internal void SetProgresState(int startValue, int maxValue, int value)
        {
            if (this.InvokeRequired)
            {
                setProgresStateDelegat delegatSetInfo = new setProgresStateDelegat(_setProgresState);
                this.Invoke(delegatSetInfo, new object[] {startValue, maxValue, value });
            }
            else
                _setProgresState(startValue, maxValue, value);
        }

        private void _setProgresState(int startValue, int maxValue, int value)
        {
            // Bounds are set before Value, and Value must lie within startValue..maxValue or the
            // ProgressBar assignment throws.
            progressBar1.Minimum = startValue;
            progressBar1.Maximum = maxValue;
            progressBar1.Value = value;
            progressBar1.Style = ProgressBarStyle.Continuous;

            progressBar1.Visible = true;
            // The label shows the raw value followed by %, not a ratio of Maximum: with maxValue
            // 200 and value 50 it reads "50 %".
            labelPercent.Text = value.ToString() + " %";
            labelPercent.Visible = true;
        }

        #endregion

        #region ErrorInfo

        private delegate void setErrorInfooDelegat(string text);

        /// <summary>
        /// An empty or null text hides the error line instead of showing a blank one.
        /// </summary>
        internal void SetErrorInfo(string text)
        {
            if (this.InvokeRequired)
            {
                setErrorInfooDelegat delegatSetInfo = new setErrorInfooDelegat(_setErrorInfo);
                this.Invoke(delegatSetInfo, new object[] { text });
            }
            else
                _setErrorInfo(text);
        }

        private void _setErrorInfo(string text)
        {
            if (String.IsNullOrEmpty(text))
            {
                labelErroInfo.Visible = false;
                return;
            }
            this.labelErroInfo.Values.Text = text;
            labelErroInfo.Visible = true;
        }
        #endregion

        #region generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;




        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(progressControlClass));
            this.groupProgres = new ComponentFactory.Krypton.Toolkit.KryptonGroup();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labelSearching = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelErroInfo = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.labelPercent = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.groupProgres)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupProgres.Panel)).BeginInit();
            this.groupProgres.Panel.SuspendLayout();
            this.groupProgres.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupProgres
            // 
            this.groupProgres.AutoSize = true;
            this.groupProgres.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupProgres.GroupBackStyle = ComponentFactory.Krypton.Toolkit.PaletteBackStyle.GridBackgroundList;
            this.groupProgres.GroupBorderStyle = ComponentFactory.Krypton.Toolkit.PaletteBorderStyle.HeaderPrimary;
            this.groupProgres.Location = new System.Drawing.Point(0, 0);
            this.groupProgres.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.groupProgres.Name = "groupProgres";
            // 
            // groupProgres.Panel
            // 
            this.groupProgres.Panel.Controls.Add(this.tableLayoutPanel);
            this.groupProgres.Panel.Padding = new System.Windows.Forms.Padding(0, 1, 1, 1);
            this.groupProgres.Size = new System.Drawing.Size(549, 134);
            this.groupProgres.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left;
            this.groupProgres.StateCommon.Border.Width = 5;
            this.groupProgres.TabIndex = 5;
            this.groupProgres.Tag = "groupProgres";
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.Controls.Add(this.progressBar1, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.labelSearching, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.labelErroInfo, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.labelPercent, 1, 1);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 1);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 3;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.Size = new System.Drawing.Size(543, 132);
            this.tableLayoutPanel.TabIndex = 2;
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(3, 58);
            this.progressBar1.MarqueeAnimationSpeed = 10;
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(430, 15);
            this.progressBar1.TabIndex = 0;
            // 
            // labelSearching
            // 
            this.labelSearching.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel.SetColumnSpan(this.labelSearching, 2);
            this.labelSearching.Location = new System.Drawing.Point(3, 3);
            this.labelSearching.Name = "labelSearching";
            this.labelSearching.Size = new System.Drawing.Size(537, 44);
            this.labelSearching.StateCommon.LongText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labelSearching.StateCommon.LongText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.labelSearching.StateCommon.LongText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.labelSearching.StateCommon.LongText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.labelSearching.StateCommon.LongText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.labelSearching.StateCommon.LongText.Trim = ComponentFactory.Krypton.Toolkit.PaletteTextTrim.Character;
            this.labelSearching.StateCommon.ShortText.MultiLine = ComponentFactory.Krypton.Toolkit.InheritBool.True;
            this.labelSearching.StateCommon.ShortText.MultiLineH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.labelSearching.StateCommon.ShortText.TextH = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.labelSearching.StateCommon.ShortText.TextV = ComponentFactory.Krypton.Toolkit.PaletteRelativeAlign.Near;
            this.labelSearching.StateCommon.ShortText.Trim = ComponentFactory.Krypton.Toolkit.PaletteTextTrim.Character;
            this.labelSearching.TabIndex = 1;
            this.labelSearching.Tag = "labelSearching";
            this.labelSearching.Values.ExtraText = "aaa\r\nbbb\r\nccc";
            this.labelSearching.Values.Text = "labelSearching";
            // 
            // labelErroInfo
            // 
            this.labelErroInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelErroInfo.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.TitleControl;
            this.labelErroInfo.Location = new System.Drawing.Point(3, 97);
            this.labelErroInfo.Name = "labelErroInfo";
            this.labelErroInfo.Size = new System.Drawing.Size(95, 20);
            this.labelErroInfo.TabIndex = 2;
            this.labelErroInfo.Tag = "labelErroInfo";
            this.labelErroInfo.Values.Image = ((System.Drawing.Image)(resources.GetObject("labelErroInfo.Values.Image")));
            this.labelErroInfo.Values.Text = "labelErroInfo";
            // 
            // labelPercent
            // 
            this.labelPercent.Location = new System.Drawing.Point(439, 53);
            this.labelPercent.Name = "labelPercent";
            this.labelPercent.Size = new System.Drawing.Size(101, 26);
            this.labelPercent.TabIndex = 3;
            this.labelPercent.Tag = "labelPercent";
            this.labelPercent.Values.Text = "labelPercent";
            // 
            // progressControlClass
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.groupProgres);
            this.Location = new System.Drawing.Point(5, 5);
            this.MinimumSize = new System.Drawing.Size(526, 0);
            this.Name = "progressControlClass";
            this.Size = new System.Drawing.Size(549, 134);
            ((System.ComponentModel.ISupportInitialize)(this.groupProgres.Panel)).EndInit();
            this.groupProgres.Panel.ResumeLayout(false);
            this.groupProgres.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupProgres)).EndInit();
            this.groupProgres.ResumeLayout(false);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }                                  

        /// <summary>
        /// Colored frame whose border and back colors encode the state.
        /// </summary>
        private KryptonGroup groupProgres;
        /// <summary>
        /// Three-row grid: heading on top, bar and percent in the middle, error line at the bottom.
        /// </summary>
        private TableLayoutPanel tableLayoutPanel;
        private ProgressBar progressBar1;
        private KryptonLabel labelSearching;
        private KryptonLabel labelErroInfo;
        private KryptonLabel labelPercent;
        #endregion 

        #endregion
    }
}
