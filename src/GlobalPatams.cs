/*
 * Holds shared static state for one bid document, together with file, folder and dialog helpers.
 * The fields are set by callers or by setAllParams from the stored XML attributes of a docId.
 * getHtDocInfo packs them back into a Hashtable and creates a fresh docId when generating.
 * CreateOutputFolder builds a BidDoc_<docTime> folder with fixed subfolders under savePath, and
 * both Save methods call it before writing, so savePath and docTime must be set first. dtBookmark
 * flattens a JSON node tree into a DataTable with parent links, and the remaining helpers copy or
 * move files and ask the user for a folder or a zip path.
 */
using System;
using System.Data;
using System.Web.Script.Serialization;
using System.IO;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using Jalneria.CMS.Common;
using System.Windows.Forms;
namespace OffLineBidingDocProduction
{
    /// <summary>
    /// Every member except the empty constructor is static, so all callers read and write one
    /// shared copy of the document state.
    /// </summary>
    public class GlobalPatams
    {
        #region 基础数据配置

        /// <summary>
        /// 外包文件树路径
        /// </summary>
        public static string bidDocStandardTree_path = System.IO.Directory.GetCurrentDirectory()+ "\\JSON.txt";

        #endregion

        #region 固定文件夹配置-标包和数据包

        /// <summary>
        /// Subfolder names that CreateOutputFolder creates under each BidDoc_&lt;docTime&gt;
        /// folder; SaveJsonToTxt writes into the exportPart folder and
        /// SaveSessionKeyAndMd5ToJsonTxt into the caPart folder.
        /// </summary>
        public static string folderMainPart = "mainPart";
        public static string folderExportPart = "exportPart";
        public static string folderAttPart = "attPart";
        public static string folderZipPart = "zipPart";
        public static string folderCaPart = "caPart";
        public static string folderConfigPart = "configPart";
        /// <summary>
        /// Used only by CreateTenderDocFilePath, as the folder under the configured root that holds
        /// one subfolder per zip name.
        /// </summary>
        public static string folderUnZipTemp = "TenderZipTemp";
        public static string fileName_Price = "price.pdf";
        public static string fileName_biz = "biz.pdf";
        public static string fileName_tech = "tech.pdf";
        public static string fileName_qua = "qua.pdf";

        #region 异步生成分开打包支持

        /// <summary>
        /// Per-part subfolders; CreateOutputFolder creates these alongside the fixed folders above.
        /// </summary>
        public static string folderPartBiz = "biz";
        public static string folderPartTech = "tech";
        public static string folderPartPrice = "price";
        public static string folderPartQua = "qua";

        #endregion

        #endregion


        public static string GetDocType()
        {
            return "TBWJ";
        }

        /// <summary>
        /// Current document state: setAllParams overwrites these from stored attributes and
        /// getHtDocInfo reads most of them back, so a value set anywhere is seen by every later
        /// call.
        /// </summary>
        public static string Tree_Biz;
        public static string Tree_Tech;
        public static string bidDocFilePath;
        /// <summary>
        /// docTime becomes part of the output folder name, so changing it between saves sends later
        /// files to a different BidDoc_ folder.
        /// </summary>
        public static string docTime;
        public static string exePath;

        public static string docId;
        /// <summary>
        /// Root of the output folder for CreateOutputFolder; getHtDocInfo does not return this
        /// field but the save path read from the root settings.
        /// </summary>
        public static string savePath;
        public static string bidDocType;
        public static string bidSecCode;
        public static string bidSecName;
        public static string bidName;
        public static string PM;
        public static string PM_idNum;
        public static string PM_tel;
        public static string time_cyc;
        public static string offer;

        public GlobalPatams()
        {
            
        }

        /// <summary>
        /// 辅助函数-转换为字符串
        /// </summary>
        /// <param name="strTemp"></param>
        /// <returns></returns>
        public static string parseStr(Object strTemp)
        {
            // Null becomes an empty string, so a key missing from a Hashtable, whose indexer then
            // yields null, leaves the field empty rather than null.
            return (strTemp == null) ? "" : strTemp.ToString();
        }

