/*
 * Groups the enumerations shared across the program: logger names, component roles and actions,
 * log identifier, appender and level choices, site roles and notification kinds. None sets
 * explicit numbers, so each member's value is its declaration position starting at zero.
 */
using System.ComponentModel.DataAnnotations;

namespace CentralManagement.Common
{
    public static class Enums
    {
        /// <summary>
        /// Each member carries its dotted logger name in a Display attribute; the member name
        /// itself uses underscores instead of dots.
        /// </summary>
        public enum CMLoggers
        {
            [Display(Name = "EnterpriseManager")]
            CentralManagement,
            [Display(Name = "EnterpriseManager.Notification")]
            CentralManagement_Notification,
            [Display(Name = "EnterpriseManager.LoggerConfiguration")]
            CentralManagement_LoggerConfiguration,
            [Display(Name = "EnterpriseManager.RegisterCMNotifications")]
            CentralManagement_RegisterCMNotifications,
            [Display(Name = "EnterpriseManager.RISVersion")]
            CentralManagement_RISVersion,
            [Display(Name = "EnterpriseManager.RISTimeZone")]
            CentralManagement_RISTimeZone,
            [Display(Name = "EnterpriseManager.UploadLogFiles")]
            CentralManagement_UploadLogFiles,
            [Display(Name = "EnterpriseManager.RISClientState")]
            CentralManagement_RISClientState,
            [Display(Name = "EnterpriseManager.RISServerState")]
            CentralManagement_RISServerState,
            [Display(Name = "EnterpriseManager.RISPacsIntegrationState")]
            CentralManagement_RISPacsIntegrationState,
            [Display(Name = "EnterpriseManager.MonitoringScripts")]
            CentralManagement_MonitoringScripts
        };

        /// <summary>
        /// Values follow declaration order, so inserting a member anywhere but the end renumbers
        /// every later role, e.g. Client is 4 now.
        /// </summary>
        public enum ComponentRolesEnum
        {
            ApplicationServer,
            WS64,
            WS32,
            R2I,
            Client,
            RisEnterpriseManager,
            Chat,
            RisPacsIntegration,
            RisServices,
            RisAgent,
            RisWeb,
            AuthenticationService
        };

        public enum ComponentActionsEnum
        {
            Login,
            Logout,
            Start,
            After_Installation
        };

        public enum LogIdentifierTypesEnum
        {
            COMPONENT,
            IP,
            MACHINE_NAME,
            USER_NAME
        }

        public enum LogAppenderFormatsEnum
        {
            LOG4JAVASCRIPT,
            LOG4NET
        }

        /// <summary>
        /// Declared from least to most verbose, giving OFF 0 up to ALL 6, so numeric order matches
        /// verbosity.
        /// </summary>
        public enum LogLevelsEnum
        {
            OFF,
            FATAL,
            ERROR,
            WARN,
            INFO,
            DEBUG,
            ALL
        }

        public enum SiteConfigurationsEnum
        {
            Primary,
            Standby,
            Unknown
        }

        /// <summary>
        /// Underlying values run 0 to 4 in the order listed; appending new kinds at the end keeps
        /// existing values stable.
        /// </summary>
        public enum CMNotificationTypeEnum
        {
            UPDATE_LOGGER,
            UPDATE_SPEECH_MAGIC_CLIENT,
            UPLOAD_LOG_FILES,
            UPLOAD_EPISODE_LOG_FILES,
            RUN_MONITORING_SCRIPT
        };
    }
}
