/*
 * A meter-facing control that reads a meter's structure configuration and sends a client's object
 * tree to the meter, reporting each stage on progresControl. ReadConfig and SendStructure both use
 * Invoke to run on the UI thread, and they act only for the NM_2024 family of models. Each
 * operation subscribes its handlers just before starting, and every handler removes both handlers
 * of its pair, so only the first outcome is handled. Sending first flattens either _Klient or
 * _treeView into a NodeTree, with IDs taken from the shared NodeNr counter, and then calls the
 * meter on the background thread thrd. TransferinfElement walks the same kind of element tree into
 * an XML creator and asks once before it trims deep levels or lists longer than 999.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.NetworkInformation;
using System.Runtime.Remoting.Contexts;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using DaslFetcher.Meters;
using DaslFetcher.Structures;
using Reader5.OdczytZMiernika;

namespace Reader5.SendStructure
{
    internal partial class controlSendClientItem : baseControlSendToMeter
    {
        public delegate List<string> MeasPoint();
        public event MeasPoint PointDescription;

        private delegate void SendStructureDelegate();
        private delegate void ReadDelegate();

        /// <summary>
        /// GenerateObj_SubObj calls this for every element key, and the list it returns becomes
        /// that node's DescriptionMeasPoitn. It is invoked with no null check, so a subscriber must
        /// be attached before a tree is built from _Klient.
        /// </summary>
        public delegate List<string> getElementTestPointDelegat(string key);   
        public event getElementTestPointDelegat GetMeasPointDescription;

        private Lang _lang;
        private KryptonManager _kryptonManager;
         private BackgroundWorker worker;
        private int NodeNr = 1;
        private int _updateclientIndex;

        private DaslFetcher.DataProviders.Fetcher fetcher;
        private DaslFetcher.Meters.Meter SelectedMeter;
        /// <summary>
        /// _SendStructure builds this on the UI thread before starting thrd, and thrd then reads it
        /// in sendstructure, so it must be assigned first.
        /// </summary>
        private DaslFetcher.Structures.Base.NodeTree nodetree;
        private DaslFetcher.Structures.Base.StructureConfig _Config;
        private uint _Page;
        private Klient _Klient;
        /// <summary>
        /// When this is non-null it takes priority over _Klient, and only its first root node is
        /// used as the client.
        /// </summary>
        private TreeNodeCollection _treeView;

        /// <summary>
        /// Runs sendstructure. SendingStructureFinished aborts it.
        /// </summary>
        Thread thrd;

        /// <summary>
        /// All four flags are shared across the recursion in TransferinfElement. brekWithError is
        /// set when the user declines a cut, and each canCut flag records an approval so that
        /// prompt is shown only once per compile.
        /// </summary>
        private bool brekWithError = false;
        private bool canCutStructure = false;
        private bool canCutSubObjectCount = false;
        private bool canCutTestPointCount = false;

        /// <summary>
        /// Leaves the meter, language and Krypton manager unset, so the meter methods can't run on
        /// an instance made this way.
        /// </summary>
        public controlSendClientItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets no _Config, _Page, _Klient or tree. On an instance made this way, _SendStructure
        /// only reports the empty-tree message, so it is suited to ReadConfig.
        /// </summary>
        internal controlSendClientItem(KryptonManager managerKryptona, Lang lang, DaslFetcher.DataProviders.Fetcher _fetch, DaslFetcher.Meters.Meter _selected, ReaderSettings readerSettings)
        {
            InitializeComponent();
            this._kryptonManager = managerKryptona;
            // Both back colours come from the global Krypton palette, so the control follows the
            // current theme.
            this.BackColor = this._kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
            tableLayoutPanel1.BackColor = this._kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.GridDataCellList, PaletteState.Normal);
            this.ac = _fetch;
            this.SelectedMeter = _selected;
            this._lang = lang;
            this._lang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);

            // The %1% placeholder in the translated title is replaced with the meter name. A title
            // "Reading %1%" with meter name M1 becomes "Reading M1".
            this.titleText = _lang.ReadString("controlReadData", "labelTitle", "labelTitle").Replace("%1%", SelectedMeter.BasicInformation.MeterName);
        }

        /// <summary>
        /// When treeNode is given, GenereateNodeTree builds from it and ignores klient except for
        /// the null test in _SendStructure.
        /// </summary>
        internal controlSendClientItem(KryptonManager managerKryptona, Lang lang, DaslFetcher.DataProviders.Fetcher _fetch, DaslFetcher.Meters.Meter _selected, ReaderSettings readerSettings,uint page,DaslFetcher.Structures.Base.StructureConfig Config, Klient klient, TreeNodeCollection treeNode = null)
        {
            InitializeComponent();
            this._kryptonManager = managerKryptona;
            this.BackColor = this._kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.PanelClient, PaletteState.Normal);
            tableLayoutPanel1.BackColor = this._kryptonManager.GlobalPalette.GetBackColor1(PaletteBackStyle.GridDataCellList, PaletteState.Normal);
            this.ac = _fetch;
            this.SelectedMeter = _selected;

            this._Config = Config;
            this._Page = page;
            this._Klient = klient;
            this._treeView = treeNode;
            this._lang = lang;
            this._lang.WczytajAutoDlaKontenera(this.Controls, false, this.Name);

            this.titleText = _lang.ReadString("controlSendClientItem", "labelTitle", "labelTitle").Replace("%1%", SelectedMeter.BasicInformation.MeterName);
        }

        /// <summary>
        /// Invoke blocks the caller until _ReadConifg returns on the UI thread, so this can be
        /// called from any thread once the control's handle exists.
        /// </summary>
        public void ReadConfig()
        {
            ReadDelegate con = _ReadConifg;
            this.Invoke(con);
        }
        private void _ReadConifg()
        {
            // Any other model does nothing: no handlers are attached and no progress is shown.
            if (SelectedMeter.Model == Meter.MeterModel.NM_2024 || SelectedMeter.Model == Meter.MeterModel.NM_2024RS485 || SelectedMeter.Model == Meter.MeterModel.NM_2024_h_2024 || SelectedMeter.Model == Meter.MeterModel.NM_2024_h_2024_1 || SelectedMeter.Model == Meter.MeterModel.NM_2024_h_2024_C || SelectedMeter.Model == Meter.MeterModel.NM_2024_h_2024_C_1)
            {
                // The handlers are attached before the request so a fast reply is not missed.
                SelectedMeter.OperationError += OnOperationError;
                SelectedMeter.ConfigRetrievingFinished += OnConfigRetrievingFinished;
                this.progresControl.SetInfoState(this._lang.ReadString("controlReadData", "testData", "testData"), this._lang.ReadString("controlReadData", "readind", "readind"), true, 2);
                progresControl.Visible = true;
                // The reply arrives through ConfigRetrievingFinished on success or OperationError
                // on failure.
                this.SelectedMeter.RetrieveStructureConfig(DaslFetcher.Structures.Base.MemoryStructure.MemoryType.Sysidx);
            }
           
        }
        /// <summary>
        /// Both handlers are removed first, so a later meter operation doesn't land here. An
        /// invalid PIN clears the stored PIN for this serial number and steps back when the parent
        /// is frmReadFromMeter, then shows a message box. Every other error only shows readError on
        /// the progress control.
        /// </summary>
        private void OnOperationError(object sender, OperationErrorEventArgs e)
        {
            SelectedMeter.OperationError -= OnOperationError;
            SelectedMeter.ConfigRetrievingFinished -= OnConfigRetrievingFinished;
            if (e.ErrorType == DaslFetcher.Meters.OperationErrorEventArgs.OperationErrorType.MD_InvalidPin)
            {
                if (this.Parent is frmReadFromMeter)
                { ((frmReadFromMeter)this.Parent).SetPin(SelectedMeter.BasicInformation.SerialNumber, null); ((frmReadFromMeter)this.Parent).PreviousControl(); }
                KryptonMessageBox.Show(_lang.ReadString("SendMemoryStructuresControl", "pinInvalidError", ""), Title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }
            this.progresControl.SetInfoState(this._lang.ReadString("controlReadData", "readError", "readError"), false, 0);
        }
        /// <summary>
        /// Parent must be a SenderForm, because the cast inside the invoked lambda throws
        /// otherwise.
        /// </summary>
        private void OnConfigRetrievingFinished(object sender, ConfigRetrievedEventArgs e)
        {
            SelectedMeter.OperationError -= OnOperationError;
            SelectedMeter.ConfigRetrievingFinished -= OnConfigRetrievingFinished;
            this.progresControl.SetInfoState(this._lang.ReadString("controlReadData", "analising", "analising"), false, 2);
            // Raised on the meter's thread; the next page is built on the UI thread.
            this.Invoke(new Action(() => ((SenderForm)Parent).LoadSelectedClient(e.Config)));
        }

        /// <summary>
        /// Same pattern as ReadConfig: the caller blocks until _SendStructure has run on the UI
        /// thread.
        /// </summary>
        public void SendStructure()
        {
            SendStructureDelegate sendStructureDelegate = _SendStructure;
            this.Invoke(sendStructureDelegate);
        }
        /// <summary>
        /// Body of thrd. It passes the config, the prebuilt tree and the page to the meter.
        /// </summary>
        private void sendstructure()
        {
            SelectedMeter.SendStructure(_Config, nodetree, _Page);
        }

        /// <summary>
        /// Resets NodeNr to 1 so each build starts from ID 1 for the client, whose parent ID is 0.
        /// Nodes are added depth-first in visiting order. For a client with one object that has two
        /// branches, the IDs are client 1, object 2 (parent 1), branch 3 (parent 2) and branch 4
        /// (parent 2).
        /// </summary>
        private NodeTree GenereateNodeTree()
        {
            NodeTree nodeObj = new NodeTree();
            NodeNr = 1;

            if (_treeView == null)
            {
                Node nodeKlient = new Node();
                nodeKlient.ID = NodeNr;
                nodeKlient.IDparent = 0;     // 0 - klient nie ma rodzica
                nodeKlient.Typ = DaslFetcher.Structures.Base.TreeNodeType.Member;
                nodeKlient.Name = _Klient.Name;
                nodeKlient.City = _Klient.City;
                nodeKlient.Address = _Klient.Adress;
                nodeKlient.ZipCode = _Klient.ZipCode;

                nodeObj.Results.Add(nodeKlient);

                // Each top-level element gets parent 1. Object or Branch is then chosen from the
                // element's own Level, not from its depth in the recursion.
                for (int i = 0; i < _Klient.elementy.Count; i++)
                {
                    // Each call returns the tree it added to, and that tree is passed to the next
                    // call, so all nodes end up in nodeObj.
                    nodeObj = GenerateObj_SubObj(1, nodeObj, _Klient.elementy[i]);
                }
            }
            else
            {
                Node nodeKlient = new Node();
                nodeKlient.ID = NodeNr;
                nodeKlient.IDparent = 0;     // 0 - klient nie ma rodzica
                nodeKlient.Typ = DaslFetcher.Structures.Base.TreeNodeType.Member;
                // Only the name is copied in this branch, with no city, address or zip code. Other
                // root nodes of the collection are not included.
                nodeKlient.Name = _treeView[0].Text;

                nodeObj.Results.Add(nodeKlient);

                foreach (TreeNode ch in _treeView[0].Nodes)
                {
                    GenerateSubObjFromTreeNode(1, ch, 0, ref nodeObj);
                }
            }

            return nodeObj;
        }



        /// <summary>
        /// Level 0 marks a direct child of the client and becomes an Object. Deeper levels become
        /// Branch nodes. The callers ignore the return value, which is always true.
        /// </summary>
        private bool GenerateSubObjFromTreeNode(int parent, TreeNode node, int level, ref NodeTree nodeTree)
        {
            // NodeNr is a shared counter across the whole recursion, so IDs are unique and
            // increase in visiting order. The client takes 1 and its first child 2. It is reset
            // to 1 in GenereateNodeTree before each build.
            NodeNr++;


            if (level == 0)
            {
                Node nodeObjects = new Node();
                nodeObjects.ID = NodeNr;
                nodeObjects.IDparent = parent;
                nodeObjects.Typ = DaslFetcher.Structures.Base.TreeNodeType.Object;
                nodeObjects.Name = node.Text;
                nodeTree.Results.Add(nodeObjects);
            }
            else
            {
                Node nodeSubObjects = new Node();
                nodeSubObjects.ID = NodeNr;
                nodeSubObjects.IDparent = parent;
                nodeSubObjects.Typ = DaslFetcher.Structures.Base.TreeNodeType.Branch;
                nodeSubObjects.Name = node.Text;
                nodeTree.Results.Add(nodeSubObjects);
            }

            // NodeNr keeps growing while the children recurse, so this node's own ID is saved
            // here. Reading NodeNr after the first child returned would make later siblings point
            // to the wrong parent.
            int parentLocal = NodeNr;
            foreach (TreeNode ch in node.Nodes)
            {
                GenerateSubObjFromTreeNode(parentLocal, ch, level + 1, ref nodeTree);
            }

            return true;
        }

        private NodeTree GenerateObj_SubObj(int ID_Parent, NodeTree treeNode, StructureElement element)
        {
            NodeNr++;


            if (element.Level == 0)
            {
                Node nodeObjects = new Node();
                nodeObjects.ID = NodeNr;
                nodeObjects.IDparent = ID_Parent;
                nodeObjects.Typ = DaslFetcher.Structures.Base.TreeNodeType.Object;
                nodeObjects.Name = element.Text;
                // Calls the GetMeasPointDescription event once per element. See its declaration
                // for the subscriber requirement.
                nodeObjects.DescriptionMeasPoitn = GetMeasPointDescription(element.Key);
                treeNode.Results.Add(nodeObjects);
            }
            else
            {
                Node nodeSubObjects = new Node();
                nodeSubObjects.ID = NodeNr;
                nodeSubObjects.IDparent = ID_Parent;
                nodeSubObjects.Typ = DaslFetcher.Structures.Base.TreeNodeType.Branch;
                nodeSubObjects.Name = element.Text;
                nodeSubObjects.DescriptionMeasPoitn = GetMeasPointDescription(element.Key);
                treeNode.Results.Add(nodeSubObjects);
            }

            // Saved for the same reason as parentLocal in GenerateSubObjFromTreeNode: recursive
            // calls move NodeNr on.
            int parent = NodeNr;
            for (int i = 0; i < element.children.Count; i++)
            {
                treeNode = GenerateObj_SubObj(parent, treeNode, element.children[i]);
            }

            return treeNode;

        }

      

        private void _SendStructure()
        {
            if (SelectedMeter.Model == Meter.MeterModel.NM_2024 || SelectedMeter.Model == Meter.MeterModel.NM_2024RS485 || SelectedMeter.Model == Meter.MeterModel.NM_2024_h_2024 || SelectedMeter.Model == Meter.MeterModel.NM_2024_h_2024_1 || SelectedMeter.Model == Meter.MeterModel.NM_2024_h_2024_C || SelectedMeter.Model == Meter.MeterModel.NM_2024_h_2024_C_1)
            {
                // && binds tighter than ||, so this reads as: a client with at least one element,
                // or any tree. If both fail, the empty-tree message is shown.
                if (_Klient != null && _Klient.elementy.Count != 0 || _treeView != null)
                {
                    nodetree = GenereateNodeTree();

                    // The client node is always present, so a count of 1 means nothing was added
                    // under it. In that case the send is not started.
                    if (nodetree.Results.Count > 1)
                    {
                        // Attached before the thread starts so that completion or an error raised
                        // during the send is caught.
                        SelectedMeter.SendingStructureFinished += SendingStructureFinished;
                        SelectedMeter.OperationError += OnOperationErrorSend;
                        this.progresControl.SetInfoState(this._lang.ReadStringFromValue("controlSendClientItem", "sendXML", "Text","sendXML"), this._lang.ReadStringFromValue("controlSendClientItem", "sendXML", "Text2", "sendXML"), true, 2);
                        progresControl.Visible = true;

                        // The send runs off the UI thread so the progress display keeps updating.
                        // IsBackground keeps the thread from holding the process open on exit.
                        thrd = new Thread(new ThreadStart(sendstructure));
                        thrd.IsBackground = true;
                        thrd.Start();
                    }
                    else
                    {
                        this.progresControl.SetInfoState(this._lang.ReadStringFromValue("controlSendClientItem", "dialogConfirmErrorTree", "Text", "dialogConfirmErrorTree"), this._lang.ReadStringFromValue("controlSendClientItem", "dialogConfirmErrorTree", "Text2", "dialogConfirmErrorTree"), false,0);
                        return;
                    }
                }
                else
                {
                    this.progresControl.SetInfoState(this._lang.ReadStringFromValue("controlSendClientItem", "dialogConfirmErrorTree", "Text", "dialogConfirmErrorTree"), this._lang.ReadStringFromValue("controlSendClientItem", "dialogConfirmErrorTree", "Text2", "dialogConfirmErrorTree"), false, 0);
                    return;
                }
            }
        }

        /// <summary>
        /// Stops thrd, removes both send handlers, then shows sendEndOK. In the shown calls the
        /// last SetInfoState argument is 2 while working, 1 on success and 0 on error.
        /// </summary>
        private void SendingStructureFinished(object sender, EventArgs e)
        {
            if(thrd!=null)
                thrd.Abort();

            SelectedMeter.SendingStructureFinished -= SendingStructureFinished;
            SelectedMeter.OperationError -= OnOperationErrorSend;
            this.progresControl.SetInfoState(this._lang.ReadStringFromValue("controlSendClientItem", "sendEndOK", "Text","sendEndOK"), false, 1);
        }

        /// <summary>
        /// Removes both handlers first. SizeBiggerLimit reuses the empty-tree message,
        /// BluetoothConnected has its own message, and an invalid PIN is handled as in
        /// OnOperationError. Anything else shows readError.
        /// </summary>
        private void OnOperationErrorSend(object sender, OperationErrorEventArgs e)
        {
            SelectedMeter.SendingStructureFinished -= SendingStructureFinished;
            SelectedMeter.OperationError -= OnOperationErrorSend;
            if (e.ErrorType == OperationErrorEventArgs.OperationErrorType.SizeBiggerLimit)
            {
                this.progresControl.SetInfoState(this._lang.ReadStringFromValue("controlSendClientItem", "dialogConfirmErrorTree", "Text", "dialogConfirmErrorTree")
                    , this._lang.ReadStringFromValue("controlSendClientItem", "dialogConfirmErrorTree", "Text2", "dialogConfirmErrorTree"), false, 0);
                return;
            }

            if (e.ErrorType == OperationErrorEventArgs.OperationErrorType.BluetoothConnected)
            {
                this.progresControl.SetInfoState(this._lang.ReadStringFromValue("controlSendClientItem", "dialogBluetoothError", "Text", "dialogBluetoothError")
                   , this._lang.ReadStringFromValue("controlSendClientItem", "dialogBluetoothError", "Text2", "dialogBluetoothError"), false, 0);
                return;
            }
            if (e.ErrorType == OperationErrorEventArgs.OperationErrorType.MD_InvalidPin)
            {
                if (this.Parent is frmReadFromMeter)
                { ((frmReadFromMeter)this.Parent).SetPin(SelectedMeter.BasicInformation.SerialNumber, null); ((frmReadFromMeter)this.Parent).PreviousControl(); }
                KryptonMessageBox.Show(_lang.ReadString("SendMemoryStructuresControl", "pinInvalidError", ""), Title, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                return;
            }
            this.progresControl.SetInfoState(this._lang.ReadString("controlReadData", "readError", "readError"), false, 0);
        }

        #region XML start


        public void Start()
        {

        }

        /// <summary>
        /// Clears all four flags so that approvals or refusals from a previous compile don't carry
        /// over. DoEvents lets the progress text paint before work continues.
        /// </summary>
        private void StartCommpilingXML(object sender, DoWorkEventArgs e)
        {

            brekWithError = false;
            canCutStructure = false;
            canCutSubObjectCount = false;
            canCutTestPointCount = false;

            this.progresControl.SetInfoState(this._lang.ReadStringFromValue("controlSendClientItem", "prepareXML", "Text"
                , "prepareXML"), this._lang.ReadStringFromValue("controlSendClientItem", "prepareXML", "Text2"
                , "prepareXML"), true, 2);
            Application.DoEvents();
          
        }

        /// <summary>
        /// Recursively opens a container for each element, then its children, then its test points,
        /// and closes it again. This way the creator's sections nest like the element tree.
        /// </summary>
        private void TransferinfElement(mpi530UploadXMLStructureCreator creator, List<StructureElement> dzieci)
        {
            // Only the first child's Level is tested, so the whole sibling list is skipped when it
            // lies below level 3. The first time, the user is asked. Declining sets brekWithError,
            // and either answer sets canCutStructure so later deep lists are skipped silently.
            if (dzieci.Count > 0 && dzieci[0].Level > 3)
            {
                if (canCutStructure)
                {
                    return;
                }

                if (KryptonMessageBox.Show(this._lang.ReadString("controlSendClientItem", "dialogConfirmCutStructure", "dialogConfirmCutStructure") , this.titleText, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    brekWithError = true;
                }

                canCutStructure = true;
                return;
            }
            
            for (int i = 0; i < dzieci.Count; i++)
            {
                // The list is trimmed in place on the first pass, so the count is 999 afterwards
                // and the test does not fire again for this list. For 1200 children, 201 are
                // removed, leaving indices 0 to 998.
                if (dzieci.Count > 999) 
                {
                    if (!canCutSubObjectCount && KryptonMessageBox.Show(this._lang.ReadString("controlSendClientItem", "dialogConfirmCutSubObject", "dialogConfirmCutSubObject") , this.titleText, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        brekWithError = true;
                        return;
                    }

                    dzieci.RemoveRange(999, dzieci.Count - 999);

                    canCutSubObjectCount = true;
                }
                creator.CreateContainer((dzieci[i]).Text, (dzieci[i]).Level);
                if (((dzieci[i]).children != null) && ((dzieci[i]).children.Count > 0))
                {
                    TransferinfElement(creator, (dzieci[i]).children);
                }
                // Stops here when a nested call was declined, so nothing more is written after the
                // refusal.
                if (brekWithError)
                {
                    return;

                }

                // The test points come from the SenderForm that hosts this control's parent.
                SenderForm senderForm = (SenderForm)this.Parent.FindForm();
                List<string> tp = senderForm.getElementTestPoint((dzieci[i]).Key);

                if (tp.Count > 999)
                {
                    // When the cut was already approved earlier, the list is trimmed without
                    // asking again.
                    if (!canCutTestPointCount && KryptonMessageBox.Show(this._lang.ReadString("controlSendClientItem", "dialogConfirmCutTestPointList", "dialogConfirmCutTestPointList") , this.titleText, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        brekWithError = true;
                        return;
                    }

                    // Keeps the first 999 test points and drops the rest.
                    tp.RemoveRange(999, tp.Count - 999);

                    canCutTestPointCount = true;
                }
                
                for (int j = 0; j < tp.Count; j++)
                {
                    creator.CreateTestPoint(tp[j]);
                }
                // Closes the section opened by CreateContainer above, after its children and test
                // points have been written.
                creator.CloaseCurrentSection();
            }
        }

        #endregion

    }
}
