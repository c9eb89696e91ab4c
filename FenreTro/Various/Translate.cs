namespace FenreTro.Various
{
    #region Imports/Namespaces
    using System;
    using System.Collections.Specialized;
    using System.Net;
    using System.Text;
    using Newtonsoft.Json.Linq;
    #endregion

    public static class Translate
    {
        /// <summary>
        /// Translates a text with Google or DeepL, at the addresses of FENRETRO_GOOGLE_URL,
        /// FENRETRO_DEEPL_URL and the key of FENRETRO_DEEPL_KEY
        /// </summary>
        /// <param name="which">"google" or "deepl"</param>
        /// <param name="text">text to translate</param>
        /// <param name="from">source language, "auto" (Google) or "" (DeepL) to detect it</param>
        /// <param name="to">target language</param>
        /// <returns>translated text, or the text as given when the service fails</returns>
        public static string GetTranslatedText(string which, string text, string from, string to)
        {
            try
            {
                using (WebClient webClient = new WebClient())
                {
                    webClient.Encoding = Encoding.UTF8;
                    if (which == "google")
                    {
                        string url = Environment.GetEnvironmentVariable("FENRETRO_GOOGLE_URL") ?? "https://translate.googleapis.com";
                        string result = webClient.DownloadString(String.Format("{0}/translate_a/single?client=gtx&sl={1}&tl={2}&dt=t&q={3}", url.TrimEnd('/'), from, to, Uri.EscapeDataString(text)));

                        // The first element lists the segments, each as [translated, original, ...]
                        StringBuilder translated = new StringBuilder();
                        foreach (JToken segment in JArray.Parse(result)[0])
                        {
                            translated.Append((string)segment[0]);
                        }
                        return translated.ToString();
                    }
                    else
                    {
                        string url = Environment.GetEnvironmentVariable("FENRETRO_DEEPL_URL") ?? "https://api-free.deepl.com";
                        webClient.Headers.Add("Authorization", "DeepL-Auth-Key " + Environment.GetEnvironmentVariable("FENRETRO_DEEPL_KEY"));

                        NameValueCollection values = new NameValueCollection { { "text", text }, { "target_lang", to } };
                        if (!String.IsNullOrEmpty(from))
                        {
                            values.Add("source_lang", from);
                        }
                        string result = Encoding.UTF8.GetString(webClient.UploadValues(url.TrimEnd('/') + "/v2/translate", values));
                        return (string)JObject.Parse(result)["translations"][0]["text"];
                    }
                }
            }
            catch (Exception)
            {
                return text;
            }
        }
    }
}
