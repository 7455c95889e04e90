namespace OffLineBidingDocProduction.Forms
{
    partial class Form_splitCreate
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_splitCreate));
            this.panel_left = new System.Windows.Forms.Panel();
            this.label_mark = new System.Windows.Forms.Label();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.panel_right = new System.Windows.Forms.Panel();
            this.btn_preview = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_mainAtt = new System.Windows.Forms.TextBox();
            this.btn_selMainAtt = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_nodeName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_save = new System.Windows.Forms.Button();
            this.panel_left.SuspendLayout();
            this.panel_right.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_left
            // 
            this.panel_left.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_left.Controls.Add(this.treeView1);
            this.panel_left.Controls.Add(this.label_mark);
            this.panel_left.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_left.Location = new System.Drawing.Point(0, 0);
            this.panel_left.Name = "panel_left";
            this.panel_left.Padding = new System.Windows.Forms.Padding(1);
            this.panel_left.Size = new System.Drawing.Size(253, 612);
            this.panel_left.TabIndex = 0;
            // 
            // label_mark
            // 
            this.label_mark.Dock = System.Windows.Forms.DockStyle.Top;
            this.label_mark.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_mark.Location = new System.Drawing.Point(1, 1);
            this.label_mark.Name = "label_mark";
            this.label_mark.Size = new System.Drawing.Size(249, 34);
            this.label_mark.TabIndex = 4;
            this.label_mark.Text = "标书结构";
            this.label_mark.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // treeView1
            // 
            this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new System.Drawing.Point(1, 35);
            this.treeView1.Name = "treeView1";
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(249, 574);
            this.treeView1.TabIndex = 5;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "folder_24px_1207496_easyicon.net.ico");
            this.imageList1.Images.SetKeyName(1, "User_Folder_24px_1173192_easyicon.net.ico");
            this.imageList1.Images.SetKeyName(2, "dot_Mac_Logo_24px_1062424_easyicon.net.ico");
            // 
            // panel_right
            // 
            this.panel_right.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_right.Controls.Add(this.btn_save);
            this.panel_right.Controls.Add(this.label1);
            this.panel_right.Controls.Add(this.btn_preview);
            this.panel_right.Controls.Add(this.label3);
            this.panel_right.Controls.Add(this.tb_mainAtt);
            this.panel_right.Controls.Add(this.btn_selMainAtt);
            this.panel_right.Controls.Add(this.label2);
            this.panel_right.Controls.Add(this.tb_nodeName);
            this.panel_right.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_right.Location = new System.Drawing.Point(253, 0);
            this.panel_right.Name = "panel_right";
            this.panel_right.Size = new System.Drawing.Size(686, 612);
            this.panel_right.TabIndex = 1;
            // 
            // btn_preview
            // 
            this.btn_preview.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.btn_preview.Image = ((System.Drawing.Image)(resources.GetObject("btn_preview.Image")));
            this.btn_preview.Location = new System.Drawing.Point(205, 159);
            this.btn_preview.Name = "btn_preview";
            this.btn_preview.Size = new System.Drawing.Size(25, 25);
            this.btn_preview.TabIndex = 28;
            this.btn_preview.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_preview.UseVisualStyleBackColor = true;
            this.btn_preview.Click += new System.EventHandler(this.btn_preview_Click);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.label3.Location = new System.Drawing.Point(41, 159);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(127, 23);
            this.label3.TabIndex = 27;
            this.label3.Text = "章节正文附件:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_mainAtt
            // 
            this.tb_mainAtt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_mainAtt.Font = new System.Drawing.Font("宋体", 14F);
            this.tb_mainAtt.ForeColor = System.Drawing.Color.Blue;
            this.tb_mainAtt.Location = new System.Drawing.Point(44, 186);
            this.tb_mainAtt.Name = "tb_mainAtt";
            this.tb_mainAtt.ReadOnly = true;
            this.tb_mainAtt.Size = new System.Drawing.Size(558, 29);
            this.tb_mainAtt.TabIndex = 26;
            this.tb_mainAtt.Click += new System.EventHandler(this.btn_selMainAtt_Click);
            // 
            // btn_selMainAtt
            // 
            this.btn_selMainAtt.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btn_selMainAtt.Image = ((System.Drawing.Image)(resources.GetObject("btn_selMainAtt.Image")));
            this.btn_selMainAtt.Location = new System.Drawing.Point(174, 159);
            this.btn_selMainAtt.Name = "btn_selMainAtt";
            this.btn_selMainAtt.Size = new System.Drawing.Size(25, 25);
            this.btn_selMainAtt.TabIndex = 25;
            this.btn_selMainAtt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_selMainAtt.UseVisualStyleBackColor = true;
            this.btn_selMainAtt.Click += new System.EventHandler(this.btn_selMainAtt_Click);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.label2.Location = new System.Drawing.Point(41, 68);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(86, 23);
            this.label2.TabIndex = 24;
            this.label2.Text = "章节名称:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_nodeName
            // 
            this.tb_nodeName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_nodeName.Font = new System.Drawing.Font("宋体", 14F);
            this.tb_nodeName.ForeColor = System.Drawing.Color.Blue;
            this.tb_nodeName.Location = new System.Drawing.Point(44, 94);
            this.tb_nodeName.Name = "tb_nodeName";
            this.tb_nodeName.ReadOnly = true;
            this.tb_nodeName.Size = new System.Drawing.Size(558, 29);
            this.tb_nodeName.TabIndex = 23;
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(0, 588);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(684, 22);
            this.label1.TabIndex = 29;
            this.label1.Text = "提示：“正文附件”请选择pdf文件，页面大小为A4,纵向排列";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_save
            // 
            this.btn_save.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_save.Location = new System.Drawing.Point(96, 268);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(115, 34);
            this.btn_save.TabIndex = 30;
            this.btn_save.Text = "保 存";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // Form_splitCreate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(939, 612);
            this.Controls.Add(this.panel_right);
            this.Controls.Add(this.panel_left);
            this.Name = "Form_splitCreate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form_splitCreate";
            this.Load += new System.EventHandler(this.Form_splitCreate_Load);
            this.panel_left.ResumeLayout(false);
            this.panel_right.ResumeLayout(false);
            this.panel_right.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_left;
        private System.Windows.Forms.Label label_mark;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Panel panel_right;
        private System.Windows.Forms.Button btn_preview;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tb_mainAtt;
        private System.Windows.Forms.Button btn_selMainAtt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_nodeName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_save;
    }
}
