/*
 * Tests for how documents are stored in the settings XML through XmlHelper and read back through
 * GlobalPatams. Each test starts with a fresh directory and a document created by TestFiles. It
 * then reads the stored fields into GlobalPatams' static fields, saves the document again, adds or
 * removes attachments keyed by node id, or builds a bookmark table. GlobalPatams fields and the
 * file at XmlHelper.settingsPath are shared, static state, so a test's assertions depend only on
 * what that test wrote or cleared.
 */
using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
using Xunit;

namespace OffLineBidingDocProduction.Tests
{
    public class XmlHelperTests
    {
        /// <summary>
        /// Reloads the settings file from disk and counts the root's "doc" children, so the count
        /// reflects what was actually written.
        /// </summary>
        private static int StoredDocs()
        {
            XmlDocument xml = new XmlDocument();
            xml.Load(XmlHelper.settingsPath);
            return xml.DocumentElement.SelectNodes("doc").Count;
        }

        [Fact]
        public void StoredDocument_FillsEveryFieldWhenOpened()
        {
            string dir = TestFiles.NewDir();
            // Known values are set before the document is created so the read-back below can be
            // compared against them.
            GlobalPatams.bidSecCode = "C01";
            GlobalPatams.bidSecName = "一标段";
            GlobalPatams.PM = "张三";
            GlobalPatams.PM_idNum = "110";
            GlobalPatams.PM_tel = "139";
            GlobalPatams.time_cyc = "30";
            GlobalPatams.offer = "100";
            GlobalPatams.Tree_Tech = "tech.json";
            GlobalPatams.bidDocStandardTree_path = "doc.json";
            string docId = TestFiles.NewDocument(dir, "biz.json");
            // The creation time is captured here because it is expected back unchanged.
            string docTime = GlobalPatams.docTime;
            // Loading an unknown id blanks the fields (see the unknown-document test), so the
            // assertions below prove the values come from storage and not from leftovers.
            GlobalPatams.setAllParams("unknown");

            Assert.True(GlobalPatams.setAllParams(docId));

            // The two arrays are compared pairwise, so each expected value must stay at the same
            // index as the field it is checked against.
            Assert.Equal(new[] { docId, "TBWJ", "C01", "一标段", "张三", "110", "139", "30", "100", docTime, "doc.json", "biz.json", "tech.json", Path.Combine(dir, "out"), "标段" },
                new[] { GlobalPatams.docId, GlobalPatams.bidDocType, GlobalPatams.bidSecCode, GlobalPatams.bidSecName, GlobalPatams.PM, GlobalPatams.PM_idNum, GlobalPatams.PM_tel, GlobalPatams.time_cyc, GlobalPatams.offer, GlobalPatams.docTime, GlobalPatams.bidDocStandardTree_path, GlobalPatams.Tree_Biz, GlobalPatams.Tree_Tech, GlobalPatams.savePath, GlobalPatams.bidName });
        }

        [Fact]
        public void StoringAgainWithTheSameId_ReplacesTheDocumentAndKeepsItsAttachments()
        {
            string docId = TestFiles.NewDocument(TestFiles.NewDir());
            // The attachment is added before re-saving so the test can show it survives the
            // replacement.
            XmlHelper.InsertNodes_Att(docId, "biz", "商务标", "biz.pdf", null);
            GlobalPatams.PM = "李四";

            // Saving reuses the same docId, so the stored count must stay at 1 while PM changes.
            Assert.True(XmlHelper.SaveDocInfo(GlobalPatams.getHtDocInfo(true)));

            Assert.Equal(1, StoredDocs());
            Assert.Equal("李四", XmlHelper.GetHashtableNodesAttributes(docId)["PM"]);
            Assert.Equal("biz.pdf", XmlHelper.GetNodeMainFile(docId, "biz"));
        }

