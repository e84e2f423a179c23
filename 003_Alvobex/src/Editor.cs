/*
 * A WinForms user control that wraps the RichTextBox txtContent with a toolbar panel of formatting
 * buttons and two font combo boxes, a pair of zoom buttons and a copy/cut/paste context menu. Each
 * toolbar and menu handler acts on txtContent's current selection and mostly hands focus back to
 * it. Editor_Load fills a static list of installed font names and binds it to cmbFont, and
 * SelectionChanged keeps cmbFont in step with the caret's font. Entering and leaving the text box
 * and the font combo call the Tools keyboard switches in opposite directions.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

namespace Alvobex
{
    public class Editor : UserControl
    {
        /// <summary>
        /// Backing field for ShowOnly; it starts false, so a new control is editable.
        /// </summary>
        private bool _showOnly;

        private SButton btnClear;
        private SButton btnSelectAll;
        private ComboBox cmbFontSize;
        private ComboBox cmbFont;
        private SButton btnItalic;
        private SButton btnUnderLine;
        private SButton btnBold;
        private SButton btnColor;
        private SButton btnCenterAlign;
        private SButton btnRightAlign;
        private SButton btnLeftAlign;
        private SButton btnRedo;
        private SButton btnUndo;
        private SButton btnZoomIn;
        private SButton btnZoomOut;
        private TextBox txtBorder;
        private Panel pnlEdit;
        public RichTextBox txtContent;
        private ContextMenuStrip contextMenuStrip1;
        private SToolStripMenuItem copySToolStripMenuItem;
        private SToolStripMenuItem cutSToolStripMenuItem;
        private SToolStripMenuItem pasteSToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private SToolStripMenuItem selectAllSToolStripMenuItem;
        private System.ComponentModel.IContainer components = null;

        public Editor()
        {
            InitializeComponent();
            // Setting the index raises cmbFontSize_SelectedIndexChanged, so the sixth resource
            // entry is parsed and applied as a size to txtContent's selection, with any failure
            // swallowed there.
            cmbFontSize.SelectedIndex = 5;
            txtContent.ShortcutsEnabled = true;
        }

        /// <summary>
        /// True hides pnlEdit, makes the text read-only and drops it from tab order; the zoom
        /// buttons sit outside pnlEdit and stay visible. BackColor is set after ReadOnly so the
        /// text area is white in both modes.
        /// </summary>
        public bool ShowOnly
        {
            get { return _showOnly; }
            set
            {
                _showOnly = value;
                pnlEdit.Visible = !ShowOnly;
                txtContent.ReadOnly = ShowOnly;
                txtContent.BackColor = System.Drawing.Color.White;
                txtContent.TabStop = !ShowOnly;
            }
        }

        /// <summary>
        /// Reads or replaces the whole content with its formatting as RTF.
        /// </summary>
        public string RtfText
        {
            get { return txtContent.Rtf; }
            set { txtContent.Rtf = value; }
        }

        /// <summary>
        /// Plain text only; setting it discards all formatting.
        /// </summary>
        public string UnformattedText
        {
            get { return txtContent.Text; }
            set { txtContent.Text = value; }
        }

        /// <summary>
        /// Lowers zoom by 0.1 only while it is above 1, e.g. 1.2 goes to 1.1, then 1.0, then stops.
        /// </summary>
        private void btnZoomOut_Click(object sender, EventArgs e)
        {
            if (txtContent.ZoomFactor > 1)
            {
                txtContent.ZoomFactor -= (float)0.1;
            }
        }

        /// <summary>
        /// Raises zoom by 0.1 only while it is below 3, about twenty clicks up from 1.
        /// </summary>
        private void btnZoomIn_Click(object sender, EventArgs e)
        {
            if (txtContent.ZoomFactor < 3)
            {
                txtContent.ZoomFactor += (float)0.1;
            }
        }

        private void btnUndo_Click(object sender, EventArgs e)
        {
            txtContent.Undo();
        }

        private void btnRedo_Click(object sender, EventArgs e)
        {
            txtContent.Redo();
        }

        /// <summary>
        /// Focus is needed for the selection highlight to show after the button click.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            txtContent.SelectAll();
            txtContent.Focus();
        }

        /// <summary>
        /// Empties the text without moving focus back to the editor.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            txtContent.Text = "";
        }

        /// <summary>
        /// Alignment applies to the paragraphs the selection touches, not to single characters.
        /// </summary>
        private void btnLeftAlign_Click(object sender, EventArgs e)
        {
            txtContent.SelectionAlignment = HorizontalAlignment.Left;
            txtContent.Focus();
        }

        private void btnCenterAlign_Click(object sender, EventArgs e)
        {
            txtContent.SelectionAlignment = HorizontalAlignment.Center;
            txtContent.Focus();

        }

        private void btnRightAlign_Click(object sender, EventArgs e)
        {
            txtContent.SelectionAlignment = HorizontalAlignment.Right;
            txtContent.Focus();

        }

        private void btnBold_Click(object sender, EventArgs e)
        {
            // RichTextBox gives a null SelectionFont when the selection mixes fonts; such a
            // selection is left as it is here and in the two handlers below.
            if (txtContent.SelectionFont == null)
                return;
            // OR-ing Bold leaves the style unchanged only when bold is already set, so XOR then
            // clears it; e.g. Italic becomes Italic|Bold and Bold|Italic becomes Italic.
            if (!(txtContent.SelectionFont.Style | FontStyle.Bold).Equals(txtContent.SelectionFont.Style)) 
            {
                txtContent.SelectionFont = new Font(txtContent.SelectionFont.FontFamily, txtContent.SelectionFont.Size, txtContent.SelectionFont.Style | FontStyle.Bold);
            }
            else
            {
                txtContent.SelectionFont = new Font(txtContent.SelectionFont.FontFamily, txtContent.SelectionFont.Size, txtContent.SelectionFont.Style ^ FontStyle.Bold);
            }
        }

        /// <summary>
        /// Same toggle test as the bold handler, applied to Italic, then focus returns to the text.
        /// </summary>
        private void btnItalic_Click(object sender, EventArgs e)
        {
            if (txtContent.SelectionFont == null)
                return;
            if (!(txtContent.SelectionFont.Style | FontStyle.Italic).Equals(txtContent.SelectionFont.Style)) 
            {
                txtContent.SelectionFont = new Font(txtContent.SelectionFont.FontFamily, txtContent.SelectionFont.Size, txtContent.SelectionFont.Style | FontStyle.Italic);
            }
            else
            {
                txtContent.SelectionFont = new Font(txtContent.SelectionFont.FontFamily, txtContent.SelectionFont.Size, txtContent.SelectionFont.Style ^ FontStyle.Italic);
            }
            txtContent.Focus();
        }

        /// <summary>
        /// Same toggle test for Underline; other style bits are kept.
        /// </summary>
        private void btnUnderLine_Click(object sender, EventArgs e)
        {
            if (txtContent.SelectionFont == null)
                return;
            if (!(txtContent.SelectionFont.Style | FontStyle.Underline).Equals(txtContent.SelectionFont.Style)) 
            {
                txtContent.SelectionFont = new Font(txtContent.SelectionFont.FontFamily, txtContent.SelectionFont.Size, txtContent.SelectionFont.Style | FontStyle.Underline);
            }
            else
            {
                txtContent.SelectionFont = new Font(txtContent.SelectionFont.FontFamily, txtContent.SelectionFont.Size, txtContent.SelectionFont.Style ^ FontStyle.Underline);
            }
            txtContent.Focus();
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            // A new dialog each click, so the previous choice is not kept; Cancel leaves the
            // selection color as it was.
            ColorDialog colordialog1 = new ColorDialog();
            if (colordialog1.ShowDialog() == DialogResult.OK)
            {
                txtContent.SelectionColor = colordialog1.Color;
            }
            txtContent.Focus();
        }

        /// <summary>
        /// Rebuilds the selection font with the chosen family, keeping size and style. A null
        /// SelectionFont or a family that lacks the style throws, which is swallowed, leaving the
        /// text unchanged.
        /// </summary>
        private void cmbFont_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                txtContent.SelectionFont = new Font(cmbFont.SelectedItem.ToString(), txtContent.SelectionFont.Size, txtContent.SelectionFont.Style);
            }
            catch { }
            txtContent.Focus();
        }

        private void cmbFontSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // int.Parse of the combo text; if it fails the exception is swallowed and focus is
                // not restored.
                txtContent.SelectionFont = new Font(txtContent.SelectionFont.FontFamily, int.Parse(cmbFontSize.Text), txtContent.SelectionFont.Style);
                txtContent.Focus();
            }
            catch{ }
        }

        /// <summary>
        /// Pairs with the Leave handler below, so each entry into the text box calls
        /// SwitchToPersianKeyboard and each exit calls SwitchToLatinKeyboard.
        /// </summary>
        private void txtReportContent_Enter(object sender, EventArgs e)
        {
            Tools.SwitchToPersianKeyboard(); 
        }

        private void txtReportContent_Leave(object sender, EventArgs e)
        {
            Tools.SwitchToLatinKeyboard();
        } 

        /// <summary>
        /// Wired to txtContent.KeyUp but has no body.
        /// </summary>
        public void txt_KeyUp(object sender, KeyEventArgs e)
        {
          
        }

        private void txtContent_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Replaces the typed character with code 1740 by the literal shown before the text box
            // inserts it; other keys pass unchanged.
            if (e.KeyChar == 1740)
                e.KeyChar = 'ی'; 
        }


        private void selectAllSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            txtContent.SelectAll();
        }

        private void copySToolStripMenuItem_Click(object sender, EventArgs e)
        {
            txtContent.Copy();
        }

        private void cutSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            txtContent.Cut();
        }

        private void pasteSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            txtContent.Paste();
        }

        /// <summary>
        /// Starts with all three items enabled and then narrows them; Select All is never changed.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            copySToolStripMenuItem.Enabled = cutSToolStripMenuItem.Enabled = pasteSToolStripMenuItem.Enabled = true;
            if (txtContent.ReadOnly)
            {
                // Read-only text allows copying only.
                cutSToolStripMenuItem.Enabled = pasteSToolStripMenuItem.Enabled = false;
            }
            else
                pasteSToolStripMenuItem.Enabled = txtContent.CanPaste(DataFormats.GetFormat(DataFormats.Text));
            if (txtContent.SelectedText == "")
            {
                // With nothing selected, copy and cut are off; e.g. editable text, text on the
                // clipboard and no selection leave only Paste and Select All enabled.
                copySToolStripMenuItem.Enabled = cutSToolStripMenuItem.Enabled = false;
            }
        }

        // Used for Storing Fonts
        public static List<string> fontList = null;
        // Initilize Fonts
        private void Editor_Load(object sender, EventArgs e)
        {
            // Filled once per process on the first Load; later Editor instances share and bind the
            // same list.
            if (fontList == null)
            {
                fontList = new List<string>();
                foreach (FontFamily oneFontFamily in FontFamily.Families)
                {
                    fontList.Add(oneFontFamily.Name);
                }
            }
            // Binding the list selects its first entry, which raises cmbFont_SelectedIndexChanged;
            // the content's own font is then selected again.
            string fontName = txtContent.Font.FontFamily.Name;
            cmbFont.DataSource = fontList;
            cmbFont.SelectedItem = fontName;
        }

        private void txtContent_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtContent_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Setting SelectedItem raises cmbFont_SelectedIndexChanged, which reapplies the
                // same family to the selection. A mixed-font selection has a null SelectionFont,
                // and the exception is swallowed, so the combo keeps its last name.
                cmbFont.SelectedItem = txtContent.SelectionFont.FontFamily.Name;
            }
            catch { }
        }

        /// <summary>
        /// Reverses the text box switches while the font combo has focus; leaving it calls
        /// SwitchToPersianKeyboard.
        /// </summary>
        private void cmbFont_Enter(object sender, EventArgs e)
        {
            Tools.SwitchToLatinKeyboard();
        }

        private void cmbFont_Leave(object sender, EventArgs e)
        {
            Tools.SwitchToPersianKeyboard();
        }

        /// <summary>
        /// components owns contextMenuStrip1, so disposing it releases the menu too.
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
        /// Must run before any other constructor code, since that touches cmbFontSize and
        /// txtContent. Layout and captions come from the resource file, and every handler above is
        /// wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Editor));
            this.cmbFontSize = new System.Windows.Forms.ComboBox();
            this.cmbFont = new System.Windows.Forms.ComboBox();
            this.btnItalic = new SButton();
            this.btnUnderLine = new SButton();
            this.btnBold = new SButton();
            this.btnColor = new SButton();
            this.txtContent = new System.Windows.Forms.RichTextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copySToolStripMenuItem = new SToolStripMenuItem();
            this.cutSToolStripMenuItem = new SToolStripMenuItem();
            this.pasteSToolStripMenuItem = new SToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllSToolStripMenuItem = new SToolStripMenuItem();
            this.txtBorder = new System.Windows.Forms.TextBox();
            this.btnClear = new SButton();
            this.btnSelectAll = new SButton();
            this.btnCenterAlign = new SButton();
            this.btnRightAlign = new SButton();
            this.btnLeftAlign = new SButton();
            this.btnRedo = new SButton();
            this.btnUndo = new SButton();
            this.btnZoomIn = new SButton();
            this.btnZoomOut = new SButton();
            this.pnlEdit = new System.Windows.Forms.Panel();
            this.contextMenuStrip1.SuspendLayout();
            this.pnlEdit.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmbFontSize
            // 
            this.cmbFontSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cmbFontSize, "cmbFontSize");
            this.cmbFontSize.FormattingEnabled = true;
            this.cmbFontSize.Items.AddRange(new object[] {
            resources.GetString("cmbFontSize.Items"),
            resources.GetString("cmbFontSize.Items1"),
            resources.GetString("cmbFontSize.Items2"),
            resources.GetString("cmbFontSize.Items3"),
            resources.GetString("cmbFontSize.Items4"),
            resources.GetString("cmbFontSize.Items5"),
            resources.GetString("cmbFontSize.Items6"),
            resources.GetString("cmbFontSize.Items7"),
            resources.GetString("cmbFontSize.Items8"),
            resources.GetString("cmbFontSize.Items9"),
            resources.GetString("cmbFontSize.Items10"),
            resources.GetString("cmbFontSize.Items11"),
            resources.GetString("cmbFontSize.Items12"),
            resources.GetString("cmbFontSize.Items13")});
            this.cmbFontSize.Name = "cmbFontSize";
            this.cmbFontSize.TabStop = false;
            this.cmbFontSize.SelectedIndexChanged += new System.EventHandler(this.cmbFontSize_SelectedIndexChanged);
            // 
            // cmbFont
            // 
            this.cmbFont.DropDownHeight = 300;
            resources.ApplyResources(this.cmbFont, "cmbFont");
            this.cmbFont.FormattingEnabled = true;
            this.cmbFont.Name = "cmbFont";
            this.cmbFont.TabStop = false;
            this.cmbFont.SelectedIndexChanged += new System.EventHandler(this.cmbFont_SelectedIndexChanged);
            this.cmbFont.Enter += new System.EventHandler(this.cmbFont_Enter);
            this.cmbFont.Leave += new System.EventHandler(this.cmbFont_Leave);
            // 
            // btnItalic
            // 
            resources.ApplyResources(this.btnItalic, "btnItalic");
            this.btnItalic.ForeColor = System.Drawing.Color.Black;
            this.btnItalic.Name = "btnItalic";
            this.btnItalic.TabStop = false;
            this.btnItalic.TextCode = 0;
            this.btnItalic.UseVisualStyleBackColor = true;
            this.btnItalic.Click += new System.EventHandler(this.btnItalic_Click);
            // 
            // btnUnderLine
            // 
            resources.ApplyResources(this.btnUnderLine, "btnUnderLine");
            this.btnUnderLine.ForeColor = System.Drawing.Color.Black;
            this.btnUnderLine.Name = "btnUnderLine";
            this.btnUnderLine.TabStop = false;
            this.btnUnderLine.TextCode = 0;
            this.btnUnderLine.UseVisualStyleBackColor = true;
            this.btnUnderLine.Click += new System.EventHandler(this.btnUnderLine_Click);
            // 
            // btnBold
            // 
            resources.ApplyResources(this.btnBold, "btnBold");
            this.btnBold.ForeColor = System.Drawing.Color.Black;
            this.btnBold.Name = "btnBold";
            this.btnBold.TabStop = false;
            this.btnBold.TextCode = 0;
            this.btnBold.UseVisualStyleBackColor = true;
            this.btnBold.Click += new System.EventHandler(this.btnBold_Click);
            // 
            // btnColor
            // 
            resources.ApplyResources(this.btnColor, "btnColor");
            this.btnColor.ForeColor = System.Drawing.Color.Black;
            this.btnColor.Name = "btnColor";
            this.btnColor.TabStop = false;
            this.btnColor.TextCode = 0;
            this.btnColor.UseVisualStyleBackColor = true;
            this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // txtContent
            // 
            resources.ApplyResources(this.txtContent, "txtContent");
            this.txtContent.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtContent.ContextMenuStrip = this.contextMenuStrip1;
            this.txtContent.Name = "txtContent";
            this.txtContent.ShowSelectionMargin = true;
            this.txtContent.SelectionChanged += new System.EventHandler(this.txtContent_SelectionChanged);
            this.txtContent.TextChanged += new System.EventHandler(this.txtContent_TextChanged);
            this.txtContent.Enter += new System.EventHandler(this.txtReportContent_Enter);
            this.txtContent.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtContent_KeyPress);
            this.txtContent.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_KeyUp);
            this.txtContent.Leave += new System.EventHandler(this.txtReportContent_Leave);
            // 
            // contextMenuStrip1
            // 
            resources.ApplyResources(this.contextMenuStrip1, "contextMenuStrip1");
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copySToolStripMenuItem,
            this.cutSToolStripMenuItem,
            this.pasteSToolStripMenuItem,
            this.toolStripSeparator1,
            this.selectAllSToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // copySToolStripMenuItem
            // 
            resources.ApplyResources(this.copySToolStripMenuItem, "copySToolStripMenuItem");
            this.copySToolStripMenuItem.Name = "copySToolStripMenuItem";
            this.copySToolStripMenuItem.TextCode = 0;
            this.copySToolStripMenuItem.Click += new System.EventHandler(this.copySToolStripMenuItem_Click);
            // 
            // cutSToolStripMenuItem
            // 
            resources.ApplyResources(this.cutSToolStripMenuItem, "cutSToolStripMenuItem");
            this.cutSToolStripMenuItem.Name = "cutSToolStripMenuItem";
            this.cutSToolStripMenuItem.TextCode = 0;
            this.cutSToolStripMenuItem.Click += new System.EventHandler(this.cutSToolStripMenuItem_Click);
            // 
            // pasteSToolStripMenuItem
            // 
            resources.ApplyResources(this.pasteSToolStripMenuItem, "pasteSToolStripMenuItem");
            this.pasteSToolStripMenuItem.Name = "pasteSToolStripMenuItem";
            this.pasteSToolStripMenuItem.TextCode = 0;
            this.pasteSToolStripMenuItem.Click += new System.EventHandler(this.pasteSToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // selectAllSToolStripMenuItem
            // 
            resources.ApplyResources(this.selectAllSToolStripMenuItem, "selectAllSToolStripMenuItem");
            this.selectAllSToolStripMenuItem.Name = "selectAllSToolStripMenuItem";
            this.selectAllSToolStripMenuItem.TextCode = 0;
            this.selectAllSToolStripMenuItem.Click += new System.EventHandler(this.selectAllSToolStripMenuItem_Click);
            // 
            // txtBorder
            // 
            resources.ApplyResources(this.txtBorder, "txtBorder");
            this.txtBorder.BackColor = System.Drawing.Color.White;
            this.txtBorder.Name = "txtBorder";
            // 
            // btnClear
            // 
            resources.ApplyResources(this.btnClear, "btnClear");
            this.btnClear.ForeColor = System.Drawing.Color.Black;
            this.btnClear.Name = "btnClear";
            this.btnClear.TabStop = false;
            this.btnClear.TextCode = 0;
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnSelectAll
            // 
            resources.ApplyResources(this.btnSelectAll, "btnSelectAll");
            this.btnSelectAll.ForeColor = System.Drawing.Color.Black;
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.TabStop = false;
            this.btnSelectAll.TextCode = 0;
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnCenterAlign
            // 
            resources.ApplyResources(this.btnCenterAlign, "btnCenterAlign");
            this.btnCenterAlign.Name = "btnCenterAlign";
            this.btnCenterAlign.TabStop = false;
            this.btnCenterAlign.TextCode = 0;
            this.btnCenterAlign.UseVisualStyleBackColor = true;
            this.btnCenterAlign.Click += new System.EventHandler(this.btnCenterAlign_Click);
            // 
            // btnRightAlign
            // 
            resources.ApplyResources(this.btnRightAlign, "btnRightAlign");
            this.btnRightAlign.Name = "btnRightAlign";
            this.btnRightAlign.TabStop = false;
            this.btnRightAlign.TextCode = 0;
            this.btnRightAlign.UseVisualStyleBackColor = true;
            this.btnRightAlign.Click += new System.EventHandler(this.btnRightAlign_Click);
            // 
            // btnLeftAlign
            // 
            resources.ApplyResources(this.btnLeftAlign, "btnLeftAlign");
            this.btnLeftAlign.Name = "btnLeftAlign";
            this.btnLeftAlign.TabStop = false;
            this.btnLeftAlign.TextCode = 0;
            this.btnLeftAlign.UseVisualStyleBackColor = true;
            this.btnLeftAlign.Click += new System.EventHandler(this.btnLeftAlign_Click);
            // 
            // btnRedo
            // 
            resources.ApplyResources(this.btnRedo, "btnRedo");
            this.btnRedo.Name = "btnRedo";
            this.btnRedo.TabStop = false;
            this.btnRedo.TextCode = 0;
            this.btnRedo.UseVisualStyleBackColor = true;
            this.btnRedo.Click += new System.EventHandler(this.btnRedo_Click);
            // 
            // btnUndo
            // 
            resources.ApplyResources(this.btnUndo, "btnUndo");
            this.btnUndo.Name = "btnUndo";
            this.btnUndo.TabStop = false;
            this.btnUndo.TextCode = 0;
            this.btnUndo.UseVisualStyleBackColor = true;
            this.btnUndo.Click += new System.EventHandler(this.btnUndo_Click);
            // 
            // btnZoomIn
            // 
            resources.ApplyResources(this.btnZoomIn, "btnZoomIn");
            this.btnZoomIn.Name = "btnZoomIn";
            this.btnZoomIn.TabStop = false;
            this.btnZoomIn.TextCode = 0;
            this.btnZoomIn.UseVisualStyleBackColor = true;
            this.btnZoomIn.Click += new System.EventHandler(this.btnZoomIn_Click);
            // 
            // btnZoomOut
            // 
            resources.ApplyResources(this.btnZoomOut, "btnZoomOut");
            this.btnZoomOut.Name = "btnZoomOut";
            this.btnZoomOut.TabStop = false;
            this.btnZoomOut.TextCode = 0;
            this.btnZoomOut.UseVisualStyleBackColor = true;
            this.btnZoomOut.Click += new System.EventHandler(this.btnZoomOut_Click);
            // 
            // pnlEdit
            // 
            this.pnlEdit.Controls.Add(this.btnUndo);
            this.pnlEdit.Controls.Add(this.btnClear);
            this.pnlEdit.Controls.Add(this.btnRedo);
            this.pnlEdit.Controls.Add(this.btnSelectAll);
            this.pnlEdit.Controls.Add(this.btnLeftAlign);
            this.pnlEdit.Controls.Add(this.cmbFontSize);
            this.pnlEdit.Controls.Add(this.cmbFont);
            this.pnlEdit.Controls.Add(this.btnRightAlign);
            this.pnlEdit.Controls.Add(this.btnCenterAlign);
            this.pnlEdit.Controls.Add(this.btnItalic);
            this.pnlEdit.Controls.Add(this.btnColor);
            this.pnlEdit.Controls.Add(this.btnUnderLine);
            this.pnlEdit.Controls.Add(this.btnBold);
            resources.ApplyResources(this.pnlEdit, "pnlEdit");
            this.pnlEdit.Name = "pnlEdit";
            // 
            // Editor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.pnlEdit);
            this.Controls.Add(this.btnZoomIn);
            this.Controls.Add(this.btnZoomOut);
            this.Controls.Add(this.txtContent);
            this.Controls.Add(this.txtBorder);
            this.Name = "Editor";
            this.Load += new System.EventHandler(this.Editor_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.pnlEdit.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
