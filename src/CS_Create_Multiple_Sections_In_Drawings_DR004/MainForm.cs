/*
 * Runs a Tekla Structures dialog that creates section views in a drawing at points the user picks.
 * When the form is first shown, it checks that both the model and the drawing handler are
 * connected, then fills the view-attribute list from the model's attributes folder and the
 * XS_SYSTEM, XS_FIRM and XS_PROJECT folders. The Pick button starts a worker thread that runs
 * PointPicker. AddPoints, which addPickedPointDelegate wraps, copies the picked points into the
 * shared points list and passes them, with the current control values, to SectionViewCreator2. The
 * fromProgramCall flag and pickerThread decide what closing the form must clean up: aborting the
 * picker thread and unregistering the Tekla events.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Tekla.Structures.Dialog;
using Tekla.Structures.Geometry3d;
using Tekla.Technology.Akit;
using cs_net_lib;
using Tekla.Structures.Model;
using DrawingHandler = Tekla.Structures.Drawing.DrawingHandler;
using Drawing = Tekla.Structures.Drawing;
using Point = Tekla.Structures.Geometry3d.Point;
using System.Drawing.Imaging;
using System.Drawing;
using System.Threading;

namespace CS_Create_Multiple_Sections_In_Drawings_DR004
{
    public class MainForm : ApplicationFormBase
    {
        /// <summary>
        /// CreateAndCheckConnectionToTS rebuilds these two fields, and
        /// GetPathToModelAttributesDirectory reads Model, so that check has to run before the
        /// attribute directories are scanned.
        /// </summary>
        private Tekla.Structures.Model.Model Model;
        private Tekla.Structures.Drawing.DrawingHandler DrawingHandler;
        private CSLocalization localization;
        private IScript akit;
        private const string depthImageFileName = "cs_dr004_depth_dimension.bmp";
        private const string logoImageFileName = "cs_rentalin_logo.bmp";
        public const string DrawingViewAttributeFileExtension = ".vi";
        /// <summary>
        /// TSEvents_TeklaStructuresExit invokes this delegate, which the constructor sets to
        /// CloseMyDialog.
        /// </summary>
        public MainForm.CloseDialog closeDialogDelegate;
        public Tekla.Structures.Model.Events TSEvents;
        /// <summary>
        /// This flag becomes true only when the events are registered without throwing.
        /// MainForm_FormClosing uses it to decide whether to abort the picker and call UnRegister.
        /// </summary>
        private bool fromProgramCall = false;
        /// <summary>
        /// pickButton_Click clears this list, and AddPoints appends copies to it. Every AddPoints
        /// call therefore passes all points gathered since the last press of Pick.
        /// </summary>
        private List<Point> points;
        public MainForm.AddPickedPoint addPickedPointDelegate;
        private Thread pickerThread;
        private System.ComponentModel.IContainer components;
        private Tekla.Structures.Dialog.UIControls.SaveLoad saveLoad;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage parametersTabPage;
        private System.Windows.Forms.TabPage aboutTabPage;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Button pickButton;
        private System.Windows.Forms.HelpProvider helpProvider;
        private System.Windows.Forms.Label aboutLabel;
        private System.Windows.Forms.PictureBox logoPictureBox;
        private System.Windows.Forms.Label offsetLabel;
        private System.Windows.Forms.Label inOutLabel;
        private System.Windows.Forms.TextBox offsetTextBox;
        private System.Windows.Forms.TextBox inOutTextBox;
        private System.Windows.Forms.PictureBox inOutPictureBox;
        private System.Windows.Forms.Label viewAttributesLabel;
        private System.Windows.Forms.ComboBox viewAttributesDropDown;
        private System.Windows.Forms.Label scaleSourceLabel;
        private System.Windows.Forms.ComboBox scaleSourceComboBox;
        private System.Windows.Forms.TextBox scaleTextBox;
        private System.Windows.Forms.TextBox startLabelTextBox;
        private System.Windows.Forms.Label startLabelLabel;
        private System.Windows.Forms.Label labelVersion;
        private System.Windows.Forms.Label versionCaptionLabel;
        private System.Windows.Forms.ComboBox orthogonalLineTypesComboBox;
        private System.Windows.Forms.ComboBox depthTypesComboBox;
        private System.Windows.Forms.ComboBox offsetTypesComboBox;
        private System.Windows.Forms.Label orthogonalLineTypeLabel;
        private System.Windows.Forms.Label depthTypeLabel;
        private System.Windows.Forms.Label offsetTypeLabel;
        private System.Windows.Forms.ImageList viewTypesImageList;
        private Tekla.Structures.Dialog.UIControls.ImageListComboBox viewTypesComboBox;

        public Thread pointsPickerThread
        {
            get { return pickerThread; }
            // Only this class and derived classes can replace the thread, but any caller can read
            // it and check IsAlive.
            protected set { pickerThread = value; }
        }

        private Size _viewTypesBmpSize = new Size(290, 93);
        private string[] inOutImageFilesName = new string[] { "cs_dr004_IN-OUT-LEFT.bmp", "cs_dr004_IN-OUT-RIGHT.bmp", "cs_dr004_IN-OUT-BOTH.bmp", "cs_dr004_IN-OUT-NONE.bmp" };
        private string[] viewTypesText = new string[] { "BACK", "LEFT", "BOTH", "FRONT" };

        public MainForm(IScript akit_in)
        {
            // The controls must exist before InitializeForm, localization and setFormView touch
            // them, so InitializeComponent runs first.
            this.InitializeComponent();

            base.InitializeForm();
            new UIPosition(this, true);

            // The first batch of sections starts from this label. AddPoints then replaces it with
            // the next label the creator returns.
            startLabelTextBox.Text = "0";
            akit = akit_in;
            new UIHelp(this, helpProvider, saveLoad, "CS Create Multiple Sections In Drawings (DR004)");
            points = new List<Point>();
            addPickedPointDelegate = new MainForm.AddPickedPoint(this.AddPoints);
            // If creating or registering the events throws, the exception is swallowed and
            // fromProgramCall stays false. Closing then skips both the thread abort and
            // UnRegister.
            try
            {
                closeDialogDelegate = new MainForm.CloseDialog(CloseMyDialog);

                TSEvents = new Tekla.Structures.Model.Events();
                TSEvents.TeklaStructuresExit += new Tekla.Structures.Model.Events.TeklaStructuresExitDelegate(TSEvents_TeklaStructuresExit);
                TSEvents.Register();
                fromProgramCall = true;
            }
            catch { }
            
            // Localization runs after all controls exist, and setFormView then hides the unused
            // ones.
            localization = new CSLocalization("cs_dr004_loc_all.dll");
            localization.Localize(this);
            setFormView();
            
            labelVersion.Text = Constants.GetProtectedVersion();
        }

        public IScript Akit
        {
            get { return akit; }
        }

        /// <summary>
        /// These label, offset, depth and line-type controls are hidden but still bound, so their
        /// saved values keep passing into SectionViewCreator2.
        /// </summary>
        private void setFormView()
        {
            offsetTypeLabel.Visible = false;
            offsetTypesComboBox.Visible = false;
            startLabelLabel.Visible = false;
            startLabelTextBox.Visible = false;
            depthTypeLabel.Visible = false;
            depthTypesComboBox.Visible = false;
            orthogonalLineTypeLabel.Visible = false;
            orthogonalLineTypesComboBox.Visible = false;
        }

        public void AddPoints(List<Point> pointList, Drawing.View pickedView)
        {
            // A call without a view is ignored completely, so its points are not even stored.
            if (pickedView != null)
            {
                foreach (Point aPoint in pointList)
                {
                    // Each point is copied, so later changes to the caller's list or points do not
                    // reach the stored list.
                    Point point = new Point(aPoint);
                    points.Add(point);
                }

                // An empty first batch creates nothing. This guard keeps SectionViewCreator2 from
                // ever receiving an empty list.
                if (points.Count > 0)
                {
                    // Raw indices and text are passed as they stand, and any parsing is left to
                    // the creator. A combo box with no selection gives -1, and an empty attribute
                    // selection gives null or the empty first entry.
                    SectionViewCreator2 theSections = new SectionViewCreator2(viewTypesComboBox.SelectedIndex, inOutTextBox.Text, offsetTextBox.Text, scaleSourceComboBox.SelectedIndex, scaleTextBox.Text, viewAttributesDropDown.SelectedItem as string, startLabelTextBox.Text, offsetTypesComboBox.SelectedIndex, depthTypesComboBox.SelectedIndex, orthogonalLineTypesComboBox.SelectedIndex);
                    theSections.MainForm = this;
                    theSections.CreateSections(true, points, pickedView);

                    // Upper-casing the returned label makes a result of "c" appear as "C", which
                    // becomes the starting label for the next batch.
                    startLabelTextBox.Text = theSections.NextLabel.ToUpper();
                }
            }
        }

        public void ShowMessageBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // The form's own title is used as the caption, and the form owns the box so it stays
            // in front of the dialog.
            MessageBox.Show(this, text, Text, buttons, icon);
            return;
        }

        private bool validateUI()
        {
            // The connection has to be checked first, because filling the drop-downs reads the
            // model path through Model.
            if (!CreateAndCheckConnectionToTS())
            {
                MessageBox.Show(this, StringTable.GetString(15563), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else if (!fillDropDownLists())
            {
                return false;
            }
            return true;
        }

        private bool fillDropDownLists()
        {
            if (!fillViewAttributeDropDown())
                return false;

            // Selecting the first scale source also fires the change handler, which sets the scale
            // box state.
            scaleSourceComboBox.SelectedIndex = 0;

            return true;
        }

        private bool fillViewAttributeDropDown()
        {
            // The current or loaded value is read before any items are added, so it can be
            // selected again once the list is filled.
            string lastAttributeFileName = GetAttributeValue<string>(viewAttributesDropDown);

            List<string> attributeFilesNames = new List<string>();
            bool ret = GetAttributeFilesNames(DrawingViewAttributeFileExtension, attributeFilesNames);
            if (!ret)
            {
                ShowMessageBox(localization.GetText("PathsStringError") + Separator.NEWLINE + Separator.NEWLINE, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else
            {
                // The final order is the empty entry, then the entry matching the extension plus
                // separator if it exists, then the other names sorted. For example, names {"b",
                // "a"} become "", "a", "b".
                attributeFilesNames.Sort();
                if (attributeFilesNames.Contains(DrawingViewAttributeFileExtension + Separator.EXTENSION_SEPARATOR))
                {
                    attributeFilesNames.Remove(DrawingViewAttributeFileExtension + Separator.EXTENSION_SEPARATOR);
                    attributeFilesNames.Insert(0, DrawingViewAttributeFileExtension + Separator.EXTENSION_SEPARATOR);
                }
                attributeFilesNames.Insert(0, "");

                this.viewAttributesDropDown.Items.AddRange(attributeFilesNames.ToArray());

                // The index falls back to 0, the empty entry, when the earlier value is missing.
                // If several entries match, the last one wins.
                int index = 0;
                for (int i = 0; i < viewAttributesDropDown.Items.Count; i++)
                {
                    if ((viewAttributesDropDown.Items[i] as string).Equals(lastAttributeFileName))
                        index = i;
                }
                viewAttributesDropDown.SelectedIndex = index;
            }
            return true;
        }

        private Bitmap createImage(string m_FolderPath, string imageName)
        {
            // The path is joined by plain concatenation, so m_FolderPath needs a trailing
            // separator. The colour of the top-left pixel becomes the transparent colour.
            Bitmap _bitmap = Image.FromFile(m_FolderPath + imageName) as Bitmap;
            _bitmap.MakeTransparent(_bitmap.GetPixel(0, 0));
            return _bitmap;
        }

        private Bitmap getBackgroundImage(Size size, string m_Text)
        {
            Bitmap b = null;
            try
            {
                // Builds a white 24-bit image with m_Text drawn in the form's font, then makes the
                // white of pixel (0,0) transparent so only the text shows. Any failure returns
                // null.
                b = new Bitmap(size.Width, size.Height, PixelFormat.Format24bppRgb);
                Graphics g = Graphics.FromImage(b);
                g.FillRectangle(Brushes.White, new Rectangle(0, 0, b.Size.Width, b.Size.Height));
                g.DrawString(m_Text, Font, new SolidBrush(Color.Black), new Rectangle(0, 0, b.Size.Width, b.Size.Height));
                g.Dispose();
                b.MakeTransparent(b.GetPixel(0, 0));
            }
            catch (Exception)
            {
                b = null;
            }
            return b;
        }

        public bool CreateAndCheckConnectionToTS()
        {
            bool m_ConnectionOK = true;
            try
            {
                // Both fields are cleared first, so a constructor that throws leaves them null
                // rather than pointing at an earlier connection.
                Model = null;
                DrawingHandler = null;

                Model = new Tekla.Structures.Model.Model();
                bool modelConnected = Model.GetConnectionStatus();

                DrawingHandler = new Tekla.Structures.Drawing.DrawingHandler();
                bool drawingConnected = DrawingHandler.GetConnectionStatus();

                // Success requires both connections. With a model but no drawing handler, the
                // result is still false.
                if (!(modelConnected && drawingConnected)) m_ConnectionOK = false;
            }
            catch (Exception)
            {
                m_ConnectionOK = false;
            }
            return m_ConnectionOK;
        }

        public string GetPathToTeklaMacroDirectory()
        {
            string m_Path = "";
            try
            {
                // A missing or empty option gives "". A value such as "a/b" becomes "a\b\", with
                // backslashes and a trailing separator.
                if ((Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_MACRO_DIRECTORY", ref m_Path)) && (m_Path != string.Empty))
                {
                    m_Path = m_Path.Replace("/", @"\");
                    m_Path = m_Path + @"\";
                }
                else m_Path = "";
            }
            catch (Exception)
            {
                m_Path = "";
            }
            return m_Path;
        }

        public string GetPathToTeklaBitmapsDirectory()
        {
            string bitmapsPath = "";
            try
            {
                // The value is returned as read, with no slash conversion or trailing separator.
                // It is "" only when the read throws or leaves it empty.
                Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption("XS_BITMAP_DIRECTORY", ref bitmapsPath);
            }
            catch (Exception)
            {
                bitmapsPath = "";
            }
            return bitmapsPath;
        }

        public string GetPathToModelAttributesDirectory()
        {
            string attributesPath = "";
            try
            {
                // This throws if Model is still null, and the catch then returns "". A connected
                // model gives its path plus "\attributes\".
                attributesPath = Model.GetInfo().ModelPath + @"\attributes\";
            }
            catch (Exception)
            {
                attributesPath = "";
            }
            return attributesPath;
        }

        /// <summary>
        /// Collects base names of non-empty files ending in the extension, across all directories
        /// in order and without duplicates. Missing directories are skipped. Any exception stops
        /// the scan and returns false, but names already added stay in the list.
        /// </summary>
        public bool GetAttributeFilesNames(string attributeFileExtension, List<string> attributeFileNames)
        {
            bool ret = true;
            List<string> directoriesPath = GetAttributeFilesDirectories();

            try
            {
                for (int n = 0; n < directoriesPath.Count; n++)
                {
                    DirectoryInfo directoryPath = new DirectoryInfo(directoriesPath[n]);
                    if (directoryPath.Exists)
                    {
                        FileInfo[] filesInDirectory = directoryPath.GetFiles("*" + attributeFileExtension);
                        foreach (FileInfo fileInDirectory in filesInDirectory)
                        {
                            // The EndsWith test and the index test together keep only names whose
                            // first match of the extension is at the end. For example, "std.vi"
                            // has length 6 and index 3, with 6 − 3 = 3, so it gives "std".
                            // "a.vi.vi" has first index 1, not 4, so it is skipped.
                            bool correctExtension = fileInDirectory.Name.EndsWith(attributeFileExtension);
                            int extensionIndex = fileInDirectory.Name.IndexOf(attributeFileExtension, 0);

                            if (fileInDirectory.Length > 0)
                            {
                                if (correctExtension)
                                {
                                    if (fileInDirectory.Name.Length - attributeFileExtension.Length == extensionIndex)
                                    {
                                        string fileName = fileInDirectory.Name.Substring(0, extensionIndex);
                                        // A file named only by the extension has an empty base
                                        // name and is not added.
                                        if (fileName.Length > 0)
                                            if (!attributeFileNames.Contains(fileName)) attributeFileNames.Add(fileName);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                ret = false;
            }
            return ret;
        }

        public List<string> GetAttributeFilesDirectories()
        {
            List<string> AllPaths = new List<string>();

            // The model's attributes folder goes first, followed by the system, firm and project
            // folders in that order. Paths already in the list are not added again.
            AllPaths.Add(GetPathToModelAttributesDirectory());
            GetTeklaSystemDirectories(AllPaths, "XS_SYSTEM");
            GetTeklaSystemDirectories(AllPaths, "XS_FIRM");
            GetTeklaSystemDirectories(AllPaths, "XS_PROJECT");

            return AllPaths;
        }

        public void GetTeklaSystemDirectories(List<string> directoriesList, string teklaVariableName)
        {
            string mTeklaVariablePath = "";
            // The variable may hold several folders separated by semicolons. For example, "a/x;;b"
            // adds "a\x" and "b", dropping the empty entry between them. No trailing separator is
            // added here.
            bool variableRead = Tekla.Structures.TeklaStructuresSettings.GetAdvancedOption(teklaVariableName, ref mTeklaVariablePath);
            if (variableRead && mTeklaVariablePath != String.Empty)
            {
                mTeklaVariablePath = mTeklaVariablePath.Replace("/", @"\");
                string[] splitPaths = mTeklaVariablePath.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                for (int i = 0; i < splitPaths.Length; i++)
                {
                    string newPath = splitPaths[i];

                    if (!directoriesList.Contains(newPath))
                        directoriesList.Add(newPath);
                }
            }
        }

        private void comboBoxImagesSizeDrawItem(DrawItemEventArgs e, Bitmap[] bitmaps)
        {
            // Index -1, or an index beyond the bitmap array, draws nothing.
            if (e.Index >= 0)
            {
                if (e.Index < bitmaps.Length)
                {
                    // When the item is disabled or in the edit box, the image is drawn with a
                    // focus rectangle if the item has focus. Items in the open list instead get a
                    // one-pixel border in the background colour.
                    if ((e.State & DrawItemState.Disabled) == DrawItemState.Disabled
                        || (e.State & DrawItemState.ComboBoxEdit) == DrawItemState.ComboBoxEdit)
                    {
                        e.Graphics.DrawImageUnscaled(bitmaps[e.Index], e.Bounds);

                        if ((e.State & DrawItemState.Focus) == DrawItemState.Focus)
                        {
                            e.DrawFocusRectangle();
                        }
                    }
                    else
                    {
                        e.Graphics.DrawImageUnscaled(bitmaps[e.Index], e.Bounds);
                        e.Graphics.DrawRectangle(new Pen(e.BackColor), e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1);
                    }
                }
            }
        }

        private void runPointsPicker()
        {
            // This runs on the worker thread that pickButton_Click starts, and the picker receives
            // the form itself.
            PointPicker picker = new PointPicker(this);
            picker.PickPoints();
        }
         
        private void pickButton_Click(object sender, EventArgs e)
        {
            // The list is cleared even when a picker is still running. In that case no second
            // thread starts, and the running picker keeps feeding the cleared list.
            points.Clear();

            if (pointsPickerThread == null || !pointsPickerThread.IsAlive)
            {
                pointsPickerThread = new Thread(new ThreadStart(runPointsPicker));
                pointsPickerThread.Start();
            }
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            // Ending the message loop raises FormClosing, which does the thread and event cleanup.
            Application.Exit();
        }

        #region GUIEvents

        private void MainForm_Shown(object sender, EventArgs e)
        {
            // If the connection check or the list filling fails, the application exits right after
            // the form appears.
            if (!validateUI()) Application.Exit();
        }

        public void CloseMyDialog()
        {
            // Clearing the flag before exiting makes FormClosing skip its abort and UnRegister
            // step, because the abort is done here.
            this.fromProgramCall = false;
            if (pointsPickerThread != null) pointsPickerThread.Abort();
            Application.Exit();
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.fromProgramCall)
            {
                if (pointsPickerThread != null)
                {
                    if (pointsPickerThread.IsAlive)
                    {
                        pointsPickerThread.Abort();
                    }
                }
                TSEvents.UnRegister();
            }
        }
        
        #endregion 

        private void blankTextBox_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The scale can be typed only for the third scale source (index 2), the user's value.
        /// </summary>
        private void scaleSourceComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            if (scaleSourceComboBox.SelectedIndex == 2)
                scaleTextBox.Enabled = true;
            else
                scaleTextBox.Enabled = false;
        }

        private void offsetTypesComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The start label box is enabled only for the first offset type, index 0.
            if (offsetTypesComboBox.SelectedIndex == 0)
                startLabelTextBox.Enabled = true;
            else
                startLabelTextBox.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.tabControl = new System.Windows.Forms.TabControl();
            this.parametersTabPage = new System.Windows.Forms.TabPage();
            this.viewTypesComboBox = new Tekla.Structures.Dialog.UIControls.ImageListComboBox();
            this.viewTypesImageList = new System.Windows.Forms.ImageList(this.components);
            this.orthogonalLineTypesComboBox = new System.Windows.Forms.ComboBox();
            this.depthTypesComboBox = new System.Windows.Forms.ComboBox();
            this.offsetTypesComboBox = new System.Windows.Forms.ComboBox();
            this.orthogonalLineTypeLabel = new System.Windows.Forms.Label();
            this.depthTypeLabel = new System.Windows.Forms.Label();
            this.offsetTypeLabel = new System.Windows.Forms.Label();
            this.startLabelTextBox = new System.Windows.Forms.TextBox();
            this.startLabelLabel = new System.Windows.Forms.Label();
            this.scaleTextBox = new System.Windows.Forms.TextBox();
            this.scaleSourceComboBox = new System.Windows.Forms.ComboBox();
            this.scaleSourceLabel = new System.Windows.Forms.Label();
            this.viewAttributesLabel = new System.Windows.Forms.Label();
            this.viewAttributesDropDown = new System.Windows.Forms.ComboBox();
            this.inOutPictureBox = new System.Windows.Forms.PictureBox();
            this.offsetTextBox = new System.Windows.Forms.TextBox();
            this.inOutTextBox = new System.Windows.Forms.TextBox();
            this.offsetLabel = new System.Windows.Forms.Label();
            this.inOutLabel = new System.Windows.Forms.Label();
            this.aboutTabPage = new System.Windows.Forms.TabPage();
            this.labelVersion = new System.Windows.Forms.Label();
            this.versionCaptionLabel = new System.Windows.Forms.Label();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.aboutLabel = new System.Windows.Forms.Label();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.closeButton = new System.Windows.Forms.Button();
            this.pickButton = new System.Windows.Forms.Button();
            this.saveLoad = new Tekla.Structures.Dialog.UIControls.SaveLoad();
            this.tabControl.SuspendLayout();
            this.parametersTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inOutPictureBox)).BeginInit();
            this.aboutTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.structuresExtender.SetAttributeName(this.tabControl, null);
            this.structuresExtender.SetAttributeTypeName(this.tabControl, null);
            this.structuresExtender.SetBindPropertyName(this.tabControl, null);
            this.tabControl.Controls.Add(this.parametersTabPage);
            this.tabControl.Controls.Add(this.aboutTabPage);
            this.tabControl.Location = new System.Drawing.Point(8, 52);
            this.tabControl.Name = StringTable.GetString(16355);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(654, 283);
            this.tabControl.TabIndex = 0;
            // 
            // parametersTabPage
            // 
            this.structuresExtender.SetAttributeName(this.parametersTabPage, null);
            this.structuresExtender.SetAttributeTypeName(this.parametersTabPage, null);
            this.structuresExtender.SetBindPropertyName(this.parametersTabPage, null);
            this.parametersTabPage.Controls.Add(this.viewTypesComboBox);
            this.parametersTabPage.Controls.Add(this.orthogonalLineTypesComboBox);
            this.parametersTabPage.Controls.Add(this.depthTypesComboBox);
            this.parametersTabPage.Controls.Add(this.offsetTypesComboBox);
            this.parametersTabPage.Controls.Add(this.orthogonalLineTypeLabel);
            this.parametersTabPage.Controls.Add(this.depthTypeLabel);
            this.parametersTabPage.Controls.Add(this.offsetTypeLabel);
            this.parametersTabPage.Controls.Add(this.startLabelTextBox);
            this.parametersTabPage.Controls.Add(this.startLabelLabel);
            this.parametersTabPage.Controls.Add(this.scaleTextBox);
            this.parametersTabPage.Controls.Add(this.scaleSourceComboBox);
            this.parametersTabPage.Controls.Add(this.scaleSourceLabel);
            this.parametersTabPage.Controls.Add(this.viewAttributesLabel);
            this.parametersTabPage.Controls.Add(this.viewAttributesDropDown);
            this.parametersTabPage.Controls.Add(this.inOutPictureBox);
            this.parametersTabPage.Controls.Add(this.offsetTextBox);
            this.parametersTabPage.Controls.Add(this.inOutTextBox);
            this.parametersTabPage.Controls.Add(this.offsetLabel);
            this.parametersTabPage.Controls.Add(this.inOutLabel);
            this.parametersTabPage.Location = new System.Drawing.Point(4, 22);
            this.parametersTabPage.Name = StringTable.GetString(16375);
            this.parametersTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.parametersTabPage.Size = new System.Drawing.Size(646, 257);
            this.parametersTabPage.TabIndex = 0;
            this.parametersTabPage.Text = StringTable.GetString(16135);
            this.parametersTabPage.UseVisualStyleBackColor = true;
            // 
            // viewTypesComboBox
            // 
            this.structuresExtender.SetAttributeName(this.viewTypesComboBox, null);
            this.structuresExtender.SetAttributeTypeName(this.viewTypesComboBox, null);
            this.viewTypesComboBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.viewTypesComboBox.BackColor = System.Drawing.Color.Transparent;
            this.viewTypesComboBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.structuresExtender.SetBindPropertyName(this.viewTypesComboBox, null);
            this.viewTypesComboBox.DefaultValue = "";
            this.viewTypesComboBox.HoverColor = System.Drawing.Color.DodgerBlue;
            this.viewTypesComboBox.ImageList = this.viewTypesImageList;
            this.viewTypesComboBox.Location = new System.Drawing.Point(23, 71);
            this.viewTypesComboBox.MaximumSize = new System.Drawing.Size(5000, 5000);
            this.viewTypesComboBox.MinimumSize = new System.Drawing.Size(275, 99);
            this.viewTypesComboBox.Name = StringTable.GetString(16148);
            this.viewTypesComboBox.SelectedIndex = 0;
            this.viewTypesComboBox.SelectedItem = resources.GetObject(StringTable.GetString(16173));
            this.viewTypesComboBox.Size = new System.Drawing.Size(275, 99);
            this.viewTypesComboBox.TabIndex = 33;
            this.viewTypesComboBox.ToolTipText = "";
            // 
            // viewTypesImageList
            // 
            this.viewTypesImageList.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject(StringTable.GetString(16203));
            this.viewTypesImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.viewTypesImageList.Images.SetKeyName(0, StringTable.GetString(16241));
            this.viewTypesImageList.Images.SetKeyName(1, StringTable.GetString(16017));
            this.viewTypesImageList.Images.SetKeyName(2, StringTable.GetString(16051));
            this.viewTypesImageList.Images.SetKeyName(3, StringTable.GetString(16082));
            // 
            // orthogonalLineTypesComboBox
            // 
            this.structuresExtender.SetAttributeName(this.orthogonalLineTypesComboBox, StringTable.GetString(16115));
            this.structuresExtender.SetAttributeTypeName(this.orthogonalLineTypesComboBox, StringTable.GetString(15874));
            this.structuresExtender.SetBindPropertyName(this.orthogonalLineTypesComboBox, StringTable.GetString(15882));
            this.orthogonalLineTypesComboBox.FormattingEnabled = true;
            this.orthogonalLineTypesComboBox.Items.AddRange(new object[] { StringTable.GetString(15896), StringTable.GetString(15905) });
            this.orthogonalLineTypesComboBox.Location = new System.Drawing.Point(184, 225);
            this.orthogonalLineTypesComboBox.Name = StringTable.GetString(15913);
            this.orthogonalLineTypesComboBox.Size = new System.Drawing.Size(58, 21);
            this.orthogonalLineTypesComboBox.TabIndex = 32;
            // 
            // depthTypesComboBox
            // 
            this.structuresExtender.SetAttributeName(this.depthTypesComboBox, StringTable.GetString(15948));
            this.structuresExtender.SetAttributeTypeName(this.depthTypesComboBox, StringTable.GetString(15874));
            this.structuresExtender.SetBindPropertyName(this.depthTypesComboBox, StringTable.GetString(15882));
            this.depthTypesComboBox.FormattingEnabled = true;
            this.depthTypesComboBox.Items.AddRange(new object[] { StringTable.GetString(15896), StringTable.GetString(15905) });
            this.depthTypesComboBox.Location = new System.Drawing.Point(184, 201);
            this.depthTypesComboBox.Name = StringTable.GetString(15953);
            this.depthTypesComboBox.Size = new System.Drawing.Size(58, 21);
            this.depthTypesComboBox.TabIndex = 31;
            // 
            // offsetTypesComboBox
            // 
            this.structuresExtender.SetAttributeName(this.offsetTypesComboBox, StringTable.GetString(15988));
            this.structuresExtender.SetAttributeTypeName(this.offsetTypesComboBox, StringTable.GetString(15874));
            this.structuresExtender.SetBindPropertyName(this.offsetTypesComboBox, StringTable.GetString(15882));
            this.offsetTypesComboBox.FormattingEnabled = true;
            this.offsetTypesComboBox.Items.AddRange(new object[] { StringTable.GetString(15896), StringTable.GetString(15905) });
            this.offsetTypesComboBox.Location = new System.Drawing.Point(184, 176);
            this.offsetTypesComboBox.Name = StringTable.GetString(15992);
            this.offsetTypesComboBox.Size = new System.Drawing.Size(58, 21);
            this.offsetTypesComboBox.TabIndex = 30;
            this.offsetTypesComboBox.SelectedIndexChanged += new System.EventHandler(this.offsetTypesComboBox_SelectedIndexChanged);
            // 
            // orthogonalLineTypeLabel
            // 
            this.structuresExtender.SetAttributeName(this.orthogonalLineTypeLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.orthogonalLineTypeLabel, null);
            this.orthogonalLineTypeLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.orthogonalLineTypeLabel, null);
            this.orthogonalLineTypeLabel.Location = new System.Drawing.Point(20, 223);
            this.orthogonalLineTypeLabel.Name = StringTable.GetString(14737);
            this.orthogonalLineTypeLabel.Size = new System.Drawing.Size(150, 13);
            this.orthogonalLineTypeLabel.TabIndex = 29;
            this.orthogonalLineTypeLabel.Text = StringTable.GetString(14744);
            // 
            // depthTypeLabel
            // 
            this.structuresExtender.SetAttributeName(this.depthTypeLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.depthTypeLabel, null);
            this.depthTypeLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.depthTypeLabel, null);
            this.depthTypeLabel.Location = new System.Drawing.Point(20, 201);
            this.depthTypeLabel.Name = StringTable.GetString(14781);
            this.depthTypeLabel.Size = new System.Drawing.Size(154, 13);
            this.depthTypeLabel.TabIndex = 28;
            this.depthTypeLabel.Text = StringTable.GetString(14788);
            // 
            // offsetTypeLabel
            // 
            this.structuresExtender.SetAttributeName(this.offsetTypeLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.offsetTypeLabel, null);
            this.offsetTypeLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.offsetTypeLabel, null);
            this.offsetTypeLabel.Location = new System.Drawing.Point(20, 179);
            this.offsetTypeLabel.Name = StringTable.GetString(14810);
            this.offsetTypeLabel.Size = new System.Drawing.Size(130, 13);
            this.offsetTypeLabel.TabIndex = 27;
            this.offsetTypeLabel.Text = StringTable.GetString(14817);
            // 
            // startLabelTextBox
            // 
            this.structuresExtender.SetAttributeName(this.startLabelTextBox, StringTable.GetString(14842));
            this.structuresExtender.SetAttributeTypeName(this.startLabelTextBox, StringTable.GetString(14607));
            this.structuresExtender.SetBindPropertyName(this.startLabelTextBox, StringTable.GetString(14614));
            this.startLabelTextBox.Location = new System.Drawing.Point(364, 176);
            this.startLabelTextBox.Name = StringTable.GetString(14611);
            this.startLabelTextBox.Size = new System.Drawing.Size(34, 20);
            this.startLabelTextBox.TabIndex = 22;
            // 
            // startLabelLabel
            // 
            this.structuresExtender.SetAttributeName(this.startLabelLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.startLabelLabel, null);
            this.startLabelLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.startLabelLabel, null);
            this.startLabelLabel.Location = new System.Drawing.Point(277, 179);
            this.startLabelLabel.Name = StringTable.GetString(14638);
            this.startLabelLabel.Size = new System.Drawing.Size(80, 13);
            this.startLabelLabel.TabIndex = 21;
            this.startLabelLabel.Text = StringTable.GetString(14655);
            // 
            // scaleTextBox
            // 
            this.structuresExtender.SetAttributeName(this.scaleTextBox, StringTable.GetString(14665));
            this.structuresExtender.SetAttributeTypeName(this.scaleTextBox, StringTable.GetString(15874));
            this.structuresExtender.SetBindPropertyName(this.scaleTextBox, null);
            this.scaleTextBox.Location = new System.Drawing.Point(580, 140);
            this.scaleTextBox.Name = StringTable.GetString(14685);
            this.scaleTextBox.Size = new System.Drawing.Size(53, 20);
            this.scaleTextBox.TabIndex = 20;
            // 
            // scaleSourceComboBox
            // 
            this.structuresExtender.SetAttributeName(this.scaleSourceComboBox, StringTable.GetString(14710));
            this.structuresExtender.SetAttributeTypeName(this.scaleSourceComboBox, StringTable.GetString(15874));
            this.structuresExtender.SetBindPropertyName(this.scaleSourceComboBox, StringTable.GetString(15882));
            this.scaleSourceComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.scaleSourceComboBox.FormattingEnabled = true;
            this.scaleSourceComboBox.Items.AddRange(new object[] { StringTable.GetString(14713), StringTable.GetString(14480), StringTable.GetString(14520) });
            this.scaleSourceComboBox.Location = new System.Drawing.Point(370, 140);
            this.scaleSourceComboBox.Name = StringTable.GetString(14531);
            this.scaleSourceComboBox.Size = new System.Drawing.Size(200, 21);
            this.scaleSourceComboBox.TabIndex = 19;
            this.scaleSourceComboBox.SelectedValueChanged += new System.EventHandler(this.scaleSourceComboBox_SelectedValueChanged);
            // 
            // scaleSourceLabel
            // 
            this.structuresExtender.SetAttributeName(this.scaleSourceLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.scaleSourceLabel, null);
            this.scaleSourceLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.scaleSourceLabel, null);
            this.scaleSourceLabel.Location = new System.Drawing.Point(367, 121);
            this.scaleSourceLabel.Name = StringTable.GetString(14559);
            this.scaleSourceLabel.Size = new System.Drawing.Size(56, 13);
            this.scaleSourceLabel.TabIndex = 18;
            this.scaleSourceLabel.Text = StringTable.GetString(14568);
            // 
            // viewAttributesLabel
            // 
            this.structuresExtender.SetAttributeName(this.viewAttributesLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.viewAttributesLabel, null);
            this.viewAttributesLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.viewAttributesLabel, null);
            this.viewAttributesLabel.Location = new System.Drawing.Point(367, 63);
            this.viewAttributesLabel.Name = StringTable.GetString(14579);
            this.viewAttributesLabel.Size = new System.Drawing.Size(101, 13);
            this.viewAttributesLabel.TabIndex = 17;
            this.viewAttributesLabel.Text = StringTable.GetString(14345);
            // 
            // viewAttributesDropDown
            // 
            this.structuresExtender.SetAttributeName(this.viewAttributesDropDown, StringTable.GetString(14374));
            this.structuresExtender.SetAttributeTypeName(this.viewAttributesDropDown, StringTable.GetString(14607));
            this.structuresExtender.SetBindPropertyName(this.viewAttributesDropDown, StringTable.GetString(14614));
            this.viewAttributesDropDown.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.viewAttributesDropDown.FormattingEnabled = true;
            this.viewAttributesDropDown.Location = new System.Drawing.Point(370, 80);
            this.viewAttributesDropDown.Name = StringTable.GetString(14377);
            this.viewAttributesDropDown.Size = new System.Drawing.Size(200, 21);
            this.viewAttributesDropDown.TabIndex = 16;
            // 
            // inOutPictureBox
            // 
            this.structuresExtender.SetAttributeName(this.inOutPictureBox, null);
            this.structuresExtender.SetAttributeTypeName(this.inOutPictureBox, null);
            this.structuresExtender.SetBindPropertyName(this.inOutPictureBox, null);
            this.inOutPictureBox.Image = (System.Drawing.Image)resources.GetObject(StringTable.GetString(14402));
            this.inOutPictureBox.InitialImage = (System.Drawing.Image)resources.GetObject(StringTable.GetString(14435));
            this.inOutPictureBox.Location = new System.Drawing.Point(109, 45);
            this.inOutPictureBox.Name = StringTable.GetString(15243);
            this.inOutPictureBox.Size = new System.Drawing.Size(95, 16);
            this.inOutPictureBox.TabIndex = 15;
            this.inOutPictureBox.TabStop = false;
            // 
            // offsetTextBox
            // 
            this.structuresExtender.SetAttributeName(this.offsetTextBox, StringTable.GetString(15278));
            this.structuresExtender.SetAttributeTypeName(this.offsetTextBox, StringTable.GetString(15287));
            this.structuresExtender.SetBindPropertyName(this.offsetTextBox, null);
            this.offsetTextBox.Location = new System.Drawing.Point(162, 25);
            this.offsetTextBox.Name = StringTable.GetString(15288);
            this.offsetTextBox.Size = new System.Drawing.Size(80, 20);
            this.offsetTextBox.TabIndex = 14;
            // 
            // inOutTextBox
            // 
            this.structuresExtender.SetAttributeName(this.inOutTextBox, StringTable.GetString(15305));
            this.structuresExtender.SetAttributeTypeName(this.inOutTextBox, StringTable.GetString(15287));
            this.structuresExtender.SetBindPropertyName(this.inOutTextBox, null);
            this.inOutTextBox.Location = new System.Drawing.Point(64, 25);
            this.inOutTextBox.Name = StringTable.GetString(15324);
            this.inOutTextBox.Size = new System.Drawing.Size(80, 20);
            this.inOutTextBox.TabIndex = 13;
            // 
            // offsetLabel
            // 
            this.structuresExtender.SetAttributeName(this.offsetLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.offsetLabel, null);
            this.offsetLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.offsetLabel, null);
            this.offsetLabel.Location = new System.Drawing.Point(159, 9);
            this.offsetLabel.Name = StringTable.GetString(15343);
            this.offsetLabel.Size = new System.Drawing.Size(76, 13);
            this.offsetLabel.TabIndex = 12;
            this.offsetLabel.Text = StringTable.GetString(15358);
            // 
            // inOutLabel
            // 
            this.structuresExtender.SetAttributeName(this.inOutLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.inOutLabel, null);
            this.inOutLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.inOutLabel, null);
            this.inOutLabel.Location = new System.Drawing.Point(61, 9);
            this.inOutLabel.Name = StringTable.GetString(15116);
            this.inOutLabel.Size = new System.Drawing.Size(90, 13);
            this.inOutLabel.TabIndex = 11;
            this.inOutLabel.Text = StringTable.GetString(15133);
            // 
            // aboutTabPage
            // 
            this.structuresExtender.SetAttributeName(this.aboutTabPage, null);
            this.structuresExtender.SetAttributeTypeName(this.aboutTabPage, null);
            this.structuresExtender.SetBindPropertyName(this.aboutTabPage, null);
            this.aboutTabPage.Controls.Add(this.labelVersion);
            this.aboutTabPage.Controls.Add(this.versionCaptionLabel);
            this.aboutTabPage.Controls.Add(this.logoPictureBox);
            this.aboutTabPage.Controls.Add(this.aboutLabel);
            this.aboutTabPage.Location = new System.Drawing.Point(4, 22);
            this.aboutTabPage.Name = StringTable.GetString(15149);
            this.aboutTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.aboutTabPage.Size = new System.Drawing.Size(646, 257);
            this.aboutTabPage.TabIndex = 1;
            this.aboutTabPage.Text = StringTable.GetString(15155);
            this.aboutTabPage.UseVisualStyleBackColor = true;
            // 
            // labelVersion
            // 
            this.structuresExtender.SetAttributeName(this.labelVersion, null);
            this.structuresExtender.SetAttributeTypeName(this.labelVersion, null);
            this.labelVersion.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.labelVersion, null);
            this.labelVersion.Location = new System.Drawing.Point(186, 14);
            this.labelVersion.Name = StringTable.GetString(15174);
            this.labelVersion.Size = new System.Drawing.Size(0, 13);
            this.labelVersion.TabIndex = 6;
            // 
            // versionCaptionLabel
            // 
            this.structuresExtender.SetAttributeName(this.versionCaptionLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.versionCaptionLabel, null);
            this.versionCaptionLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.versionCaptionLabel, null);
            this.versionCaptionLabel.Location = new System.Drawing.Point(93, 14);
            this.versionCaptionLabel.Name = StringTable.GetString(15189);
            this.versionCaptionLabel.Size = new System.Drawing.Size(61, 13);
            this.versionCaptionLabel.TabIndex = 5;
            this.versionCaptionLabel.Text = StringTable.GetString(15204);
            // 
            // logoPictureBox
            // 
            this.structuresExtender.SetAttributeName(this.logoPictureBox, null);
            this.structuresExtender.SetAttributeTypeName(this.logoPictureBox, null);
            this.structuresExtender.SetBindPropertyName(this.logoPictureBox, null);
            this.logoPictureBox.Image = (System.Drawing.Image)resources.GetObject(StringTable.GetString(15215));
            this.logoPictureBox.Location = new System.Drawing.Point(15, 30);
            this.logoPictureBox.Name = StringTable.GetString(14993);
            this.logoPictureBox.Size = new System.Drawing.Size(155, 155);
            this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.logoPictureBox.TabIndex = 2;
            this.logoPictureBox.TabStop = false;
            // 
            // aboutLabel
            // 
            this.structuresExtender.SetAttributeName(this.aboutLabel, null);
            this.structuresExtender.SetAttributeTypeName(this.aboutLabel, null);
            this.aboutLabel.AutoSize = true;
            this.structuresExtender.SetBindPropertyName(this.aboutLabel, null);
            this.aboutLabel.Location = new System.Drawing.Point(35, 14);
            this.aboutLabel.Name = StringTable.GetString(15037);
            this.aboutLabel.Size = new System.Drawing.Size(52, 13);
            this.aboutLabel.TabIndex = 1;
            this.aboutLabel.Text = StringTable.GetString(15054);
            // 
            // closeButton
            // 
            this.closeButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.structuresExtender.SetAttributeName(this.closeButton, null);
            this.structuresExtender.SetAttributeTypeName(this.closeButton, null);
            this.structuresExtender.SetBindPropertyName(this.closeButton, null);
            this.closeButton.Location = new System.Drawing.Point(568, 341);
            this.closeButton.Name = StringTable.GetString(15056);
            this.closeButton.Size = new System.Drawing.Size(90, 40);
            this.closeButton.TabIndex = 6;
            this.closeButton.Text = StringTable.GetString(15078);
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // pickButton
            // 
            this.pickButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.structuresExtender.SetAttributeName(this.pickButton, null);
            this.structuresExtender.SetAttributeTypeName(this.pickButton, null);
            this.structuresExtender.SetBindPropertyName(this.pickButton, null);
            this.pickButton.Location = new System.Drawing.Point(12, 343);
            this.pickButton.Name = StringTable.GetString(15082);
            this.pickButton.Size = new System.Drawing.Size(93, 36);
            this.pickButton.TabIndex = 5;
            this.pickButton.Text = StringTable.GetString(15101);
            this.pickButton.UseVisualStyleBackColor = true;
            this.pickButton.Click += new System.EventHandler(this.pickButton_Click);
            // 
            // saveLoad
            // 
            this.structuresExtender.SetAttributeName(this.saveLoad, null);
            this.structuresExtender.SetAttributeTypeName(this.saveLoad, null);
            this.saveLoad.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.structuresExtender.SetBindPropertyName(this.saveLoad, null);
            this.saveLoad.Dock = System.Windows.Forms.DockStyle.Top;
            this.saveLoad.HelpFileType = Tekla.Structures.Dialog.UIControls.SaveLoad.HelpFileTypeEnum.General;
            this.saveLoad.HelpKeyword = "";
            this.saveLoad.HelpUrl = "";
            this.saveLoad.Location = new System.Drawing.Point(0, 0);
            this.saveLoad.Name = StringTable.GetString(14854);
            this.saveLoad.SaveAsText = "";
            this.saveLoad.Size = new System.Drawing.Size(670, 43);
            this.saveLoad.TabIndex = 21;
            this.saveLoad.UserDefinedHelpFilePath = null;
            // 
            // MainForm
            // 
            this.structuresExtender.SetAttributeName(this, null);
            this.structuresExtender.SetAttributeTypeName(this, null);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.structuresExtender.SetBindPropertyName(this, null);
            this.ClientSize = new System.Drawing.Size(670, 389);
            this.Controls.Add(this.pickButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.saveLoad);
            this.Icon = (System.Drawing.Icon)resources.GetObject(StringTable.GetString(14856));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(686, 428);
            this.MinimumSize = new System.Drawing.Size(686, 428);
            this.Name = StringTable.GetString(14867);
            this.Text = StringTable.GetString(14884);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.tabControl.ResumeLayout(false);
            this.parametersTabPage.ResumeLayout(false);
            this.parametersTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.inOutPictureBox)).EndInit();
            this.aboutTabPage.ResumeLayout(false);
            this.aboutTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Tekla raises this when it exits, and the handler closes the dialog through
        /// closeDialogDelegate.
        /// </summary>
        private void TSEvents_TeklaStructuresExit()
        {
            closeDialogDelegate.Invoke();
        }

        /// <summary>
        /// Matches AddPoints, so the picker can hand over a batch of points together with the view
        /// they were picked in.
        /// </summary>
        public delegate void AddPickedPoint(List<Point> m_Points, Drawing.View pickedView);
        public delegate void CloseDialog();
    }
}
