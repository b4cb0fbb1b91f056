using System;
using System.Text;

namespace GARDERO.miscclass
{
    class encode
    {
        /// <summary>
        /// Decodes a stored value: Base64 first, then the text is reversed (倒置).
        /// </summary>
        public string b64anddaoz_(string str)
        {
            char[] chars = Encoding.UTF8.GetString(Convert.FromBase64String(str)).ToCharArray();
            Array.Reverse(chars);
            return new string(chars);
        }
    }
}
