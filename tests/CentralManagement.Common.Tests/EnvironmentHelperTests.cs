/*
 * Checks that EnvironmentHelper reports this machine: a known edition, the OS bitness, whole
 * gigabytes of RAM and the domain-qualified user.
 */
using System;
using Xunit;

namespace CentralManagement.Common.Tests
{
    public class EnvironmentHelperTests
    {
        [Fact]
        public void ReportsThisMachineRatherThanFallbacks()
        {
            Assert.NotEqual("Unknown", EnvironmentHelper.getWindowsEdition());
            Assert.Equal(Environment.Is64BitOperatingSystem ? "64-bit" : "32-bit", EnvironmentHelper.getOSSystemType());
            // For example, "16GB" passes, while "0GB", "16.0GB" or "16 GB" fail.
            Assert.Matches("^[1-9][0-9]*GB$", EnvironmentHelper.GetInstalledMemoryRAM());
            Assert.Equal(Environment.UserDomainName + @"\" + Environment.UserName, EnvironmentHelper.getWindowsLoggedInUser());
        }
    }
}
