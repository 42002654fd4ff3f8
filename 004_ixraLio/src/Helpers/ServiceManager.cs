using System;
using System.ServiceProcess;

namespace ixraLio.Helpers
{
    /// <summary>
    /// Result of a service operation: success flag, message never null by default, optional
    /// exception.
    /// </summary>
    public sealed class ServiceOpResult
    {
        public bool Success { get; set; }
        public string Message { get; set; } = "";
        public Exception Exception { get; set; }

        public static ServiceOpResult Ok(string msg = "") => new ServiceOpResult { Success = true, Message = msg };
        public static ServiceOpResult Fail(string msg, Exception ex = null) => new ServiceOpResult { Success = false, Message = msg, Exception = ex };
    }

    /// <summary>
    /// Settings for installing a Windows service; Account defaults to LocalSystem and ExeArgs to an
    /// empty string.
    /// </summary>
    public sealed class ServiceConfig
    {
        public string ServiceName { get; set; }
        public string DisplayName { get; set; }
        public string Description { get; set; }
        public string ExePath { get; set; }
        public string ExeArgs { get; set; } = "";
        public string Account { get; set; } = "LocalSystem";  // LocalSystem, NT AUTHORITY\LocalService, DOMAIN\User, .\User
        public string Password { get; set; }                // dla Twoich kont
        public StartMode StartMode { get; set; }            // Automatic / Manual
        public bool DelayedAutoStart { get; set; }          // Automatic (Opóźnione uruchomienie)
        public RecoveryOptions Recovery { get; set; }       // SC failure (restart after...)
    }

    /// <summary>
    /// Failure recovery: actions are applied to successive failures, and the failure count resets
    /// after ResetPeriod, one day by default.
    /// </summary>
    public sealed class RecoveryOptions
    {
        // np. Restart po 10 s, restart po 30 s, reszta brak akcji; reset po 1 dniu
        public RecoveryAction[] Actions { get; set; } = Array.Empty<RecoveryAction>();
        public TimeSpan ResetPeriod { get; set; } = TimeSpan.FromDays(1);
    }

    public sealed class RecoveryAction
    {
        /// <summary>
        /// An empty string stands for no action.
        /// </summary>
        public string Action { get; set; } // "restart" | "run" | ""(none)
        public TimeSpan Delay { get; set; } // opóźnienie przed restartem
    }
}
