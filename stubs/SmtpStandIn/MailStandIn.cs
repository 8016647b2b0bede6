// Stand-in for the mail server that the Maintenance form sends to, which can't be reached here:
// it listens on port 587 with STARTTLS, on a self-signed certificate for localhost that it makes
// when it starts and writes as PEM to the path it is given, and prints each message it receives:
// its recipients, subject and body.
using System;
using System.Buffers;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using MimeKit;
using SmtpServer;
using SmtpServer.ComponentModel;
using SmtpServer.Protocol;
using SmtpServer.Storage;

namespace SmtpStandIn
{
    public static class MailStandIn
    {
        /// <summary>dotnet run --project stubs/SmtpStandIn -- PEM_PATH</summary>
        public static async Task Main(string[] args)
        {
            var serving = Start(args[0]);
            Console.WriteLine("listening on port 587; certificate written to " + args[0]);
            await serving;
        }

        /// <summary>Makes the certificate, writes it to pemPath, and serves until the process ends.</summary>
        public static Task Start(string pemPath)
        {
            using var key = RSA.Create(2048);
            var request = new CertificateRequest("CN=localhost", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            var names = new SubjectAlternativeNameBuilder();
            names.AddDnsName("localhost");
            request.CertificateExtensions.Add(names.Build());
            var certificate = request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));
            File.WriteAllText(pemPath, certificate.ExportCertificatePem());

            var options = new SmtpServerOptionsBuilder()
                .ServerName("localhost")
                .Endpoint(endpoint => endpoint.Port(587, false).Certificate(certificate))
                .Build();
            var services = new ServiceProvider();
            services.Add(new PrintingStore());
            return new SmtpServer.SmtpServer(options, services).StartAsync(CancellationToken.None);
        }

        class PrintingStore : MessageStore
        {
            public override Task<SmtpResponse> SaveAsync(ISessionContext context, IMessageTransaction transaction, ReadOnlySequence<byte> buffer, CancellationToken cancellationToken)
            {
                var message = MimeMessage.Load(new MemoryStream(buffer.ToArray()));
                Console.WriteLine("mail to: " + string.Join(", ", transaction.To.Select(to => to.User + "@" + to.Host)));
                Console.WriteLine("subject: " + message.Subject);
                Console.WriteLine(message.HtmlBody ?? message.TextBody);
                return Task.FromResult(SmtpResponse.Ok);
            }
        }
    }
}
