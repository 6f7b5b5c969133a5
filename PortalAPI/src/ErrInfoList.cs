/*
 * Holds error-code texts read from a per-language XML file in the language folder, in one static
 * dictionary. The static constructor picks the file for the current UI culture's LCID and falls
 * back to the fixed LCID 1033 when that file is missing. Reset can later switch the texts to
 * another language.
 */
using System.Collections.Generic;
using System.Xml;
using System.IO;
using System.Globalization;

namespace PortalAPI
{
    /// <summary>
    /// 用于存储API模块的错误代码
    /// </summary>
    public class ErrInfoList     
    {
        public static Dictionary<string, string> ErrDictionary;

        /// <summary>
        /// 静态构造函数，初始化ErrDictionary
        /// </summary>
        static ErrInfoList()
        {
            ErrDictionary = new Dictionary<string, string>();
            CultureInfo language = CultureInfo.CurrentUICulture;

            if (File.Exists(APIPath.folderName + @"\language\ErrCode(" + language.LCID + @").xml"))
            {
                Reset(language.LCID);
            }
            else
            {
                // If the file for 1033 is absent as well, Reset logs FFF11 and the dictionary
                // stays empty.
                Reset(1033);
            }
        }

        /// <summary>
        /// 重置ErrDictionary
        /// </summary>
        /// <param name="language"></param>
        public static void Reset(int language)
        {
            string fileName = APIPath.folderName + @"\language\ErrCode(" + language + @").xml";
            if (File.Exists(fileName))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(fileName);
                XmlNode root = doc.DocumentElement;
                // The dictionary is cleared only after the new file has loaded, so a missing file
                // leaves the previous texts in place.
                ErrDictionary.Clear();
                foreach (XmlNode node in root.ChildNodes)
                {
                    if (node.NodeType == XmlNodeType.Element && node.LocalName == @"Item")
                    {
                        // Each Item's first child is taken as the code and its second as the text;
                        // a repeated code makes Dictionary.Add throw ArgumentException.
                        ErrDictionary.Add(node.ChildNodes[0].InnerText, node.ChildNodes[1].InnerText);
                    }
                }
            }
            else
            {
                Util.logAndTriggerApiErr(@"ErrCode.xml", "FFF11", "", LogType.Fatal);
            }            
        }
    }
}
