/*
 * Lets the user pick a PDF for each of four bid parts (price table, business, technical,
 * qualification), preview it, and save it. Saving copies each file to a fixed name in the export
 * subfolder and replaces that part's attachment node in the XML record for the current docId. The
 * four read-only text boxes hold the chosen paths and are the only state the handlers share. On
 * load they are pre-filled with any parts already exported, so saving again copies a file onto
 * itself, which CopyToFolder skips. In the designer layout the price-table, qualification and
 * Create controls are hidden.
 */
using iTextSharp.text.pdf;
using System;
using System.Windows.Forms;

namespace OffLineBidingDocProduction.Forms
{
    public partial class Form_split : Form
    {
        public Form_split()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills each text box only when its exported file already exists. A missing file leaves
        /// the box empty, and a blank docId leaves all four empty.
        /// </summary>
        private void Form_split_Load(object sender, EventArgs e)
       {
            this.ShowInTaskbar = false;
            this.Dock = DockStyle.Fill;
            //加载导出文件夹中已有的pdf文件。
            string docId = GlobalPatams.docId;
            if (!string.IsNullOrWhiteSpace(docId))
            {
                // This is the same folder that savePdfToFolder builds from CreateOutputFolder,
                // folderExportPart and a backslash. That lets a pre-filled path compare equal to
                // the copy target at save time.
                string outputFolder = GlobalPatams.CreateOutputFolder() + GlobalPatams.folderExportPart + @"\";
                bool priceExists = System.IO.File.Exists(outputFolder + GlobalPatams.fileName_Price);
                bool bizExists = System.IO.File.Exists(outputFolder + GlobalPatams.fileName_biz);
                bool quaExists = System.IO.File.Exists(outputFolder + GlobalPatams.fileName_qua);
                bool techExists = System.IO.File.Exists(outputFolder + GlobalPatams.fileName_tech);
                if (priceExists)
                {
                    this.tb_priceAtt.Text = outputFolder + GlobalPatams.fileName_Price;
                }
                if (bizExists)
                {
                    this.tb_biz.Text = outputFolder + GlobalPatams.fileName_biz;
                }
                if (quaExists)
                {
                    this.tb_qua.Text = outputFolder + GlobalPatams.fileName_qua;
                }
                if (techExists)
                {
                    this.tb_tech.Text = outputFolder + GlobalPatams.fileName_tech;
                }
            }
        }

        #region privateMethod

        /// <summary>
        /// Returns true when the copy succeeds or the two paths are identical. Any exception from
        /// File.Copy is logged and turned into false, so it never reaches the caller.
        /// </summary>
        private bool CopyToFolder(string filePath0, string filePath1)
        {
            bool flag = true;
            try
            {
                // The comparison is ordinal and case-sensitive. A pre-filled path equals the
                // target exactly, so that case is skipped rather than copying the file onto
                // itself.
                if (!filePath0.Equals(filePath1))
                {
                    bool overWrite = true;    //True则表示可以覆盖目标文件 
                    // Overwriting lets a re-save replace a part that was exported earlier.
                    System.IO.File.Copy(filePath0, filePath1, overWrite);
                }
            }
            catch (Exception ex)
            {
                Log.add("Err", "复制文件错误：" + ex.ToString());
                flag = false;
            }
            return flag;
        }

        #endregion



        #region 各章节附件的添加与预览按钮
        /// <summary>
        /// 预览按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_preview_Click(object sender, EventArgs e)
        {
            // Shared by the hidden price-table preview button. The qualification, business and
            // technical preview handlers below follow the same steps with their own text box.
            string pdfPath = tb_priceAtt.Text;
            if (string.IsNullOrWhiteSpace(pdfPath))
            {
                MessageBox.Show("请选择章节正文附件");
            }
            else
            {
                // The path is checked again because the file may have been moved or deleted since
                // it was chosen or pre-filled.
                if (!System.IO.File.Exists(pdfPath))
                {
                    MessageBox.Show("pdf文件不存在。");
                }
                else
                {
                    //显示预览窗口
                    Form_PdfPreview newFrm = new Form_PdfPreview(pdfPath);
                    // Opened modeless, so each click opens another preview window, and this form
                    // stays usable.
                    newFrm.Show();
                }
            }
        }

