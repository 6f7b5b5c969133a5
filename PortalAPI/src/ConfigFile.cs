/*
 * Keeps reader settings in PortalConfigFile.xml under a shared folder, with a Terminals root that
 * holds one Client element per reader and a Port element inside each one. Each ConfigFile instance
 * loads the whole document when it is constructed, creating a default file first if needed.
 * Adding, removing and modifying an entry edit the in-memory document and save it back straight
 * away, while lookups read only the loaded copy. ConfigFileItem carries one reader's entry; its
 * fields hold text in the form produced by Util.XmlStringReplace, which is the form written to and
 * matched against the file.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;

namespace PortalAPI
{
    /// <summary>
    /// 阅读器配置存储文件
    /// </summary>
    public class ConfigFile
    {
        /// <summary>
        /// Shared by all instances; SetPath affects only instances created afterwards, since each
        /// instance fixes its file name when it is constructed.
        /// </summary>
        protected static string path = APIPath.folderName;
        /// <summary>
        /// Document element of the loaded file; every lookup searches below it.
        /// </summary>
        protected internal XmlNode root;
        protected XmlDocument doc = new XmlDocument();
        /// <summary>
        /// The field initializer and the constructor build the same name; the backslash separator
        /// assumes a Windows path.
        /// </summary>
        protected string fn = path + "\\PortalConfigFile.xml";

        /// <summary>
        /// 创建一个ConfigFile实例
        /// </summary>
        public ConfigFile()
        {
            fn = path + "\\PortalConfigFile.xml";
            // A missing file is replaced by one holding a single default reader entry before
            // loading.
            if (!File.Exists(fn))
            {
                Create();
            }
            // If Create caught a failure and returned, the file is still missing here and Load
            // throws.
            doc.Load(fn);
            root = doc.DocumentElement;
        }

        /// <summary>
        /// 设置配置文件的存储路径
        /// </summary>
        /// <param name="path"></param>
        public static void SetPath(String path)
        {
            // Does not reload or redirect instances that are already open.
            ConfigFile.path = path;
        }

        /// <summary>
        /// 创建XML文件
        /// </summary>
        private void Create()
        {
            XmlTextWriter writer = null;
            try
            {
                // Creates or overwrites the file at fn with UTF-8 encoding.
                writer = new XmlTextWriter(fn, Encoding.UTF8);
                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument();
                writer.WriteStartElement("Terminals");
                writer.WriteAttributeString("IsSingleReader", "true");
                // Names the default client written below; ModifyReaderItem keeps this attribute in
                // step when that client is renamed.
                writer.WriteAttributeString("CurrentReaderName", "Client1");
                writer.WriteAttributeString("IsBeep", "False");

                // A fresh ConfigFileItem supplies the default name, group, port type, protocol and
                // connection string.
                ConfigFileItem itemFromFile = new ConfigFileItem();//用户没有提供ConfigFileItem时，默认写入的配置项
                writer.WriteStartElement("Client");
                writer.WriteAttributeString("Name", itemFromFile.name);
                writer.WriteAttributeString("Group", itemFromFile.group);
                writer.WriteStartElement("Port");
                writer.WriteAttributeString("Type", itemFromFile.type);
                writer.WriteAttributeString("Protocol", itemFromFile.protocol);
                writer.WriteString(itemFromFile.connStr);                
                writer.WriteEndElement();
                // Only Port is closed explicitly; WriteEndDocument closes the still-open Client
                // and Terminals elements.
                writer.WriteEndDocument();
                writer.Close();
            }
            catch (Exception ex)
            {
                // Errors are logged under code FFF13 rather than rethrown.
                Util.logAndTriggerApiErr(@"PortalConfigFile.xml", "FFF13", ex.Message, LogType.Fatal);
            }
            finally
            {
                if (writer != null)
                    writer.Close();
            }
        }

        /// <summary>
        /// 向配置文件中添加阅读器的配置信息
        /// </summary>
        /// <param name="item">阅读器配置信息</param>
        public void AddReaderItem(ConfigFileItem item)
        {
            // A null item is logged under FFF14 and nothing changes.
            if (item != null)
            {
                // item.name is already in the form ConfigFileItem stores, so it compares in the
                // same form as names read from the file.
                XmlNode selectNode = root.SelectSingleNode(@"//Client[@Name='" + item.name + @"']");
                // An existing client with the same name is not overwritten; the duplicate is
                // logged under FFF15.
                if (selectNode == null)
                {
                    XmlNode newNode = doc.CreateElement("Client");

                    XmlAttribute attName = doc.CreateAttribute("Name");
                    XmlAttribute attGroup = doc.CreateAttribute("Group");
                    newNode.Attributes.Append(attName);
                    newNode.Attributes.Append(attGroup);
                    newNode.Attributes["Name"].Value = item.name;
                    newNode.Attributes["Group"].Value = item.group;


                    // The new Port gets Type, Protocol and the connection text only; IsRs485 and
                    // Address are written by ModifyReaderItem.
                    XmlNode childNode = doc.CreateElement("Port");
                    XmlAttribute type = doc.CreateAttribute("Type");
                    XmlAttribute protocol = doc.CreateAttribute("Protocol");
                    childNode.Attributes.Append(type);
                    childNode.Attributes.Append(protocol);
                    childNode.Attributes["Type"].Value = item.type;
                    childNode.Attributes["Protocol"].Value = item.protocol;
                    childNode.InnerText = item.connStr;

                    newNode.AppendChild(childNode);
                    root.AppendChild(newNode);
                    // Saving on every change keeps the file in step with each call.
                    doc.Save(fn);
                }
                else
                {
                    Util.logAndTriggerApiErr(@"PortalConfigFile.xml", "FFF15", "", LogType.Debug);
                }
            }
            else
            {
                Util.logAndTriggerApiErr(@"PortalConfigFile.xml", "FFF14", "", LogType.Debug);
            }
        }

        /// <summary>
        /// 从配置文件中删除阅读器的配置信息
        /// </summary>
        /// <param name="readerName">阅读器名称</param>
        public void RemoveReaderItem(string readerName)
        {
            // The name is converted the way ConfigFileItem stores names, so the attribute
            // comparison matches.
            readerName = Util.XmlStringReplace(readerName);
            XmlNode selectNode = root.SelectSingleNode(@"//Client[@Name='" + readerName + @"']");
            if (selectNode != null)
            {
                // RemoveChild needs the matched Client to be a direct child of the root, which is
                // where Create and AddReaderItem place clients.
                root.RemoveChild(selectNode);
                doc.Save(fn);
            }
            else
            {
                // A missing reader is logged under FFF16, the same code ModifyReaderItem uses.
                Util.logAndTriggerApiErr(@"PortalConfigFile.xml", "FFF16", "", LogType.Debug);
            }
        }

        /// <summary>
        /// 查询配置文件中指定名称的阅读器配置信息
        /// <para>如果找不到，返回Null。</para>
        /// </summary>
        /// <param name="readerNameStr">阅读器名称</param>
        /// <returns>阅读器配置信息</returns>
        public ConfigFileItem FindReaderItem(string readerNameStr)
        {
            readerNameStr = Util.XmlStringReplace(readerNameStr);
            ConfigFileItem item = null;
            XmlNode selectNode = root.SelectSingleNode(@"//Client[@Name='" + readerNameStr + @"']");
            if (selectNode != null)//如果找到阅读器
            {
                item = new ConfigFileItem();
                // Values are copied as stored in the file; the ConfigFileItem getters convert them
                // back with Util.XmlString.
                item.name = selectNode.Attributes["Name"].Value;
                item.group = selectNode.Attributes["Group"].Value;
                // FirstChild is taken as the Port element; XmlDocument drops insignificant
                // whitespace by default, so the indentation written by Create does not become a
                // first child.
                item.type = selectNode.FirstChild.Attributes["Type"].Value;
                item.protocol = selectNode.FirstChild.Attributes["Protocol"].Value;
                item.connStr = selectNode.FirstChild.InnerText;
                // Address is read only when IsRs485 exists, because ModifyReaderItem always adds
                // or removes the two attributes together.
                if (selectNode.FirstChild.Attributes["IsRs485"] != null)
                {
                    // Any casing of "true" counts as true, and every other value gives false.
                    item.isRs485 = selectNode.FirstChild.Attributes["IsRs485"].Value.ToLower() == "true" ? true : false;
                    item.address = selectNode.FirstChild.Attributes["Address"].Value;
                }
            }
            // Null when no client matches.
            return item;
        }

        /// <summary>
        /// 修改配置文件中指定名称的阅读器配置信息
        /// </summary>
        /// <param name="targetReaderName">目标阅读器名称</param>
        /// <param name="item">阅读器配置信息</param>
        public void ModifyReaderItem(string targetReaderName, ConfigFileItem item)
        {
            targetReaderName = Util.XmlStringReplace(targetReaderName);
            XmlNode selectNode = root.SelectSingleNode(@"//Client[@Name='" + targetReaderName + @"']");
            if (selectNode != null)
            {
                // A rename is detected by comparing stored forms; if the root's CurrentReaderName
                // pointed at the old name, it moves to the new one so it keeps naming the same
                // client, and this requires the root to carry that attribute, as Create writes it.
                if (selectNode.Attributes["Name"].Value != item.name)
                {
                    if (selectNode.ParentNode.Attributes["CurrentReaderName"].Value == selectNode.Attributes["Name"].Value)                    
                        selectNode.ParentNode.Attributes["CurrentReaderName"].Value = item.name;
                    selectNode.Attributes["Name"].Value = item.name;
                }
                // Group, port type, protocol and connection text are always overwritten, even when
                // they are unchanged.
                selectNode.Attributes["Group"].Value = item.group;
                selectNode.FirstChild.Attributes["Type"].Value = item.type;
                selectNode.FirstChild.Attributes["Protocol"].Value = item.protocol;
                selectNode.FirstChild.InnerText = item.connStr;
                // IsRs485 and Address are kept as a pair: both are created or updated for an RS485
                // reader and both are removed otherwise, which is what FindReaderItem relies on.
                if (item.isRs485)
                {
                    if (selectNode.FirstChild.Attributes["IsRs485"] == null)
                    {
                        XmlAttribute boolAttr = doc.CreateAttribute("IsRs485");
                        boolAttr.Value = "true";
                        selectNode.FirstChild.Attributes.Append(boolAttr);
                    }
                    else
                    {
                        selectNode.FirstChild.Attributes["IsRs485"].Value = "true";
                    }
                    if (selectNode.FirstChild.Attributes["Address"] == null)
                    {
                        XmlAttribute intAttr = doc.CreateAttribute("Address");
                        intAttr.Value = item.address;
                        selectNode.FirstChild.Attributes.Append(intAttr);
                    }
                    else
                    {
                        selectNode.FirstChild.Attributes["Address"].Value = item.address;
                    }
                }
                else
                {
                    if(selectNode.FirstChild.Attributes["IsRs485"] != null)
                        selectNode.FirstChild.Attributes.Remove(selectNode.FirstChild.Attributes["IsRs485"]);
                    if (selectNode.FirstChild.Attributes["Address"] != null)
                        selectNode.FirstChild.Attributes.Remove(selectNode.FirstChild.Attributes["Address"]);
                }
                doc.Save(fn);
            }
            else
            {
                Util.logAndTriggerApiErr(@"PortalConfigFile.xml", "FFF16", "", LogType.Debug);
            }
        }
    }

    /// <summary>
    /// 阅读器配置信息
    /// </summary>
    public class ConfigFileItem
    {
        /// <summary>
        /// Defaults kept by the parameterless constructor and written by Create into a new file.
        /// </summary>
        internal string name = "Client1";
        internal string group = "Group1";
        internal string type = "TcpClient";
        internal string protocol = "CRP";
        internal string connStr = "192.168.1.116:9090";
        internal bool isRs485 = false;
        /// <summary>
        /// Stays null unless set; FindReaderItem fills it only for RS485 entries.
        /// </summary>
        internal string address;

        /// <summary>
        /// 阅读器名称
        /// </summary>
        public string ReaderName
        {
            get
            {
                // The string getters return Util.XmlString of the stored text and the setters
                // store Util.XmlStringReplace of the input, so the fields hold the form written to
                // the file.
                return Util.XmlString(name);
            }
            set
            {
                name = Util.XmlStringReplace(value);
            }
        }

        /// <summary>
        /// 阅读器分组
        /// </summary>
        public string ReaderGroup
        {
            get
            {
                return Util.XmlString(group);
            }
            set
            {
                group = Util.XmlStringReplace(value);
            }
        }

        /// <summary>
        /// 端口类型
        /// </summary>
        public string PortType
        {
            get
            {
                return Util.XmlString(type);
            }
            set
            {
                type = Util.XmlStringReplace(value);
            }
        }

        /// <summary>
        /// 协议类型
        /// </summary>
        public string Protocol
        {
            get
            {
                return Util.XmlString(protocol);
            }
            set
            {
                protocol = Util.XmlStringReplace(value);
            }
        }

        /// <summary>
        /// 连接字符串
        /// </summary>
        public string ConnStr
        {
            get
            {
                return Util.XmlString(connStr);
            }
            set
            {
                connStr = Util.XmlStringReplace(value);
            }
        }

        /// <summary>
        /// 是否为RS485阅读器
        /// </summary>
        public bool IsRs485
        {
            get
            {
                // IsRs485 and Address are stored as given, without the conversion the string
                // properties apply.
                return this.isRs485;
            }
            set
            {
                this.isRs485 = value;
            }
        }

        /// <summary>
        /// 主机地址
        /// </summary>
        public string Address
        {
            get
            {
                return this.address;
            }
            set
            {
                this.address = value;
            }
        }

        /// <summary>
        /// 构建阅读器配置信息
        /// </summary>
        public ConfigFileItem()
        {

        }

        /// <summary>
        /// 构建阅读器配置信息
        /// </summary>
        /// <param name="name">阅读器名称</param>
        /// <param name="group">阅读器分组</param>
        /// <param name="portType">端口类型</param>
        /// <param name="protocol">协议类型</param>
        /// <param name="connStr">连接字符串</param>
        public ConfigFileItem(string name, string group, string portType, string protocol, string connStr)
        {
            // Converts each value the way the property setters do; isRs485 stays false and address
            // stays null.
            this.name = Util.XmlStringReplace(name);
            this.group = Util.XmlStringReplace(group);
            this.type = Util.XmlStringReplace(portType);
            this.protocol = Util.XmlStringReplace(protocol);
            this.connStr = Util.XmlStringReplace(connStr);
        }
    }
}
