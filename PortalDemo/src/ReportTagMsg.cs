/*
 * Models the tag report a gate sends and the reply it gets. ReportTagMsg carries the read tag
 * codes in epcs plus a cmd string, and ReportTagRspMsg returns a success string with TagInfo
 * details. Both lists start empty rather than null.
 */
using System.Collections.Generic;

using PortalAPI.EntityClass;

namespace PortalDemo
{
    public class ReportTagMsg
    {
        private string m_operation = "";
        public string operation
        {
            get
            {
                return m_operation;
            }
        }
        private string m_ip = "";
        /// <summary>
        /// Reads Common.serverIP on every get, so a later change to that value shows in any message
        /// read afterwards.
        /// </summary>
        public string ip
        {
            get
            {
                return Common.serverIP;
            }
        }
        private List<string> m_epcs = new List<string>();
        public List<string> epcs
        {
            set
            {
                m_epcs = value;
            }
            get
            {
                return m_epcs;
            }
        }
        private string m_cmd = "";
        public string cmd
        {
            get
            {
                return m_cmd;
            }
            set
            {
                m_cmd = value;
            }
        }
    }

    public class ReportTagRspMsg
    {
        private string m_success = "";
        public string success
        {
            get
            {
                return m_success;
            }
            set
            {
                m_success = value;
            }
        }
        private List<TagInfo> m_epcs = new List<TagInfo>();
        public List<TagInfo> epcs
        {
            get
            {
                return m_epcs;
            }
            // Stores the given list reference as is, so passing null replaces the empty default
            // list.
            set
            {
                m_epcs = value;
            }
        }
    }
}
