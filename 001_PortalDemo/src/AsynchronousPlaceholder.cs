/*
 * Keeps namespace PortalDemo.Asynchronous in existence: FormMain.2.cs imports it but uses nothing
 * from it.
 */
namespace PortalDemo.Asynchronous
{
    static class AsynchronousPlaceholder
    {
    }
}