        /// <summary>
        /// 获取参数列表（文档处理、输出等）
        /// 1.编辑 2.生成
        /// </summary>
        public static Hashtable getHtDocInfo(bool isEdit)
        {
            string inputFilePath = "";
            string biaoduanName = "";
            // The savePath and bidName entries of the result come from these root settings, not
            // from the static savePath and bidName fields.
            XmlHelper.GetRootSettings(ref biaoduanName, ref inputFilePath);

            // Generating replaces docId with a new GUID in 32-digit hex form without dashes, and
            // the static field keeps it afterwards; editing reuses the current docId.
            if (!isEdit)
            {
                //生成时需要重新生成id
                string id = Guid.NewGuid().ToString("N");
                docId = id;
            }

            // The keys are the same names setAllParams reads back; Hashtable.Add throws on a
            // duplicate key but accepts the null values of fields never set.
            Hashtable ht = new Hashtable();
            ht.Add("docId", docId);
            ht.Add("bidDocType", bidDocType);
            ht.Add("bidSecCode", bidSecCode);
            ht.Add("bidSecName", bidSecName);
            ht.Add("PM", PM);
            ht.Add("PM_idNum", PM_idNum);
            ht.Add("PM_tel", PM_tel);
            ht.Add("time_cyc", time_cyc);
            ht.Add("offer", offer);
            ht.Add("docTime", docTime);
            ht.Add("docTree", GlobalPatams.bidDocStandardTree_path);
            ht.Add("treeBiz", Tree_Biz);
            ht.Add("treeTech", Tree_Tech);
            ht.Add("savePath", inputFilePath);
            ht.Add("bidName", biaoduanName);

            return ht;
        }

        /// <summary>
        /// 设置表单上参数
        /// </summary>
        /// <param name="docId"></param>
        /// <returns></returns>
        public static bool setAllParams(string docId)
        {
            bool isSuccess = true;
            try
            {
                // Every field below is overwritten, so values from a previous document do not
                // survive a successful load.
                Hashtable ht = XmlHelper.GetHashtableNodesAttributes(docId);
                GlobalPatams.docId = GlobalPatams.parseStr(ht["docId"]);
                GlobalPatams.savePath = GlobalPatams.parseStr(ht["savePath"]);
                GlobalPatams.bidDocType = GlobalPatams.parseStr(ht["bidDocType"]);
                GlobalPatams.bidSecCode = GlobalPatams.parseStr(ht["bidSecCode"]);
                GlobalPatams.bidSecName = GlobalPatams.parseStr(ht["bidSecName"]);
                GlobalPatams.bidName = GlobalPatams.parseStr(ht["bidName"]);
                GlobalPatams.PM = GlobalPatams.parseStr(ht["PM"]);
                GlobalPatams.PM_idNum = GlobalPatams.parseStr(ht["PM_idNum"]);
                GlobalPatams.PM_tel = GlobalPatams.parseStr(ht["PM_tel"]);
                GlobalPatams.time_cyc = GlobalPatams.parseStr(ht["time_cyc"]);
                GlobalPatams.offer = GlobalPatams.parseStr(ht["offer"]);
                GlobalPatams.docTime = GlobalPatams.parseStr(ht["docTime"]);
                // This replaces the default JSON.txt path in the working directory with the stored
                // tree path.
                GlobalPatams.bidDocStandardTree_path = GlobalPatams.parseStr(ht["docTree"]);
                GlobalPatams.Tree_Biz = GlobalPatams.parseStr(ht["treeBiz"]);
                GlobalPatams.Tree_Tech = GlobalPatams.parseStr(ht["treeTech"]);
            }
            catch (Exception ex)
            {
                isSuccess = false;
                // Goes to Err_<yyyy-MM>.log under Log in the application base directory; fields
                // assigned before the failure keep their new values.
                Log.add("Err", "加载文件失败:" + ex.ToString());
            }
            return isSuccess;
        }

