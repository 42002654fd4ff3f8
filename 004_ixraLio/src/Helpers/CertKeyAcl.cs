/*
 * Grants a Windows account read access to the file that holds a certificate's RSA private key.
 * GrantPrivateKeyRead checks the certificate, takes its RSA private key and, depending on whether
 * that key is a CNG key or a CSP key, builds the key file's path under the machine-wide common
 * application data folder. It then hands that path to GrantFileRead, which adds an allow rule to
 * the file's access control list.
 */
using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Cryptography.X509Certificates;

namespace ixraLio.Helpers
{
    public static class CertKeyAcl
    {
        /// <summary>
        /// Throws if the certificate is null, has no private key, or its key file is missing.
        /// Throws NotSupportedException when the key is neither RSACng nor
        /// RSACryptoServiceProvider, including when GetRSAPrivateKey returns null for a non-RSA
        /// key, since both casts then yield null.
        /// </summary>
        public static void GrantPrivateKeyRead(X509Certificate2 cert, string accountName)
        {
            if (cert == null)
            {
                throw new ArgumentNullException(nameof(cert));
            }

            if (!cert.HasPrivateKey)
            {
                throw new InvalidOperationException("Cert nie ma private key.");
            }

            var rsa = cert.GetRSAPrivateKey();

            System.Security.Cryptography.RSACng cng = rsa as System.Security.Cryptography.RSACng;
            if (cng != null)
            {
                // The CNG key file is named by the key's unique name inside Microsoft\Crypto\Keys.
                var uniqueName = cng.Key.UniqueName;
                var keyPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                    "Microsoft\\Crypto\\Keys", uniqueName);

                if (!File.Exists(keyPath))
                {
                    throw new FileNotFoundException("Nie znaleziono pliku klucza CNG.", keyPath);
                }

                GrantFileRead(keyPath, accountName);
                return;
            }

            System.Security.Cryptography.RSACryptoServiceProvider csp = rsa as System.Security.Cryptography.RSACryptoServiceProvider;
            if (csp != null)
            {
                // The CSP key file is named by its unique container name inside the machine keys
                // folder.
                var cspInfo = csp.CspKeyContainerInfo;
                var keyPath = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                    "Microsoft\\Crypto\\RSA\\MachineKeys",
                    cspInfo.UniqueKeyContainerName);

                if (!File.Exists(keyPath))
                {
                    throw new FileNotFoundException("Nie znaleziono pliku klucza CSP.", keyPath);
                }

                GrantFileRead(keyPath, accountName);
                return;
            }

            throw new NotSupportedException("Nieobsługiwany typ klucza prywatnego (ani CNG ani CSP).");
        }

        private static void GrantFileRead(string filePath, string accountName)
        {
            var fi = new FileInfo(filePath);
            var sec = fi.GetAccessControl();

            // Inheritance and propagation are None because the rule targets a single file.
            var rule = new FileSystemAccessRule(accountName, FileSystemRights.ReadAndExecute, InheritanceFlags.None,
                PropagationFlags.None, AccessControlType.Allow);
            // Add merges with any matching rule already present, and the ACL is written back only
            // when that changed something.
            sec.ModifyAccessRule(AccessControlModification.Add, rule, out bool modified);

            if (modified)
            {
                fi.SetAccessControl(sec);
            }
        }
    }
}
