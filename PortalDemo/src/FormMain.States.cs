/*
 * Declares the skinned main form's private states for connection and scanning, and a delegate
 * taking a reader name and tag data.
 */
using CCWin;
using CCWin.SkinClass;
using PortalAPI;
using PortalAPI.EntityClass;
using System.Windows.Forms;

namespace PortalDemo
{
    public partial class FormMain : CCSkinMain
    {
        //连接状态
        enum demoState
        {
            Connected = 0,
            /// <summary>
            /// Later members count up from Connected's zero: Disconnected is 1, Scaning 2, Stop 3.
            /// </summary>
            Disconnected,
            Scaning,
            Stop,
        }

        //页面控件刷新代理
        private delegate void displayHandle(string readerName, RxdTagData tagData);
    }
}
