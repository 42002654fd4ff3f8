/*
 * Checks that the FTP picture sender, given no bitmap, fails with a reason and reports a zero file
 * size. It must also never issue a STOR command, so the local FTP server's file store stays empty.
 */
using System.Collections.Generic;
using System.Linq;
using ixraLio.ERP;
using wapro2sklep.tests.Objekty;
using Xunit;

namespace wapro2sklep.tests.Eksport
{
    /// <summary>
    /// The FTP picture sender of the shop export (pushImg), against a local FTP server.
    /// </summary>
    public class ImageFtpUploadTests
    {
        [Fact]
        public void PictureWithoutBitmap_IsNotUploaded_AndTheSendFailsWithAReason()
        {
            var files = new Dictionary<string, byte[]>();
            using (var server = new LocalFtpServer("sklep", "tajne", files))
            {
                // Only an Id is set; no picture data is given before Wyslij.
                var sender = new pushImg(new bralaVik.Rejestry.Helpers.FTP("127.0.0.1", "tajne", "sklep", "FTP", 21, true)) { Id = "15" };

                Assert.False(sender.Wyslij("/img/", 300, 0));
                Assert.False(string.IsNullOrEmpty(sender.ErrMsg));
                Assert.Equal(0, sender.FileSize);
                Assert.DoesNotContain(server.Commands, c => c.StartsWith("STOR"));
                Assert.Empty(files);
            }
        }
    }
}