        /// <summary>
        ///  添加报价表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_selMainAtt_Click(object sender, EventArgs e)
        {
            // Also wired to the tb_priceAtt Click event, so clicking the read-only box opens the
            // same dialog. Cancelling leaves the current path unchanged.
            System.Windows.Forms.OpenFileDialog f_price = new OpenFileDialog();
            // The filter string defines only one entry, so the later FilterIndex = 1 is the value
            // that takes effect.
            f_price.FilterIndex = 2;
            f_price.Filter = "pdf文件(*.pdf)|*.pdf";
            f_price.RestoreDirectory = true;
            f_price.FilterIndex = 1;
            if (f_price.ShowDialog() == DialogResult.OK)
            {
                string newFileName_ext = f_price.FileName.ToString();
                // Takes the text after the last dot. For "D:\bids\Quote.PDF" that is "PDF", which
                // becomes "pdf" and is accepted. A name with no dot gives LastIndexOf = -1, so the
                // whole path is compared and rejected.
                string fileExt = newFileName_ext.Substring(newFileName_ext.LastIndexOf(".") + 1);
                bool flag = true;
                if ("pdf".Equals(fileExt.ToLower()))
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
                // This check still matters despite the filter, because a name typed into the
                // dialog can have another extension.
                if (!flag)
                {
                    MessageBox.Show("选择的附件格式不是*.pdf文件。");
                }
                else
                {
                    // Only the path is stored here. Nothing is copied until Save is pressed.
                    this.tb_priceAtt.Text = newFileName_ext;
                }
            }
        }

        /// <summary>
        /// 资格证照-添加文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_quaAdd_Click(object sender, EventArgs e)
        {
            // Same steps as the price-table handler, but it writes tb_qua. It is also the Click
            // handler of tb_qua.
            System.Windows.Forms.OpenFileDialog f_qua = new OpenFileDialog();
            f_qua.FilterIndex = 2;
            f_qua.Filter = "pdf文件(*.pdf)|*.pdf";
            f_qua.RestoreDirectory = true;
            f_qua.FilterIndex = 1;
            if (f_qua.ShowDialog() == DialogResult.OK)
            {
                string newFileName_ext = f_qua.FileName.ToString();
                string fileExt = newFileName_ext.Substring(newFileName_ext.LastIndexOf(".") + 1);
                bool flag = true;
                if ("pdf".Equals(fileExt.ToLower()))
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
                if (!flag)
                {
                    MessageBox.Show("选择的附件格式不是*.pdf文件。");
                }
                else
                {
                    this.tb_qua.Text = newFileName_ext;
                }
            }
        }

        /// <summary>
        ///  资格证照-预览文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_quaPrev_Click(object sender, EventArgs e)
        {
            // Same checks as btn_preview_Click, applied to tb_qua.
            string pdfPath = tb_qua.Text;
            if (string.IsNullOrWhiteSpace(pdfPath))
            {
                MessageBox.Show("请选择章节正文附件");
            }
            else
            {
                if (!System.IO.File.Exists(pdfPath))
                {
                    MessageBox.Show("pdf文件不存在。");
                }
                else
                {
                    //显示预览窗口
                    Form_PdfPreview newFrm = new Form_PdfPreview(pdfPath);
                    newFrm.Show();
                }
            }
        }

