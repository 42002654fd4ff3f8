/*
 * Removes a Windows Firewall rule by name through the FwPolicy2 COM object, ignoring any
 * exception, the same as FirewallHelper.RemoveRule.
 */
using NetFwTypeLib;
using System;
using System.Collections.Generic;

namespace ixraLio.Helpers
{
    public static class FirewallHelperRemove
    {
        public static void RemoveRule(string ruleName)
        {
            INetFwPolicy2 policy =
                (INetFwPolicy2)Activator.CreateInstance(
                    Type.GetTypeFromProgID("HNetCfg.FwPolicy2"));

            try
            {
                policy.Rules.Remove(ruleName);
            }
            catch { }
        }
    }
}
