/*
 * Sets up the shared document parameters, then runs the main form. An argument is taken as the id
 * of a stored document. Without one, a new document is stamped with the current time, saved to the
 * store and loaded back by its id, so both paths end in setAllParams.
 */
using System;
using System.Windows.Forms;
using OffLineBidingDocProduction.Forms;

namespace OffLineBidingDocProduction
{
    static class Program
    {
        /// <summary>
        /// 启动：参数为文档id时打开该文档，否则新建文档
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                GlobalPatams.setAllParams(args[0]);
            }
            else
            {
                GlobalPatams.bidDocType = GlobalPatams.GetDocType();
                GlobalPatams.docTime = DateTime.Now.ToString("yyyyMMddHHmmss");
                XmlHelper.SaveDocInfo(GlobalPatams.getHtDocInfo(false));
                GlobalPatams.setAllParams(GlobalPatams.docId);
            }
            Console.WriteLine(GlobalPatams.docId);
            Application.Run(new Form_split());
        }
    }
}
