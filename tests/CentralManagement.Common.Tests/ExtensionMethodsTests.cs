/*
 * Checks that GetDescription returns the Description text when present, and null for a member
 * without one or a value naming no member.
 */
using System.ComponentModel;
using Xunit;

namespace CentralManagement.Common.Tests
{
    public class ExtensionMethodsTests
    {
        private enum Sample
        {
            [Description("Described member")]
            Described
        }

        [Fact]
        public void GetDescriptionGivesTheAttributeTextOrNull()
        {
            Assert.Equal("Described member", Sample.Described.GetDescription());
            Assert.Null(Enums.CMLoggers.CentralManagement.GetDescription());
            Assert.Null(((Sample)99).GetDescription());
        }
    }
}