        #region 文档压缩 文件复制、创建文件夹等操作

        /// <summary>
        /// 获取文件md5
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public static string GetFileMd5(string filePath)
        {
            try
            {
                // Any failure, such as a missing or locked file, gives null, which CopyFile treats
                // as an unknown hash.
                return Jalneria.CMS.Common.SecureHelper.GetMD5HashFromFile(filePath);
            }
            catch (System.Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// 复制文件到指定目录
        /// </summary>
        public static bool CopyFile(string sourceFilePath, string outputFilePath)  //复制文件函数
        {
            bool IsDone = true;
            // Returns false when the source is missing. A target that does not exist is copied
            // directly; an existing target is compared by MD5, left untouched when equal and
            // otherwise deleted and replaced.
            if (System.IO.File.Exists(sourceFilePath))
            {
                if (!System.IO.File.Exists(outputFilePath))//不存在直接复制
                {
                    try
                    {
                        if (File.Exists(outputFilePath))
                        {
                            File.Delete(outputFilePath); 
                        }
                        System.IO.File.Copy(sourceFilePath, outputFilePath);
                    }
                    catch (Exception ex)
                    {
                        IsDone = false;
                    }
                }
                else//存在判断是是否一致，如果两个文件一致，则不复制；如果不一致，则直接覆盖
                {
                    string sourceFilemd5 = GetFileMd5(sourceFilePath);
                    string outputFilemd5 = GetFileMd5(outputFilePath);
                    // If either hash could not be computed, nothing is copied and false is
                    // returned, even though the target exists.
                    if (string.IsNullOrWhiteSpace(sourceFilemd5) || string.IsNullOrWhiteSpace(outputFilemd5))
                    {
                        IsDone = false;
                    }
                    else
                    {
                        // Identical content counts as success without writing, so the existing
                        // target file is left as it is.
                        if (sourceFilemd5 == outputFilemd5)
                        {
                            IsDone = true;
                        }
                        else
                        {
                            try
                            {
                                if (File.Exists(outputFilePath))
                                {
                                    File.Delete(outputFilePath);
                                }
                                File.Copy(sourceFilePath, outputFilePath, true);
                            }
                            catch (Exception ex)
                            {
                                IsDone = false;
                            }
                        }
                    }
                }
            }
            else
            {
                IsDone = false;
            }
            return IsDone;
        }

        /// <summary>
        /// 创建文件夹
        /// </summary>
        /// <param name="folderPath"></param>
        private static void CreateFolder(string folderPath )
        {
            // CreateDirectory also makes any missing parent folders, so a deep path needs only
            // this one call.
            if (!System.IO.Directory.Exists(folderPath))
            {
                System.IO.Directory.CreateDirectory(folderPath);
            }
        }

        /// <summary>
        /// 在解压的目录下新建创建解压文件临时文件夹 返回文件夹path
        /// </summary>
        public static string CreateTenderDocFilePath(string zipFile)
        {
            // Returns <root>\TenderZipTemp\<zipFile>\ with a trailing backslash, creating it if
            // needed; for root D:\bids and zipFile t1 the result is D:\bids\TenderZipTemp\t1\. An
            // unset root or any error gives "", which callers must check.
            string folderPath = "";
            try
            {
                //读取配置文件的存储文件夹路径
                string rootPath = XmlHelper.GetRootSettings_savePath();
                if (string.IsNullOrWhiteSpace(rootPath))
                {
                    folderPath = "";
                }
                else
                {
                    string zPath = rootPath;
                    // The root is non-blank here, so taking its last character cannot fail; a
                    // backslash is added only when missing, so D:\bids and D:\bids\ give the same
                    // result.
                    string lastStr = zPath.Substring(zPath.Length - 1);
                    if (!lastStr.Equals("\\"))
                    {
                        zPath += "\\";
                    }
                    string path = folderUnZipTemp +"\\"+ zipFile;
                    string path1 = zPath + path + "\\";
                    folderPath = path1;
                    CreateFolder(path1);
                }

            }
            catch (Exception ex)
            {
                folderPath = "";
            }

            return folderPath;
        }
        /// <summary>
        /// 创建文件夹，根据配置文件动态创建，返回创建后的 输出文件夹绝对地址，并创建相应的文件夹
        /// </summary>
        /// <returns></returns>
        public static string CreateOutputFolder()
        {
            string folderPath = "";

            try
            {
                // Without both values no folder name can be built, so "" is returned and nothing
                // is created.
                if (string.IsNullOrWhiteSpace(savePath) || string.IsNullOrWhiteSpace(docTime))
                {
                    folderPath = "";
                }
                else
                {
                    //是否最后一个是\ 如果不是加上
                    string zPath = savePath;
                    string lastStr = zPath.Substring(zPath.Length - 1);
                    if (!lastStr.Equals("\\"))
                    {
                        zPath += "\\";
                    }
                    // For savePath C:\out and docTime T1 the folder is C:\out\BidDoc_T1\, and that
                    // string, with its trailing backslash, is the return value.
                    string path = "BidDoc_" + docTime;
                    string path1 = zPath + path + "\\";
                    folderPath = path1;
                    CreateFolder(path1);

                    // All ten subfolders are ensured on each call and existing ones are kept, so
                    // the repeated calls from the save methods only create what is missing.
                    string path2_1 = path1 + folderMainPart + "\\";
                    CreateFolder(path2_1); //主体设计文件夹

                    string path2_2 = path1 + folderAttPart + "\\";
                    CreateFolder(path2_2);//附件（外包文件）文件夹

                    string path2_3 = path1 + folderExportPart + "\\";
                    CreateFolder(path2_3); //导出导入文件夹

                    string path2_4 = path1 + folderZipPart + "\\";
                    CreateFolder(path2_4); //压缩文件夹

                    string path2_5 = path1 + folderCaPart + "\\";
                    CreateFolder(path2_5); //CA文件夹

                    string path2_6 = path1 + folderConfigPart + "\\";
                    CreateFolder(path2_6); //配置文件文件夹

                    string path2_7 = path1 + folderPartBiz + "\\";
                    CreateFolder(path2_7); //分开导出-商务

                    string path2_8 = path1 + folderPartTech + "\\";
                    CreateFolder(path2_8);//分开导出-技术

                    string path2_9 = path1 + folderPartPrice + "\\";
                    CreateFolder(path2_9);//分开导出-报价

                    string path2_10 = path1 + folderPartQua + "\\";
                    CreateFolder(path2_10);//分开导出-资质
                }
            }
            catch (Exception ex)
            {
                // A failure after some folders were made still returns "", leaving those folders
                // on disk.
                folderPath = "";
            }

            return folderPath;
        }

        /// <summary>
        /// 保存数据到json文件
        /// </summary>
        /// <param name="jsonDocInfo"></param>
        /// <param name="jsonDocAttInfo"></param>
        /// <returns></returns>
        public static bool SaveJsonToTxt(string jsonDocInfo, string jsonDocAttInfo)
        {
            bool isSuccess = true;
            try
            {
                // The output folder is built or reused first, so this fails when savePath or
                // docTime is unset.
                string folderPath = CreateOutputFolder();
                if (string.IsNullOrWhiteSpace(folderPath))
                {
                    isSuccess = false;
                }
                else
                {
                    string currpath1 = folderExportPart;
                    string path1 = folderPath + currpath1 + "\\";
                    string tenderJsonPath = path1 + "BidDocInfo.txt";

                    // Encoding.UTF8 writes a byte-order mark at the start, and any existing file
                    // is replaced.
                    System.IO.File.WriteAllText(tenderJsonPath, jsonDocInfo, Encoding.UTF8);

                    string tenderAttJsonPath = path1 + "BidDocAttInfo.txt";

                    // If this second write throws, BidDocInfo.txt from the first write stays on
                    // disk although false is returned.
                    System.IO.File.WriteAllText(tenderAttJsonPath, jsonDocAttInfo, Encoding.UTF8);
                }
            }
            catch (Exception ex)
            {
                isSuccess = false;
            }

            return isSuccess;
        }


        /// <summary>
        /// Writes one JSON object with sessionKey, zipMd5 and the current bidSecCode to
        /// caPart\sessionKey.txt in the output folder, replacing any earlier file; false when the
        /// folder cannot be built or anything throws.
        /// </summary>
        public static bool SaveSessionKeyAndMd5ToJsonTxt(string sessionKey, string md5)
        {
            bool isSuccess = true;
            try
            {
                string folderPath = CreateOutputFolder();
                if (string.IsNullOrWhiteSpace(folderPath))
                {
                    isSuccess = false;
                }
                else
                {
                    Dictionary<string, object> dict = new Dictionary<string, object>();
                    dict.Add("sessionKey", sessionKey);
                    dict.Add("zipMd5", md5);
                    dict.Add("bidSecCode", bidSecCode);
                    var json = new JavaScriptSerializer();
                    string jsonStr = json.Serialize(dict);

                    string currpath1 = GlobalPatams.folderCaPart;
                    string path1 = folderPath + currpath1 + "\\";
                    string jsonPath = path1 + "sessionKey.txt";

                    System.IO.File.WriteAllText(jsonPath, jsonStr, Encoding.UTF8);
                }
            }
            catch (Exception ex)
            {
                isSuccess = false;
            }

            return isSuccess;
        }

        #endregion

        #region 分包业务逻辑

        /// <summary>
        /// json转换成table 显示书签
        /// | node_id | node_name | node_att | parent_id | sort |
        /// </summary>
        /// <param name="bidDocStandardJsonPath"></param>
        /// <param name="docId"></param>
        /// <returns></returns>
        public static DataTable dtBookmark(string bidDocStandardJsonPath, string docId)
        {
            // A missing file gives null, as does any parse error inside the try, including a root
            // without id, fieldName or sub, since ToString on the missing key throws.
            if (!File.Exists(bidDocStandardJsonPath))
            {
                return null;
            }
            try
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("node_id", typeof(string));
                dt.Columns.Add("node_name", typeof(string));
                dt.Columns.Add("node_att", typeof(string));
                dt.Columns.Add("parent_id", typeof(string));
                dt.Columns.Add("sort", typeof(string));

                string JsonStr = System.IO.File.ReadAllText(bidDocStandardJsonPath, Encoding.UTF8);
                Newtonsoft.Json.Linq.JObject jo = (Newtonsoft.Json.Linq.JObject)Newtonsoft.Json.JsonConvert.DeserializeObject(JsonStr);


                // For a root
                // {"id":"1","fieldName":"A","sub":[{"id":"2","fieldName":"B","sortNum":3,"sub":[]}]}
                // the table gets row 1/A with parent "" and sort "1", then row 2/B with parent "1"
                // and sort "3".
                string id = jo["id"].ToString();
                string fieldName = jo["fieldName"].ToString();
                string strChilds = jo["sub"].ToString();

                string nodeId = id;


                // With empty sub text the table is returned with its columns but no rows, not even
                // the root.
                if (!string.IsNullOrEmpty(strChilds))//存在子节点，创建子节点
                {
                    //创建根节点
                    DataRow dr = dt.NewRow();
                    dr["node_id"] = nodeId;
                    dr["node_name"] = fieldName ;
                    // node_att holds whatever XmlHelper.GetNodeMainFile returns for this document
                    // and node.
                    dr["node_att"] = XmlHelper.GetNodeMainFile(docId, nodeId);
                    dr["parent_id"] = "";
                    dr["sort"] = "1";
                    dt.Rows.Add(dr);

                    //创建子节点
                    GetChildRows(dt, strChilds, nodeId, docId);
                }
                return dt;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        //递归创建子节点
        private static void GetChildRows(DataTable dt, string strChilds, string parentId, string docId)
        {
            // Walks depth first, so each node's row comes before its descendants' rows. The sub
            // value is turned back into text and parsed again at each level; an empty array adds
            // no rows and ends that branch, while a child lacking id, fieldName, sortNum or sub,
            // or a sub that is not an array, throws up to dtBookmark, which then returns null.
            if (!string.IsNullOrWhiteSpace(strChilds))
            {
                Newtonsoft.Json.Linq.JArray ja = (Newtonsoft.Json.Linq.JArray)Newtonsoft.Json.JsonConvert.DeserializeObject(strChilds);
                for (int i = 0; i < ja.Count; i++)//创建子节点
                {
                    string fieldId = ja[i]["id"].ToString();

                    DataRow dr = dt.NewRow();
                    dr["node_id"] = fieldId;
                    dr["node_name"] = ja[i]["fieldName"].ToString();
                    dr["node_att"] = XmlHelper.GetNodeMainFile(docId, fieldId);
                    dr["parent_id"] = parentId;
                    dr["sort"] = ja[i]["sortNum"].ToString();
                    dt.Rows.Add(dr);

                    string strChild = ja[i]["sub"].ToString();

                    GetChildRows(dt, strChild, fieldId, docId);
                }
            }
        }
        #endregion

        #region  文件复制，保存等操作

        /// <summary>
        /// 文件覆盖 不管文件md5是否一致 先删除后复制 并删除原先文件
        /// </summary>
        /// <param name="souceFilePath"></param>
        /// <param name="outputFilePath"></param>
        /// <returns></returns>
        public static bool FileMove(string souceFilePath, string outputFilePath)  //复制文件函数
        {
            // Copies and then deletes the source instead of moving it, overwriting any target; a
            // failed copy leaves the source in place, and a failed delete after a good copy
            // returns false with both files present.
            bool IsDone = true;
            try
            {
                if (File.Exists(outputFilePath))
                {
                    File.Delete(outputFilePath);
                }
                System.IO.File.Copy(souceFilePath, outputFilePath, true);
                System.IO.File.Delete(souceFilePath);
            }
            catch (Exception ex)
            {
                IsDone = false;
            }

            return IsDone;
        }

        /// <summary>
        /// 复制文件到指定 文件路径均为绝对路径 文件名称为字母
        /// </summary>
        public static bool FileCopy(string souceFilePath, string outputFilePath)
        {
            bool IsDone = true;
            try
            {
                // Overwrites an existing target; any error, including a missing source, gives
                // false.
                System.IO.File.Copy(souceFilePath, outputFilePath, true);
            }
            catch (Exception ex)
            {
                IsDone = false;
            }

            return IsDone;
        }
        #endregion

        /// <summary>
        /// 文件夹选择
        /// </summary>
        /// <returns></returns>
        public static string GetPathSelect()
        {
            string newPath = string.Empty;
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            // Any result other than OK, such as cancel, returns the empty string.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                newPath = dialog.SelectedPath;
            }
            return newPath;
        }

        public static string GetSaveZipPath()
        {
            string zipPathSes = string.Empty;
            SaveFileDialog sa = new SaveFileDialog();
            sa.Filter = "压缩文件(*.zip)|*.zip";
            sa.FilterIndex = 2;
            sa.RestoreDirectory = true;
            if (sa.ShowDialog() == DialogResult.OK)
            {
                string zipPath = sa.FileName.ToString();
                // The text after the last dot is taken as the extension; anything other than zip
                // in any case gets .zip appended, so bid.ZIP stays, bid.rar becomes bid.rar.zip,
                // and a name with no dot, where the whole path is compared, also gets .zip.
                string zipName = zipPath.Substring(zipPath.LastIndexOf(".") + 1);
                if (string.IsNullOrWhiteSpace(zipName) || zipName.ToLower() != "zip")
                {
                    zipPath += ".zip";
                }
                zipPathSes = zipPath;
            }
            // Empty when the dialog was cancelled.
            return zipPathSes;
        }
    }
}
