/*
 * Keeps namespace PortalDemo.Asynchronous in existence: FormMain.Scanning.cs imports it but uses nothing
 * from it.
 */
namespace PortalDemo.Asynchronous
{
    static class AsynchronousPlaceholder
    {
    }
}
