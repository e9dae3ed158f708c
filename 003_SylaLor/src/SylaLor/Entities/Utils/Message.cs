using System;

namespace SylaLor.Entities.Utils
{
    /// <summary>
    /// Reads the binary payload of a server message.
    /// </summary>
    public static class Message
    {
        /// <summary>
        /// The bytes carried in a message's Param field, which holds them as base64 text; empty
        /// when there is none.
        /// </summary>
        public static byte[] DecodeMessage(string param)
        {
            return string.IsNullOrEmpty(param) ? Array.Empty<byte>() : Convert.FromBase64String(param);
        }
    }
}
