using System;
using System.Net;
using Principal.Ind.ElectronicDistribution.SoftwareManager;
using Xunit;

namespace SoftwareUpdate.Tests
{
    /// <summary>
    /// RegistrationService against the registration server stand-in, started afresh for each test on the
    /// port of Settings.RegistrationUrl.
    /// </summary>
    [Collection("RegistrationServer")]
    public class RegistrationTests : IDisposable
    {
        private readonly HttpListener server = RegistrationServer.Program.Start(new Uri(Settings.RegistrationUrl).Port);

        public void Dispose()
        {
            server.Close();
        }

        /// <summary>
        /// The stand-in answers a SOAP fault (a SoapException here) to a request without soap:actor on wsse:Security
        /// or with WS-Addressing headers, so its refusal shows that the request left as the part 001 policy makes it.
        /// </summary>
        [Fact]
        public void GetAndUpdate_AreRefused_AfterThePolicyLetTheRequestThrough()
        {
            RegistrationResult get = RegistrationService.Get("pat.lee@example.com");
            Assert.False(get.Success);
            Assert.Equal("pat.lee@example.com is not registered.", get.Message);
            RegistrationResult update = RegistrationService.Update("pat.lee@example.com", "pat.new@example.com");
            Assert.False(update.Success);
            Assert.Equal("pat.lee@example.com cannot be changed.", update.Message);
            Assert.False(RegistrationService.Get("").Success);
        }

        [Fact]
        public void Get_MalformedAddress_ThrowsArgumentException()
        {
            Assert.Throws<ArgumentException>(() => RegistrationService.Get("pat.lee.example.com"));
        }
    }
}
