/*
 * Turns a plaintext password into a fixed-length Base64 string by chaining two hashes: MD5 over
 * the password's ASCII bytes, then SHA-1 over the Base64 text of that MD5 digest, so equal
 * passwords always give equal strings.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace AukcniSystem.Controllers
{
    public class SifrovaniHesla
    {
        public string SifrujHeslo(string heslo)
        {
            //vytvorim reprezentaci hesla
            ASCIIEncoding preproHeslo = new ASCIIEncoding();
            //přetransformování hesla  na ASCII reprezentaci
            byte[] hodnotyASCI = preproHeslo.GetBytes(heslo);
            //Instanciace klasifikačních objektů pro hashovací funkce
            MD5 md5 = MD5.Create();
            SHA1 sha = SHA1.Create();

            //Zakódování heslo pomocí hashovacích funkcí
            string heslo1 = Convert.ToBase64String(md5.ComputeHash(hodnotyASCI));
            // SHA-1 is fed the 24-character Base64 text of the 16-byte MD5 digest, not the raw
            // digest; the result is always 28 characters, the Base64 of a 20-byte SHA-1 digest.
            byte[] heslo2Konverze = preproHeslo.GetBytes(heslo1);
            string sifra = Convert.ToBase64String(sha.ComputeHash(heslo2Konverze));

            //vrati heslo
            return sifra;
        }
    }
}
