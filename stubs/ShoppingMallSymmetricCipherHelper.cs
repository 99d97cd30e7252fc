// Stand-in for the bank's Infosys FEBA library: decrypts its hex cipher text.
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Security.Cryptography;
using System.Text;

namespace com.infosys.feba.tools.shoppingmallencryption
{
    /// <summary>Decrypts hex cipher text in ECB mode with the key's UTF-8 bytes.</summary>
    public class ShoppingMallSymmetricCipherHelper
    {
        public static string decrypt(string strText, string strKey, string strAlgorithm)
        {
            byte[] bytText = SoapHexBinary.Parse(strText).Value;
            SymmetricAlgorithm alg = SymmetricAlgorithm.Create(strAlgorithm);
            alg.Mode = CipherMode.ECB;
            alg.Key = Encoding.UTF8.GetBytes(strKey);
            return Encoding.UTF8.GetString(alg.CreateDecryptor().TransformFinalBlock(bytText, 0, bytText.Length));
        }
    }
}
