/*
 * Checks how ServerException builds its message and severity: the factories choose the severity
 * and the wording of the prefix, and the string constructor handles a null message.
 */
using System;
using Evrino.MadDogs.Server;
using Xunit;

namespace Evrino.MadDogs.Tests.Server
{
    public class ServerExceptionTests
    {
        [Fact]
        public void Message_IsWordedBySeverity_WithOneTrailingPeriodStripped()
        {
            var client = ServerException.InvalidArgument("id");
            Assert.Equal(ServerErrorSeverity.Client, client.Severity);
            // The expected text has a single period after the argument sentence; Client severity
            // is worded client-side, while Mean below is worded server-side.
            Assert.Equal("An client-side error occurred: Argument's 'id' value is not valid.", client.Message);

            // The input already ends in a period, and the expected message still shows only one.
            var server = ServerException.Mean("Disk full.");
            Assert.Equal(ServerErrorSeverity.Mean, server.Severity);
            Assert.Equal("An server-side error occurred: Disk full.", server.Message);
        }

        [Fact]
        public void NullMessage_ConstructorSubstitutesText_FactoriesThrow()
        {
            // The cast picks the string constructor, which gives Unknown severity and a fixed
            // substitute text where the Fatal and Serious factories throw.
            var unknown = new ServerException((string)null);
            Assert.Equal(ServerErrorSeverity.Unknown, unknown.Severity);
            Assert.Equal("An server-side error occurred: No actual message is specified.", unknown.Message);

            Assert.Throws<ArgumentNullException>(() => ServerException.Fatal(null));
            Assert.Throws<ArgumentNullException>(() => ServerException.Serious("Lost", null));
        }
    }
}
