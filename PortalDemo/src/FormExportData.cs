/*
 * Defines a skinned dialog whose only behaviour is taking its localized title from the shared
 * resource manager when it is constructed.
 */
using CCWin;
using CCWin.SkinControl;
using PortalAPI;
using PortalAPI.EntityClass;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace PortalDemo
{
    /// <summary>
    /// 数据导出
    /// </summary>
    public partial class FormExportData : CCSkinMain
    {
        public FormExportData()
        {
            InitializeComponent();
            this.Text = ResourceManagerProvider.ResourceManager.GetString("FormExportDataText");
        }
    }
}
