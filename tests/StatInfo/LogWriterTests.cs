/*
 * Checks that LogWriter writes its file only while the DMOn appSetting is "true", with each writer
 * created after the setting changes.
 */
using System.IO;
using BelriVel.StatInfo.Log;
using Xunit;

namespace Tests.StatInfo
{
    [Collection(ProcessSettings.Name)]
    public class LogWriterTests
    {
        [Fact]
        public void LogWriter_WritesOnlyWhileDMOnIsTrue()
        {
            try
            {
                ProcessSettings.SetAppSetting("DMOn", "false");
                LogWriter off = new LogWriter();
                // CleanAll first removes any file left by earlier runs, so the absence check
                // really means nothing was written.
                off.CleanAll();
                off.Write("ctx", new IOException("not written"));
                Assert.False(File.Exists(off.FileName));

                ProcessSettings.SetAppSetting("DMOn", "true");
                LogWriter on = new LogWriter();
                on.Write("ctx", new IOException("written"));
                Assert.Contains("ctx - ERRORE: Messaggio..: written", File.ReadAllText(on.FileName));
                on.CleanAll();
            }
            finally
            {
                // Passing null removes the DMOn key again for the other tests.
                ProcessSettings.SetAppSetting("DMOn", null);
            }
        }
    }
}
