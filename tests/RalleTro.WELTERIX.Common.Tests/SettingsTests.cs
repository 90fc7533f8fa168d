/*
 * Checks the settings path. It reads typed values by key with defaults and the two application
 * modes. It also checks that CommonAccessor gives back the provider registered with
 * CommonServiceLocator. The last test sends an email through EmailUtil to a small SMTP responder
 * on loopback and checks what arrived.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using CommonServiceLocator;
using RalleTro.WELTERIX.Common.Interfaces;
using Xunit;

namespace RalleTro.WELTERIX.Common.Tests
{
    public class SettingsTests
    {
        /// <summary>
        /// Answers only for ICommonApplicationSettingsProvider and gives null for any other type. A
        /// request for all instances therefore holds that single result, which may be null.
        /// </summary>
        private class SingleProviderLocator : ServiceLocatorImplBase
        {
            private readonly ICommonApplicationSettingsProvider _provider;

            public SingleProviderLocator(ICommonApplicationSettingsProvider provider)
            {
                _provider = provider;
            }

            protected override object DoGetInstance(Type serviceType, string key)
            {
                return serviceType == typeof(ICommonApplicationSettingsProvider) ? _provider : null;
            }

            protected override IEnumerable<object> DoGetAllInstances(Type serviceType)
            {
                return new[] { DoGetInstance(serviceType, null) };
            }
        }

        [Fact]
        public void SettingByKeyIsConvertedOrDefaulted()
        {
            var provider = new CommonApplicationSettingsProvider();
            // Stored strings come back as the requested type. A missing key gives the passed
            // default, or default(T) when none is passed, which is null for string.
            Assert.Equal(42, provider.GetSettingByKey<int>("RetryCount"));
            Assert.True(provider.GetSettingByKey<bool>("IsTaxcomFiler"));
            Assert.Equal(7, provider.GetSettingByKey("Missing", 7));
            Assert.Null(provider.GetSettingByKey<string>("Missing"));
        }

        [Fact]
        public void DefaultApplicationSettingsReadTheModes()
        {
            var settings = new DefaultApplicationSettings(new CommonApplicationSettingsProvider());
            Assert.True(settings.IsTaxcomFilerModeOn());
            Assert.False(settings.IsFreeRegistrationModeOn());
        }

        [Fact]
        public void CommonAccessorGivesTheCallersProvider()
        {
            var provider = new CommonApplicationSettingsProvider();
            // The locator provider is process-wide, so it stays set for any test that runs after
            // this one.
            ServiceLocator.SetLocatorProvider(() => new SingleProviderLocator(provider));
            Assert.Same(provider, CommonAccessor.CommonApplicationSettingsProvider);
        }

        [Fact]
        public async Task EmailIsDeliveredToTheConfiguredSmtpServer()
        {
            // Port 25 on loopback must be free, and the configured SmtpServer must reach it.
            // Otherwise Start or Send fails.
            var listener = new TcpListener(IPAddress.Loopback, 25);
            listener.Start();
            // The responder runs on another thread because Send blocks until the dialogue is done.
            var dialogue = Task.Run(() => AnswerSmtp(listener));

            var email = new EmailUtil(new CommonApplicationSettingsRepository(new CommonApplicationSettingsProvider()));
            Assert.Equal("server@example.test", email.EmailFrom);
            email.Send(new MailMessage(email.EmailFrom, "user@example.test", "Greeting", "Body text"));

            var received = await dialogue;
            listener.Stop();
            Assert.Contains("MAIL FROM:<server@example.test>", received);
            Assert.Contains("RCPT TO:<user@example.test>", received);
            Assert.Contains("Subject: Greeting", received);
            Assert.Contains("Body text", received);
        }

        /// <summary>
        /// Acts as just enough of an SMTP server for one message and returns every line the client
        /// sent.
        /// </summary>
        private static string AnswerSmtp(TcpListener listener)
        {
            var received = new StringBuilder();
            using (var client = listener.AcceptTcpClient())
            using (var stream = client.GetStream())
            using (var reader = new StreamReader(stream, Encoding.ASCII))
            using (var writer = new StreamWriter(stream, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true })
            {
                // The 220 greeting has to come first, because the client waits for it before
                // sending anything.
                writer.WriteLine("220 localhost");
                var inData = false;
                string line;
                // The client keeps its connection open after the message, so the dialogue ends
                // with the message's final dot.
                while ((line = reader.ReadLine()) != null)
                {
                    received.AppendLine(line);
                    if (inData && line == ".")
                    {
                        writer.WriteLine("250 queued");
                        break;
                    }
                    if (!inData)
                    {
                        // Every command before DATA gets "250 ok", and DATA gets "354 go on".
                        // After that, message lines get no reply until the lone dot.
                        inData = line.StartsWith("DATA");
                        writer.WriteLine(inData ? "354 go on" : "250 ok");
                    }
                }
            }
            return received.ToString();
        }
    }
}
