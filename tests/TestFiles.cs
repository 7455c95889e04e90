using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using OffLineBidingDocProduction;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace OffLineBidingDocProduction.Tests
{
    /// <summary>
    /// Temporary folders, PDFs, a document store of the test's own, and the reading back of
    /// merged PDFs and message boxes.
    /// </summary>
    static class TestFiles
    {
        public static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "bidtest_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// A PDF whose pages are `width` points wide, so that a merged page tells which file it
        /// came from; with a bookmark title, its first page carries that bookmark.
        /// </summary>
        public static string Pdf(string path, int pages, float width, string bookmark = null)
        {
            Document doc = new Document(new Rectangle(width, 400));
            PdfWriter.GetInstance(doc, new FileStream(path, FileMode.Create));
            doc.Open();
            for (int p = 1; p <= pages; p++)
            {
                if (p > 1)
                {
                    doc.NewPage();
                }
                if (p == 1 && bookmark != null)
                {
                    doc.Add(new Chapter(new Paragraph(bookmark), 1) { BookmarkTitle = bookmark });
                }
                else
                {
                    doc.Add(new Paragraph("page " + p));
                }
            }
            doc.Close();
            return path;
        }

        /// <summary>
        /// A store of its own with savePath under dir, and a new document in it, made the way the
        /// start makes one.
        /// </summary>
        public static string NewDocument(string dir, string treeBiz = "")
        {
            XmlHelper.settingsPath = Path.Combine(dir, "settings.xml");
            File.WriteAllText(XmlHelper.settingsPath,
                "<BidDocs bidName=\"标段\" savePath=\"" + Path.Combine(dir, "out") + "\"></BidDocs>");
            GlobalPatams.bidDocType = GlobalPatams.GetDocType();
            GlobalPatams.docTime = Guid.NewGuid().ToString("N");
            GlobalPatams.Tree_Biz = treeBiz;
            XmlHelper.SaveDocInfo(GlobalPatams.getHtDocInfo(false));
            GlobalPatams.setAllParams(GlobalPatams.docId);
            return GlobalPatams.docId;
        }

        public static string OutputFolder(string dir)
        {
            return Path.Combine(dir, "out", "BidDoc_" + GlobalPatams.docTime);
        }

        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Calls a form's handler and closes every message box it opens; gives their texts.
        /// </summary>
        public static List<string> Click(object form, string handler)
        {
            List<string> texts = new List<string>();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    texts.Add(Field<string>(box, "msgbox_text"));
                    box.Close();
                }
            };
            timer.Start();
            try
            {
                form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
            }
            finally
            {
                timer.Dispose();
            }
            return texts;
        }

        /// <summary>
        /// Titles and page numbers of every bookmark, depth first.
        /// </summary>
        public static List<string> Bookmarks(PdfReader reader)
        {
            List<string> found = new List<string>();
            AddBookmarks(SimpleBookmark.GetBookmark(reader), found);
            return found;
        }

        private static void AddBookmarks(IList<System.util.INullValueDictionary<string, object>> marks, List<string> found)
        {
            if (marks == null)
            {
                return;
            }
            foreach (var mark in marks)
            {
                found.Add(mark["Title"] + "@" + mark["Page"].ToString().Split(' ')[0]);
                if (mark.ContainsKey("Kids"))
                {
                    AddBookmarks((IList<System.util.INullValueDictionary<string, object>>)mark["Kids"], found);
                }
            }
        }

        /// <summary>
        /// Width of the source page drawn on a merged page (its imported page's box), 0 for none.
        /// </summary>
        public static float SourceWidth(PdfReader reader, int page)
        {
            PdfDictionary resources = reader.GetPageN(page).GetAsDict(PdfName.Resources);
            PdfDictionary xobjects = resources == null ? null : resources.GetAsDict(PdfName.Xobject);
            if (xobjects == null)
            {
                return 0;
            }
            foreach (PdfName key in xobjects.Keys)
            {
                PdfDictionary template = (PdfDictionary)PdfReader.GetPdfObject(xobjects.Get(key));
                return ((PdfArray)template.Get(PdfName.Bbox)).GetAsNumber(2).FloatValue;
            }
            return 0;
        }
    }
}
