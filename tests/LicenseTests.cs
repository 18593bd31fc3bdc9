/*
 * Checks that LicInfor.CheckLicense refuses in three cases: when the licence file is absent, when
 * its second line is another computer's code, and when this computer's code comes with an unsigned
 * third line. The file is deleted afterwards.
 */
using System.IO;
using Xunit;

namespace VDR_Player.Tests
{
    public class LicenseTests
    {
        [Fact]
        public void RefusedWithoutLicenceFile()
        {
            File.Delete(LicInfor.licenseFile);
            Assert.False(LicInfor.CheckLicense());
        }

        [Fact]
        public void RefusedWhenLicenceIsForAnotherComputerOrNotSigned()
        {
            try
            {
                File.WriteAllLines(LicInfor.licenseFile, new[] { "0", "0123456789ABCDEF", "AAAA" });
                Assert.False(LicInfor.CheckLicense());
                File.WriteAllLines(LicInfor.licenseFile, new[] { "0", LicInfor.MachineCode(), "AAAA" });
                Assert.False(LicInfor.CheckLicense());
            }
            finally
            {
                File.Delete(LicInfor.licenseFile);
            }
        }
    }
}
