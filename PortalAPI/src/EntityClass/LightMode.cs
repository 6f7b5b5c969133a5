/*
 * Light settings: a power-on mode and a flash mode, each a byte behind a plain property with no
 * checks, both starting at 0.
 */
namespace PortalAPI.EntityClass
{
    public class LightMode
    {
        private byte startMode;
        /// <summary>
        /// 起始通电模式
        /// </summary>
        public byte StartMode
        {
            get { return startMode; }
            set { startMode = value; }
        }
        private byte flashMode;
        /// <summary>
        /// 断电前闪烁模式
        /// </summary>
        public byte FlashMode
        {
            get { return flashMode; }
            set { flashMode = value; }
        }
    }
}
