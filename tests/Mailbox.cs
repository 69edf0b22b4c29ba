/*
 * Reads the mails the test SMTP sink delivered into the new folder of the maildir named by
 * CUSTOMERSERVICE_MAILDIR, and turns each into a Mail holding its To, Subject and decoded body;
 * For then narrows them to one passenger.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace CustomerService.Tests
{
    /// <summary>The messages that the SMTP sink of run.sh stored in its maildir.</summary>
    public static class Mailbox
    {
        public class Mail
        {
            public string To;
            public string Subject;
            public string Body;
        }

        public static List<Mail> Messages()
        {
            var folder = Path.Combine(Environment.GetEnvironmentVariable("CUSTOMERSERVICE_MAILDIR"), "new");
            // Path.Combine throws if the variable is unset, and GetFiles gives no fixed order, so
            // tests should not rely on a message's position.
            return Directory.GetFiles(folder).Select(file => Parse(File.ReadAllText(file))).ToList();
        }

        /// <summary>The messages about the named passenger.</summary>
        public static List<Mail> For(string passenger)
        {
            // The trailing newline makes the match end at the end of the line, so a name that only
            // begins another passenger's name does not match that passenger's mail.
            return Messages().Where(m => m.Body.Contains("Passenger Name : </b>" + passenger + "\n")).ToList();
        }

        private static Mail Parse(string text)
        {
            text = text.Replace("\r\n", "\n");
            int split = text.IndexOf("\n\n", StringComparison.Ordinal);
            // Lines without a colon are dropped, header names are lower-cased, and a repeated
            // header keeps its first value.
            var headers = text.Substring(0, split).Split('\n').Where(h => h.Contains(":"))
                .GroupBy(h => h.Substring(0, h.IndexOf(':')).ToLowerInvariant())
                .ToDictionary(g => g.Key, g => g.First().Substring(g.First().IndexOf(':') + 1).Trim());
            var body = text.Substring(split + 2);
            string encoding;
            if (headers.TryGetValue("content-transfer-encoding", out encoding) && encoding == "base64")
            {
                // Base64 bodies are wrapped over several lines, so the newlines are removed before
                // decoding.
                body = Encoding.UTF8.GetString(Convert.FromBase64String(body.Replace("\n", "")));
            }
            return new Mail { To = headers["to"], Subject = headers["subject"], Body = body };
        }
    }
}
