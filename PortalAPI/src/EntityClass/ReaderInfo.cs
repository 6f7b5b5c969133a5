/*
 * Reader version, name and powered-on time as plain fields.
 */
using System;

namespace PortalAPI.EntityClass
{
    public class ReaderInfo
    {
        public string Version;
        public string Name;
        public int PoweredOnTime;
    }
}
