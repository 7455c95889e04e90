/*
 * Merges PDF files with iTextSharp in three ways: a merge driven by a bookmark table that builds
 * an outline from parent_id/node_id rows and stamps attachment pages, a plain merge of a file
 * list, and a PdfCopy merge that keeps each source's bookmarks with shifted page numbers. MergePDF
 * collects a folder's PDFs, orders them oldest first with BubbleSort, merges them with the list
 * overload and then deletes the folder's PDFs. The table merge recurses through MergeOthPdf. It
 * shares the document, writer and direct content with its caller and passes a flag by ref that
 * decides when the next node starts a new page.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace OffLineBidingDocProduction.Common
{
    class PdfHelper
    {
        /// <summary>
        /// 按照书签表，合并多个pdf文件
        /// </summary>
        /// <param name="dtBookMark">书签表</param>
        /// <param name="outMergeFile"></param>
        /// <returns></returns>
        public static bool mergePDFFiles(DataTable dtBookMark, string outMergeFile, ref string err)
        {
            bool ret = true;
            FileStream output = null;
            try
            {
                // A null or empty table returns false with a message, and no output file is
                // created because the stream is opened only in the else branch.
                if (dtBookMark == null || dtBookMark.Rows.Count == 0)
                {
                    ret = false;
                    err = "正文附件pdf为空，生成失败。";
                }
                else
                {
                    PdfReader reader;
                    Document document = new Document(iTextSharp.text.PageSize.A4);
                    output = new FileStream(outMergeFile, FileMode.Create);
                    PdfWriter writer = PdfWriter.GetInstance(document, output);
                    document.Open();
                    PdfContentByte cb = writer.DirectContent;
                    document.NewPage();
                    PdfImportedPage page;
                    bool newPage_classMate = false;
                    // The root chapter uses 1, the root's children use 2, and each MergeOthPdf
                    // call goes one deeper.
                    int currMarkLevel = 1; //等级1表示在根目录节点

                    //添加根目录节点
                    DataRow[] rootMark = dtBookMark.Select(string.Format("parent_id='{0}'", ""), "sort");
                    string node_id = rootMark[0]["node_id"].ToString();
                    string node_name = rootMark[0]["node_name"].ToString();
                    string node_att = rootMark[0]["node_att"].ToString();

                    //添加根目录
                    BaseFont rootfont = BaseFont.CreateFont();
                    // Headings use a 0.1 point font, so their text hardly shows on the page while
                    // the sections still carry the bookmarks.
                    iTextSharp.text.Font ftRoot = new iTextSharp.text.Font(rootfont, 0.1f);
                    Chapter chapter1 = new Chapter(new iTextSharp.text.Paragraph("", ftRoot), currMarkLevel);
                    chapter1.BookmarkTitle = node_name;
                    chapter1.BookmarkOpen = true;
                    document.Add(chapter1);
                    //若有附件则生成附件组前面部分
                    if (!string.IsNullOrWhiteSpace(node_att))
                    {
                        // Pages drawn for the root make the first second-level node start a new
                        // page, because this flag seeds prevNoPgClassmateChapt.
                        newPage_classMate = true;
                        //合并组附件内容中
                        reader = new PdfReader(node_att);
                        int cnt = reader.NumberOfPages;
                        for (int pe = 1; pe <= cnt; pe++)
                        {
                            if (pe > 1)
                            {
                                document.NewPage();
                            }
                            page = writer.GetImportedPage(reader, pe);
                            cb.AddTemplate(page, 0, 0);
                        }
                        // The reader is freed from the writer before it is closed.
                        writer.FreeReader(reader);
                        reader.Close();
                    }

                    int markLevel = currMarkLevel + 1;

                    DataRow[] filelst = dtBookMark.Select(string.Format("parent_id='{0}'", node_id), "sort");
                    bool prevNoPgClassmateChapt = newPage_classMate;
                    bool prevHaveAttPage = false;
                    for (int i = 0; i < filelst.Length; i++)//循环当前层级节点
                    {

                        node_id = filelst[i]["node_id"].ToString();
                        node_name = filelst[i]["node_name"].ToString();
                        node_att = filelst[i]["node_att"].ToString();

                        // prevHaveAttPage is never reset, so once one sibling has an attachment,
                        // every later sibling starts a new page. For example, with siblings A (no
                        // attachment), B (attachment) and C, and no pages from the root or from
                        // A's subtree, A and B share the current page and C gets a new one.
                        if (prevNoPgClassmateChapt || prevHaveAttPage)
                        {
                            document.NewPage();
                        }

                        //添加二级目录
                        Section section1 = chapter1.AddSection(20, new iTextSharp.text.Paragraph(node_name, ftRoot), markLevel);
                        document.Add(section1);

                        //若有附件则生成附件组前面部分
                        if (!string.IsNullOrWhiteSpace(node_att))
                        {
                            prevHaveAttPage = true;
                            //合并组附件内容中
                            reader = new PdfReader(node_att);
                            int cnt = reader.NumberOfPages;
                            for (int pe = 1; pe <= cnt; pe++)
                            {
                                if (pe > 1)
                                {
                                    document.NewPage();
                                }
                                page = writer.GetImportedPage(reader, pe);
                                cb.AddTemplate(page, 0, 0);
                            }
                            writer.FreeReader(reader);
                            reader.Close();
                        }

                        // prevNoPgClassmateChapt is passed by ref, so attachment pages anywhere in
                        // this node's subtree also push the next second-level sibling onto a new
                        // page.
                        MergeOthPdf(document, section1, node_id, dtBookMark, cb, writer, markLevel, prevHaveAttPage, ref  prevNoPgClassmateChapt);
                    }

                    document.Close();
                }
            }
            catch (Exception ex)
            {
                // The document was left open, so the output file is released here.
                if (output != null)
                {
                    output.Close();
                }
                // The exception itself is discarded, and the caller only sees this fixed message
                // and false.
                err = "生成pdf，失败";
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// Adds each child of node_id, in sort order, as a subsection of section1, stamps the
        /// child's attachment pages, and then recurses into that child. A node with no children
        /// returns without touching the document or the flag.
        /// </summary>
        private static void MergeOthPdf(Document document, Section section1, string node_id, DataTable dtBookMark, PdfContentByte cb, PdfWriter writer, int prevMarkLevel, bool nextNewPage, ref bool newPage_classMate)
        {
            DataRow[] filelst = dtBookMark.Select(string.Format("parent_id='{0}'", node_id), "sort");
            int markLevel = prevMarkLevel + 1;

            // This starts from whether the parent drew its own attachment, so the first child gets
            // a new page after the parent's pages.
            bool prevHaveAttPage = nextNewPage;
            for (int i = 0; i < filelst.Length; i++)//循环子节点
            {
                string subnode_id = filelst[i]["node_id"].ToString();
                string subnode_name = filelst[i]["node_name"].ToString();
                string subnode_att = filelst[i]["node_att"].ToString();

                bool currNodeHasAttPage = false;
                // newPage_classMate is the caller's sticky flag, so earlier siblings or cousins
                // that drew pages also force a break here.
                if (prevHaveAttPage || newPage_classMate)
                {
                    document.NewPage();
                }
                BaseFont font = BaseFont.CreateFont();
                iTextSharp.text.Font ft = new iTextSharp.text.Font(font, 0.1f);
                Section section2 = section1.AddSection(20, new iTextSharp.text.Paragraph(subnode_name, ft), markLevel);
                document.Add(section2);

                if (!string.IsNullOrWhiteSpace(subnode_att))
                {
                    currNodeHasAttPage = true;
                    // Any attachment fills the page, so the next sibling starts a new page.
                    prevHaveAttPage = true;
                    //合并组附件内容中
                    PdfReader reader = new PdfReader(subnode_att);
                    int cnt = reader.NumberOfPages;
                    for (int pe = 1; pe <= cnt; pe++)
                    {
                        if (pe > 1)
                        {
                            document.NewPage();
                        }
                        PdfImportedPage page2 = writer.GetImportedPage(reader, pe);
                        cb.AddTemplate(page2, 0, 0);
                    }
                    writer.FreeReader(reader);
                    reader.Close();
                }
                // prevHaveAttPage is passed by ref, so if a descendant of this child draws pages,
                // the next child at this level also starts on a new page.
                MergeOthPdf(document, section2, subnode_id, dtBookMark, cb, writer, markLevel, currNodeHasAttPage, ref prevHaveAttPage);
                // A page drawn here or further down also moves the parent's next sibling onto a
                // new page.
                newPage_classMate |= prevHaveAttPage;
            }
        }

        /// <summary>
        /// 合并多个pdf文件
        /// </summary>
        /// <param name="fileList">文件列表</param>
        /// <param name="outMergeFile"></param>
        public static void mergePDFFiles(List<string> fileList, string outMergeFile)
        {
            PdfReader reader;
            Document document = new Document(iTextSharp.text.PageSize.A4);
            // The stream is created outside the try, so a failure to open it propagates before
            // anything else is touched, and this overload lets every other exception reach the
            // caller as well.
            FileStream output = new FileStream(outMergeFile, FileMode.Create);
            PdfWriter writer = PdfWriter.GetInstance(document, output);
            try
            {
                document.Open();
                PdfContentByte cb = writer.DirectContent;
                PdfImportedPage page;

                for (int n = 0; n < fileList.Count; n++)
                {
                    reader = new PdfReader(fileList[n]);
                    int cnt = reader.NumberOfPages;
                    for (int pe = 1; pe <= cnt; pe++)
                    {
                        // Unlike the table merge, every source page gets its own fresh page. With
                        // an empty list no page is added, and iTextSharp raises an error when it
                        // closes a document without pages.
                        document.NewPage();
                        page = writer.GetImportedPage(reader, pe);
                        cb.AddTemplate(page, 0, 0);
                    }
                    writer.FreeReader(reader);
                    reader.Close();
                }
                document.Close();
            }
            finally
            {
                // A source that cannot be read leaves the document open, so the output file is
                // released here as well.
                output.Close();
            }
        }

        public static bool mergePDFFiles(List<string> fileList, DataTable dtBookMark, string outMergeFile)
        {
            bool ret = true;
            FileStream output = null;

            try
            {

                //合并包下的文件的书签生成
                Document document = new Document(PageSize.A4);
                output = new FileStream(outMergeFile, FileMode.Create);
                PdfCopy copy = new PdfCopy(document, output);

                document.Open();
                // Before file i is read, pageOffset holds the total pages of the files before it.
                // For example, with files of 3 and 5 pages, a bookmark to page 2 of the second
                // file is shifted to page 5.
                int pageOffset = 0;
                PdfReader reader;
                List<System.util.INullValueDictionary<String, Object>> AllBookmark = new List<System.util.INullValueDictionary<String, Object>>();
                for (int i = 0; i < fileList.Count; i++)
                {
                    reader = new PdfReader(fileList[i]);

                    IList<System.util.INullValueDictionary<String, Object>> bookmarks = SimpleBookmark.GetBookmark(reader);
                    if (bookmarks != null)
                    {
                        // A null range shifts every bookmark in this file.
                        SimpleBookmark.ShiftPageNumbers(bookmarks, pageOffset, null);
                        foreach (System.util.INullValueDictionary<String, Object> dic in bookmarks)
                            AllBookmark.Add(dic);
                    }

                    int pageNum = reader.NumberOfPages;
                    pageOffset += pageNum;

                    int page = 0;
                    while (page < pageNum)
                    {
                        // Pages are numbered from 1, so the pre-increment copies pages 1 through
                        // pageNum.
                        copy.AddPage(copy.GetImportedPage(reader, ++page));
                    }
                    copy.FreeReader(reader);
                    reader.Close();
                }
                // The combined outline is assigned once, after all pages are copied and before
                // Close writes the file.
                copy.Outlines = AllBookmark;
                document.Close();
            }
            catch (Exception ex)
            {
                // Any exception returns false without a message, once the output file is released.
                if (output != null)
                {
                    output.Close();
                }
                // Any exception returns false without a message, after the output stream is
                // closed.
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 删除指定文件夹下的所有pdf文件
        /// </summary>
        /// <param name="Directorypath"></param>
        public static void DeleteAllPdf(string Directorypath)
        {
            DirectoryInfo dir = new DirectoryInfo(Directorypath);
            // A missing folder is a no-op, and only .pdf files directly in the folder are deleted,
            // not those in subfolders.
            if (dir.Exists)
            {
                var files = dir.GetFiles("*.pdf");
                foreach (var file in files)
                {
                    File.Delete(Directorypath + "\\" + file.Name);
                }
            }
        }

        /// <summary>
        /// 生成合并后的PDF
        /// </summary>
        /// <param name="Directorypath"></param>
        /// <param name="outpath"></param>
        public static void MergePDF(string Directorypath, string outpath)
        {
            List<string> filepath = new List<string>();
            DirectoryInfo dir = new DirectoryInfo(Directorypath);
            // A missing folder makes GetFiles throw here, before anything is merged or deleted.
            var files = dir.GetFiles("*.pdf");
            BubbleSort(files);
            foreach (var file in files)
            {
                filepath.Add(Directorypath + "\\" + file.Name);
            }
            // If the merge throws, DeleteAllPdf is not reached and the sources stay. Otherwise
            // every .pdf directly in the folder is removed, including outpath if it was written
            // there.
            mergePDFFiles(filepath, outpath);
            DeleteAllPdf(Directorypath);
        }

        /// <summary>
        /// Sorts in place by LastWriteTime, oldest first. For each i, any later entry older than
        /// arr[i] is swapped into position i, and equal times are never swapped. For example, times
        /// [3,1,2] become [1,3,2] and then [1,2,3].
        /// </summary>
        public static void BubbleSort(FileInfo[] arr)
        {
            for (int i = 0; i < arr.Length; i++)
                for (int j = i; j < arr.Length; j++)
                {
                    if (arr[i].LastWriteTime > arr[j].LastWriteTime)
                    {
                        FileInfo temp = arr[i];
                        arr[i] = arr[j];
                        arr[j] = temp;
                    }
                }
        }
    }
}
