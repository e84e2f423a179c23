/*
 * Base form that puts the program font and localized texts on itself and on every child control,
 * found by recursion. Each supported control type carries a TextCode that Languages.GetTextByCode
 * turns into display text, and a code of 0 keeps the designer text. Combo boxes hold numeric codes
 * as items and are retranslated from a stored copy on each call. The form can also capture a
 * 400-pixel-wide thumbnail image of itself.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Alvobex
{
    public class FormWithMessageAndMultiLanguageSet : System.Windows.Forms.Form
    {
        #region Properties

        /// <summary>
        /// A nonzero value replaces the form's title with the localized text; 0 leaves it
        /// unchanged.
        /// </summary>
        public int TextCode { get; set; }
        private const int _thumbnailWidthSize = 400;
        #endregion

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "FormWithMessageAndMultiLanguageSet";
            this.Load += new System.EventHandler(this.FormWithMessage_Load);
            this.ResumeLayout(false);
        }

        #region Methods

        #region Set Form Thumbnail

        public System.Drawing.Image FormThumbnail { get; set; }

        /// <summary>
        /// The image is made only once; later calls keep the first thumbnail. For a 1000x750 form
        /// the height is 750*400/1000 = 300. Integer division rounds down, so 803x600 gives 298.
        /// </summary>
        public void SaveThumbnail()
        {
            if (this.FormThumbnail == null)
            {

                int _resizedHeight = 0;
                int _resizeWidth = 0;

                Bitmap imageOriginal = new Bitmap(this.Width, this.Height);
                // The whole form is drawn at full size first and then scaled into the smaller
                // bitmap.
                this.DrawToBitmap(imageOriginal, new Rectangle(0, 0, imageOriginal.Width, imageOriginal.Height));

                _resizeWidth = _thumbnailWidthSize;
                _resizedHeight = ((imageOriginal.Height) * _thumbnailWidthSize) / (imageOriginal.Width);
                imageOriginal.SetResolution(_resizeWidth, _resizedHeight);

                this.FormThumbnail = new Bitmap(_resizeWidth, _resizedHeight);
                using (Graphics thumbnailGraphics = Graphics.FromImage(this.FormThumbnail))
                    thumbnailGraphics.DrawImage(imageOriginal, new Rectangle(0, 0, _resizeWidth, _resizedHeight));
                imageOriginal.Dispose();
                
            }
        }


        #endregion

        private void FormWithMessage_Load(object sender, EventArgs e)
        {
        }



        /// <summary>
        /// Every control gets the font first. Text-book and PDF-book forms stop there: neither
        /// their text nor their children are changed.
        /// </summary>
        public virtual void SetControlsTextAndFont(Control ctrl)
        {

            SetFont(ctrl);
            if (ctrl is FrmShowTextBook)
                return;
            if (ctrl is FrmShowPdfBook)
                return;
            // Applies to this form and to any nested form of this type.
            if (ctrl is FormWithMessageAndMultiLanguageSet && (ctrl as FormWithMessageAndMultiLanguageSet).TextCode != 0)
            { ctrl.Text = Languages.GetTextByCode((ctrl as FormWithMessageAndMultiLanguageSet).TextCode); }

            #region Sticky Label

            if (ctrl is SLabel && (ctrl as SLabel).TextCode != 0)
            { ctrl.Text = Languages.GetTextByCode((ctrl as SLabel).TextCode); }

            #endregion

            #region Sticky Button
            if (ctrl is SButton && (ctrl as SButton).TextCode != 0)
            { ctrl.Text = Languages.GetTextByCode((ctrl as SButton).TextCode); }

            #endregion


            #region Sticky GroupBox
            if (ctrl is SGroupBox && (ctrl as SGroupBox).TextCode != 0)
            { ctrl.Text = Languages.GetTextByCode((ctrl as SGroupBox).TextCode); }

            #endregion

            #region Sticky Tab Page
            if (ctrl is STabPage && (ctrl as STabPage).TextCode != 0)
            { ctrl.Text = Languages.GetTextByCode((ctrl as STabPage).TextCode); }

            #endregion

            #region Sticky LinkLabel
            if (ctrl is SLinkLabel && (ctrl as SLinkLabel).TextCode != 0)
            { ctrl.Text = Languages.GetTextByCode((ctrl as SLinkLabel).TextCode); }

            #endregion

            #region Sticky DataGridView
            // Only the header text of typed columns changes. Cell contents are left as they are.
            if (ctrl is DataGridView)
            {
                foreach (DataGridViewColumn clmn in (ctrl as DataGridView).Columns)
                {
                    if (clmn is SDataGridViewTextBoxColumn && (clmn as SDataGridViewTextBoxColumn).TextCode != 0)
                    { (clmn as SDataGridViewTextBoxColumn).HeaderText = Languages.GetTextByCode((clmn as SDataGridViewTextBoxColumn).TextCode); }
                    if (clmn is SDataGridViewCheckBoxColumn && (clmn as SDataGridViewCheckBoxColumn).TextCode != 0)
                    { (clmn as SDataGridViewCheckBoxColumn).HeaderText = Languages.GetTextByCode((clmn as SDataGridViewCheckBoxColumn).TextCode); }
                }
            }

            #endregion

            #region Sticky Listview
            if (ctrl is ListView)
            {
                foreach (ColumnHeader clmn in (ctrl as ListView).Columns)
                {
                    if (clmn is SColumnHeader && (clmn as SColumnHeader).TextCode != 0)
                    { (clmn as SColumnHeader).Text = Languages.GetTextByCode((clmn as SColumnHeader).TextCode); }

                }
            }

            #endregion 





            #region Sticky RadioButton
            if (ctrl is SRadioButton && (ctrl as SRadioButton).TextCode != 0)
            { ctrl.Text = Languages.GetTextByCode((ctrl as SRadioButton).TextCode); }

            #endregion

            #region Sticky CheckBox
            if (ctrl is SCheckBox && (ctrl as SCheckBox).TextCode != 0)
            { ctrl.Text = Languages.GetTextByCode((ctrl as SCheckBox).TextCode); }

            #endregion

            #region Sticky MeuStrip

            // Walks two levels. Top-level items always get the font, but sub-items get the font
            // and text only when their TextCode is nonzero.
            if (ctrl is MenuStrip)
            {
                SetFont(ctrl);
                foreach (Object item in (ctrl as MenuStrip).Items)
                {
                    if (item is SToolStripMenuItem)
                    {
                        SetFont(item as ToolStripMenuItem);
                        if ((item as SToolStripMenuItem).TextCode != 0)
                            (item as SToolStripMenuItem).Text = Languages.GetTextByCode((item as SToolStripMenuItem).TextCode);

                        foreach (Object childItem in (item as SToolStripMenuItem).DropDownItems)
                        {
                            if (childItem is SToolStripMenuItem)
                            {
                                if ((childItem as SToolStripMenuItem).TextCode != 0)
                                {
                                    SetFont(childItem as ToolStripMenuItem);
                                    (childItem as SToolStripMenuItem).Text = Languages.GetTextByCode((childItem as SToolStripMenuItem).TextCode);
                                }
                            }
                        }
                    }
                }
            } 

            #endregion

            #region Sticky ContextMenu

            // Unlike the MenuStrip branch, top-level items here get only their text. Sub-items get
            // the font and the text together when their code is nonzero.
            if (ctrl is ContextMenuStrip)
            {
                SetFont(ctrl);
                foreach (Object item in (ctrl as ContextMenuStrip).Items)
                {
                    if (item is SToolStripMenuItem)
                    {
                        if ((item as SToolStripMenuItem).TextCode != 0)
                            (item as SToolStripMenuItem).Text = Languages.GetTextByCode((item as SToolStripMenuItem).TextCode);
                        foreach (Object childItem in (item as SToolStripMenuItem).DropDownItems)
                        {
                            if (childItem is SToolStripMenuItem && (childItem as SToolStripMenuItem).TextCode != 0)
                            {
                                SetFont(childItem as ToolStripMenuItem);
                                (childItem as SToolStripMenuItem).Text = Languages.GetTextByCode((childItem as SToolStripMenuItem).TextCode);
                            }
                        }
                    }
                }
            }

            #endregion




            // An exception from one child is ignored, so its siblings are still processed. That
            // child's remaining descendants are skipped.
            foreach (Control child in ctrl.Controls)
            {
                try
                {
                    this.SetControlsTextAndFont(child);
                }
                catch { }
            }
        }

        private static void SetFont(Control ctrl)
        {
            // Under Mono a font change measures the children's anchors again at the size the
            // control has then, and a screen behind another is shrunk to nothing. Held layout keeps
            // the anchors as they are.
            ctrl.SuspendLayout();
            try
            {
                // A font named Calibri, in any case, is kept. Other fonts take the program font's
                // name and size with their own style. If that fails, Bold is tried, and a second
                // failure is ignored.
                if (ctrl.Font.Name.ToLower() != "calibri")
                    ctrl.Font = new Font(Registery.ProgramFont.Name, Registery.ProgramFont.Size, ctrl.Font.Style);
            }
            catch
            {
                try
                {
                    if (ctrl.Font.Name.ToLower() != "calibri")
                        ctrl.Font = new Font(Registery.ProgramFont.Name, Registery.ProgramFont.Size, System.Drawing.FontStyle.Bold);
                }
                catch { }
            }
            ctrl.ResumeLayout();
        }
        /// <summary>
        /// Same rules as the Control overload, without holding layout, since a menu item has no
        /// layout to hold.
        /// </summary>
        private static void SetFont(ToolStripMenuItem item)
        {
            try
            {
                if (item.Font.Name.ToLower() != "calibri")
                    item.Font = new Font(Registery.ProgramFont.Name, Registery.ProgramFont.Size, item.Font.Style);
            }
            catch
            {
                try
                {
                    if (item.Font.Name.ToLower() != "calibri")
                        item.Font = new Font(Registery.ProgramFont.Name, Registery.ProgramFont.Size, System.Drawing.FontStyle.Bold);
                }
                catch { }
            }
        }
        /// <summary>
        /// Only top-level items are set. Sub-items and fonts are left unchanged.
        /// </summary>
        public void SetContextMenuText(ContextMenuStrip menu)
        {
            foreach (ToolStripMenuItem item in menu.Items)
                if (item is SToolStripMenuItem && (item as SToolStripMenuItem).TextCode != 0)
                {
                    item.Text = Languages.GetTextByCode((item as SToolStripMenuItem).TextCode);
                }
        }


        /// <summary>
        /// Keyed by the combo box's window handle. Holds the original item strings, which are
        /// numeric text codes.
        /// </summary>
        Dictionary<IntPtr, string[]> comboBoxTextcodeList = new Dictionary<IntPtr, string[]>();
        /// <summary>
        /// The first call records the items. Later calls put those recorded codes back before
        /// translating, so items "12" and "13" become their texts on every call. Without this, the
        /// next call would try to parse text that was already translated. Each item must parse as
        /// an int, or int.Parse throws. The selected index and the enabled state are restored at
        /// the end.
        /// </summary>
        public void SetComboBoxText(ComboBox combo)
        {
            int index = -1;
            index = combo.SelectedIndex;
            //for correct language changing
            if (!comboBoxTextcodeList.ContainsKey(combo.Handle))
            {
                string[] ctntArray = new string[combo.Items.Count];
                for (int i = 0; i < combo.Items.Count; i++)
                {
                    ctntArray[i] = combo.Items[i].ToString();
                }
                comboBoxTextcodeList.Add(combo.Handle, ctntArray);
            }
            else { combo.Items.Clear(); string[] tmp = comboBoxTextcodeList[combo.Handle]; combo.Items.AddRange(tmp); }
            bool flg = combo.Enabled;
            combo.Enabled = false;

            for (int i = 0; i < combo.Items.Count; i++)
            {
                combo.Items[i] = Languages.GetTextByCode(int.Parse(combo.Items[i].ToString()));
            }
            if (index != -1) combo.SelectedIndex = index;
            combo.Enabled = flg;
        }

        #endregion
    }
}
