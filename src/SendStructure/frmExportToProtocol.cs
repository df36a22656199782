using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Reader5.SendStructure
{
    /// <summary>
    /// Lets the user tick the clients of the open file that go into the protocol. OK hands the
    /// ticked clients to callbackFunction in one EventArgDaneZmiernika of type klient: dane holds
    /// one record per client ("Name", "Address") and extendDane the matching tree nodes, in the
    /// same order, so the receiver can walk each client's objects and points.
    /// </summary>
    internal class frmExportToProtocol : KryptonForm
    {
        private class KlientItem
        {
            internal string name;
            internal string address;
            internal TreeNode node;

            public override string ToString()
            {
                return name;
            }
        }

        private ReaderForm _owner;
        private KryptonManager _manager;
        private Lang _lang;

        internal ReaderForm.OnDataFromMeterSendEventDelegate callbackFunction;

        internal frmExportToProtocol(ReaderForm owner, KryptonManager manager, Lang lang)
        {
            InitializeComponent();
            _owner = owner;
            _manager = manager;
            _lang = lang;
            _lang.WczytajAutoDlaKontenera(this.Controls, true, "frmExportToProtocol");
            Text = _lang.ReadString("frmExportToProtocol", "Title", Text);
            tableLayoutPanel1.BackColor = _manager.GlobalPalette.GetBackColor1(PaletteBackStyle.ControlClient, PaletteState.Normal);
        }

        /// <summary>
        /// Adds one client to the list; selected ticks it at once.
        /// </summary>
        internal void AddKlient(string name, string address, bool selected, TreeNode node)
        {
            checkedListKlient.Items.Add(new KlientItem { name = name, address = address, node = node }, selected);
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Nothing ticked keeps the dialog open.
            if (checkedListKlient.CheckedItems.Count == 0)
                return;
            List<Dictionary<string, string>> dane = new List<Dictionary<string, string>>();
            List<TreeNode> nodes = new List<TreeNode>();
            foreach (KlientItem klient in checkedListKlient.CheckedItems)
            {
                Dictionary<string, string> item = new Dictionary<string, string>();
                item.Add("Name", klient.name);
                item.Add("Address", klient.address);
                dane.Add(item);
                nodes.Add(klient.node);
            }
            EventArgDaneZmiernika eventArg = new EventArgDaneZmiernika(null, dane, null);
            eventArg.typDanych = DataTypeEvenArgDaneZMiernika.klient;
            eventArg.extendDane = nodes;
            DialogResult = DialogResult.OK;
            if (callbackFunction != null)
                callbackFunction(eventArg);
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.labelKlient = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.checkedListKlient = new System.Windows.Forms.CheckedListBox();
            this.buttonOK = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.buttonCancel = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.labelKlient, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.checkedListKlient, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.buttonOK, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.buttonCancel, 2, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(384, 311);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelKlient
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.labelKlient, 3);
            this.labelKlient.Location = new System.Drawing.Point(3, 3);
            this.labelKlient.Name = "labelKlient";
            this.labelKlient.Size = new System.Drawing.Size(120, 20);
            this.labelKlient.TabIndex = 0;
            this.labelKlient.Tag = "labelKlient";
            this.labelKlient.Values.Text = "Select clients";
            // 
            // checkedListKlient
            // 
            this.checkedListKlient.CheckOnClick = true;
            this.tableLayoutPanel1.SetColumnSpan(this.checkedListKlient, 3);
            this.checkedListKlient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListKlient.IntegralHeight = false;
            this.checkedListKlient.Location = new System.Drawing.Point(3, 29);
            this.checkedListKlient.Name = "checkedListKlient";
            this.checkedListKlient.Size = new System.Drawing.Size(378, 243);
            this.checkedListKlient.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(190, 278);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(90, 30);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Tag = "buttonOK";
            this.buttonOK.Values.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(286, 278);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 30);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Tag = "buttonCancel";
            this.buttonCancel.Values.Text = "Cancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // frmExportToProtocol
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(384, 311);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmExportToProtocol";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Export to protocol";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel labelKlient;
        private System.Windows.Forms.CheckedListBox checkedListKlient;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonOK;
        private ComponentFactory.Krypton.Toolkit.KryptonButton buttonCancel;
    }
}
