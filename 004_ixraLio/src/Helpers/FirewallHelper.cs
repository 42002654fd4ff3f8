/*
 * Adds and removes Windows Firewall rules through the HNetCfg COM objects. Each method fetches the
 * current policy; the add methods first scan existing rules for the name, compared
 * case-insensitively, and return without change on a match, so a repeated call does not update the
 * path, port or description of an existing rule. New rules allow inbound traffic on every profile.
 */
using NetFwTypeLib;
using System;
using System.Collections.Generic;

namespace ixraLio.Helpers
{
    public static class FirewallHelper
    {
        public static void AddInboundProgramRule(string ruleName, string exePath, string description = null)
        {
            // Only the path is checked; ruleName is used as given.
            if (string.IsNullOrWhiteSpace(exePath))
                throw new ArgumentException("exePath is required", nameof(exePath));

            INetFwPolicy2 policy =
                (INetFwPolicy2)Activator.CreateInstance(
                    Type.GetTypeFromProgID("HNetCfg.FwPolicy2"));

            foreach (INetFwRule existing in policy.Rules)
            {
                if (string.Equals(existing.Name, ruleName, StringComparison.OrdinalIgnoreCase))
                    return;
            }

            INetFwRule rule =
                (INetFwRule)Activator.CreateInstance(
                    Type.GetTypeFromProgID("HNetCfg.FWRule"));

            rule.Name = ruleName;
            rule.Description = description ?? "Allow inbound traffic for " + exePath;
            rule.Direction = NET_FW_RULE_DIRECTION_.NET_FW_RULE_DIR_IN;
            rule.Enabled = true;
            rule.Action = NET_FW_ACTION_.NET_FW_ACTION_ALLOW;
            rule.ApplicationName = exePath;
            // All bits set, so the rule covers every firewall profile.
            rule.Profiles = int.MaxValue;

            policy.Rules.Add(rule);
        }

        public static void AddInboundPortRule(string ruleName, int port, string description = null)
        {
            INetFwPolicy2 policy =
                (INetFwPolicy2)Activator.CreateInstance(
                    Type.GetTypeFromProgID("HNetCfg.FwPolicy2"));

            foreach (INetFwRule existing in policy.Rules)
            {
                if (string.Equals(existing.Name, ruleName, StringComparison.OrdinalIgnoreCase))
                    return;
            }

            INetFwRule rule =
                (INetFwRule)Activator.CreateInstance(
                    Type.GetTypeFromProgID("HNetCfg.FWRule"));

            rule.Name = ruleName;
            rule.Description = description ?? $"Allow inbound TCP {port}";
            rule.Direction = NET_FW_RULE_DIRECTION_.NET_FW_RULE_DIR_IN;
            rule.Enabled = true;
            rule.Action = NET_FW_ACTION_.NET_FW_ACTION_ALLOW;
            rule.Protocol = 6; // TCP
            // LocalPorts takes a port list as text, so the number is converted.
            rule.LocalPorts = port.ToString();
            rule.Profiles = int.MaxValue; // Domain + Private + Public

            policy.Rules.Add(rule);
        }

        public static void RemoveRule(string ruleName)
        {
            INetFwPolicy2 policy =
                (INetFwPolicy2)Activator.CreateInstance(
                    Type.GetTypeFromProgID("HNetCfg.FwPolicy2"));

            try
            {
                // Any exception raised by the removal is swallowed, so a failed removal is silent.
                policy.Rules.Remove(ruleName);
            }
            catch { }
        }
    }
}