        /// <summary>
        ///  商务标-预览按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_bizPrev_Click(object sender, EventArgs e)
        {
            // Same checks as btn_preview_Click, applied to tb_biz.
            string pdfPath = tb_biz.Text;
            if (string.IsNullOrWhiteSpace(pdfPath))
            {
                MessageBox.Show("请选择章节正文附件");
            }
            else
            {
                if (!System.IO.File.Exists(pdfPath))
                {
                    MessageBox.Show("pdf文件不存在。");
                }
                else
                {
                    //显示预览窗口
                    Form_PdfPreview newFrm = new Form_PdfPreview(pdfPath);
                    newFrm.Show();
                }
            }
        }

        /// <summary>
        /// 商务标-添加文件按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_bizAdd_Click(object sender, EventArgs e)
        {
            // Same steps as the price-table handler, but it writes tb_biz. It is also the Click
            // handler of tb_biz.
            System.Windows.Forms.OpenFileDialog f_biz = new OpenFileDialog();
            f_biz.FilterIndex = 2;
            f_biz.Filter = "pdf文件(*.pdf)|*.pdf";
            f_biz.RestoreDirectory = true;
            f_biz.FilterIndex = 1;
            if (f_biz.ShowDialog() == DialogResult.OK)
            {
                string newFileName_ext = f_biz.FileName.ToString();
                string fileExt = newFileName_ext.Substring(newFileName_ext.LastIndexOf(".") + 1);
                bool flag = true;
                if ("pdf".Equals(fileExt.ToLower()))
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
                if (!flag)
                {
                    MessageBox.Show("选择的附件格式不是*.pdf文件。");
                }
                else
                {
                    this.tb_biz.Text = newFileName_ext;
                }
            }
        }
        /// <summary>
        /// 技术标-预览文件按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_techPrev_Click(object sender, EventArgs e)
        {
            // Same checks as btn_preview_Click, applied to tb_tech.
            string pdfPath = tb_tech.Text;
            if (string.IsNullOrWhiteSpace(pdfPath))
            {
                MessageBox.Show("请选择章节正文附件");
            }
            else
            {
                if (!System.IO.File.Exists(pdfPath))
                {
                    MessageBox.Show("pdf文件不存在。");
                }
                else
                {
                    //显示预览窗口
                    Form_PdfPreview newFrm = new Form_PdfPreview(pdfPath);
                    newFrm.Show();
                }
            }
        }
        /// <summary>
        /// 技术标-添加文件按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_techAdd_Click(object sender, EventArgs e)
        {
            // Same steps as the price-table handler, but it writes tb_tech. It is also the Click
            // handler of tb_tech.
            System.Windows.Forms.OpenFileDialog f_tech = new OpenFileDialog();
            f_tech.FilterIndex = 2;
            f_tech.Filter = "pdf文件(*.pdf)|*.pdf";
            f_tech.RestoreDirectory = true;
            f_tech.FilterIndex = 1;
            if (f_tech.ShowDialog() == DialogResult.OK)
            {
                string newFileName_ext = f_tech.FileName.ToString();
                string fileExt = newFileName_ext.Substring(newFileName_ext.LastIndexOf(".") + 1);
                bool flag = true;
                if ("pdf".Equals(fileExt.ToLower()))
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
                if (!flag)
                {
                    MessageBox.Show("选择的附件格式不是*.pdf文件。");
                }
                else
                {
                    this.tb_tech.Text = newFileName_ext;
                }
            }
        }
        #endregion 

        #region 保存pdf到文件夹

