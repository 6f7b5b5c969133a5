/*
 * Builds the protocol-specific reader object for CommonReader.Connect by loading a type by name at
 * run time.
 */
using System;

namespace PortalAPI
{
    internal class ReaderFactory
    {
        // Reader namespace per ProtocolVersion value: ToString() of a value with alias names may give an alias.
        internal static readonly string[] ProtocolNames = { "Unknown", "CRP", "LRP", "RRP", "GXP", "YRP", "GRP" };

        /// <summary>
        /// 用于创建各种协议版本的阅读器
        /// </summary>
        /// <param name="protocol">协议版本</param>
        /// <returns></returns>
        public static IReader CreateReader(string protocol, string readerName)
        {
            IReader reader = null;
            try
            {
                // 加载对应协议的阅读器类型

                string fileName = @"PortalAPI.Protocol." + protocol + ".Reader";

                // For protocol "CRP" the type name is PortalAPI.Protocol.CRP.Reader; because
                // throwOnError is true, an unknown name throws instead of returning null.
                Type type = System.Type.GetType(fileName, true);
                // The type needs a public constructor that takes the reader name and must
                // implement IReader, or the call or the cast throws.
                reader = (IReader)Activator.CreateInstance(type, readerName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return reader;
        }
    }
}