        [Fact]
        public void Attachments_AreInsertedReadAndDeleted()
        {
            string docId = TestFiles.NewDocument(TestFiles.NewDir());

            // A missing attachment reads as an empty string, and deleting one on a known document
            // still returns true.
            Assert.Equal("", XmlHelper.GetNodeMainFile(docId, "s1"));
            Assert.True(XmlHelper.DeleteNode_Att(docId, "s1"));
            Assert.True(XmlHelper.InsertNodes_Att(docId, "s1", "第一章", "/in/ch1.pdf", null));
            Assert.True(XmlHelper.InsertNodes_Att(docId, "s2", "第二章", "/in/ch2.pdf", null));
            Assert.Equal("/in/ch1.pdf", XmlHelper.GetNodeMainFile(docId, "s1"));

            // Deleting s1 must leave its sibling s2 in place.
            Assert.True(XmlHelper.DeleteNode_Att(docId, "s1"));
            Assert.Equal("", XmlHelper.GetNodeMainFile(docId, "s1"));
            Assert.Equal("/in/ch2.pdf", XmlHelper.GetNodeMainFile(docId, "s2"));
        }

        [Fact]
        public void UnknownDocument_HasNoFieldsAndTakesNoAttachment()
        {
            TestFiles.NewDocument(TestFiles.NewDir());

            // The call succeeds even though no document matches, and every field asserted here
            // reads as empty.
            Assert.True(GlobalPatams.setAllParams("unknown"));
            Assert.Equal("", GlobalPatams.docId);
            Assert.Equal("", GlobalPatams.savePath);
            Assert.Equal("", GlobalPatams.bidDocStandardTree_path);
            // For an unknown document, insert and delete return false, unlike the true returned
            // for a known one.
            Assert.False(XmlHelper.InsertNodes_Att("unknown", "s1", "第一章", "a.pdf", null));
            Assert.False(XmlHelper.DeleteNode_Att("unknown", "s1"));
            Assert.Equal("", XmlHelper.GetNodeMainFile("unknown", "s1"));
        }

        [Fact]
        public void DtBookmark_GivesARowPerNodeWithParentSortAndAttachment()
        {
            string dir = TestFiles.NewDir();
            string tree = Path.Combine(dir, "biz.json");
            // The tree has root R with chapters s1 and s2, and s1 has one child, s11.
            File.WriteAllText(tree, "{\"id\":\"R\",\"fieldName\":\"商务标\",\"sub\":[" +
                "{\"id\":\"s1\",\"fieldName\":\"第一章\",\"sortNum\":\"1\",\"sub\":[{\"id\":\"s11\",\"fieldName\":\"第一节\",\"sortNum\":\"1\",\"sub\":[]}]}," +
                "{\"id\":\"s2\",\"fieldName\":\"第二章\",\"sortNum\":\"2\",\"sub\":[]}]}");
            string docId = TestFiles.NewDocument(dir);
            XmlHelper.InsertNodes_Att(docId, "s11", "第一节", "/in/s11.pdf", null);

            DataTable dt = GlobalPatams.dtBookmark(tree, docId);

            // Rows come in depth-first order; the root has an empty parent and sort "1" even
            // though it has no sortNum.
            Assert.Equal(new[] { "R||商务标|1", "s1|R|第一章|1", "s11|s1|第一节|1", "s2|R|第二章|2" },
                dt.Rows.Cast<DataRow>().Select(r => r["node_id"] + "|" + r["parent_id"] + "|" + r["node_name"] + "|" + r["sort"]));
            // Only s11 received an attachment, so it is the only row with a non-empty node_att.
            Assert.Equal(new[] { "", "", "/in/s11.pdf", "" }, dt.Rows.Cast<DataRow>().Select(r => (string)r["node_att"]));
            // A tree file that does not exist gives null rather than an empty table.
            Assert.Null(GlobalPatams.dtBookmark(Path.Combine(dir, "none.json"), docId));
        }
    }
}
