/*
 * Checks a license file against this machine. MachineCode hashes the machine's network card
 * addresses, and CheckLicense requires the file's second line to equal that hash. The first two
 * lines must also carry a valid RSA SHA-256 signature from the embedded issuer key. The version
 * type is set from the first line only after both checks pass.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace VDR_Player
{
    /// <summary>
    /// 版本类型（0 = 专业版）
    /// </summary>
    public enum VersionType
    {
        专业版本 = 0,
        装车专用版本,
    }

    /// <summary>
    /// 许可证信息：程序目录下的 License.lic 为本机发行的许可证
    /// 第1行 版本类型，第2行 本机识别码，第3行 发行者对"版本类型|识别码"的签名（RSA SHA256，Base64）
    /// </summary>
    public static class LicInfor
    {
        public static string licenseFile = Path.Combine(Application.StartupPath, "License.lic");

        public static VersionType verType;

        // 许可证发行者的公钥
        private const string issuerKeyModulus =
            "uFtkUOcosq1gBESZnvDkdq5oAxRS2tpNnKAHGFDM0BcnNvmUe5bElNX5i6KcE7js7AL3P1gILdltN408O4qWNrTjwUz+xhmg5gx5i9fyN70t9wH1xXxGA5iNbw3EXvo6" +
            "LZPJ/PUDSZ40MXwou32Ud+FhC1FZpqTCstmb9t5D1CeV8WylXuCdzPZAK4BVZygRFixfS8oiwj3hgbxiBOnyIpnLWRJfIUU8smQzIzh+iTxV6gQ8Yao838FfIWEwMLY6" +
            "Rpaib8B5nuSq3sQ71mvb62qp1YiLP6ssWRMkSkhptGLBcHcfevB9uIS43j8rzmWycFyZMoNBhRHXAkRpkFZijw==";

        /// <summary>
        /// 本机识别码：各网卡物理地址的SHA256
        /// </summary>
        public static string MachineCode()
        {
            // Loopback adapters and empty or all-zero addresses are left out, and the rest are
            // sorted, so the adapters' enumeration order does not change the code.
            var macs = NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress().ToString())
                .Where(m => m.Length > 0 && m.Trim('0').Length > 0)
                .OrderBy(m => m);
            using (var sha = SHA256.Create())
            {
                // The addresses are joined with commas and hashed; BitConverter's hyphens are
                // removed, which gives 64 uppercase hex digits.
                return BitConverter.ToString(sha.ComputeHash(Encoding.ASCII.GetBytes(string.Join(",", macs)))).Replace("-", "");
            }
        }

        public static bool CheckLicense()
        {
            try
            {
                string[] lines = File.ReadAllLines(licenseFile);
                // The cheap machine check comes before the signature check; a file copied from
                // another machine fails here.
                if (lines.Length < 3 || lines[1].Trim() != MachineCode())
                {
                    return false;
                }
                using (var rsa = new RSACryptoServiceProvider())
                {
                    // The exponent bytes 1, 0, 1 give the common public exponent 65537.
                    rsa.ImportParameters(new RSAParameters { Modulus = Convert.FromBase64String(issuerKeyModulus), Exponent = new byte[] { 1, 0, 1 } });
                    // The signed message is rebuilt as "<version>|<machine code>" from the trimmed
                    // lines, so stray whitespace does not break verification.
                    byte[] data = Encoding.UTF8.GetBytes(lines[0].Trim() + "|" + lines[1].Trim());
                    if (!rsa.VerifyData(data, "SHA256", Convert.FromBase64String(lines[2].Trim())))
                    {
                        return false;
                    }
                }
                // verType is assigned only after the signature has been verified.
                verType = (VersionType)int.Parse(lines[0].Trim());
                return true;
            }
            catch
            {
                // Any error, such as a missing file, bad Base64 or a non-numeric version, counts
                // as no license.
                return false;
            }
        }
    }
}
