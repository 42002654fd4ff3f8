using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.ServiceProcess;
using bralaVik.Helpers.New;

namespace ixraLio.Helpers
{
    /// <summary>
    /// Starts, stops and removes the Windows services of the web API apps by service name. Each
    /// operation waits up to the given time for the service to reach its state and reports
    /// through a ServiceOpResult instead of throwing.
    /// </summary>
    public static class WindowsServiceInstaller
    {
        /// <summary>
        /// False also when the service manager can't be reached.
        /// </summary>
        public static bool ServiceExists(string serviceName)
        {
            try
            {
                return ServiceController.GetServices().Any(s => string.Equals(s.ServiceName, serviceName, StringComparison.OrdinalIgnoreCase));
            }
            catch (Exception ex) when (ex is InvalidOperationException || ex is Win32Exception || ex is PlatformNotSupportedException)
            {
                return false;
            }
        }

        /// <summary>
        /// Null when the service doesn't exist or can't be queried.
        /// </summary>
        public static ServiceControllerStatus? GetStatus(string serviceName)
        {
            try
            {
                using (var sc = new ServiceController(serviceName))
                    return sc.Status;
            }
            catch (Exception ex) when (ex is InvalidOperationException || ex is Win32Exception || ex is PlatformNotSupportedException)
            {
                return null;
            }
        }

        public static ServiceOpResult Start(string serviceName, TimeSpan timeout)
        {
            try
            {
                using (var sc = new ServiceController(serviceName))
                {
                    if (sc.Status == ServiceControllerStatus.Running)
                        return ServiceOpResult.Ok(string.Format("Usługa {0} już działa", serviceName));
                    sc.Start();
                    sc.WaitForStatus(ServiceControllerStatus.Running, timeout);
                    return ServiceOpResult.Ok(string.Format("Usługa {0} uruchomiona", serviceName));
                }
            }
            catch (System.ServiceProcess.TimeoutException ex)
            {
                return ServiceOpResult.Fail(string.Format("Usługa {0} nie uruchomiła się w ciągu {1} s", serviceName, timeout.TotalSeconds), ex);
            }
            catch (Exception ex) when (ex is InvalidOperationException || ex is Win32Exception || ex is PlatformNotSupportedException)
            {
                return ServiceOpResult.Fail(ex.Message, ex);
            }
        }

        public static ServiceOpResult Stop(string serviceName, TimeSpan timeout)
        {
            try
            {
                using (var sc = new ServiceController(serviceName))
                {
                    if (sc.Status == ServiceControllerStatus.Stopped)
                        return ServiceOpResult.Ok(string.Format("Usługa {0} już zatrzymana", serviceName));
                    sc.Stop();
                    sc.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                    return ServiceOpResult.Ok(string.Format("Usługa {0} zatrzymana", serviceName));
                }
            }
            catch (System.ServiceProcess.TimeoutException ex)
            {
                return ServiceOpResult.Fail(string.Format("Usługa {0} nie zatrzymała się w ciągu {1} s", serviceName, timeout.TotalSeconds), ex);
            }
            catch (Exception ex) when (ex is InvalidOperationException || ex is Win32Exception || ex is PlatformNotSupportedException)
            {
                return ServiceOpResult.Fail(ex.Message, ex);
            }
        }

        /// <summary>
        /// Stops the service, writing a failed stop to the log with the API's url; the program's
        /// connection string is taken as the screen hands it and not used.
        /// </summary>
        public static ServiceOpResult StopWithGuard(string serviceName, string url, string connEmoStr, TimeSpan timeout, EventLogHelper evLog)
        {
            ServiceOpResult rs = Stop(serviceName, timeout);
            if (!rs.Success && evLog != null)
                evLog.WriteEntry(string.Format("Zatrzymanie usługi {0} ({1}): {2}", serviceName, url, rs.Message), EventType.Error);
            return rs;
        }

        /// <summary>
        /// Stop, then start; the start is not tried when the stop failed.
        /// </summary>
        public static ServiceOpResult RestartWithGuard(string serviceName, string url, string connEmoStr, TimeSpan timeout, EventLogHelper evLog)
        {
            ServiceOpResult rs = StopWithGuard(serviceName, url, connEmoStr, timeout, evLog);
            if (!rs.Success)
                return rs;
            rs = Start(serviceName, timeout);
            if (!rs.Success && evLog != null)
                evLog.WriteEntry(string.Format("Uruchomienie usługi {0} ({1}): {2}", serviceName, url, rs.Message), EventType.Error);
            return rs;
        }

        /// <summary>
        /// Stops the service when it runs and deletes it from the service manager (sc.exe delete).
        /// A service that doesn't exist counts as removed.
        /// </summary>
        public static ServiceOpResult Uninstall(string serviceName, TimeSpan timeout)
        {
            if (!ServiceExists(serviceName))
                return ServiceOpResult.Ok(string.Format("Usługa {0} nie istnieje", serviceName));

            ServiceOpResult stop = Stop(serviceName, timeout);
            if (!stop.Success)
                return stop;

            try
            {
                var psi = new ProcessStartInfo("sc.exe", string.Format("delete \"{0}\"", serviceName))
                {
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    RedirectStandardOutput = true
                };
                using (Process p = Process.Start(psi))
                {
                    string output = p.StandardOutput.ReadToEnd();
                    p.WaitForExit((int)timeout.TotalMilliseconds);
                    return p.ExitCode == 0
                        ? ServiceOpResult.Ok(string.Format("Usługa {0} usunięta", serviceName))
                        : ServiceOpResult.Fail(output.Trim());
                }
            }
            catch (Exception ex) when (ex is InvalidOperationException || ex is Win32Exception)
            {
                return ServiceOpResult.Fail(ex.Message, ex);
            }
        }
    }
}
