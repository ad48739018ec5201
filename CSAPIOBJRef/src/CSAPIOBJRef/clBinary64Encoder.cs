using System;

namespace CSAPIOBJRef.APIObjects
{
    /// <summary>
    /// Turns image bytes into base64 text for an element tag, and back.
    /// </summary>
    public static class clBinary64Encoder
    {
        /// <summary>
        /// Decodes base64 text; a missing or empty tag gives null (no image).
        /// </summary>
        public static byte[] ConvertStringToBinary(string base64)
        {
            if (string.IsNullOrEmpty(base64))
                return null;
            return Convert.FromBase64String(base64);
        }

        public static string ConvertBinaryToString(byte[] data)
        {
            return Convert.ToBase64String(data);
        }
    }
}
