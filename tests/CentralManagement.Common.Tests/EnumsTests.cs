/*
 * Pins what other code relies on. Each CMLoggers Display name must equal the member name with
 * CentralManagement replaced by EnterpriseManager and underscores turned into dots, so the member
 * CentralManagement must be named EnterpriseManager. It also pins the stored numeric values of
 * several enums.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using Xunit;

namespace CentralManagement.Common.Tests
{
    public class EnumsTests
    {
        [Fact]
        public void LoggerNamesAndStoredValuesStayPut()
        {
            foreach (string name in Enum.GetNames<Enums.CMLoggers>())
            {
                string loggerName = typeof(Enums.CMLoggers).GetField(name).GetCustomAttribute<DisplayAttribute>().Name;
                Assert.Equal(name.Replace("CentralManagement", "EnterpriseManager").Replace('_', '.'), loggerName);
            }
            // The integer values are fixed, so renumbering these members fails the test.
            Assert.Equal(11, (int)Enums.ComponentRolesEnum.AuthenticationService);
            Assert.Equal(4, (int)Enums.CMNotificationTypeEnum.RUN_MONITORING_SCRIPT);
            // GetValues sorts by value, so this pins both the ascending order OFF to ALL and that
            // no other member exists.
            Assert.Equal(new[]
            {
                Enums.LogLevelsEnum.OFF, Enums.LogLevelsEnum.FATAL, Enums.LogLevelsEnum.ERROR, Enums.LogLevelsEnum.WARN,
                Enums.LogLevelsEnum.INFO, Enums.LogLevelsEnum.DEBUG, Enums.LogLevelsEnum.ALL
            }, Enum.GetValues<Enums.LogLevelsEnum>());
        }
    }
}
