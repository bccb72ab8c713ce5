using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace Hippo
{
    /// <summary>
    /// Holds no instance state, and every member is static or const.
    /// </summary>
    public class HippoFunctions
    {
        #region StructSignature

        /// <summary>
        /// 署名作成時に使用する
        /// 鍵の情報 (秘密鍵＋公開鍵)。
        /// </summary>
        private const string KeyPrivateSignature =
            "<RSAKeyValue>YOUR_RSA_PRIVATE_KEY_PLACEHOLDER</RSAKeyValue>";

        /// <summary>
        /// 検証時に使用する
        /// 鍵の情報 (公開鍵)。
        /// </summary>
        private const string KeyPublicSignature =
            "<RSAKeyValue>" +
            "<Modulus>qKSmhytBVx3/qyv1AwVulZ2EodpbXIT1Q+gdUmKUe+w59F2W4NOAxkDdtAJaYduxUEc5+K+BONmI2QCWqFTmYJjOFYShXRBR4x7xYjBCpyC4qEljDMwinvg5q7AQa7XGoElxe7eJeuIBQap4P/ZtJmygEyobPqCQTGgkFwlkfJk=</Modulus>" +
            "<Exponent>AQAB</Exponent></RSAKeyValue>";

        #endregion StructSignature
        
        /// <summary>
        /// 年度（西暦）から平成年を求める。
        /// </summary>
        /// <param name="year">年度</param>
        /// <returns>
        /// 求めた平成年
        /// </returns>
        public static string BuildYearHeld(
            string year)
        {
            // (2016) - 1988 = (平成)28
            try
            {
                // For example, "2016" is formatted with 2016 and 28. A null or non-numeric year
                // makes int.Parse throw, and the method returns an empty string.
                return string.Format(Formats.YearHeld,
                    year, int.Parse(year) - 1988);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        public static string BuildYearHeld(
            string year, string numQues)
        {
            try
            {
                // When the year cannot be parsed, the inner call returns an empty string and
                // formatting still goes on. The result then carries numQues without a year label.
                return string.Format(Formats.NumQuesYearHeld,
                    BuildYearHeld(year), numQues);
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// グラデーションラベルを描きます。
        /// </summary>
        /// <param name="lblJonathanning">描く対象のラベル。</param>
        public static void DrawJonathan(Label lblJonathanning)
        {
            try
            {
                // A label of zero width or height makes the Bitmap constructor throw. The empty
                // catch swallows it, and the label is left unchanged.
                Bitmap bmpJonathanning = new Bitmap(
                    lblJonathanning.Width, lblJonathanning.Height);
                Graphics g = Graphics.FromImage(bmpJonathanning);

                // Fills from ColorLabelHead on the left to ColorLabelTail on the right. The stored
                // colors are OLE color integers converted through ColorTranslator.
                LinearGradientBrush lgb = new LinearGradientBrush(
                    g.VisibleClipBounds, 
                    ColorTranslator.FromOle(Values.ColorLabelHead),
                    ColorTranslator.FromOle(Values.ColorLabelTail),
                    LinearGradientMode.Horizontal);

                g.FillRectangle(lgb, g.VisibleClipBounds);
                lgb.Dispose();
                g.Dispose();

                if (lblJonathanning.Image != null)
                {
                    // Releases the image set before, so its GDI resources are freed before the new
                    // bitmap replaces it.
                    lblJonathanning.Image.Dispose();
                }
                lblJonathanning.Image = bmpJonathanning;
            }
            catch (Exception)
            {
            }
        }

        #region 試験作成者のご提案{7}

        #region 試験の隠滅{2}

        /// <summary>
        /// 暗号化された試験ファイルを復号します。
        /// </summary>
        public static byte[] SalvageExamsFile(
            string pathfileEncrypted)
        {
            // Opened before the try block, so a missing file throws straight to the caller.
            BinaryReader reader = new BinaryReader(
                File.Open(pathfileEncrypted, FileMode.Open, FileAccess.Read, FileShare.Read));

            try
            {
                string phraseHead = Encoding.Default.GetString(
                    reader.ReadBytes(Contents.CodeMagic.Length));

                byte[] bytesPlain = null;

                // The header is compared as text decoded with Encoding.Default. A file without the
                // magic header returns null.
                if (phraseHead != Contents.CodeMagic)
                {
                    reader.Close();
                    reader.Dispose();
                    reader = null;

                    return bytesPlain;
                }

                AesManaged aes = new AesManaged();

                // 暗号
                int lengthKey = reader.ReadInt32();
                byte[] keyCrypto = reader.ReadBytes(lengthKey);
                // 読み込んだ順番に復号する為に先頭と末尾要素を入れ替え反転する
                byte tempCrypto = keyCrypto[0];
                // Swapping the ends and then reversing undoes what SinkExamFile did, which was
                // reverse and then swap. For example, key k0 k1 k2 k3 is stored as k0 k2 k1 k3.
                // The swap gives k3 k2 k1 k0, and the reverse gives back k0 k1 k2 k3. A
                // zero-length key throws IndexOutOfRangeException here.
                keyCrypto[0] = keyCrypto[keyCrypto.Length - 1];
                keyCrypto[keyCrypto.Length - 1] = tempCrypto;
                Array.Reverse(keyCrypto);
                // IV
                int lengthIV = reader.ReadInt32();
                byte[] ivCrypto = reader.ReadBytes(lengthIV);
                // 読み込んだ順番に復号する為に先頭と末尾要素を入れ替え反転する
                tempCrypto = ivCrypto[0];
                ivCrypto[0] = ivCrypto[ivCrypto.Length - 1];
                ivCrypto[ivCrypto.Length - 1] = tempCrypto;
                Array.Reverse(ivCrypto);
                // 暗号解除
                ICryptoTransform decryptor = aes.CreateDecryptor(keyCrypto, ivCrypto);

                // Decrypts from the same file stream, starting right after the IV.
                CryptoStream crypto = new CryptoStream(
                    reader.BaseStream, decryptor, CryptoStreamMode.Read);

                // The buffer fits the remaining ciphertext, which includes padding. Resize then
                // trims it to the byte count Read returned. For example, 40 plain bytes padded to
                // 48 give a 48-byte buffer cut to 40.
                bytesPlain = new byte[reader.BaseStream.Length
                    - reader.BaseStream.Position];

                // ファイルからファイルサイズ分を読み取って暗号解除する。
                int lengthPlain = crypto.Read(bytesPlain, 0, bytesPlain.Length);

                // zipファイルの時にずれが発生するので、読み取った分に調整する。
                Array.Resize(ref bytesPlain, lengthPlain);

                crypto.Close();
                crypto.Dispose();
                decryptor.Dispose();
                decryptor = null;

                reader.Close();
                reader.Dispose();
                reader = null;

                aes.Dispose();

                return bytesPlain;
            }
            finally
            {
                if (reader != null)
                {
                    // Closes the file when an exception left the method before the normal close.
                    reader.Close();
                }
            }
        }

        #endregion 試験の隠滅{2}

        #region 試験の発掘{1}

        public static void SinkExamFile(
            byte[] valuePlain, string pathfileEncrypted,
            string password, string seedSalt, int countIteration)
        {
            AesManaged aes = new AesManaged();

            // Derives KeySize/8 bytes, 32 for AesManaged's default key size, from the password and
            // the UTF-8 salt with PBKDF2. A salt shorter than 8 bytes makes Rfc2898DeriveBytes
            // throw.
            byte[] aesKey = new Rfc2898DeriveBytes(
                password, 
                Encoding.UTF8.GetBytes(seedSalt), 
                countIteration).GetBytes(aes.KeySize / 8);

            aes.Key = aesKey;
            // A new random IV on every call makes two writes of the same data differ.
            aes.GenerateIV();
            byte[] aesIV = aes.IV;

            // Must come after Key and IV are set, because the encryptor takes the values current
            // at this point.
            ICryptoTransform encryptor = aes.CreateEncryptor();

            // FileMode.Create overwrites any existing file.
            BinaryWriter writer = new BinaryWriter(
                File.Open(pathfileEncrypted, FileMode.Create));

            try
            {
                // The header and key are written through the writer before any crypto.Write. That
                // keeps them as plain bytes ahead of the ciphertext.
                CryptoStream crypto = new CryptoStream(
                    writer.BaseStream, encryptor, CryptoStreamMode.Write);

                // 鍵と鍵生成に使ったIVを出力する。
                writer.Write(Encoding.ASCII.GetBytes(Contents.CodeMagic));
                // 暗号
                // 書き込む順を逆順になるように入れ替え反転する
                Array.Reverse(aesKey);
                byte tempCrypto = aesKey[0];
                aesKey[0] = aesKey[aesKey.Length - 1];
                aesKey[aesKey.Length - 1] = tempCrypto;
                // The Int32 length prefixes let SalvageExamsFile read the key and IV back exactly.
                // SalvageExamsFile takes the key from these bytes and needs no password.
                writer.Write(aesKey.Length);
                writer.Write(aesKey);
                // ivCrypto
                // 書き込む順を逆順になるように入れ替え反転する
                Array.Reverse(aesIV);
                tempCrypto = aesIV[0];
                aesIV[0] = aesIV[aesIV.Length - 1];
                aesIV[aesIV.Length - 1] = tempCrypto;
                writer.Write(aesIV.Length);
                writer.Write(aesIV);

                crypto.Write(valuePlain, 0, valuePlain.Length);

                // Closing the CryptoStream writes the final padded block and closes the file
                // stream under it.
                crypto.Close();
                crypto.Dispose();
                crypto = null;
                encryptor.Dispose();
                encryptor = null;
                writer.Close();
                writer.Dispose();
                writer = null;
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }

        #endregion 試験の発掘{1}

        #endregion 試験作成者のご提案{7}

        #region 受験者の指南{4}

        #region SameGem

        /// <summary>
        /// 宝石を取り出すのに使います。<br />
        /// <br />
        /// BASE64コードを渡すと、以下の手順で元のバイト配列を取り出します。<br />
        /// <br />
        /// 1. BASE64コードをバイト配列に戻す<br />
        /// 2. 先頭１バイトを鍵として、続くバイトをXORで元に戻す<br />
        /// 3. 戻したバイト配列を戻り値として渡す。
        /// </summary>
        /// <returns>
        /// BASE64コードから取り出したバイト配列
        /// </returns>
        public static byte[] SalvageGemstone(string stone)
        {
            // The first byte is the XOR key. For example, bytes 5A 1B 3F decode to 41 65. An empty
            // string gives an empty array, and invalid Base64 throws FormatException.
            List<byte>
                gem = Convert.FromBase64String(stone).ToList();

            return gem
                .Skip(1).ToList()
                .Select(value => (byte)(value ^ gem[0]))
                .ToArray();
        }

        /// <summary>
        /// バイト配列をランダムな先頭１バイトとのXORで変性し、BASE64コードで返す。
        /// </summary>
        /// <param name="gem">
        /// 変性する対象のバイト配列
        /// </param>
        /// <returns>
        /// 先頭１バイトを含めたBASE64コード
        /// </returns>
        public static string SinkGemstone(byte[] gem)
        {
            byte[] stone = new byte[gem.Length + 1];
            // Next(255) gives 0 to 254. A key of 0 leaves the bytes unchanged.
            stone[0] = (byte)new Random().Next(255);

            // The XORed bytes go in from index 1, after the key byte.
            gem
                .Select(value => (byte)(value ^ stone[0])).ToArray()
                .CopyTo(stone, 1);

            return Convert.ToBase64String(stone);
        }

        #endregion SameGem

        #region SameGems

        /// <summary>
        /// SameGemを使って諸々を取り出して
        /// 呼び出し元へはDictionaryで渡します。<br />
        /// <br />
        /// 拍子抜けするかもしれないけど
        /// 正直、上記あたりSameGemのソースコード見たほうが早いです。
        /// </summary>
        public static Dictionary<string, byte[]> SalvageGem(
            string stone)
        {
            // Decodes records laid out as a string key, an Int32 length and that many bytes,
            // repeated to the end, which is the layout SinkGem writes. Any failure returns null,
            // such as invalid Base64, truncated data, or a key that appears twice and makes Add
            // throw.
            BinaryReader readerGem = null;
            Dictionary<string, byte[]> poolPair
                = new Dictionary<string, byte[]>();
            string key;
            int length;
            byte[] value;

            try
            {
                readerGem = new BinaryReader(
                    new MemoryStream(SalvageGemstone(stone)));

                while (readerGem.BaseStream.Position
                    < readerGem.BaseStream.Length)
                {
                    key = readerGem.ReadString();
                    length = readerGem.ReadInt32();
                    value = readerGem.ReadBytes(length);
                    poolPair.Add(key, value);
                };
            }
            catch (Exception)
            {
                return null;
            }
            finally
            {
                if (readerGem != null)
                {
                    readerGem.Close();
                }
            }

            return poolPair;
        }

        /// <summary>
        /// SameGemsで入れ込みます。<br />
        /// <br />
        /// 上記SinkGemstoneが単体入れ込みに対して、<br />
        /// 複数の対象の要素を入れ込みます。<br />
        /// <br />
        /// 正直、上記あたりSameGemのソースコード見たほうが早いです。
        /// </summary>
        public static string SinkGem(Dictionary<string, byte[]> poolGem)
        {
            // Writes one record per dictionary entry and then wraps the whole buffer with
            // SinkGemstone, so the result round-trips through SalvageGem. A null entry or any
            // other failure returns an empty string.
            BinaryWriter writerGem = null;

            try
            {
                writerGem = new BinaryWriter(
                    new MemoryStream());

                foreach (string key in poolGem.Keys)
                {
                    writerGem.Write(key);
                    writerGem.Write(poolGem[key].Length);
                    writerGem.Write(poolGem[key],
                        0, poolGem[key].Length);
                }

                return SinkGemstone(
                    ((MemoryStream)writerGem.BaseStream).ToArray());
            }
            catch (Exception)
            {
                return string.Empty;
            }
            finally
            {
                writerGem.Close();
            }
        }

        #endregion SameGems

        #endregion 受験者の指南{4}

        #region 敬愛するソレイユに向けて{1}

        public static string BuildStoneLicense(string keyLicense, string copyright)
        {
            // An empty key gives an empty string, and a null key throws NullReferenceException.
            if (keyLicense.Length == 0)
            {
                return string.Empty;
            }

            RSACryptoServiceProvider rsaSignature = new RSACryptoServiceProvider();
            RSAPKCS1SignatureFormatter rsaFormatterSignature =
                new RSAPKCS1SignatureFormatter(rsaSignature);

            // The formatter was built on this same provider, so loading the key after creating the
            // formatter still takes effect.
            rsaSignature.FromXmlString(KeyPrivateSignature);

            rsaFormatterSignature.SetHashAlgorithm(Contents.AlgorithmHashSignature);

            // Signs the 20-byte SHA-1 hash from BuildGemLicense, which must suit the algorithm set
            // above. The signature is wrapped with SinkGemstone, so the returned text changes with
            // the random XOR byte from call to call.
            return SinkGemstone(rsaFormatterSignature.CreateSignature(
                BuildGemLicense(keyLicense, copyright)));
        }

        /// <summary>
        /// A hash computed from the license key and the copyright.
        /// </summary>
        /// <param name="keyLicense">
        /// The key, tracking the license. </param>
        /// <param name="copyright">
        /// A copyright of producer. </param>
        /// <returns>
        /// The hash, an array of bytes. </returns>
        public static byte[] BuildGemLicense(string keyLicense, string copyright)
        {
            StringBuilder source = new StringBuilder();
            SHA1Managed hashSha1 = new SHA1Managed();

            source.Append(Contents.CodeMagicPhrase);
            source.Append(keyLicense);
            source.Append(copyright);

            byte[] gemCandidate = hashSha1.ComputeHash(
                Encoding.Default.GetBytes(source.ToString()));

            hashSha1.Dispose();

            return gemCandidate;
        }

        /// <summary>
        /// gemCandidate is a hash from BuildGemLicense, and stoneCorrect is text from
        /// BuildStoneLicense. The signature is unwrapped and checked with the public key. Any
        /// exception, such as invalid Base64, gives false.
        /// </summary>
        public static bool DiagnoseLicense(byte[] gemCandidate, string stoneCorrect)
        {
            try
            {
                byte[] gemCorrect = SalvageGemstone(stoneCorrect);

                RSACryptoServiceProvider rsaVerify = new RSACryptoServiceProvider();
                RSAPKCS1SignatureDeformatter rsaVerifier = new RSAPKCS1SignatureDeformatter(rsaVerify);

                rsaVerify.FromXmlString(KeyPublicSignature);
                rsaVerifier.SetHashAlgorithm(Contents.AlgorithmHashSignature);

                return rsaVerifier.VerifySignature(gemCandidate, gemCorrect);
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion
        
    }
}
