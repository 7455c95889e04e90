/*
 * Drives the forms the way a user would, but by reflection. Each test makes its own store with
 * TestFiles.NewDocument, shows the form and puts paths into its private TextBoxes. It then invokes
 * a private click handler through TestFiles.Click, which closes each message box and returns their
 * texts. The results are checked on disk, in the store and in the bookmark table.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using OffLineBidingDocProduction.Common;
using OffLineBidingDocProduction.Forms;
using Xunit;

namespace OffLineBidingDocProduction.Tests
{
    public class FormTests
    {
        [Fact]
        public void FormSplit_SavesTheBusinessPdfAndComesUpWithItFilled()
        {
            string dir = TestFiles.NewDir();
            string docId = TestFiles.NewDocument(dir);
            // A one-page PDF 300 points wide.
            string source = TestFiles.Pdf(Path.Combine(dir, "商务.pdf"), 1, 300);
            using (Form_split form = new Form_split())
            {
                form.Show();
                TestFiles.Field<TextBox>(form, "tb_biz").Text = source;

                // Exactly one message box is expected, with the saved text.
                Assert.Equal(new[] { "保存完毕。" }, TestFiles.Click(form, "btn_save_Click"));
            }

            // The copy lands byte for byte under the document's output folder, in exportPart.
            Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(Path.Combine(TestFiles.OutputFolder(dir), "exportPart", "biz.pdf")));
            // The store keeps the path that was chosen, while the reopened form shows the copy's
            // path instead.
            Assert.EndsWith("商务.pdf", XmlHelper.GetNodeMainFile(docId, "biz"));
            // Parameters are reloaded from the store so that the second form reads what the first
            // one saved.
            GlobalPatams.setAllParams(docId);
            using (Form_split form = new Form_split())
            {
                form.Show();
                Assert.EndsWith("exportPart\\biz.pdf", TestFiles.Field<TextBox>(form, "tb_biz").Text);
                // The technical part got no attachment, so its box stays empty.
                Assert.Equal("", TestFiles.Field<TextBox>(form, "tb_tech").Text);
            }
        }

        [Fact]
        public void PreviewButton_ShowsEveryPageOrAsksForAFile()
        {
            string dir = TestFiles.NewDir();
            TestFiles.NewDocument(dir);
            using (Form_split form = new Form_split())
            {
                form.Show();
                // With an empty box, the handler only prompts and opens no preview.
                Assert.Equal(new[] { "请选择章节正文附件" }, TestFiles.Click(form, "btn_bizPrev_Click"));

                TestFiles.Field<TextBox>(form, "tb_biz").Text = TestFiles.Pdf(Path.Combine(dir, "a.pdf"), 2, 300);
                TestFiles.Click(form, "btn_bizPrev_Click");

                // Single fails when there are no preview forms, or more than one.
                using (Form preview = Application.OpenForms.OfType<Form_PdfPreview>().Single())
                {
                    Assert.Equal("预览：a.pdf", preview.Text);
                    PictureBox[] pages = TestFiles.Field<FlowLayoutPanel>(preview, "panel_pages").Controls.OfType<PictureBox>().ToArray();
                    Assert.Equal(2, pages.Length);
                    // The page is 300 by 400 points, so each image must keep the ratio 0.75 to two
                    // decimals, whatever the rendering scale.
                    Assert.All(pages, p => Assert.Equal(300.0 / 400.0, (double)p.Image.Width / p.Image.Height, 2));
                }
            }
        }

        [Fact]
        public void FormSplitCreate_SavesASectionsPdfThatTheBookmarkMergeThenUses()
        {
            string dir = TestFiles.NewDir();
            string tree = Path.Combine(dir, "biz.json");
            // A root with two chapters, sorted by sortNum; passing this tree to NewDocument makes
            // it the business tree.
            File.WriteAllText(tree, "{\"id\":\"R\",\"fieldName\":\"商务标\",\"sub\":[" +
                "{\"id\":\"s1\",\"fieldName\":\"第一章\",\"sortNum\":\"1\",\"sub\":[]}," +
                "{\"id\":\"s2\",\"fieldName\":\"第二章\",\"sortNum\":\"2\",\"sub\":[]}]}");
            string docId = TestFiles.NewDocument(dir, tree);
            string source = TestFiles.Pdf(Path.Combine(dir, "ch2.pdf"), 2, 300);
            using (Form_split split = new Form_split())
            using (Form_splitCreate form = new Form_splitCreate(split, "B"))
            {
                form.Show();
                TreeView treeView = TestFiles.Field<TreeView>(form, "treeView1");
                Assert.Equal("商务标", treeView.Nodes[0].Text);
                Assert.Equal(new[] { "第一章", "第二章" }, treeView.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));

                treeView.SelectedNode = treeView.Nodes[0].Nodes[1];
                // Saving before a main attachment is chosen only prompts.
                Assert.Equal(new[] { "请选择“章节正文附件”。" }, TestFiles.Click(form, "btn_save_Click"));
                TestFiles.Field<TextBox>(form, "tb_mainAtt").Text = source;
                Assert.Equal(new[] { "保存成功" }, TestFiles.Click(form, "btn_save_Click"));
            }

            // The section's file is copied into the "biz" subfolder under its own name.
            Assert.Equal(File.ReadAllBytes(source), File.ReadAllBytes(Path.Combine(TestFiles.OutputFolder(dir), "biz", "ch2.pdf")));
            DataTable dt = GlobalPatams.dtBookmark(GlobalPatams.Tree_Biz, docId);
            // The bookmark table row for s2 now points at the copy.
            Assert.EndsWith("biz\\ch2.pdf", (string)dt.Select("node_id='s2'")[0]["node_att"]);
            string output = Path.Combine(dir, "merged.pdf");
            string err = "";
            Assert.True(PdfHelper.mergePDFFiles(dt, output, ref err));
            PdfReader reader = new PdfReader(output);
            // The first chapter has no file, so its bookmark shares page 1 with the second
            // chapter, whose two pages make up the whole result.
            Assert.Equal(new[] { "商务标@1", "1.1. 第一章@1", "1.2. 第二章@1" }, TestFiles.Bookmarks(reader));
            Assert.Equal(2, reader.NumberOfPages);
        }
    }
}
