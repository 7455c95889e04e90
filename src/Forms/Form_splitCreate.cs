/*
 * Lets the user attach a PDF to one chapter of the business or technical bid structure and save
 * it. On Load, the form sets its titles and builds a tree from a JSON file. Selecting a node
 * stores the node's id and name in fields that the save handler later reads. The select button, or
 * a click on the path box, fills in the PDF path, which can then be previewed. Save copies the
 * file into the output folder, then removes and re-adds the node's attachment record through
 * XmlHelper.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace OffLineBidingDocProduction.Forms
{
    public partial class Form_splitCreate : Form
    {
        private Form_split fmBack;
        /// <summary>
        /// Anything other than "B" is treated as technical when choosing the tree file and the
        /// output folder, but Load sets titles only for "B" or "T".
        /// </summary>
        private string splitMark;//pdf文件拆分标记B商务标 T技术标
        private string _docId = GlobalPatams.docId;//主文档id
        /// <summary>
        /// The id comes from the selected TreeNode's ToolTipText, where BuildBidDocTree and
        /// InitTreeCompanyChildNode store each JSON "id".
        /// </summary>
        private string _strNodeId = string.Empty;//结构节点id
        private string _strNodeName = string.Empty;//节点名称
        private string _strAttName = string.Empty;//附件名称

        public Form_splitCreate(Form_split fmback, string splitmark)
        {
            fmBack = fmback;
            splitMark = splitmark;
            InitializeComponent();
        }
        /// <summary>
        /// Returns true when the copy succeeds or when both paths are the same exact string, in
        /// which case nothing is copied. An existing target is overwritten. Any exception is logged
        /// and turns into false, so callers never see it.
        /// </summary>
        private bool CopyToFolder(string filePath0, string filePath1)
        {
            bool reslt = true;
            try
            {
                if (!filePath0.Equals(filePath1))
                {
                    Boolean cover = true;//是否覆盖文件
                    System.IO.File.Copy(filePath0, filePath1, cover);
                }

            }
            catch (System.Exception ex)
            {

                Log.add("Err", "复制文件错误：" + ex.ToString());
                reslt = false;
            }
            return reslt;
        }

        private void iniForm()
        {
            tb_mainAtt.Text = "";

        }
        #region 初始化树：商务/技术TreeView

        /// <summary>
        /// The JSON root must have "id", "fieldName" and "sub" keys, and the "sub" array becomes
        /// the child nodes. If the file is missing, a message is shown and the tree stays empty.
        /// </summary>
        private void BuildBidDocTree()
        {
            treeView1.Nodes.Clear();
            string path = string.Empty;
            if (splitMark.Equals("B"))
            {
                path = GlobalPatams.Tree_Biz;
            }
            else
            {
                path = GlobalPatams.Tree_Tech;
            }
            if (!File.Exists(path))
            {
                MessageBox.Show(path + ":JSON文本不存在");
                return;
            }
            //Load Json text  
            string jsonString = File.ReadAllText(path, System.Text.Encoding.UTF8);
            JObject jRoot = (JObject)JsonConvert.DeserializeObject(jsonString);
            string id = jRoot["id"].ToString();
            string fieldName = jRoot["fieldName"].ToString();
            string children = jRoot["sub"].ToString();
            // The check is on the text of "sub", so an empty array still passes: "[]" is a
            // non-empty string.
            if (!String.IsNullOrEmpty(children))
            {
                //TreeView first node
                TreeNode pNode = new TreeNode();
                pNode.ImageIndex = 0;
                pNode.SelectedImageIndex = 0;
                pNode.ToolTipText = id;
                pNode.Text = fieldName;
                treeView1.Nodes.Add(pNode);
                //End of TreeView first node
                InitTreeCompanyChildNode(pNode, children);
            }
        }

        /// <summary>
        /// Building a treeview 
        /// </summary>
        /// <param name="pNode">父节点</param>
        /// <param name="fatherChildren">父节点对应的子节点数据</param>
        private bool InitTreeCompanyChildNode(TreeNode pNode, string fatherChildren)
        {
            // Returns true only when the children text is empty, which marks the node as a leaf;
            // the caller uses this to pick its icon.
            bool flag = true;
            if (!String.IsNullOrEmpty(fatherChildren))
            {
                flag = false;
                // Example: a node whose "sub" is "[]" reaches here, the loop runs zero times, and
                // false is returned, so it gets the folder icon 0, not the leaf icon 2.
                JArray jChildArry = (JArray)JsonConvert.DeserializeObject(fatherChildren);
                for (int i = 0; i < jChildArry.Count; i++)
                {
                    TreeNode childNode = new TreeNode();
                    childNode.ToolTipText = jChildArry[i]["id"].ToString();
                    childNode.Text = jChildArry[i]["fieldName"].ToString();
                    string childrenNext = jChildArry[i]["sub"].ToString();

                    // Each child's whole subtree is built first, so its icon is known before it is
                    // added to the parent.
                    bool boolflag = InitTreeCompanyChildNode(childNode, childrenNext);
                    if (boolflag)
                    {
                        childNode.ImageIndex = 2;
                    }
                    else
                    {
                        childNode.ImageIndex = 0;
                    }
                    childNode.SelectedImageIndex = childNode.ImageIndex;
                    pNode.Nodes.Add(childNode);
                }
            }
            return flag;
        }
        #endregion

        #region 窗体及控件事件响应

        private void Form_splitCreate_Load(object sender, EventArgs e)
        {
            if (splitMark.Equals("B"))
            {
                this.Text = "创建：商务标pdf";
                label_mark.Text = "商务标";
            }

            else if (splitMark.Equals("T"))
            {
                this.Text = "创建：技术标pdf";
                label_mark.Text = "技术标";
            }
            BuildBidDocTree();
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // These two fields are what btn_save_Click uses to identify the target node.
            _strNodeId = treeView1.SelectedNode.ToolTipText;
            _strNodeName = treeView1.SelectedNode.Text;
            tb_nodeName.Text = treeView1.SelectedNode.Text;

            // Clears the chosen PDF, so a file picked for the previous node can't be saved against
            // the newly selected one.
            iniForm();
        }

        /// <summary>
        /// Also handles clicks on the read-only tb_mainAtt box, so clicking the path reopens the
        /// dialog.
        /// </summary>
        private void btn_selMainAtt_Click(object sender, EventArgs e)
        {
            OpenFileDialog opnfdlg = new OpenFileDialog();
            opnfdlg.FilterIndex = 2;
            opnfdlg.Filter = "pdf文件(*.pdf)|*.pdf";
            opnfdlg.RestoreDirectory = true;
            // Only this final FilterIndex of 1 takes effect, selecting the single pdf filter.
            opnfdlg.FilterIndex = 1;
            if (opnfdlg.ShowDialog() == DialogResult.OK)
            {
                string filepath = opnfdlg.FileName.ToString();
                // Takes the text after the last dot. Example: "D:\a.b\ch1.PDF" gives "PDF", which
                // is accepted after ToLower. A path with no dot yields the whole path and is
                // rejected.
                string suffix = filepath.Substring(filepath.LastIndexOf(".") + 1);

                bool flag = true;
                if ("pdf".Equals(suffix.ToLower()))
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
                    tb_mainAtt.Text = filepath;
                }
            }
        }

        /// <summary>
        /// Checks that the path is non-blank and that the file exists, then opens a non-modal
        /// preview window.
        /// </summary>
        private void btn_preview_Click(object sender, EventArgs e)
        {
            string path = tb_mainAtt.Text;
            if (string.IsNullOrWhiteSpace(path))
            {
                MessageBox.Show("请选择章节正文附件");
                return;
            }
            if (!System.IO.File.Exists(path))
            {
                MessageBox.Show("章节正文附件pdf文件不存在。");
                return;
            }
            Form_PdfPreview fm = new Form_PdfPreview(path);
            fm.Show();
        }

        private void btn_save_Click(object sender, EventArgs e)
        {

            string filePath0 = tb_mainAtt.Text.Trim();
            if (string.IsNullOrWhiteSpace(filePath0))
            {
                MessageBox.Show("请选择“章节正文附件”。");
                return;
            }
            // The destination is the output folder, then the business or technical subfolder, then
            // the source file's name. Example: "C:\in\ch1.pdf" keeps "ch1.pdf".
            string tmdir = GlobalPatams.CreateOutputFolder();
            string filePath1 = "";
            if ("B".Equals(splitMark))
            {
                filePath1 = tmdir + GlobalPatams.folderPartBiz + "\\" + System.IO.Path.GetFileName(filePath0);
            }
            else
            {
                filePath1 = tmdir + GlobalPatams.folderPartTech + "\\" + System.IO.Path.GetFileName(filePath0);
            }
            // The node is replaced only once the copy is made, and success is shown only when all
            // three steps return true.
            bool copied = CopyToFolder(filePath0, filePath1);
            // Both XmlHelper calls are skipped by short-circuit when the copy fails, so no record
            // is changed in that case.
            bool nodeDeleted = copied && XmlHelper.DeleteNode_Att(GlobalPatams.docId, _strNodeId);
            bool nodeInserted = copied && XmlHelper.InsertNodes_Att(GlobalPatams.docId, _strNodeId, _strNodeName, filePath1, null);

            string msg = "保存失败";
            if (nodeDeleted && copied && nodeInserted)
            {
                msg = "保存成功";
            }
            MessageBox.Show(msg);
        }
        #endregion
    }
}