        /// <summary>
        /// An empty path returns false at once and never touches the folder or the XML. Otherwise
        /// it returns true only when the copy, the node delete and the node insert all succeed.
        /// </summary>
        private bool savePdfToFolder(string pdfPath, string goalFolder,string goalPdfNameExt,string xmlNodeId,string xmlNodeName)
        {
            bool flag = false;
            if (!string.IsNullOrWhiteSpace(pdfPath))
            {
                // The XML node records the source file's own name, not the fixed export name. For
                // "D:\bids\p.pdf" it records "p.pdf".
                string pdfName = pdfPath.Substring(pdfPath.LastIndexOf(@"\") + 1);
                string outputFolder = GlobalPatams.CreateOutputFolder();
                // For example, the price part goes to output folder + folderExportPart + "\" +
                // fileName_Price, whatever name the source file had.
                string goalPath = outputFolder + goalFolder + @"\" + goalPdfNameExt;
                bool copied = CopyToFolder(pdfPath, goalPath);
                // The node is replaced only once the copy is made, so a failed copy keeps the old
                // node.
                bool nodeDeleted = copied && XmlHelper.DeleteNode_Att(GlobalPatams.docId, xmlNodeId);
                bool nodeInserted = copied && XmlHelper.InsertNodes_Att(GlobalPatams.docId, xmlNodeId, xmlNodeName, pdfName, null);

                // Once the copy has succeeded, the delete result does not decide whether the
                // insert runs, but a failed delete still makes the overall result false.
                flag = copied & nodeDeleted & nodeInserted;
            }
            return flag;
        }

        #endregion

        /// <summary>
        /// 保存-复制pdf文件至导出文件夹
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_save_Click(object sender, EventArgs e)
        {
            //获取路径文件名--
            string tb_priceAtt_path = this.tb_priceAtt.Text.Trim();
            string tb_qua_path = this.tb_qua.Text.Trim();
            string tb_biz_path = this.tb_biz.Text.Trim();
            string tb_tech_path = this.tb_tech.Text.Trim();

            // The four paths are trimmed first, so a box holding only spaces counts as empty both
            // here and in savePdfToFolder.
            if (string.IsNullOrWhiteSpace(tb_priceAtt_path) &&
                string.IsNullOrWhiteSpace(tb_qua_path) &&
                string.IsNullOrWhiteSpace(tb_biz_path) &&
                string.IsNullOrWhiteSpace(tb_tech_path))
            {
                MessageBox.Show("未添加任何pdf附件，无法保存。");
            }
            else
            {
                // All four saves run in the order price, business, technical, qualification, even
                // when an earlier one fails. Each uses its own node id, so a part whose box is
                // empty keeps its existing XML node untouched.
                bool flag_price = savePdfToFolder(tb_priceAtt_path, GlobalPatams.folderExportPart, GlobalPatams.fileName_Price,"price","报价表");
                bool flag_biz = savePdfToFolder(tb_biz_path, GlobalPatams.folderExportPart, GlobalPatams.fileName_biz, "biz", "商务标");
                bool flag_tech = savePdfToFolder(tb_tech_path, GlobalPatams.folderExportPart, GlobalPatams.fileName_tech, "tech", "技术标");
                bool flag_qua = savePdfToFolder(tb_qua_path, GlobalPatams.folderExportPart, GlobalPatams.fileName_qua, "qua", "证照标");

                // Success is reported only if every part with a path saved, so a form with only one
                // path filled still says "保存完毕". Empty slots return false and do not count
                // against this.
                if ((flag_price || string.IsNullOrWhiteSpace(tb_priceAtt_path)) &&
                    (flag_biz || string.IsNullOrWhiteSpace(tb_biz_path)) &&
                    (flag_tech || string.IsNullOrWhiteSpace(tb_tech_path)) &&
                    (flag_qua || string.IsNullOrWhiteSpace(tb_qua_path)))
                {
                    MessageBox.Show("保存完毕。");
                }
                else
                {
                    MessageBox.Show("保存失败。");
                }
            }
        }

        /// <summary>
        /// 商务标-创建
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_CreateBiz_Click(object sender, EventArgs e)
        {
            // Passes this form and "B" to Form_splitCreate and blocks until that dialog closes.
            Form_splitCreate form_generatePdf = new Form_splitCreate(this, "B");
            form_generatePdf.ShowDialog();
        }

        private void btn_CreateTech_Click(object sender, EventArgs e)
        {
            // Same as btn_CreateBiz_Click, but passes "T".
            Form_splitCreate form_generatePdf = new Form_splitCreate(this, "T");
            form_generatePdf.ShowDialog();
        }
    }
}
