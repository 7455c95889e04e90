namespace OffLineBidingDocProduction.Forms
{
    partial class Form_PdfPreview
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
            this.panel_pages = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // panel_pages
            // 
            this.panel_pages.AutoScroll = true;
            this.panel_pages.BackColor = System.Drawing.Color.Gray;
            this.panel_pages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_pages.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panel_pages.Location = new System.Drawing.Point(0, 0);
            this.panel_pages.Name = "panel_pages";
            this.panel_pages.Size = new System.Drawing.Size(640, 760);
            this.panel_pages.TabIndex = 0;
            this.panel_pages.WrapContents = false;
            // 
            // Form_PdfPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 760);
            this.Controls.Add(this.panel_pages);
            this.Name = "Form_PdfPreview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "预览";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel panel_pages;
    }
}
