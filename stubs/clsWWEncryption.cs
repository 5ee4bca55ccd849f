// Stand-in for the outside WW_Encryption library: a TripleDES cipher keyed by an MD5 hash of the key.
using System;
using System.Security.Cryptography;
using System.Text;

namespace WW_Encryption
{
    public class clsWWEncryption
    {
        public enum EncryptionAction
        {
            Encrypt,
            Decrypt
        }

        public object EncryptDecrypt(ref EncryptionAction action, string text, int n, string key)
        {
            using (MD5 md5 = MD5.Create())
            using (TripleDES des = TripleDES.Create())
            {
                des.Key = md5.ComputeHash(Encoding.UTF8.GetBytes(key));
                des.Mode = CipherMode.ECB;
                if (action == EncryptionAction.Encrypt)
                {
                    byte[] plain = Encoding.UTF8.GetBytes(text);
                    return Convert.ToBase64String(des.CreateEncryptor().TransformFinalBlock(plain, 0, plain.Length));
                }
                byte[] cipher = Convert.FromBase64String(text);
                return Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(cipher, 0, cipher.Length));
            }
        }
    }
}
