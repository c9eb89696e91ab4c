/*
 * Checks that Translate.GetTranslatedText calls the Google and DeepL services with the right
 * requests, reads their answers, and hands back the input text when a call fails. Each test starts
 * a local TestListener with a canned answer and points the service URL environment variables at
 * it. The test then inspects the requests the listener recorded.
 */
using System;
using System.Web;
using FenreTro.Various;
using Xunit;

namespace HabboTranslate.Tests
{
    public class TranslateTests : IDisposable
    {
        /// <summary>
        /// xUnit runs Dispose after each test, so no URL or key override is left for the next test.
        /// </summary>
        public void Dispose()
        {
            Environment.SetEnvironmentVariable("FENRETRO_GOOGLE_URL", null);
            Environment.SetEnvironmentVariable("FENRETRO_DEEPL_URL", null);
            Environment.SetEnvironmentVariable("FENRETRO_DEEPL_KEY", null);
        }

        [Fact]
        public void Google_JoinsTheTranslatedSegments()
        {
            // The canned answer holds two translated segments, and the test expects them joined in
            // order.
            using (TestListener google = new TestListener((request, body) => (200, "[[[\"hello \",\"hola \",null,null],[\"friend\",\"amigo\",null,null]],null,\"es\"]")))
            {
                Environment.SetEnvironmentVariable("FENRETRO_GOOGLE_URL", google.Url);

                Assert.Equal("hello friend", Translate.GetTranslatedText("google", "hola amigo", "auto", "en"));

                var query = google.Requests[0].Request.QueryString;
                Assert.Equal("/translate_a/single", google.Requests[0].Request.Url.AbsolutePath);
                // The text, source and target go to the service unchanged as query parameters.
                Assert.Equal(new[] { "gtx", "auto", "en", "t", "hola amigo" }, new[] { query["client"], query["sl"], query["tl"], query["dt"], query["q"] });
            }
        }

        [Fact]
        public void DeepL_PostsTheFormWithTheKeyAndLeavesAnEmptySourceOut()
        {
            // Both calls get the same answer, so only the recorded form bodies tell the two calls
            // apart.
            using (TestListener deepl = new TestListener((request, body) => (200, "{\"translations\":[{\"detected_source_language\":\"ES\",\"text\":\"hello friend\"}]}")))
            {
                Environment.SetEnvironmentVariable("FENRETRO_DEEPL_URL", deepl.Url);
                Environment.SetEnvironmentVariable("FENRETRO_DEEPL_KEY", "secret");

                // The first call passes an empty source language and the second passes "ES". This
                // lets the test check that an empty source is not sent.
                Assert.Equal("hello friend", Translate.GetTranslatedText("deepl", "hola amigo", "", "EN"));
                Assert.Equal("hello friend", Translate.GetTranslatedText("deepl", "hola amigo", "ES", "EN"));

                var first = HttpUtility.ParseQueryString(deepl.Requests[0].Body);
                var second = HttpUtility.ParseQueryString(deepl.Requests[1].Body);
                Assert.Equal("POST /v2/translate", deepl.Requests[0].Request.HttpMethod + " " + deepl.Requests[0].Request.Url.AbsolutePath);
                // The key from the environment variable travels in the Authorization header, not
                // in the form body.
                Assert.Equal("DeepL-Auth-Key secret", deepl.Requests[0].Request.Headers["Authorization"]);
                // A null source_lang means the form had no such field at all.
                Assert.Equal(new[] { "hola amigo", "EN", null }, new[] { first["text"], first["target_lang"], first["source_lang"] });
                Assert.Equal("ES", second["source_lang"]);
            }
        }

        [Fact]
        public void AFailingOrUnreachableService_GivesTheTextBack()
        {
            // Every request gets status 400, so the Google call fails with an error status.
            using (TestListener refusing = new TestListener((request, body) => (400, "unsupported")))
            {
                Environment.SetEnvironmentVariable("FENRETRO_GOOGLE_URL", refusing.Url);
                // Points DeepL at a local address where the test expects the connection to fail.
                Environment.SetEnvironmentVariable("FENRETRO_DEEPL_URL", "http://127.0.0.1:9");

                // In both failure cases the original text comes back unchanged.
                Assert.Equal("bonjour", Translate.GetTranslatedText("google", "bonjour", "fr", "en"));
                Assert.Equal("bonjour", Translate.GetTranslatedText("deepl", "bonjour", "FR", "EN"));
            }
        }
    }
}
