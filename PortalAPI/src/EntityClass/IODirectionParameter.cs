/*
 * A config flag and a direction flag that defaults to true.
 */
namespace PortalAPI.EntityClass
{
    public class IODirectionParameter
    {
        public bool IsConfig;
        public bool Direction = true;
    }
}
