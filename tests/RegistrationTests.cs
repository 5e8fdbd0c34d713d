using System;
using System.IO;
using System.Net;
using System.Web.Services.Protocols;
using Microsoft.Web.Services3;
using Microsoft.Web.Services3.Design;
using Microsoft.Web.Services3.Messaging;
using Principal.Ind.ElectronicDistribution.SoftwareManager;
using TELTABEX.IS.ALVERO.Soap.Policy;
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
        private readonly HttpListener server = RegistrationServer.Program.Start(new Uri(Settings.RegistrationUrl).Port,
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "registrations.txt"));

        public void Dispose()
        {
            server.Close();
        }

        [Fact]
        public void Get_RegisteredAddress_GivesKeycodeAndVerifiedDate()
        {
            RegistrationResult result = RegistrationService.Get("pat.lee@example.com");
            Assert.True(result.Success);
            Assert.Equal("LIFE-1001", result.Message);
            Assert.Equal("50101", result.DisabilityId);
            Assert.True(DateTime.Parse(result.LastVerifiedDate).AddYears(1) <= DateTime.Now);
        }

        [Fact]
        public void Get_UnregisteredAddress_FailsWithReason()
        {
            RegistrationResult result = RegistrationService.Get("nobody@example.com");
            Assert.False(result.Success);
            Assert.Contains("nobody@example.com", result.Message);
        }

        [Fact]
        public void Get_MalformedAddress_ThrowsArgumentException()
        {
            Assert.Throws<ArgumentException>(() => RegistrationService.Get("pat.lee.example.com"));
        }

        [Fact]
        public void Update_MovesRegistrationToNewAddress()
        {
            Assert.True(RegistrationService.Update("pat.lee@example.com", "pat.new@example.com").Success);
            Assert.False(RegistrationService.Get("pat.lee@example.com").Success);
            RegistrationResult moved = RegistrationService.Get("pat.new@example.com");
            Assert.Equal("LIFE-1001", moved.Message);
            Assert.True(DateTime.Parse(moved.LastVerifiedDate).AddYears(1) > DateTime.Now);
        }

        [Theory]
        [InlineData(true, "WS-Addressing")]
        [InlineData(false, "soap:actor")]
        public void Request_WithoutOnePolicyAssertion_IsRefused(bool withActor, string reason)
        {
            SecurityPolicyAssertion assertion = withActor
                ? (SecurityPolicyAssertion)new SecurityActorAssertion(Settings.RegistrationUrl) : new RemoveAddressingAssertion();
            SoapException refusal = Assert.Throws<SoapException>(() => new Client(assertion).Get());
            Assert.Contains(reason, refusal.Message);
        }

        private class Client : SoapClient
        {
            public Client(SecurityPolicyAssertion assertion) : base(new Uri(Settings.RegistrationUrl))
            {
                SetPolicy(new Policy(assertion));
            }

            public SoapEnvelope Get()
            {
                return SendRequestResponse("Get", new SoapEnvelope());
            }
        }
    }
}
