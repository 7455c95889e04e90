namespace OffLineBidingDocProduction.Forms
{
    partial class Form_split
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_split));
            this.panel_right_top = new System.Windows.Forms.Panel();
            this.btn_CreateTech = new System.Windows.Forms.Button();
            this.btn_CreateBiz = new System.Windows.Forms.Button();
            this.btn_techPrev = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_tech = new System.Windows.Forms.TextBox();
            this.btn_techAdd = new System.Windows.Forms.Button();
            this.btn_bizPrev = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_biz = new System.Windows.Forms.TextBox();
            this.btn_bizAdd = new System.Windows.Forms.Button();
            this.btn_quaPrev = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_qua = new System.Windows.Forms.TextBox();
            this.btn_quaAdd = new System.Windows.Forms.Button();
            this.btn_preview = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_priceAtt = new System.Windows.Forms.TextBox();
            this.btn_selMainAtt = new System.Windows.Forms.Button();
            this.btn_save = new System.Windows.Forms.Button();
            this.panel_right_top.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_right_top
            // 
            this.panel_right_top.AutoScroll = true;
            this.panel_right_top.Controls.Add(this.btn_CreateTech);
            this.panel_right_top.Controls.Add(this.btn_CreateBiz);
            this.panel_right_top.Controls.Add(this.btn_techPrev);
            this.panel_right_top.Controls.Add(this.label4);
            this.panel_right_top.Controls.Add(this.tb_tech);
            this.panel_right_top.Controls.Add(this.btn_techAdd);
            this.panel_right_top.Controls.Add(this.btn_bizPrev);
            this.panel_right_top.Controls.Add(this.label2);
            this.panel_right_top.Controls.Add(this.tb_biz);
            this.panel_right_top.Controls.Add(this.btn_bizAdd);
            this.panel_right_top.Controls.Add(this.btn_quaPrev);
            this.panel_right_top.Controls.Add(this.label1);
            this.panel_right_top.Controls.Add(this.tb_qua);
            this.panel_right_top.Controls.Add(this.btn_quaAdd);
            this.panel_right_top.Controls.Add(this.btn_preview);
            this.panel_right_top.Controls.Add(this.label3);
            this.panel_right_top.Controls.Add(this.tb_priceAtt);
            this.panel_right_top.Controls.Add(this.btn_selMainAtt);
            this.panel_right_top.Controls.Add(this.btn_save);
            this.panel_right_top.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_right_top.Location = new System.Drawing.Point(0, 0);
            this.panel_right_top.Name = "panel_right_top";
            this.panel_right_top.Size = new System.Drawing.Size(802, 485);
            this.panel_right_top.TabIndex = 13;
            // 
            // btn_CreateTech
            // 
            this.btn_CreateTech.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.btn_CreateTech.Location = new System.Drawing.Point(608, 133);
            this.btn_CreateTech.Name = "btn_CreateTech";
            this.btn_CreateTech.Size = new System.Drawing.Size(65, 25);
            this.btn_CreateTech.TabIndex = 36;
            this.btn_CreateTech.Text = "创建...";
            this.btn_CreateTech.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_CreateTech.UseVisualStyleBackColor = true;
            this.btn_CreateTech.Visible = false;
            this.btn_CreateTech.Click += new System.EventHandler(this.btn_CreateTech_Click);
            // 
            // btn_CreateBiz
            // 
            this.btn_CreateBiz.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.btn_CreateBiz.Location = new System.Drawing.Point(608, 63);
            this.btn_CreateBiz.Name = "btn_CreateBiz";
            this.btn_CreateBiz.Size = new System.Drawing.Size(65, 25);
            this.btn_CreateBiz.TabIndex = 35;
            this.btn_CreateBiz.Text = "创建...";
            this.btn_CreateBiz.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_CreateBiz.UseVisualStyleBackColor = true;
            this.btn_CreateBiz.Visible = false;
            this.btn_CreateBiz.Click += new System.EventHandler(this.btn_CreateBiz_Click);
            // 
            // btn_techPrev
            // 
            this.btn_techPrev.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.btn_techPrev.Image = ((System.Drawing.Image)(resources.GetObject("btn_techPrev.Image")));
            this.btn_techPrev.Location = new System.Drawing.Point(578, 133);
            this.btn_techPrev.Name = "btn_techPrev";
            this.btn_techPrev.Size = new System.Drawing.Size(25, 25);
            this.btn_techPrev.TabIndex = 34;
            this.btn_techPrev.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_techPrev.UseVisualStyleBackColor = true;
            this.btn_techPrev.Click += new System.EventHandler(this.btn_techPrev_Click);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.label4.Location = new System.Drawing.Point(41, 109);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(130, 23);
            this.label4.TabIndex = 33;
            this.label4.Text = "2、技术标:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_tech
            // 
            this.tb_tech.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_tech.Font = new System.Drawing.Font("宋体", 14F);
            this.tb_tech.ForeColor = System.Drawing.Color.Blue;
            this.tb_tech.Location = new System.Drawing.Point(44, 135);
            this.tb_tech.Name = "tb_tech";
            this.tb_tech.ReadOnly = true;
            this.tb_tech.Size = new System.Drawing.Size(500, 29);
            this.tb_tech.TabIndex = 32;
            this.tb_tech.Click += new System.EventHandler(this.btn_techAdd_Click);
            // 
            // btn_techAdd
            // 
            this.btn_techAdd.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btn_techAdd.Image = ((System.Drawing.Image)(resources.GetObject("btn_techAdd.Image")));
            this.btn_techAdd.Location = new System.Drawing.Point(550, 133);
            this.btn_techAdd.Name = "btn_techAdd";
            this.btn_techAdd.Size = new System.Drawing.Size(25, 25);
            this.btn_techAdd.TabIndex = 31;
            this.btn_techAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_techAdd.UseVisualStyleBackColor = true;
            this.btn_techAdd.Click += new System.EventHandler(this.btn_techAdd_Click);
            // 
            // btn_bizPrev
            // 
            this.btn_bizPrev.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.btn_bizPrev.Image = ((System.Drawing.Image)(resources.GetObject("btn_bizPrev.Image")));
            this.btn_bizPrev.Location = new System.Drawing.Point(578, 63);
            this.btn_bizPrev.Name = "btn_bizPrev";
            this.btn_bizPrev.Size = new System.Drawing.Size(25, 25);
            this.btn_bizPrev.TabIndex = 30;
            this.btn_bizPrev.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_bizPrev.UseVisualStyleBackColor = true;
            this.btn_bizPrev.Click += new System.EventHandler(this.btn_bizPrev_Click);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.label2.Location = new System.Drawing.Point(41, 39);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(130, 23);
            this.label2.TabIndex = 29;
            this.label2.Text = "1、商务标:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tb_biz
            // 
            this.tb_biz.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_biz.Font = new System.Drawing.Font("宋体", 14F);
            this.tb_biz.ForeColor = System.Drawing.Color.Blue;
            this.tb_biz.Location = new System.Drawing.Point(44, 65);
            this.tb_biz.Name = "tb_biz";
            this.tb_biz.ReadOnly = true;
            this.tb_biz.Size = new System.Drawing.Size(500, 29);
            this.tb_biz.TabIndex = 28;
            this.tb_biz.Click += new System.EventHandler(this.btn_bizAdd_Click);
            // 
            // btn_bizAdd
            // 
            this.btn_bizAdd.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btn_bizAdd.Image = ((System.Drawing.Image)(resources.GetObject("btn_bizAdd.Image")));
            this.btn_bizAdd.Location = new System.Drawing.Point(550, 63);
            this.btn_bizAdd.Name = "btn_bizAdd";
            this.btn_bizAdd.Size = new System.Drawing.Size(25, 25);
            this.btn_bizAdd.TabIndex = 27;
            this.btn_bizAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_bizAdd.UseVisualStyleBackColor = true;
            this.btn_bizAdd.Click += new System.EventHandler(this.btn_bizAdd_Click);
            // 
            // btn_quaPrev
            // 
            this.btn_quaPrev.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.btn_quaPrev.Image = ((System.Drawing.Image)(resources.GetObject("btn_quaPrev.Image")));
            this.btn_quaPrev.Location = new System.Drawing.Point(615, 454);
            this.btn_quaPrev.Name = "btn_quaPrev";
            this.btn_quaPrev.Size = new System.Drawing.Size(25, 25);
            this.btn_quaPrev.TabIndex = 26;
            this.btn_quaPrev.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_quaPrev.UseVisualStyleBackColor = true;
            this.btn_quaPrev.Visible = false;
            this.btn_quaPrev.Click += new System.EventHandler(this.btn_quaPrev_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.label1.Location = new System.Drawing.Point(78, 430);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(130, 23);
            this.label1.TabIndex = 25;
            this.label1.Text = "2、资格证照:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Visible = false;
            // 
            // tb_qua
            // 
            this.tb_qua.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_qua.Font = new System.Drawing.Font("宋体", 14F);
            this.tb_qua.ForeColor = System.Drawing.Color.Blue;
            this.tb_qua.Location = new System.Drawing.Point(81, 456);
            this.tb_qua.Name = "tb_qua";
            this.tb_qua.ReadOnly = true;
            this.tb_qua.Size = new System.Drawing.Size(500, 29);
            this.tb_qua.TabIndex = 24;
            this.tb_qua.Visible = false;
            this.tb_qua.Click += new System.EventHandler(this.btn_quaAdd_Click);
            // 
            // btn_quaAdd
            // 
            this.btn_quaAdd.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btn_quaAdd.Image = ((System.Drawing.Image)(resources.GetObject("btn_quaAdd.Image")));
            this.btn_quaAdd.Location = new System.Drawing.Point(587, 454);
            this.btn_quaAdd.Name = "btn_quaAdd";
            this.btn_quaAdd.Size = new System.Drawing.Size(25, 25);
            this.btn_quaAdd.TabIndex = 23;
            this.btn_quaAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_quaAdd.UseVisualStyleBackColor = true;
            this.btn_quaAdd.Visible = false;
            this.btn_quaAdd.Click += new System.EventHandler(this.btn_quaAdd_Click);
            // 
            // btn_preview
            // 
            this.btn_preview.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold);
            this.btn_preview.Image = ((System.Drawing.Image)(resources.GetObject("btn_preview.Image")));
            this.btn_preview.Location = new System.Drawing.Point(615, 383);
            this.btn_preview.Name = "btn_preview";
            this.btn_preview.Size = new System.Drawing.Size(25, 25);
            this.btn_preview.TabIndex = 22;
            this.btn_preview.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_preview.UseVisualStyleBackColor = true;
            this.btn_preview.Visible = false;
            this.btn_preview.Click += new System.EventHandler(this.btn_preview_Click);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ImageAlign = System.Drawing.ContentAlignment.TopRight;
            this.label3.Location = new System.Drawing.Point(78, 359);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(130, 23);
            this.label3.TabIndex = 17;
            this.label3.Text = "1、报价表:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label3.Visible = false;
            // 
            // tb_priceAtt
            // 
            this.tb_priceAtt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_priceAtt.Font = new System.Drawing.Font("宋体", 14F);
            this.tb_priceAtt.ForeColor = System.Drawing.Color.Blue;
            this.tb_priceAtt.Location = new System.Drawing.Point(81, 385);
            this.tb_priceAtt.Name = "tb_priceAtt";
            this.tb_priceAtt.ReadOnly = true;
            this.tb_priceAtt.Size = new System.Drawing.Size(500, 29);
            this.tb_priceAtt.TabIndex = 16;
            this.tb_priceAtt.Visible = false;
            this.tb_priceAtt.Click += new System.EventHandler(this.btn_selMainAtt_Click);
            // 
            // btn_selMainAtt
            // 
            this.btn_selMainAtt.Font = new System.Drawing.Font("宋体", 10F, System.Drawing.FontStyle.Bold);
            this.btn_selMainAtt.Image = ((System.Drawing.Image)(resources.GetObject("btn_selMainAtt.Image")));
            this.btn_selMainAtt.Location = new System.Drawing.Point(587, 383);
            this.btn_selMainAtt.Name = "btn_selMainAtt";
            this.btn_selMainAtt.Size = new System.Drawing.Size(25, 25);
            this.btn_selMainAtt.TabIndex = 15;
            this.btn_selMainAtt.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_selMainAtt.UseVisualStyleBackColor = true;
            this.btn_selMainAtt.Visible = false;
            this.btn_selMainAtt.Click += new System.EventHandler(this.btn_selMainAtt_Click);
            // 
            // btn_save
            // 
            this.btn_save.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_save.Location = new System.Drawing.Point(157, 207);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(115, 41);
            this.btn_save.TabIndex = 14;
            this.btn_save.Text = "保 存";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // Form_split
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(802, 485);
            this.Controls.Add(this.panel_right_top);
            this.Name = "Form_split";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "标书组成明细";
            this.Load += new System.EventHandler(this.Form_split_Load);
            this.panel_right_top.ResumeLayout(false);
            this.panel_right_top.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel_right_top;
        private System.Windows.Forms.Button btn_preview;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tb_priceAtt;
        private System.Windows.Forms.Button btn_selMainAtt;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.Button btn_quaPrev;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb_qua;
        private System.Windows.Forms.Button btn_quaAdd;
        private System.Windows.Forms.Button btn_bizPrev;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_biz;
        private System.Windows.Forms.Button btn_bizAdd;
        private System.Windows.Forms.Button btn_techPrev;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tb_tech;
        private System.Windows.Forms.Button btn_techAdd;
        private System.Windows.Forms.Button btn_CreateBiz;
        private System.Windows.Forms.Button btn_CreateTech;
    }
}
