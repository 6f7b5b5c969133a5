/*
 * Names the Chinese (zh-CN) text set: ResourceManager(typeof(Resource1)) reads the embedded
 * PortalDemo.Resource1.resources built from Resource1.resx.
 */
namespace PortalDemo
{
    public class Resource1
    {
    }
}
