/*
 * Looks up a flag for an integer offset using two cached static arrays that are built on first
 * use. While DfZ6H8A1W is empty, the embedded resource is decrypted in CBC mode into it; while
 * TUn1PbMML is empty, it is built from a value derived from this assembly. Four bytes at the
 * offset are then read as an Int32 index, and the method reports whether that TUn1PbMML entry
 * equals 128; indexing errors give false.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.IO;
#pragma warning disable 1591
namespace DGPJDAAPOCINPLCKLEEOMHKMDMBIMAGLFJHC
{
    partial class FONOCBAIJNEJOEMDPJAOMFLCBDIKGEOJEGNF
    {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        internal static bool LMDDBJBNPALLMNPODPIJDKBNKBHHEPGPJGFN(int e)
        {
            if (DfZ6H8A1W.Length == 0)
            {
                BinaryReader s = new BinaryReader(typeof(FONOCBAIJNEJOEMDPJAOMFLCBDIKGEOJEGNF).Assembly.GetManifestResourceStream("064b1928-d752-4ca6-b34c-024ba4aee69a"));
                s.BaseStream.Position = 0;
                byte[] x = s.ReadBytes((int)s.BaseStream.Length);
                // key placeholder
                byte[] y = new byte[32];
                // IV placeholder
                byte[] z = new byte[16];
                byte[] t = typeof(FONOCBAIJNEJOEMDPJAOMFLCBDIKGEOJEGNF).Assembly.GetName().GetPublicKeyToken();
                // The IV takes the first eight token bytes at odd positions 1, 3, …, 15, while
                // even positions, and the whole IV when the token is null or empty, keep their
                // initial contents.
                if (t != null && t.Length > 0)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        z[i * 2 + 1] = t[i];
                    }
                }
                SymmetricAlgorithm by = FHLNPHJLLKJEFKFNCHNCFMJGAPPKLOEDFMKN();
                by.Mode = CipherMode.CBC;
                ICryptoTransform ch = by.CreateDecryptor(y, z);
                MemoryStream dd = new MemoryStream();
                // Writing the ciphertext through the stream decrypts it, and FlushFinalBlock
                // processes the last block and its padding before the plaintext is copied out.
                CryptoStream cs = new CryptoStream(dd, ch, CryptoStreamMode.Write);
                cs.Write(x, 0, x.Length);
                cs.FlushFinalBlock();
                DfZ6H8A1W = dd.ToArray();
                dd.Close();
                cs.Close();
                s.Close();
            }
            if (TUn1PbMML.Length == 0)
            {
                TUn1PbMML = GAGOMOHOJEGIBHLCPMFLFLDHJODHHANHBMEG(LDNHBMABDKNBNCMLGLKOBGAKLPPCOIPEMIPO(typeof(FONOCBAIJNEJOEMDPJAOMFLCBDIKGEOJEGNF).Assembly).ToString());
            }
            // If the four-byte read runs past the end of DfZ6H8A1W, the exception skips the
            // assignment and o stays 0.
            int o = 0;
            try
            {
                byte[] w = new byte[4];
                for (int b = 0; b < 5; b++)
                {
                    if (b == 0) { w[0] = DfZ6H8A1W[e]; continue; }
                    if (b == 1) { w[1] = DfZ6H8A1W[e + 1]; continue; }
                    if (b == 2) { w[2] = DfZ6H8A1W[e + 2]; continue; } 
                    if (b == 4) { w[2] = DfZ6H8A1W[e + 2]; continue; }
                    if (b == 3) { w[3] = DfZ6H8A1W[e + 3]; continue; } 
                }
                // Byte order follows the machine, so on little-endian hardware bytes 05 00 00 00
                // at e give o = 5.
                o = BitConverter.ToInt32(w, 0);
            }
            catch { }
            try
            {
                // If o is out of range, the exception is swallowed and the method falls through to
                // return false.
                if (TUn1PbMML[o] == 128)
                {
                    for (int g = 0; g <= 4; g++)
                    {
                        if (g == 0) { continue; }
                        if (g == 1) {  return true; }
                    }
                }
            }
            catch { }

            return false;
        }
    }
}
