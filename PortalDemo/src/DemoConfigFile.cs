/*
 * Reads and writes the tool's settings in an XML document supplied by the ConfigFile base: three
 * attributes on the root element and, for each Client element, a ScanParamer block of scan
 * settings. The constructor caches the root attributes in fields, and each property setter updates
 * both the field and the attribute, then saves the whole document at once. GetReadNames lists the
 * Client names that Common turns into gates. The scan-parameter pair stores and restores one
 * reader's settings, with the three optional parameters switched by an Enable attribute.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using PortalAPI;
using System.Xml;
using System.Windows.Forms;

namespace PortalDemo
{
    public class DemoConfigFile : ConfigFile
    {
        private bool isSingleReader;
        private string readerName;
        private bool isBeep;

        public DemoConfigFile()
        {
            // Each attribute must exist, or construction throws; a flag is true only for the text
            // "true" in any letter case, so the "True"/"False" that the setters write reads back
            // correctly, and any other text reads as false.
            this.isSingleReader = root.Attributes["IsSingleReader"].Value.ToLower() == "true" ? true : false;
            this.readerName = root.Attributes["CurrentReaderName"].Value;
            this.isBeep = root.Attributes["IsBeep"].Value.ToLower() == "true" ? true : false;
        }

        public bool IsSingleReader
        {
            get
            {
                return isSingleReader;
            }
            set
            {
                isSingleReader = value;
                // The setters store bool.ToString(), which gives "True" or "False", and every set
                // rewrites the whole file.
                root.Attributes["IsSingleReader"].Value = value.ToString();
                doc.Save(fn);
            }
        }

        public string CurrentReaderName
        {
            get
            {
                return readerName;
            }
            set
            {
                readerName = value;
                root.Attributes["CurrentReaderName"].Value = value;
                doc.Save(fn);
            }
        }

        public bool IsBeep
        {
            get
            {
                return isBeep;
            }
            set
            {
                isBeep = value;
                root.Attributes["IsBeep"].Value = value.ToString();
                doc.Save(fn);
            }
        }

        /// <summary>
        /// Stores one reader's scan settings under its Client element and throws when no Client has
        /// that Name; the first call builds the whole ScanParamer block, and later calls update it
        /// in place.
        /// </summary>
        public void SetScanParameterNode(string readerName, ScanParameterNode scanParamNode)
        {
            // The XPath is built from readerName and matches the first Client element with that
            // Name anywhere in the document.
            XmlNode readerNode = root.SelectSingleNode("//Client[@Name='" + readerName + "']");
            if (readerNode == null)
            {
                throw new Exception("Node does not exist");
            }

            XmlNode scanNode = readerNode.SelectSingleNode("ScanParamer");
            if (scanNode == null)
            {
                scanNode = doc.CreateElement("ScanParamer");

                XmlNode node = doc.CreateElement("Antenna");
                node.InnerText = scanParamNode.Antenna;
                scanNode.AppendChild(node);

                node = doc.CreateElement("IsLoop");
                node.InnerText = scanParamNode.IsLoop;
                scanNode.AppendChild(node);

                node = doc.CreateElement("Q");
                node.InnerText = scanParamNode.Q;
                scanNode.AppendChild(node);

                node = doc.CreateElement("TidParam");
                node.InnerText = scanParamNode.TidParam;
                XmlAttribute attr = doc.CreateAttribute("Enable");
                // An optional parameter is enabled exactly when its value is non-empty, and its
                // text is written either way.
                attr.Value = string.IsNullOrEmpty(scanParamNode.TidParam) ? "false" : "true";
                node.Attributes.Append(attr);
                scanNode.AppendChild(node);

                node = doc.CreateElement("UserDataParam");
                node.InnerText = scanParamNode.UserDataParam;
                attr = doc.CreateAttribute("Enable");
                attr.Value = string.IsNullOrEmpty(scanParamNode.UserDataParam) ? "false" : "true";
                node.Attributes.Append(attr);
                scanNode.AppendChild(node);

                node = doc.CreateElement("SelectParam");
                node.InnerText = scanParamNode.SelectParam;
                attr = doc.CreateAttribute("Enable");
                attr.Value = string.IsNullOrEmpty(scanParamNode.SelectParam) ? "false" : "true";
                node.Attributes.Append(attr);
                scanNode.AppendChild(node);

                readerNode.AppendChild(scanNode);
            }
            else
            {
                // This branch expects all six children, with Enable attributes on the optional
                // three, as the creation branch builds them; a missing one raises a
                // NullReferenceException.
                scanNode.SelectSingleNode("Antenna").InnerText = scanParamNode.Antenna;
                scanNode.SelectSingleNode("IsLoop").InnerText = scanParamNode.IsLoop;
                scanNode.SelectSingleNode("Q").InnerText = scanParamNode.Q;

                // An empty value only clears Enable and leaves the old text in the node;
                // GetScanParameterNode hides that text by returning "" for disabled entries, and a
                // later non-empty value overwrites it.
                if (string.IsNullOrEmpty(scanParamNode.TidParam))
                {
                    scanNode.SelectSingleNode("TidParam").Attributes["Enable"].Value = "false";
                }
                else
                {
                    scanNode.SelectSingleNode("TidParam").Attributes["Enable"].Value = "true";
                    scanNode.SelectSingleNode("TidParam").InnerText = scanParamNode.TidParam;
                }

                if (string.IsNullOrEmpty(scanParamNode.UserDataParam))
                {
                    scanNode.SelectSingleNode("UserDataParam").Attributes["Enable"].Value = "false";
                }
                else
                {
                    scanNode.SelectSingleNode("UserDataParam").Attributes["Enable"].Value = "true";
                    scanNode.SelectSingleNode("UserDataParam").InnerText = scanParamNode.UserDataParam;
                }

                if (string.IsNullOrEmpty(scanParamNode.SelectParam))
                {
                    scanNode.SelectSingleNode("SelectParam").Attributes["Enable"].Value = "false";
                }
                else
                {
                    scanNode.SelectSingleNode("SelectParam").Attributes["Enable"].Value = "true";
                    scanNode.SelectSingleNode("SelectParam").InnerText = scanParamNode.SelectParam;
                }
            }

            doc.Save(fn);

        }

        /// <summary>
        /// Returns null instead of throwing when the reader or its ScanParamer block is absent;
        /// disabled optional parameters come back as empty strings, matching what
        /// SetScanParameterNode was given.
        /// </summary>
        public ScanParameterNode GetScanParameterNode(string readerName)
        {
            ScanParameterNode scanParamNode = null;

            // The second // step finds a ScanParamer at any depth below the Client.
            XmlNode scanNode = root.SelectSingleNode("//Client[@Name='" + readerName + "']//ScanParamer");
            if (scanNode != null)
            {
                scanParamNode = new ScanParameterNode();
                scanParamNode.TidParam = scanNode.SelectSingleNode("TidParam").Attributes["Enable"].Value.ToLower() == "true" ? scanNode.SelectSingleNode("TidParam").InnerText : "";
                scanParamNode.UserDataParam = scanNode.SelectSingleNode("UserDataParam").Attributes["Enable"].Value.ToLower() == "true" ? scanNode.SelectSingleNode("UserDataParam").InnerText : "";
                scanParamNode.SelectParam = scanNode.SelectSingleNode("SelectParam").Attributes["Enable"].Value.ToLower() == "true" ? scanNode.SelectSingleNode("SelectParam").InnerText : "";
                scanParamNode.Antenna = scanNode.SelectSingleNode("Antenna").InnerText;
                scanParamNode.IsLoop = scanNode.SelectSingleNode("IsLoop").InnerText;
                scanParamNode.Q = scanNode.SelectSingleNode("Q").InnerText;
            }

            return scanParamNode;
        }

        /// <summary>
        /// Returns the Name of every Client element in document order; Common's static constructor
        /// builds one gate for each, and a Client without a Name attribute makes this throw.
        /// </summary>
        public List<string> GetReadNames()
        {
            List<string> readerNameList = new List<string>();
            foreach (XmlNode node in root.SelectNodes("//Client"))
            {
                readerNameList.Add(node.Attributes["Name"].Value);
            }
            return readerNameList;
        }
    }
}
