/*
 * Checks that LoadAssembly returns null for a missing file or type, and that
 * ReportErrorAndThrowException keeps the message.
 */
using System;
using PRIRETIA.ACE.LOG.Foundation;
using Xunit;

public class LogFoundationTests
{
    [Fact]
    public void LoadAssemblyGivesNullForMissingFileOrType()
    {
        Assert.Null(Services.LoadAssembly("NoSuchAssembly", ".dll", "NoSuch.Type", true));
        // Here the file exists but the type does not.
        Assert.Null(Services.LoadAssembly("LOG.Foundation", ".dll", "NoSuch.Type", true));
    }

    [Fact]
    public void ReportErrorAndThrowExceptionThrowsWithMessage()
    {
        Exception e = Assert.ThrowsAny<Exception>(() => LogMessages.ReportErrorAndThrowException("broken"));
        Assert.Equal("broken", e.Message);
    }
}
