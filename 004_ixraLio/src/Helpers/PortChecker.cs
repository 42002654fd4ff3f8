using System.Linq;
using System.Net.NetworkInformation;

namespace ixraLio.Helpers
{
    /// <summary>
    /// Checks current port use only; a port shown free here can still be taken before the caller
    /// binds it.
    /// </summary>
    public static class PortChecker
    {
        /// <summary>
        /// Sprawdza, czy dany port TCP/UDP na tym komputerze jest już zajęty.
        /// Jeżeli port jest otwarty przez dowolną aplikację nasłuchującą — zwraca <c>true</c>.
        /// </summary>
        public static bool IsPortInUse(int port)
        {
            // Only local ports are compared; the IP address is ignored, so a listener on any
            // interface counts as in use.
            var props = IPGlobalProperties.GetIPGlobalProperties();

            // TCP listeners (najczęstsze przypadki)
            if (props.GetActiveTcpListeners().Any(p => p.Port == port))
                return true;

            // UDP listeners (usługi UDP np. mDNS, broadcast, itp.)
            if (props.GetActiveUdpListeners().Any(p => p.Port == port))
                return true;

            // Dodatkowo — sprawdź aktywne połączenia TCP (czy port jest używany)
            if (props.GetActiveTcpConnections().Any(p => p.LocalEndPoint.Port == port))
                return true;

            return false;
        }
    }

}
