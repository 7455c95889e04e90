/*
 * Every public method loads the file afresh and finds a document by a linear scan of docId; the
 * writers then save the whole file back, so no XmlDocument lives between calls and the last save
 * wins. The two writers catch any exception, log it and return false, leaving the file as it was,
 * while the readers let a missing or malformed file throw. Attachment changes go through one
 * helper that refuses documents not yet saved, which is why SaveDocInfo must run first for a new
 * document.
 */
using System;
using System.Collections;
using System.IO;
using System.Xml;

namespace OffLineBidingDocProduction
{
    /// <summary>
    /// The document store: one XML file whose root holds the settings (bidName, savePath) and one
    /// "doc" element per document, with the keys of GlobalPatams.getHtDocInfo as attributes and
    /// one "att" child per attachment.
    /// </summary>
    public static class XmlHelper
    {
        /// <summary>
        /// 配置文件路径
        /// </summary>
        public static string settingsPath = AppDomain.CurrentDomain.BaseDirectory + "BidDocSettings.xml";

        /// <summary>
        /// XmlDocument.Load throws when the file is missing or is not well-formed XML.
        /// </summary>
        private static XmlDocument Load()
        {
            XmlDocument xml = new XmlDocument();
            xml.Load(settingsPath);
            return xml;
        }

        private static XmlElement FindDoc(XmlDocument xml, string docId)
        {
            // Only direct "doc" children of the root are searched, and the first match wins, so a
            // later element with the same docId is never seen.
            foreach (XmlElement doc in xml.DocumentElement.SelectNodes("doc"))
            {
                if (doc.GetAttribute("docId") == docId)
                {
                    return doc;
                }
            }
            return null;
        }

        /// <summary>
        /// 读取根配置：标段名称、文档保存文件夹
        /// </summary>
        public static void GetRootSettings(ref string bidName, ref string savePath)
        {
            bidName = Load().DocumentElement.GetAttribute("bidName");
            // This reloads the file, so the two values come from two separate reads.
            savePath = GetRootSettings_savePath();
        }

        /// <summary>
        /// 文档保存文件夹；相对路径按启动时的当前文件夹取全路径
        /// </summary>
        public static string GetRootSettings_savePath()
        {
            string savePath = Load().DocumentElement.GetAttribute("savePath");
            // Blank values are returned unchanged so callers can test for them; a relative "out"
            // becomes the process's current folder plus "out", and it changes if that folder
            // changes.
            return string.IsNullOrWhiteSpace(savePath) ? savePath : Path.GetFullPath(savePath);
        }

        /// <summary>
        /// 保存文档属性：新增，或替换同一docId的文档（附件保留）
        /// </summary>
        public static bool SaveDocInfo(Hashtable ht)
        {
            try
            {
                XmlDocument xml = Load();
                string docId = GlobalPatams.parseStr(ht["docId"]);
                XmlElement doc = FindDoc(xml, docId);
                // An unknown docId appends a new element, so saving twice with one id replaces and
                // never duplicates.
                if (doc == null)
                {
                    doc = xml.CreateElement("doc");
                    xml.DocumentElement.AppendChild(doc);
                }
                // Only attributes are cleared, so the "att" children survive, and any key missing
                // from ht is dropped rather than kept.
                doc.Attributes.RemoveAll();
                foreach (DictionaryEntry de in ht)
                {
                    // A key that is not a valid XML name throws here; the catch then returns false
                    // before the save, so the file keeps its old content.
                    doc.SetAttribute(de.Key.ToString(), GlobalPatams.parseStr(de.Value));
                }
                xml.Save(settingsPath);
                return true;
            }
            catch (Exception ex)
            {
                Log.add("Err", "保存文档失败:" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 文档的全部属性，未保存的文档为空表
        /// </summary>
        public static Hashtable GetHashtableNodesAttributes(string docId)
        {
            Hashtable ht = new Hashtable();
            XmlElement doc = FindDoc(Load(), docId);
            if (doc != null)
            {
                foreach (XmlAttribute attr in doc.Attributes)
                {
                    // Attribute names are unique within an element, so Add can't meet a duplicate
                    // key.
                    ht.Add(attr.Name, attr.Value);
                }
            }
            return ht;
        }

        /// <summary>
        /// 修改文档的附件并保存；文档未保存或文件无法写入时返回false
        /// </summary>
        private static bool ChangeAtts(string docId, Action<XmlDocument, XmlElement> change)
        {
            try
            {
                XmlDocument xml = Load();
                XmlElement doc = FindDoc(xml, docId);
                if (doc == null)
                {
                    return false;
                }
                // The file is written only if the change returns normally.
                change(xml, doc);
                xml.Save(settingsPath);
                return true;
            }
            catch (Exception ex)
            {
                Log.add("Err", "保存附件失败:" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 添加附件节点
        /// </summary>
        public static bool InsertNodes_Att(string docId, string nodeId, string nodeName, string attName, object other)
        {
            // A second attachment for the same nodeId is appended rather than replacing the first,
            // and GetNodeMainFile keeps returning the first.
            return ChangeAtts(docId, (xml, doc) =>
            {
                XmlElement att = xml.CreateElement("att");
                att.SetAttribute("nodeId", nodeId);
                att.SetAttribute("nodeName", nodeName);
                att.SetAttribute("attName", attName);
                doc.AppendChild(att);
            });
        }

        /// <summary>
        /// 删除附件节点，没有该节点时也返回true
        /// </summary>
        public static bool DeleteNode_Att(string docId, string nodeId)
        {
            return ChangeAtts(docId, (xml, doc) =>
            {
                XmlNodeList atts = doc.SelectNodes("att");
                // Every "att" with the nodeId is removed, not just the first.
                for (int i = atts.Count - 1; i >= 0; i--)
                {
                    if (((XmlElement)atts[i]).GetAttribute("nodeId") == nodeId)
                    {
                        doc.RemoveChild(atts[i]);
                    }
                }
            });
        }

        /// <summary>
        /// 节点的附件，没有时为""
        /// </summary>
        public static string GetNodeMainFile(string docId, string nodeId)
        {
            XmlElement doc = FindDoc(Load(), docId);
            if (doc != null)
            {
                foreach (XmlElement att in doc.SelectNodes("att"))
                {
                    if (att.GetAttribute("nodeId") == nodeId)
                    {
                        return att.GetAttribute("attName");
                    }
                }
            }
            // An unsaved document and a node without an attachment both give "".
            return "";
        }
    }
}
