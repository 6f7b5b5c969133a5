/*
 * Names the English (en-US) text set: ResourceManager(typeof(Resource2)) reads the embedded
 * PortalDemo.Resource2.resources built from Resource2.resx.
 */
namespace PortalDemo
{
    public class Resource2
    {
    }
}
