/*
 * Creates a self-signed root CA and server certificates it signs, and keeps them in the local
 * machine certificate stores. EnsureTrustedRootCa reuses a CA that has a private key from
 * LocalMachine\My or generates one. In both cases it makes sure a copy is in LocalMachine\Root.
 * EnsureServerCertificate reuses a valid leaf for the name, or calls EnsureTrustedRootCa and signs
 * a new leaf with that root. The root's public part can be exported and installed elsewhere with
 * InstallRootCaFromBytes or InstallRootCaFromBase64. Thumbprints are compared only after
 * NormalizeThumbprint.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace ixraLio.Helpers
{
    /// <summary>
    /// Zarządza certyfikatem Root CA (LocalMachine → Root).
    /// </summary>
    public static class CertificateProvisioning
    {
        /// <summary>
        /// Matched as a case-insensitive substring by FindBySubject, so any subject containing this
        /// text is a candidate.
        /// </summary>
        private const string RootCaSubject = "CN=Contoso Local Root CA, O=Contoso";
        private const string RootCaFriendlyName = "Contoso Local Root CA";

        /// <summary>
        /// Zwraca bajty publicznego Root CA (do dystrybucji), tworząc go jeśli trzeba.
        /// </summary>
        public static byte[] GetRootCaPublicCerBytes()
        {
            // May generate and install the CA as a side effect. Cert export is the DER public
            // certificate with no private key.
            var rootCa = EnsureTrustedRootCa();
            return rootCa.Export(X509ContentType.Cert);
        }

        /// <summary>
        /// Zwraca base64 of public CA .cer.
        /// </summary>
        public static string GetRootCaPublicCerBase64()
        {
            return Convert.ToBase64String(GetRootCaPublicCerBytes());
        }

        /// <summary>
        /// Importuje Root CA z bajtów DER do LocalMachine → Root, jeśli go tam nie ma.
        /// </summary>
        public static void InstallRootCaFromBytes(byte[] cerBytes)
        {
            if (cerBytes == null || cerBytes.Length == 0)
            {
                throw new ArgumentException("cerBytes is empty");
            }

            // Only the public certificate is parsed, so the Root store receives no private key.
            var cert = new X509Certificate2(cerBytes);

            using (var store = new X509Store(StoreName.Root, StoreLocation.LocalMachine))
            {
                store.Open(OpenFlags.ReadWrite);
                // Compared by normalized thumbprint so the same CA is not added twice.
                var existing = store.Certificates.OfType<X509Certificate2>()
                    .Any(c => NormalizeThumbprint(c.Thumbprint) == NormalizeThumbprint(cert.Thumbprint));
                if (!existing)
                {
                    store.Add(cert);
                }
            }
        }

        /// <summary>
        /// Importuje Root CA z base64 of .cer do LocalMachine → Root, jeśli go tam nie ma.
        /// </summary>
        public static void InstallRootCaFromBase64(string base64)
        {
            if (string.IsNullOrWhiteSpace(base64))
            {
                throw new ArgumentException("base64 is empty");
            }

            // Invalid base64 makes FromBase64String throw FormatException.
            var bytes = Convert.FromBase64String(base64);
            InstallRootCaFromBytes(bytes);
        }

        /// <summary>
        /// Znajduje Root CA w LocalMachine\My (z private key) lub generuje z nowego
        /// i zapisuje do LocalMachine→My i LocalMachine→Root, żeby klient ufał temu CA.
        /// </summary>
        public static X509Certificate2 EnsureTrustedRootCa()
        {
            // 1) In My store with private key?
            var existing = FindBySubject(StoreName.My, StoreLocation.LocalMachine, RootCaSubject)
                .FirstOrDefault(c => c.HasPrivateKey && IsCaCertificate(c));

            // The first store entry with a private key and the CA basic constraint wins. Even a
            // found CA gets its Root copy checked.
            if (existing != null)
            {
                EnsureInTrustedRoot(existing);
                return existing;
            }

            // 2) Generate new Root CA
            X509Certificate2 rootPfx = null;

            using (var rsa = RSA.Create(4096))
            {
                var req = new CertificateRequest(new X500DistinguishedName(RootCaSubject), rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                // CA flag set with a path length of 1, so at most one further CA certificate may
                // sit below this root. The extension is critical.
                req.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, true, 1, true));
                // Restricted to signing certificates and CRLs, marked critical.
                req.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.KeyCertSign | X509KeyUsageFlags.CrlSign, true));
                req.CertificateExtensions.Add(new X509SubjectKeyIdentifierExtension(req.PublicKey, false));

                // Starting five minutes in the past tolerates small clock differences. The
                // validity runs ten years from that start.
                var notBefore = DateTimeOffset.UtcNow.AddMinutes(-5);
                var notAfter = notBefore.AddYears(10);

                using (var tmp = req.CreateSelfSigned(notBefore, notAfter))
                {
                    // The PFX round-trip imports the key into a persisted, exportable machine key
                    // set, so it outlives the temporary rsa object disposed below and stays usable
                    // from the store.
                    rootPfx = new X509Certificate2(tmp.Export(X509ContentType.Pfx), (string)null,
                        X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
                }
            }

            // Set before adding to the store so the stored copy carries the name.
            rootPfx.FriendlyName = RootCaFriendlyName;

            // 3) Save to LocalMachine\My (with private key)
            AddToStore(StoreName.My, StoreLocation.LocalMachine, rootPfx);

            // 4) Also add to LocalMachine\Root
            EnsureInTrustedRoot(rootPfx);

            return rootPfx;
        }

        /// <summary>
        /// Generuje server cert (leaf) dla danego DNS-name podpisany Root-em z LocalMachine\My.
        /// Zwraca cert i thumbprint. Nie używa Schannel.
        /// </summary>
        public static (X509Certificate2 cert, string thumbprint) EnsureServerCertificate(string dnsName)
        {
            if (string.IsNullOrWhiteSpace(dnsName))
            {
                throw new ArgumentException("dnsName is required (np. server01.example).", nameof(dnsName));
            }

            // Try to reuse existing leaf with our CN
            var existing = FindBySubject(StoreName.My, StoreLocation.LocalMachine, $"CN={dnsName}")
                .FirstOrDefault(c => c.HasPrivateKey && IsServerAuthCertificate(c)
                    && string.Equals(c.GetNameInfo(X509NameType.SimpleName, false), dnsName, StringComparison.OrdinalIgnoreCase)
                    && c.NotAfter > DateTime.Now);

            // Only a certificate for exactly this name that has not yet expired is reused.
            if (existing != null)
            {
                // Returned in normalized form, the same form produced for a newly issued
                // certificate. The SimpleName check above filters out subjects that only contain
                // "CN=name" as a substring, such as a longer host name.
                return (existing, NormalizeThumbprint(existing.Thumbprint));
            }

            // The root is resolved only when a new leaf is needed, and this may create it.
            var root = EnsureTrustedRootCa();

            X509Certificate2 serverPfx = null;

            using (var rsa = RSA.Create(2048))
            {
                var req = new CertificateRequest(new X500DistinguishedName($"CN={dnsName}"), rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
                // Not a CA, marked critical.
                req.CertificateExtensions.Add(new X509BasicConstraintsExtension(false, false, 0, true));
                req.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.KeyEncipherment, true));

                var oids = new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }; // Server Authentication
                req.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(oids, false));

                var san = new SubjectAlternativeNameBuilder();
                // The host name goes into the subject alternative name because TLS clients check
                // the host name there.
                san.AddDnsName(dnsName);
                req.CertificateExtensions.Add(san.Build(false));

                req.CertificateExtensions.Add(new X509SubjectKeyIdentifierExtension(req.PublicKey, false));

                var notBefore = DateTimeOffset.UtcNow.AddMinutes(-5);
                // Two-year validity from five minutes ago.
                var notAfter = notBefore.AddYears(2);

                // 16 random bytes form the serial number.
                var serialNumber = new byte[16];
                using (var rng = RandomNumberGenerator.Create())
                {
                    rng.GetBytes(serialNumber);
                }

                // Ensure the serial number is not all zeros
                if (serialNumber.All(b => b == 0))
                {
                    serialNumber[0] = 0x01;
                }

                // Create signs with the root's private key, which EnsureTrustedRootCa always
                // returns. The leaf's window must lie within the root's own validity, so fewer
                // than two years left on the root makes this throw. The issued certificate has no
                // key until CopyWithPrivateKey attaches rsa.
                using (var issued = req.Create(root, notBefore, notAfter, serialNumber))
                {
                    using (var withKey = RSACertificateExtensions.CopyWithPrivateKey(issued, rsa))
                    {
                        // Same PFX round-trip as the root, so the leaf key persists in the machine
                        // key set.
                        serverPfx = new X509Certificate2(withKey.Export(X509ContentType.Pfx), (string)null,
                            X509KeyStorageFlags.MachineKeySet | X509KeyStorageFlags.Exportable | X509KeyStorageFlags.PersistKeySet);
                    }
                }
            }

            serverPfx.FriendlyName = "Contoso Server TLS (" + dnsName + ")";

            // Only the leaf is added here; the root was already placed by EnsureTrustedRootCa.
            AddToStore(StoreName.My, StoreLocation.LocalMachine, serverPfx);

            return (serverPfx, NormalizeThumbprint(serverPfx.Thumbprint));
        }

        /// <summary>
        /// Returns a snapshot array of certificates whose subject contains the text,
        /// case-insensitively, so "CN=host" also matches "CN=host.example".
        /// </summary>
        private static X509Certificate2[] FindBySubject(StoreName storeName, StoreLocation location, string subjectContains)
        {
            using (var store = new X509Store(storeName, location))
            {
                store.Open(OpenFlags.ReadOnly);

                return store.Certificates
                    .OfType<X509Certificate2>()
                    .Where(c => c.Subject.IndexOf(subjectContains, StringComparison.OrdinalIgnoreCase) >= 0)
                    .ToArray();
            }
        }

        private static void AddToStore(StoreName storeName, StoreLocation location, X509Certificate2 cert)
        {
            using (var store = new X509Store(storeName, location))
            {
                store.Open(OpenFlags.ReadWrite);
                store.Add(cert);
            }
        }

        private static void EnsureInTrustedRoot(X509Certificate2 rootCa)
        {
            // Opened read-only for the check and closed before AddToStore opens its own read-write
            // handle.
            using (var rootStore = new X509Store(StoreName.Root, StoreLocation.LocalMachine))
            {
                rootStore.Open(OpenFlags.ReadOnly);

                var rootTp = NormalizeThumbprint(rootCa.Thumbprint);
                var exists = rootStore.Certificates.OfType<X509Certificate2>()
                    .Any(c => NormalizeThumbprint(c.Thumbprint) == rootTp);

                if (exists)
                {
                    return;
                }
            }

            // Add to LocalMachine\Root (so clients trust it).
            AddToStore(StoreName.Root, StoreLocation.LocalMachine, rootCa);
        }

        /// <summary>
        /// True when any basic constraints extension marks the certificate as a CA.
        /// </summary>
        private static bool IsCaCertificate(X509Certificate2 cert)
        {
            return cert.Extensions.OfType<X509BasicConstraintsExtension>().Any(e => e.CertificateAuthority);
        }

        private static bool IsServerAuthCertificate(X509Certificate2 cert)
        {
            // A certificate without an enhanced key usage extension returns false.
            var eku = cert.Extensions.OfType<X509EnhancedKeyUsageExtension>().ToArray();
            foreach (var e in eku)
            {
                var e1 = e.EnhancedKeyUsages;
                foreach (System.Security.Cryptography.Oid oid in e1)
                {
                    if (oid.Value == "1.3.6.1.5.5.7.3.1")
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public static string NormalizeThumbprint(string tp)
        {
            // Keeps letters and digits, upper-cased. For example "ab 12:cd" becomes "AB12CD", and
            // null becomes an empty string.
            return new string((tp ?? "").Where(char.IsLetterOrDigit).ToArray()).ToUpperInvariant();
        }
    }
}
