/*
 * Checks the PDF merges by building small PDFs whose page widths mark where each page came from.
 * Merged pages are then traced back to their sources with TestFiles.SourceWidth, and bookmarks are
 * read as "title@page" in depth-first order. The bookmark-table merge takes a table in the shape
 * of Table(), with parent_id linking rows and sort ordering siblings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using iTextSharp.text.pdf;
using OffLineBidingDocProduction.Common;
using Xunit;

namespace OffLineBidingDocProduction.Tests
{
    public class PdfHelperTests
    {
        /// <summary>
        /// All columns are strings, so sort is text; the root's parent_id is "".
        /// </summary>
        private static DataTable Table()
        {
            DataTable dt = new DataTable();
            foreach (string column in new[] { "node_id", "node_name", "node_att", "parent_id", "sort" })
            {
                dt.Columns.Add(column, typeof(string));
            }
            return dt;
        }

        [Fact]
        public void MergeAlongBookmarkTable_GivesABookmarkPerRowAndThePagesInTreeOrder()
        {
            string dir = TestFiles.NewDir();
            DataTable dt = Table();
            dt.Rows.Add("R", "根", "", "", "1");
            dt.Rows.Add("B", "第二章", TestFiles.Pdf(Path.Combine(dir, "b.pdf"), 1, 310), "R", "2");
            // Rows are added out of order; sort puts A before B.
            dt.Rows.Add("A", "第一章", TestFiles.Pdf(Path.Combine(dir, "a.pdf"), 2, 300), "R", "1");
            dt.Rows.Add("A1", "第一节", TestFiles.Pdf(Path.Combine(dir, "c.pdf"), 1, 320), "A", "1");
            string output = Path.Combine(dir, "merged.pdf");
            string err = "";

            Assert.True(PdfHelper.mergePDFFiles(dt, output, ref err));

            PdfReader reader = new PdfReader(output);
            // Root and A start on page 1, A's two pages push A1 to page 3, and B follows on page
            // 4; the root has no number and the children are numbered 1.1, 1.2.
            Assert.Equal(new[] { "根@1", "1.1. 第一章@1", "1.1.1. 第一节@3", "1.2. 第二章@4" }, TestFiles.Bookmarks(reader));
            // Pages come in tree order, each file's pages in a row: a, a, c, b.
            Assert.Equal(new float[] { 300, 300, 320, 310 }, new[] { 1, 2, 3, 4 }.Select(p => TestFiles.SourceWidth(reader, p)));

            // One-page attachments deep in the tree each get a page, and so does the next chapter.
            dt = Table();
            dt.Rows.Add("R", "根", "", "", "1");
            // A and A1 have no file, so their bookmarks point at page 1, where X, their first
            // descendant with a file, starts.
            dt.Rows.Add("A", "第一章", "", "R", "1");
            dt.Rows.Add("A1", "第一节", "", "A", "1");
            dt.Rows.Add("X", "一", TestFiles.Pdf(Path.Combine(dir, "x.pdf"), 1, 330), "A1", "1");
            dt.Rows.Add("Y", "二", TestFiles.Pdf(Path.Combine(dir, "y.pdf"), 1, 340), "A1", "2");
            // b.pdf from the first case is reused for page 3.
            dt.Rows.Add("B", "第二章", Path.Combine(dir, "b.pdf"), "R", "2");

            Assert.True(PdfHelper.mergePDFFiles(dt, Path.Combine(dir, "deep.pdf"), ref err));

            reader = new PdfReader(Path.Combine(dir, "deep.pdf"));
            Assert.Equal(new[] { "根@1", "1.1. 第一章@1", "1.1.1. 第一节@1", "1.1.1.1. 一@1", "1.1.1.2. 二@2", "1.2. 第二章@3" }, TestFiles.Bookmarks(reader));
            Assert.Equal(new float[] { 330, 340, 310 }, new[] { 1, 2, 3 }.Select(p => TestFiles.SourceWidth(reader, p)));
        }

        [Fact]
        public void MergeAlongBookmarkTable_FailsWithItsMessage()
        {
            string err = "";
            // An empty table fails with its own message.
            Assert.False(PdfHelper.mergePDFFiles(Table(), Path.Combine(TestFiles.NewDir(), "x.pdf"), ref err));
            Assert.Equal("正文附件pdf为空，生成失败。", err);

            DataTable dt = Table();
            // A missing file fails with the general message.
            dt.Rows.Add("R", "根", "/no/such.pdf", "", "1");
            Assert.False(PdfHelper.mergePDFFiles(dt, Path.Combine(TestFiles.NewDir(), "x.pdf"), ref err));
            Assert.Equal("生成pdf，失败", err);
        }

        [Fact]
        public void PlainMerge_PutsEveryPageOfEachFileInOrder()
        {
            string dir = TestFiles.NewDir();
            string output = Path.Combine(dir, "merged.pdf");

            // This overload returns nothing, so only the output is checked.
            PdfHelper.mergePDFFiles(new List<string> { TestFiles.Pdf(Path.Combine(dir, "a.pdf"), 2, 300), TestFiles.Pdf(Path.Combine(dir, "b.pdf"), 1, 310) }, output);

            PdfReader reader = new PdfReader(output);
            Assert.Equal(new float[] { 300, 300, 310 }, new[] { 1, 2, 3 }.Select(p => TestFiles.SourceWidth(reader, p)));
        }

        [Fact]
        public void MergeKeepingBookmarks_ShiftsEachFilesBookmarksByThePagesBeforeIt()
        {
            string dir = TestFiles.NewDir();
            string output = Path.Combine(dir, "merged.pdf");
            List<string> files = new List<string> { TestFiles.Pdf(Path.Combine(dir, "a.pdf"), 2, 300, "甲"), TestFiles.Pdf(Path.Combine(dir, "b.pdf"), 1, 310, "乙") };

            // Each file's own bookmark is kept and moved by the pages before it: b's goes from 1
            // to 1 + 2 = 3.
            Assert.True(PdfHelper.mergePDFFiles(files, null, output));

            PdfReader reader = new PdfReader(output);
            Assert.Equal(new[] { "甲@1", "乙@3" }, TestFiles.Bookmarks(reader));
            // Here the widths are read from the page sizes themselves.
            Assert.Equal(new float[] { 300, 300, 310 }, new[] { 1, 2, 3 }.Select(p => reader.GetPageSize(p).Width));
            // A missing source gives false.
            Assert.False(PdfHelper.mergePDFFiles(new List<string> { "/no/such.pdf" }, null, Path.Combine(dir, "x.pdf")));
        }

        [Fact]
        public void MergePDF_OrdersByFileTimeAndDeletesTheSources()
        {
            string dir = TestFiles.NewDir();
            string parts = Directory.CreateDirectory(Path.Combine(dir, "parts")).FullName;
            // a is newer than b by an hour.
            File.SetLastWriteTime(TestFiles.Pdf(Path.Combine(parts, "a.pdf"), 1, 300), DateTime.Now);
            File.SetLastWriteTime(TestFiles.Pdf(Path.Combine(parts, "b.pdf"), 1, 310), DateTime.Now.AddHours(-1));
            string output = Path.Combine(dir, "merged.pdf");

            PdfHelper.MergePDF(parts, output);

            PdfReader reader = new PdfReader(output);
            // The order follows last write time, oldest first, so b (310) comes before a (300),
            // whatever the names are.
            Assert.Equal(new float[] { 310, 300 }, new[] { 1, 2 }.Select(p => TestFiles.SourceWidth(reader, p)));
            // The source PDFs are deleted after the merge.
            Assert.Empty(Directory.GetFiles(parts, "*.pdf"));
        }
    }
}
