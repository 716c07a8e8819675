using System.Windows.Forms;
using Xunit;

namespace CPLink3Config.Tests
{
    public class AboutTest : DialogTest
    {
        [Fact]
        public void AboutShowsVersionRefusedLicenceAndFileVersions()
        {
            Start();
            InDialog("bt_about", "AboutCPLink3", about =>
            {
                Assert.Equal("CP-Link 3 (Version 1.0.0.0)", Get<Label>(about, "labelProduct").Text);
                // The licence stand-in refuses, so every licence field says so.
                Assert.Equal("License key/level not available", Get<Label>(about, "labelLicenseKeyLevel").Text);
                Assert.Equal("Owner not available", Get<Label>(about, "labelLicenseOwner").Text);
                Assert.Equal("Company not available", Get<Label>(about, "labelLicenseCompany").Text);
                Assert.Equal("Hardware verification not possible", Get<Label>(about, "labelVerifiedHardware").Text);
                // With the licence refused the Verify Hardware button (the only way to VerifyHardware) stays hidden.
                Assert.False(Get<Button>(about, "bt_verifyNotPrivalixHardware").Visible);
                // Neither the service nor the drivers are installed here.
                string versions = Get<TextBox>(about, "textBoxDescription").Text;
                Assert.Contains(string.Format("{0,-30}not installed", "CPLink3Service.exe:"), versions);
                Assert.Contains(string.Format("{0,-30}not installed", "poebus.sys:"), versions);
                Assert.Equal(14, versions.Split('\n').Length - 1);
            });
        }
    }
}
