/*
 * Resolves where a hotel's gamedata and public API live, from the connected client's GameData, the
 * hotel's external variables and fixed paths, then downloads or accepts those files and turns them
 * into SortableBindingList models. The constructor fills the URL fields once and calls
 * getExternalvariables() partway through, so the later addresses can fall back to variables
 * entries. getExternalvariables(string) can re-run that resolution from supplied text. Each
 * gamedata getter follows one path: fetch with a new WebClient, clean the text with fixXML or
 * fixJSON, keep it in the matching text field, then walk it with LINQ to XML through the TryGet
 * helpers or split it line by line. The overloads that take a string skip the hotel-address check
 * and the download but parse the same way, while the user-data getters build their addresses from
 * _hotelurl and send _cookie.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using System.Net;
using System.Text;
using System.Drawing;
using System.Xml.Serialization;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;
using System.Linq;
using System.Web;
using FenreTro.Various;
using FenreTro.Controls;
using FenreTro.HabboAPI.JSON;
using FenreTro.HabboAPI.XML;
using FenreTro.HabboAPI.TEXT;
using Tangine;

namespace FenreTro.HabboAPI
{
    /// <summary>
    /// Parser resolves the hotel's gamedata addresses and turns the downloaded or supplied files
    /// into sortable lists. Every public getter catches all exceptions and returns an empty list or
    /// null instead of throwing.
    /// </summary>
    public class Parser
    {
        /// <summary>
        /// The fields ending in "url" hold resolved addresses. Most are set in the constructor and
        /// again by getExternalvariables(string).
        /// </summary>
        public string _hotelurl { get; set; }
        /// <summary>
        /// Set by the constructor and overwritten by getExternalvariables(string). Besides being a
        /// resolved address, it is substituted for the ${flash.client.url} token in the avatar
        /// download configuration, and it is the folder that the figuremap and effectmap fallbacks
        /// are built in.
        /// </summary>
        public string _client { get; set; }
        /// <summary>
        /// Copied from ExtensionForm.Game.Revision in the constructor. It is read only to build the
        /// fixed client fallback, so with no form it stays null, and String.Format then leaves the
        /// revision segment of that path empty.
        /// </summary>
        public string _revision { get; set; }
        /// <summary>
        /// Holds "name=value" taken from the hotel page at the end of the constructor, or stays
        /// null when there is no match or the fetch failed. The user-data getters and the texts and
        /// variables downloads send it as the cookie header, while the XML downloads send a fixed
        /// cookie instead.
        /// </summary>
        public string _cookie { get; set; }
        /// <summary>
        /// getProductdata() is the only method that downloads from this address. The string
        /// overload of getProductdata ignores it and parses whatever text it is given.
        /// </summary>
        public string _productdataurl { get; set; }
        /// <summary>
        /// Read by getExternalflashtexts(). In the constructor, a GameData value that already looks
        /// absolute is kept, and the variables are not consulted for it.
        /// </summary>
        public string _externaltextsurl { get; set; }
        /// <summary>
        /// Resolved in the constructor and in getExternalvariables(string), alongside the texts
        /// address, with its own fallback path under _hotelurl.
        /// </summary>
        public string _externaloverridetextsurl { get; set; }
        /// <summary>
        /// Source of getExternalvariables(). When this address is already absolute, the constructor
        /// also derives _hotelurl from it, so both share the same scheme and host.
        /// </summary>
        public string _externalvariablesurl { get; set; }
        /// <summary>
        /// Taken unchanged from GameData, with no fallback and no scheme fix-up, so it may hold
        /// null or a relative value.
        /// </summary>
        public string _externalfigurepartlisturl { get; set; }
        /// <summary>
        /// Resolved in the constructor only. getExternalvariables(string) leaves it as it is.
        /// </summary>
        public string _externaloverridevariablesurl { get; set; }
        /// <summary>
        /// Read by getFiguremap(). It is also the text that _effectmapurl is derived from, through
        /// a name swap, each time it is resolved.
        /// </summary>
        public string _figuremapurl { get; set; }
        /// <summary>
        /// Read by getFiguredata(). In getExternalvariables(string) it changes only when the
        /// variables hold an external.figurepartlist.txt entry or when its current value isn't
        /// absolute.
        /// </summary>
        public string _figuredataurl { get; set; }
        /// <summary>
        /// Read by getEffectmap(). It is recomputed wherever _figuremapurl is resolved, so the two
        /// addresses change together.
        /// </summary>
        public string _effectmapurl { get; set; }
        /// <summary>
        /// Both furnidata getters read this address, so the room list and the wall list come from
        /// the same file, which each call downloads anew.
        /// </summary>
        public string _furnidataurl { get; set; }
        /// <summary>
        /// _furnidata, _effectmap, _figuremap, _figuredata, _externaltexts and _externalvariables
        /// receive the text last handled by the matching getter, after fixXML where that applies.
        /// </summary>
        public string _productdata { get; set; }
        /// <summary>
        /// Raw text of the last getExternalflashtexts call, of either overload, kept without any
        /// cleaning.
        /// </summary>
        public string _externaltexts { get; set; }
        public string _externaloverridetexts { get; set; }
        /// <summary>
        /// Raw variables text from either overload of getExternalvariables, including the download
        /// that the constructor triggers.
        /// </summary>
        public string _externalvariables { get; set; }
        public string _externalfigurepartlist { get; set; }
        public string _externaloverridevariables { get; set; }
        /// <summary>
        /// Holds the fixXML output of the last figuremap call. It is assigned before the XML checks
        /// run, so it changes even when the parse then fails and the call returns an empty list.
        /// </summary>
        public string _figuremap { get; set; }
        /// <summary>
        /// Holds the cleaned figure data text. It is assigned before validation, so a failed parse
        /// still leaves the text of that attempt here.
        /// </summary>
        public string _figuredata { get; set; }
        /// <summary>
        /// Holds the cleaned effect map text, assigned before the XmlDocument and serializer
        /// checks. A failing call therefore still replaces it.
        /// </summary>
        public string _effectmap { get; set; }
        /// <summary>
        /// Shared by the room and wall readers, so it holds the text from whichever of the four
        /// furnidata calls ran last.
        /// </summary>
        public string _furnidata { get; set; }
        /// <summary>
        /// The constructor resolves every gamedata address from the connected client's GameData,
        /// the hotel's external variables and fixed fallbacks. It does network I/O, namely the
        /// external variables download and the hotel page fetch.
        /// </summary>
        public Parser(ExtensionForm ExtensionForm = null)
        {
            // With no form or no GameData, every field stays null. Each getter then relies on its
            // catch and returns an empty list or null.
            if (ExtensionForm == null || ExtensionForm.GameData == null)
            {

            }
            else
            {
                // An empty or null value is turned into "" right after this, so the string checks
                // that follow can't hit a null reference.
                _externalvariablesurl = ExtensionForm.GameData["external.variables.txt"];
                if (String.IsNullOrEmpty(_externalvariablesurl))
                {
                    _externalvariablesurl = "";
                }

                // Unlike the checks further down, this one uses Contains for the schemes as well,
                // so a scheme anywhere in the value counts as absolute. Otherwise the hotel URL
                // comes from HotelURL.getURL and the variables address is built from it.
                if (!(_externalvariablesurl.Contains("https://") || _externalvariablesurl.Contains("http://") || _externalvariablesurl.Contains("www")))
                {
                    // _hotelurl comes from HotelURL.getURL with the form's Hotel and Connection.
                    // Every fallback path in the rest of this constructor is built on it.
                    _hotelurl = HotelURL.getURL(ExtensionForm.Hotel, ExtensionForm.Connection);
                    // For a _hotelurl of X, this gives X + "/gamedata/external_variables/1". With
                    // a null _hotelurl, String.Format would leave only the relative path
                    // "/gamedata/external_variables/1".
                    _externalvariablesurl = String.Format("{0}/gamedata/external_variables/1", _hotelurl);
                }
                else
                {
                    // A www address with no scheme, such as "//www.hotel/...", gets http first.
                    if (!(_externalvariablesurl.StartsWith("https://") || _externalvariablesurl.StartsWith("http://")))
                    {
                        if (_externalvariablesurl.StartsWith("//"))
                        {
                            _externalvariablesurl = String.Format("http:{0}", _externalvariablesurl);
                        }
                        else
                        {
                            _externalvariablesurl = String.Format("http://{0}", _externalvariablesurl);
                        }
                    }
                    // new Uri throws UriFormatException if the value still isn't a valid absolute
                    // address. Nothing around this part of the constructor catches that, so the
                    // Parser isn't built in that case.
                    Uri uri = new Uri(_externalvariablesurl);
                    _hotelurl = uri.Scheme + Uri.SchemeDelimiter + uri.Host;
                }

                // The revision is read before the client address because the fixed client fallback
                // embeds it in its path.
                _revision = ExtensionForm.Game.Revision;

                _externalfigurepartlisturl = ExtensionForm.GameData["external.figurepartlist.txt"];

                // The override variables address has two sources only: the GameData entry, or the
                // fixed path under _hotelurl. It is not looked up in the variables list.
                _externaloverridevariablesurl = ExtensionForm.GameData["external.override.variables.txt"];
                if (String.IsNullOrEmpty(_externaloverridevariablesurl))
                {
                    _externaloverridevariablesurl = "";
                }
                // This must come after _hotelurl is set, since the fallback is built from it.
                if (!(_externaloverridevariablesurl.Contains("https://") || _externaloverridevariablesurl.Contains("http://") || _externaloverridevariablesurl.Contains("www")))
                {
                    _externaloverridevariablesurl = String.Format("{0}/gamedata/override/external_override_variables/1", _hotelurl);
                }

                // Reassigned by each variables lookup below. Its initial empty object is replaced
                // before any of its fields are read.
                ExternalVariable selExternalVariable = new ExternalVariable();
                // This runs before the cookie fetch at the end of the constructor, so the request
                // goes out while _cookie is still unset. _hotelurl and _externalvariablesurl must
                // already be set here, because getExternalvariables reads both.
                SortableBindingList<ExternalVariable> externalvariables = getExternalvariables();

                // The client address has no fallback path under _hotelurl. If GameData gives
                // nothing usable, it tries the variables entry and then the revision-based
                // address.
                _client = ExtensionForm.GameData["flash.client.url"];
                if (String.IsNullOrEmpty(_client))
                {
                    _client = "";
                }
                // A GameData value that starts with a scheme or contains "www" skips the variables
                // entirely, so a different variables entry can't replace it here.
                if (!(_client.StartsWith("https://") || _client.StartsWith("http://") || _client.Contains("www")))
                {
                    // If the key appears more than once, .Last() picks the final occurrence. For
                    // example, two flash.client.url lines give the second line's value.
                    if (externalvariables.Any(item => item.ID == "flash.client.url"))
                    {
                        selExternalVariable = externalvariables.Where(item => item.ID == "flash.client.url").Last();
                        _client = selExternalVariable.Value;

                        if (!(_client.StartsWith("https://") || _client.StartsWith("http://")))
                        {
                            if (_client.StartsWith("//"))
                            {
                                _client = String.Format("http:{0}", selExternalVariable.Value);
                            }
                            else
                            {
                                _client = String.Format("http://{0}", selExternalVariable.Value);
                            }
                        }
                    }
                    else
                    {
                        // This ends in '/', which the figuremap and effectmap fallbacks rely on
                        // because they append the file name with no separator.
                        _client = String.Format("http://images.habbo.com/gordon/{0}/", _revision);
                    }
                }

                // The avatar download configuration is used as a template. Every
                // "${flash.client.url}" in it is replaced by _client, so
                // "${flash.client.url}figuremap.xml" becomes _client + "figuremap.xml".
                if (externalvariables.Any(item => item.ID == "flash.dynamic.avatar.download.configuration"))
                {
                    selExternalVariable = externalvariables.Where(item => item.ID == "flash.dynamic.avatar.download.configuration").Last();
                    _figuremapurl = Regex.Replace(selExternalVariable.Value, @"\${flash\.client\.url}", _client);
                }
                // When the key is absent, _figuremapurl is still null at this point. It is
                // normalised to "" and then falls through to the fixed file under _client.
                if (String.IsNullOrEmpty(_figuremapurl))
                {
                    _figuremapurl = "";
                }
                if (!(_figuremapurl.StartsWith("https://") || _figuremapurl.StartsWith("http://") || _figuremapurl.Contains("www")))
                {
                    // The file name is appended straight onto _client, so _client must end in '/'
                    // for this to form a path.
                    _figuremapurl = String.Format("{0}figuremap.xml", _client);
                }

                // This replaces every "figuremap" in the address, so ".../figuremap.xml" becomes
                // ".../effectmap.xml". It only works if the figuremap URL names the file that way.
                _effectmapurl = Regex.Replace(_figuremapurl, "figuremap", "effectmap");
                if (String.IsNullOrEmpty(_effectmapurl))
                {
                    _effectmapurl = "";
                }
                // The fallback applies only when the swapped address has neither a scheme nor
                // "www". In that case the effect map is taken from the client folder instead.
                if (!(_effectmapurl.StartsWith("https://") || _effectmapurl.StartsWith("http://") || _effectmapurl.Contains("www")))
                {
                    _effectmapurl = String.Format("{0}effectmap.xml", _client);
                }

                // In this constructor a usable GameData value beats the variables. In
                // getExternalvariables(string) it is the reverse: a variables entry there replaces
                // whatever this constructor set.
                _externaltextsurl = ExtensionForm.GameData["external.texts.txt"];
                if (String.IsNullOrEmpty(_externaltextsurl))
                {
                    _externaltextsurl = "";
                }
                // Resolution order is the GameData entry, then the last matching external
                // variable, then the fixed path under _hotelurl. The same order applies to the
                // override texts, furnidata, productdata and figuredata blocks below.
                if (!(_externaltextsurl.StartsWith("https://") || _externaltextsurl.StartsWith("http://") || _externaltextsurl.Contains("www")))
                {
                    // Any and Where each scan the whole list. A missing key leaves the "" from the
                    // GameData step in place for the checks that follow.
                    if (externalvariables.Any(item => item.ID == "external.texts.txt"))
                    {
                        selExternalVariable = externalvariables.Where(item => item.ID == "external.texts.txt").Last();
                        _externaltextsurl = selExternalVariable.Value;
                    }
                    // A line such as "external.texts.txt=" yields an empty Value. That value is
                    // normalised here and then falls through to the fixed path below.
                    if (String.IsNullOrEmpty(_externaltextsurl))
                    {
                        _externaltextsurl = "";
                    }
                    if (!(_externaltextsurl.StartsWith("https://") || _externaltextsurl.StartsWith("http://") || _externaltextsurl.Contains("www")))
                    {
                        // This is the last resort: for a _hotelurl of X it gives X +
                        // "/gamedata/external_flash_texts/1".
                        _externaltextsurl = String.Format("{0}/gamedata/external_flash_texts/1", _hotelurl);
                    }
                }

                // This follows the same three steps as the texts address, with its own GameData
                // key, its own variables key and the override path as the last fallback.
                _externaloverridetextsurl = ExtensionForm.GameData["external.override.texts.txt"];
                if (String.IsNullOrEmpty(_externaloverridetextsurl))
                {
                    _externaloverridetextsurl = "";
                }
                if (!(_externaloverridetextsurl.StartsWith("https://") || _externaloverridetextsurl.StartsWith("http://") || _externaloverridetextsurl.Contains("www")))
                {
                    if (externalvariables.Any(item => item.ID == "external.override.texts.txt"))
                    {
                        selExternalVariable = externalvariables.Where(item => item.ID == "external.override.texts.txt").Last();
                        _externaloverridetextsurl = selExternalVariable.Value;
                    }
                    if (String.IsNullOrEmpty(_externaloverridetextsurl))
                    {
                        _externaloverridetextsurl = "";
                    }
                    if (!(_externaloverridetextsurl.StartsWith("https://") || _externaloverridetextsurl.StartsWith("http://") || _externaloverridetextsurl.Contains("www")))
                    {
                        // For a _hotelurl of X, the fallback is X +
                        // "/gamedata/override/external_flash_override_texts/1".
                        _externaloverridetextsurl = String.Format("{0}/gamedata/override/external_flash_override_texts/1", _hotelurl);
                    }
                }

                // furnidata.load.url serves both the room and wall readers, so resolving it once
                // covers both lists.
                _furnidataurl = ExtensionForm.GameData["furnidata.load.url"];
                if (String.IsNullOrEmpty(_furnidataurl))
                {
                    _furnidataurl = "";
                }
                if (!(_furnidataurl.StartsWith("https://") || _furnidataurl.StartsWith("http://") || _furnidataurl.Contains("www")))
                {
                    if (externalvariables.Any(item => item.ID == "furnidata.load.url"))
                    {
                        selExternalVariable = externalvariables.Where(item => item.ID == "furnidata.load.url").Last();
                        _furnidataurl = selExternalVariable.Value;
                    }
                    if (String.IsNullOrEmpty(_furnidataurl))
                    {
                        _furnidataurl = "";
                    }
                    if (!(_furnidataurl.StartsWith("https://") || _furnidataurl.StartsWith("http://") || _furnidataurl.Contains("www")))
                    {
                        // For a _hotelurl of X the fallback is X + "/gamedata/furnidata_xml/1".
                        // The furnidata readers parse whatever this address returns as XML.
                        _furnidataurl = String.Format("{0}/gamedata/furnidata_xml/1", _hotelurl);
                    }
                }

                // Productdata is resolved in the same order, but its getter parses the downloaded
                // text as JSON lines rather than XML.
                _productdataurl = ExtensionForm.GameData["productdata.load.url"];
                if (String.IsNullOrEmpty(_productdataurl))
                {
                    _productdataurl = "";
                }
                if (!(_productdataurl.StartsWith("https://") || _productdataurl.StartsWith("http://") || _productdataurl.Contains("www")))
                {
                    if (externalvariables.Any(item => item.ID == "productdata.load.url"))
                    {
                        selExternalVariable = externalvariables.Where(item => item.ID == "productdata.load.url").Last();
                        _productdataurl = selExternalVariable.Value;
                    }
                    if (String.IsNullOrEmpty(_productdataurl))
                    {
                        _productdataurl = "";
                    }
                    if (!(_productdataurl.StartsWith("https://") || _productdataurl.StartsWith("http://") || _productdataurl.Contains("www")))
                    {
                        // For a _hotelurl of X the fallback is X + "/gamedata/productdata/1".
                        _productdataurl = String.Format("{0}/gamedata/productdata/1", _hotelurl);
                    }
                }

                // The figure data address is read under the figurepartlist key. The fallback,
                // though, is the figuredata path.
                _figuredataurl = ExtensionForm.GameData["external.figurepartlist.txt"];
                if (String.IsNullOrEmpty(_figuredataurl))
                {
                    _figuredataurl = "";
                }
                if (!(_figuredataurl.StartsWith("https://") || _figuredataurl.StartsWith("http://") || _figuredataurl.Contains("www")))
                {
                    // The variables lookup uses the same figurepartlist key as the GameData read,
                    // so both sources agree on which entry supplies figure data.
                    if (externalvariables.Any(item => item.ID == "external.figurepartlist.txt"))
                    {
                        selExternalVariable = externalvariables.Where(item => item.ID == "external.figurepartlist.txt").Last();
                        _figuredataurl = selExternalVariable.Value;
                    }
                    if (String.IsNullOrEmpty(_figuredataurl))
                    {
                        _figuredataurl = "";
                    }
                    if (!(_figuredataurl.StartsWith("https://") || _figuredataurl.StartsWith("http://") || _figuredataurl.Contains("www")))
                    {
                        // For a _hotelurl of X the fallback is X + "/gamedata/figuredata/1".
                        _figuredataurl = String.Format("{0}/gamedata/figuredata/1", _hotelurl);
                    }
                }

                // The hotel root page is fetched once, only to pull a cookie out of it. Any
                // failure is swallowed and _cookie stays null.
                try
                {
                    // A fresh WebClient is created for this one request. The accept-language and
                    // user-agent headers set here are the same pair that every download in this
                    // class sends.
                    WebClient webClient = new WebClient();
                    webClient.Headers.Add("accept-language", "en");
                    webClient.Headers.Add("user-agent", "Mozilla/5.0 (iPad; U; CPU OS 3_2 like Mac OS X; en-us) AppleWebKit/531.21.10 (KHTML, like Gecko) Version/4.0.4 Mobile/7B334b Safari/531.21.102011-10-16 20:23:10");
                    // No cookie header is added to this request. If _hotelurl isn't a valid
                    // absolute address, new Uri throws and the catch below leaves _cookie null.
                    Uri uri = new Uri(_hotelurl);
                    // StreamReader(Stream) decodes the response as UTF-8 unless a byte order mark
                    // names another encoding.
                    StreamReader reader = new StreamReader(webClient.OpenRead(uri));
                    string input = reader.ReadToEnd();
                    reader.Close();
                    // This takes the first setCookie('name', 'value', ...) call found in the page.
                    // For example, "setCookie('k1', 'abc', 7)" gives _cookie = "k1=abc". Later
                    // requests send it verbatim as the cookie header.
                    Regex cookieRegex = new Regex(@"setCookie\('(.*?)', '(.*?)'.*?\)");
                    Match result = cookieRegex.Match(input);

                    if (result.Success)
                    {
                        // Group 1 ends at the first "', '" and group 2 ends at the next single
                        // quote, so neither part can contain a quote. A page with no match leaves
                        // _cookie null.
                        _cookie = result.Groups[1].Value + "=" + result.Groups[2].Value;
                    }
                }
                catch (Exception)
                {

                }
            }
        }

        //user-data
        public SortableBindingList<Achievements> getAchievements(string uniqueId)
        {
            // Everything from the address check to the deserialisation is inside the try. So if
            // new Uri throws, for example on a malformed uniqueId, the caller also gets an empty
            // list.
            try
            {
                // For this hotel address the method returns an empty result without sending any
                // request. Every downloading getter repeats this check.
                if (_hotelurl == "https://www.habbo.unknown")
                {
                    return new SortableBindingList<Achievements>();
                }
                WebClient webClient = new WebClient();
                webClient.Headers.Add("accept-language", "en");
                webClient.Headers.Add("user-agent", "Mozilla/5.0 (iPad; U; CPU OS 3_2 like Mac OS X; en-us) AppleWebKit/531.21.10 (KHTML, like Gecko) Version/4.0.4 Mobile/7B334b Safari/531.21.102011-10-16 20:23:10");
                // On a Parser built without a form, _hotelurl is null. The format then gives a
                // relative path such as "/api/public/achievements/ID", new Uri throws, and the
                // catch returns an empty list.
                webClient.Headers.Add("cookie", _cookie);
                // uniqueId is inserted into the path as given.
                Uri uri = new Uri(String.Format("{0}/api/public/achievements/{1}", _hotelurl, uniqueId));
                // OpenRead throws a WebException on an HTTP error status such as 404, and the
                // catch turns that into an empty list as well.
                StreamReader reader = new StreamReader(webClient.OpenRead(uri));
                string result = reader.ReadToEnd();
                reader.Close();
                result = fixJSON(result);
                // Backslash escapes are filtered by fixJSON first. Any download or parse failure
                // gives an empty list.
                return JsonConvert.DeserializeObject<SortableBindingList<Achievements>>(result);
            }
            catch (Exception)
            {
                return new SortableBindingList<Achievements>();
            }
        }

        /// <summary>
        /// Fetches the public photo feed, which takes no user parameter, and makes
        /// protocol-relative photo links absolute before returning them.
        /// </summary>
        public SortableBindingList<Photo> getPhotos()
        {
            try
            {
                if (_hotelurl == "https://www.habbo.unknown")
                {
                    return new SortableBindingList<Photo>();
                }
                WebClient webClient = new WebClient();
                webClient.Headers.Add("accept-language", "en");
                webClient.Headers.Add("user-agent", "Mozilla/5.0 (iPad; U; CPU OS 3_2 like Mac OS X; en-us) AppleWebKit/531.21.10 (KHTML, like Gecko) Version/4.0.4 Mobile/7B334b Safari/531.21.102011-10-16 20:23:10");
                webClient.Headers.Add("cookie", _cookie);
                // The address is fixed under _hotelurl. No gamedata field is involved.
                Uri uri = new Uri(String.Format("{0}/extradata/public/photos", _hotelurl));
                StreamReader reader = new StreamReader(webClient.OpenRead(uri));
                string result = reader.ReadToEnd();
                reader.Close();
                result = fixJSON(result);
                // If the body is the JSON literal null, resultParsed is null. The foreach then
                // throws, and the call ends in an empty list.
                SortableBindingList<Photo> resultParsed = JsonConvert.DeserializeObject<SortableBindingList<Photo>>(result);

                foreach (Photo photo in resultParsed)
                {
                    if (photo.URL.StartsWith("/"))
                    {
                        photo.URL = "https:" + photo.URL;
                    }
                    // PreviewURL is checked on its own, so one link of a photo can change while
                    // the other stays as it is.
                    if (photo.PreviewURL.StartsWith("/"))
                    {
                        photo.PreviewURL = "https:" + photo.PreviewURL;
                    }
                }
                // The objects that were deserialised are returned, changed in place.
                return resultParsed;
            }
            catch(Exception)
            {
                return new SortableBindingList<Photo>();
            }
        }

        /// <summary>
        /// This returns null on any exception, unlike the list getters, so callers must check for
        /// null.
        /// </summary>
        public Profile getProfile(string uniqueId)
        {
            try
            {
                if (_hotelurl == "https://www.habbo.unknown")
                {
                    return null;
                }
                WebClient webClient = new WebClient();
                webClient.Headers.Add("accept-language", "en");
                webClient.Headers.Add("user-agent", "Mozilla/5.0 (iPad; U; CPU OS 3_2 like Mac OS X; en-us) AppleWebKit/531.21.10 (KHTML, like Gecko) Version/4.0.4 Mobile/7B334b Safari/531.21.102011-10-16 20:23:10");
                webClient.Headers.Add("cookie", _cookie);
                // uniqueId is inserted into the path unescaped, unlike the name in getUser, which
                // is escaped for the query string.
                Uri uri = new Uri(String.Format("{0}/api/public/users/{1}/profile", _hotelurl, uniqueId));
                StreamReader reader = new StreamReader(webClient.OpenRead(uri));
                string result = reader.ReadToEnd();
                reader.Close();
                result = fixJSON(result);
                // Json.NET ignores JSON members that Profile doesn't declare by default. A
                // declared member that is missing from the body stays null.
                return JsonConvert.DeserializeObject<Profile>(result);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// This returns null on any exception, so callers must check for null.
        /// </summary>
        public User getUser(string name)
        {
            try
            {
                if (_hotelurl == "https://www.habbo.unknown")
                {
                    return null;
                }
                WebClient webClient = new WebClient();
                webClient.Headers.Add("accept-language", "en");
                webClient.Headers.Add("user-agent", "Mozilla/5.0 (iPad; U; CPU OS 3_2 like Mac OS X; en-us) AppleWebKit/531.21.10 (KHTML, like Gecko) Version/4.0.4 Mobile/7B334b Safari/531.21.102011-10-16 20:23:10");
                webClient.Headers.Add("cookie", _cookie);
                // The name is escaped for the query string.
                Uri uri = new Uri(String.Format("{0}/api/public/users?name={1}", _hotelurl, Uri.EscapeDataString(name)));
                // An HTTP error status makes OpenRead throw, and the catch turns that into null,
                // the same result as a Parser without a hotel address.
                StreamReader reader = new StreamReader(webClient.OpenRead(uri));
                string result = reader.ReadToEnd();
                reader.Close();
                result = fixJSON(result);
                // A body that isn't a JSON object matching User, such as an array, makes
                // DeserializeObject throw, and the caller then gets null.
                return JsonConvert.DeserializeObject<User>(result);
            }
            catch (Exception)
            {
                return null;
            }
        }

        //gamedata
        public SortableBindingList<Productdata> getProductdata()
        {
            try
            {
                if (_hotelurl == "https://www.habbo.unknown")
                {
                    return new SortableBindingList<Productdata>();
                }
                WebClient webClient = new WebClient();
                webClient.Headers.Add("accept-language", "en");
                webClient.Headers.Add("user-agent", "Mozilla/5.0 (iPad; U; CPU OS 3_2 like Mac OS X; en-us) AppleWebKit/531.21.10 (KHTML, like Gecko) Version/4.0.4 Mobile/7B334b Safari/531.21.102011-10-16 20:23:10");
                webClient.Headers.Add("cookie", _cookie);
                // OpenRead gets the address string directly, so it must already be absolute. With
                // no form, _productdataurl is null and the call throws, giving an empty list.
                StreamReader reader = new StreamReader(webClient.OpenRead(_productdataurl));
                string result = reader.ReadToEnd();
                reader.Close();
                // fixJSON runs on the whole file before it is split, so its escape filtering
                // applies to every line at once.
                result = fixJSON(result);

                SortableBindingList<Productdata> productdata = new SortableBindingList<Productdata>();
                // Each line must parse as a JSON array of arrays with at least three entries per
                // inner array. One malformed line or a short entry throws, and the catch then
                // returns an empty list for the whole file.
                foreach (String data in new LineReader(() => new StringReader(result)))
                {
                    // Tabs are removed and a space after any double quote is dropped. For example,
                    // "[[\"a\", \"b\"]]" becomes "[[\"a\",\"b\"]]", and a value such as "\"
                    // Chair\"" loses its leading space too.
                    JArray json = JsonConvert.DeserializeObject<JArray>(data.Replace("\t", "").Replace("\" ", "\""));
                    // Each JToken c is one inner array. c[0], c[1] and c[2] supply code, name and
                    // description, and any entries after the third are ignored.
                    foreach (JToken c in json)
                    {
                        // ToString on a JSON string value gives its text without quotes, while a
                        // number gives its digits and a nested array gives its JSON form.
                        productdata.Add(new Productdata
                        {
                            Code = c[0].ToString(),
                            Name = c[1].ToString(),
                            Description = c[2].ToString()
                        });
                    }
                }
                // Entries keep file order: line by line, then inner array by inner array within a
                // line.
                return productdata;
            }
            catch (Exception)
            {
                return new SortableBindingList<Productdata>();
            }
        }
        /// <summary>
        /// This parses productdata text passed in instead of downloading it, with the same
        /// all-or-nothing failure rule.
        /// </summary>
        public SortableBindingList<Productdata> getProductdata(string input)
        {
            try
            {
                // There is no hotel-address check here, so supplied text is parsed even on a
                // Parser built without a form.
                input = fixJSON(input);

                SortableBindingList<Productdata> productdata = new SortableBindingList<Productdata>();
                foreach (String data in new LineReader(() => new StringReader(input)))
                {
                    // This is the same line normalisation as in the downloading overload.
                    JArray json = JsonConvert.DeserializeObject<JArray>(data.Replace("\t", "").Replace("\" ", "\""));
                    Console.Out.WriteLine(String.Join(",", json));
                    foreach (JToken c in json)
                    {
                        productdata.Add(new Productdata
                        {
                            Code = c[0].ToString(),
                            Name = c[1].ToString(),
                            Description = c[2].ToString()
                        });
                    }
                }
                return productdata;
            }
            catch (Exception)
            {
                return new SortableBindingList<Productdata>();
            }
        }
        /// <summary>
        /// This downloads furnidata and returns the room items. The XML goes through fixXML first
        /// and is kept in _furnidata.
        /// </summary>
        public SortableBindingList<FurniDataRoomItem> getRoomfurnidata()
        {
            try
            {
                if (_hotelurl == "https://www.habbo.unknown")
                {
                    return new SortableBindingList<FurniDataRoomItem>();
                }
                SortableBindingList<FurniDataRoomItem> returnValue = new SortableBindingList<FurniDataRoomItem>();
                WebClient webClient = new WebClient();
                webClient.Headers.Add("accept-language", "en");
                webClient.Headers.Add("user-agent", "Mozilla/5.0 (iPad; U; CPU OS 3_2 like Mac OS X; en-us) AppleWebKit/531.21.10 (KHTML, like Gecko) Version/4.0.4 Mobile/7B334b Safari/531.21.102011-10-16 20:23:10");
                // The furnidata download sends the literal cookie "foo=bar" instead of _cookie, so
                // the cookie header doesn't depend on the constructor's page fetch.
                webClient.Headers.Add("cookie", "foo=bar");
                StreamReader reader = new StreamReader(webClient.OpenRead(_furnidataurl));
                string result = reader.ReadToEnd();
                reader.Close();
                // After fixXML, the text has no predefined entities, has its other entities
                // decoded and keeps only valid XML characters. That result is what _furnidata
                // keeps and what XDocument.Parse sees.
                result = fixXML(result);
                _furnidata = result;
                // This downloading room reader goes straight to XDocument, without the XmlDocument
                // and XmlSerializer steps that the other XML readers run first. A file that is
                // well-formed XML but doesn't deserialize as furnidata can therefore still give
                // room items here.
                XDocument doc = XDocument.Parse(result);
                // The root's children are the sections, such as roomitemtypes and wallitemtypes.
                // Each one is scanned, and the section filter below decides what is kept.
                IEnumerable<XElement> roomTypes = doc.Root.Elements();
                if (roomTypes != null)
                {
                    foreach (var root in roomTypes)
                    {
                        // Only furnitype elements that are direct children of a section are taken.
                        // furnitype elements nested deeper are not read.
                        var tmpList = TryGetSubElements(root, "furnitype");

                        if (tmpList != null)
                        {
                            foreach (var roomItemType in tmpList)
                            {
                                // The section name is read from root, not from the item, so it is
                                // the same for every item in this inner loop.
                                var name = TryGetElementName(root, "");
                                // A missing id attribute becomes "". The id stays a string and
                                // isn't parsed as a number.
                                var id = TryGetElementAttributeValue(roomItemType, "id", "");
                                string classname = TryGetElementAttributeValue(roomItemType, "classname", "");
                                // The part before the first '*' is kept only when '*' is not the
                                // first character. For example, "chair*3" becomes "chair", while
                                // "*3" stays as it is.
                                if (classname.IndexOf("*") > 0)
                                {
                                    string[] parts = classname.Split('*');
                                    classname = parts[0];
                                }
                                // Every child value is read as text. A missing child gives "" and
                                // an empty child also gives "", so the two cases look the same
                                // afterwards.
                                var revision = TryGetSubElementValue(roomItemType, "revision", "");
                                var itemName = TryGetSubElementValue(roomItemType, "name", "");
                                var description = TryGetSubElementValue(roomItemType, "description", "");
                                var adurl = TryGetSubElementValue(roomItemType, "adurl", "");
                                var offerid = TryGetSubElementValue(roomItemType, "offerid", "");
                                var buyout = TryGetSubElementValue(roomItemType, "buyout", "");
                                var rentofferid = TryGetSubElementValue(roomItemType, "rentofferid", "");
                                var rentbuyout = TryGetSubElementValue(roomItemType, "rentbuyout", "");
                                var bc = TryGetSubElementValue(roomItemType, "bc", "");
                                var excludeddynamic = TryGetSubElementValue(roomItemType, "excludeddynamic", "");
                                var specialtype = TryGetSubElementValue(roomItemType, "specialtype", "");
                                var furniline = TryGetSubElementValue(roomItemType, "furniline", "");

                                // The section name is compared per item, so only furnitypes under
                                // roomitemtypes are kept. The string converts to an XName with no
                                // namespace, so a namespaced section wouldn't match.
                                if (name == "roomitemtypes")
                                {
                                    // The initialiser fills the fields read above plus the seat,
                                    // layout and custom parameter children read inline. The
                                    // remaining fields are set after the colours.
                                    FurniDataRoomItem itemType = new FurniDataRoomItem
                                    {
                                        AdURL = adurl,
                                        BC = bc,
                                        BuyOut = buyout,
                                        CanLayOn = TryGetSubElementValue(roomItemType, "canlayon", ""),
                                        CanSitOn = TryGetSubElementValue(roomItemType, "cansiton", ""),
                                        CanStandOn = TryGetSubElementValue(roomItemType, "canstandon", ""),
                                        Classname = classname,
                                        CustomParams = TryGetSubElementValue(roomItemType, "customparams", ""),
                                        DefaultDir = TryGetSubElementValue(roomItemType, "defaultdir", ""),
                                        Description = description,
                                        ExcludedDynamic = excludeddynamic,
                                        FurniLine = furniline,
                                        ID = id,
                                        Name = itemName,
                                        OfferID = offerid
                                    };

                                    // partcolors is optional, and items without it get no colours
                                    // added.
                                    XElement partColors = TryGetSubElement(roomItemType, "partcolors");
                                    if (partColors != null)
                                    {
                                        IEnumerable<XElement> colorCollection = TryGetSubElements(partColors, "color");
                                        if (colorCollection != null)
                                        {
                                            foreach (var partColor in colorCollection)
                                            {
                                                // The text content of each color element is used,
                                                // including any quotes around it. The quotes are
                                                // removed only in the branch that passes the
                                                // CheckType test.
                                                var color = TryGetElementValue(partColor, "");
                                                FurniDataRoomItemPartColor c = new FurniDataRoomItemPartColor();
                                                if (CheckType.IsInt(color))
                                                {
                                                    // Quotes are stripped before
                                                    // ColorTranslator.FromHtml reads the value. A value
                                                    // that the CheckType test rejects gets the fixed
                                                    // colour parsed from "0".
                                                    c.Color = ColorTranslator.FromHtml(color.Replace("\"", ""));
                                                }
                                                else
                                                {
                                                    c.Color = ColorTranslator.FromHtml("0");
                                                }
                                                // Colours are added in document order, so position i
                                                // in PartColors matches the i-th color element.
                                                itemType.PartColors.Add(c);
                                            }
                                        }

                                    }
                                    itemType.RentBuyOut = rentbuyout;
                                    itemType.RentOfferID = rentofferid;
                                    itemType.Revision = revision;
                                    itemType.SpecialType = specialtype;
                                    // The dimensions stay strings, and a missing xdim or ydim
                                    // gives "".
                                    itemType.XDim = TryGetSubElementValue(roomItemType, "xdim", "");
                                    itemType.YDim = TryGetSubElementValue(roomItemType, "ydim", "");

                                    returnValue.Add(itemType);
                                }
                            }
                        }
                    }
                }
                return returnValue;
            }
            catch (Exception)
            {
                return new SortableBindingList<FurniDataRoomItem>();
            }
        }
        /// <summary>
        /// This parses furnidata text passed in, with the same room-item selection as the
        /// downloading overload.
        /// </summary>
        public SortableBindingList<FurniDataRoomItem> getRoomfurnidata(string input)
        {
            try
            {
                // _furnidata is replaced with the cleaned input before any parsing, so it changes
                // even if the parse that follows fails.
                input = fixXML(input);
                _furnidata = input;
                SortableBindingList<FurniDataRoomItem> returnValue = new SortableBindingList<FurniDataRoomItem>();
                XmlDocument xmlDoc = new XmlDocument();
                // Setting InnerXml parses the whole text, so a document that isn't well-formed
                // throws here, before the serializer runs.
                xmlDoc.InnerXml = input;
                // As with the wall reader, a failed XmlDocument load or deserialization ends in
                // the catch with an empty list.
                XmlSerializer xs = new XmlSerializer(typeof(furnidata));
                // The serializer reads from a UTF-8 copy of the cleaned string. If its root or
                // structure doesn't fit furnidata, Deserialize throws, and the whole call returns
                // an empty list.
                xs.Deserialize(new MemoryStream(Encoding.UTF8.GetBytes(input)));
                // The returned list comes from this third parse. The two earlier steps only decide
                // whether this parse is reached.
                XDocument doc = XDocument.Parse(input);
                IEnumerable<XElement> roomTypes = doc.Root.Elements();
                if (roomTypes != null)
                {
                    foreach (var root in roomTypes)
                    {
                        var tmpList = TryGetSubElements(root, "furnitype");

                        if (tmpList != null)
                        {
                            foreach (var roomItemType in tmpList)
                            {
                                var name = TryGetElementName(root, "");
                                var id = TryGetElementAttributeValue(roomItemType, "id", "");
                                string classname = TryGetElementAttributeValue(roomItemType, "classname", "");
                                if (classname.IndexOf("*") > 0)
                                {
                                    string[] parts = classname.Split('*');
                                    classname = parts[0];
                                }
                                var revision = TryGetSubElementValue(roomItemType, "revision", "");
                                var itemName = TryGetSubElementValue(roomItemType, "name", "");
                                var description = TryGetSubElementValue(roomItemType, "description", "");
                                var adurl = TryGetSubElementValue(roomItemType, "adurl", "");
                                var offerid = TryGetSubElementValue(roomItemType, "offerid", "");
                                var buyout = TryGetSubElementValue(roomItemType, "buyout", "");
                                var rentofferid = TryGetSubElementValue(roomItemType, "rentofferid", "");
                                var rentbuyout = TryGetSubElementValue(roomItemType, "rentbuyout", "");
                                var bc = TryGetSubElementValue(roomItemType, "bc", "");
                                var excludeddynamic = TryGetSubElementValue(roomItemType, "excludeddynamic", "");
                                var specialtype = TryGetSubElementValue(roomItemType, "specialtype", "");
                                var furniline = TryGetSubElementValue(roomItemType, "furniline", "");
                                
                                // Sections with any other name, such as wallitemtypes, are walked
                                // but produce no room items.
                                if (name == "roomitemtypes")
                                {
                                    FurniDataRoomItem itemType = new FurniDataRoomItem
                                    {
                                        AdURL = adurl,
                                        BC = bc,
                                        BuyOut = buyout,
                                        CanLayOn = TryGetSubElementValue(roomItemType, "canlayon", ""),
                                        CanSitOn = TryGetSubElementValue(roomItemType, "cansiton", ""),
                                        CanStandOn = TryGetSubElementValue(roomItemType, "canstandon", ""),
                                        Classname = classname,
                                        CustomParams = TryGetSubElementValue(roomItemType, "customparams", ""),
                                        DefaultDir = TryGetSubElementValue(roomItemType, "defaultdir", ""),
                                        Description = description,
                                        ExcludedDynamic = excludeddynamic,
                                        FurniLine = furniline,
                                        ID = id,
                                        Name = itemName,
                                        OfferID = offerid
                                    };

                                    XElement partColors = TryGetSubElement(roomItemType, "partcolors");
                                    if (partColors != null)
                                    {
                                        IEnumerable<XElement> colorCollection = TryGetSubElements(partColors, "color");
                                        if (colorCollection != null)
                                        {
                                            foreach (var partColor in colorCollection)
                                            {
                                                var color = TryGetElementValue(partColor, "");
                                                FurniDataRoomItemPartColor c = new FurniDataRoomItemPartColor();
                                                if (CheckType.IsInt(color))
                                                {
                                                    c.Color = ColorTranslator.FromHtml(color.Replace("\"", ""));
                                                }
                                                else
                                                {
                                                    c.Color = ColorTranslator.FromHtml("0");
                                                }
                                                itemType.PartColors.Add(c);
                                            }
                                        }

                                    }
                                    itemType.RentBuyOut = rentbuyout;
                                    itemType.RentOfferID = rentofferid;
                                    itemType.Revision = revision;
                                    itemType.SpecialType = specialtype;
                                    itemType.XDim = TryGetSubElementValue(roomItemType, "xdim", "");
                                    itemType.YDim = TryGetSubElementValue(roomItemType, "ydim", "");

                                    returnValue.Add(itemType);
                                }
                            }
                        }
                    }
                }
                return returnValue;
            }
            catch (Exception)
            {
                return new SortableBindingList<FurniDataRoomItem>();
            }
        }
        /// <summary>
        /// This downloads the same furnidata file as the room reader and returns only the wall
        /// items.
        /// </summary>
        public SortableBindingList<FurniDataWallItem> getWallfurnidata()
        {
            try
            {
                if (_hotelurl == "https://www.habbo.unknown")
                {
                    return new SortableBindingList<FurniDataWallItem>();
                }
                SortableBindingList<FurniDataWallItem> returnValue = new SortableBindingList<FurniDataWallItem>();
                WebClient webClient = new WebClient();
                webClient.Headers.Add("accept-language", "en");
                webClient.Headers.Add("user-agent", "Mozilla/5.0 (iPad; U; CPU OS 3_2 like Mac OS X; en-us) AppleWebKit/531.21.10 (KHTML, like Gecko) Version/4.0.4 Mobile/7B334b Safari/531.21.102011-10-16 20:23:10");
                // Like the room reader, this sends the fixed cookie rather than _cookie.
                webClient.Headers.Add("cookie", "foo=bar");
                StreamReader reader = new StreamReader(webClient.OpenRead(_furnidataurl));
                string result = reader.ReadToEnd();
                reader.Close();
                result = fixXML(result);
                _furnidata = result;
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.InnerXml = result;
                // The deserialized result isn't read further, but a document that fails to load or
                // deserialize still throws, and the catch returns an empty list.
                XmlSerializer xs = new XmlSerializer(typeof(furnidata));
                xs.Deserialize(new MemoryStream(Encoding.UTF8.GetBytes(result)));
                XDocument doc = XDocument.Parse(result);
                // Despite the variable name, these are all sections of the file, the room section
                // included. The filter is applied per item further down.
                IEnumerable<XElement> wallTypes = doc.Root.Elements();
                if (wallTypes != null)
                {
                    foreach (var root in wallTypes)
                    {
                        var tmpList = TryGetSubElements(root, "furnitype");

                        if (tmpList != null)
                        {
                            foreach (var wallItemType in tmpList)
                            {
                                var name = TryGetElementName(root, "");
                                var id = TryGetElementAttributeValue(wallItemType, "id", "");
                                string classname = TryGetElementAttributeValue(wallItemType, "classname", "");
                                if (classname.IndexOf("*") > 0)
                                {
                                    string[] parts = classname.Split('*');
                                    classname = parts[0];
                                }
                                var revision = TryGetSubElementValue(wallItemType, "revision", "");
                                var itemName = TryGetSubElementValue(wallItemType, "name", "");
                                var description = TryGetSubElementValue(wallItemType, "description", "");
                                var adurl = TryGetSubElementValue(wallItemType, "adurl", "");
                                var offerid = TryGetSubElementValue(wallItemType, "offerid", "");
                                var buyout = TryGetSubElementValue(wallItemType, "buyout", "");
                                var rentofferid = TryGetSubElementValue(wallItemType, "rentofferid", "");
                                var rentbuyout = TryGetSubElementValue(wallItemType, "rentbuyout", "");
                                var bc = TryGetSubElementValue(wallItemType, "bc", "");
                                var excludeddynamic = TryGetSubElementValue(wallItemType, "excludeddynamic", "");
                                var specialtype = TryGetSubElementValue(wallItemType, "specialtype", "");
                                var furniline = TryGetSubElementValue(wallItemType, "furniline", "");

                                // Only furnitypes under wallitemtypes are kept. Room items in the
                                // same file are skipped here.
                                if (name == "wallitemtypes")
                                {
                                    // Wall items carry no seat, layout, custom parameter, colour
                                    // or dimension fields, so fewer children are copied than for
                                    // room items.
                                    FurniDataWallItem itemType = new FurniDataWallItem
                                    {
                                        AdURL = adurl,
                                        BC = bc,
                                        BuyOut = buyout,
                                        Description = description,
                                        ExcludedDynamic = excludeddynamic,
                                        FurniLine = furniline,
                                        ID = id,
                                        Name = itemName,
                                        OfferID = offerid,
                                        RentBuyOut = rentbuyout,
                                        RentOfferID = rentofferid,
                                        Revision = revision,
                                        SpecialType = specialtype
                                    };
                                    returnValue.Add(itemType);
                                }
                            }
                        }
                    }
                }
                return returnValue;
            }
            catch (Exception)
            {
                return new SortableBindingList<FurniDataWallItem>();
            }
        }
        /// <summary>
        /// This parses furnidata text passed in and keeps only the wall items.
        /// </summary>
        public SortableBindingList<FurniDataWallItem> getWallfurnidata(string input)
        {
            try
            {
                // This writes _furnidata too, so calling it after a room read replaces the room
                // reader's text with this input.
                input = fixXML(input);
                _furnidata = input;
                SortableBindingList<FurniDataWallItem> returnValue = new SortableBindingList<FurniDataWallItem>();
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.InnerXml = input;
                XmlSerializer xs = new XmlSerializer(typeof(furnidata));
                xs.Deserialize(new MemoryStream(Encoding.UTF8.GetBytes(input)));
                XDocument doc = XDocument.Parse(input);
                IEnumerable<XElement> wallTypes = doc.Root.Elements();
                if (wallTypes != null)
                {
                    foreach (var root in wallTypes)
                    {
                        var tmpList = TryGetSubElements(root, "furnitype");

                        if (tmpList != null)
                        {
                            foreach (var wallItemType in tmpList)
                            {
                                var name = TryGetElementName(root, "");
                                var id = TryGetElementAttributeValue(wallItemType, "id", "");
                                string classname = TryGetElementAttributeValue(wallItemType, "classname", "");
                                if (classname.IndexOf("*") > 0)
                                {
                                    string[] parts = classname.Split('*');
                                    classname = parts[0];
                                }
                                var revision = TryGetSubElementValue(wallItemType, "revision", "");
                                var itemName = TryGetSubElementValue(wallItemType, "name", "");
                                var description = TryGetSubElementValue(wallItemType, "description", "");
                                var adurl = TryGetSubElementValue(wallItemType, "adurl", "");
                                var offerid = TryGetSubElementValue(wallItemType, "offerid", "");
                                var buyout = TryGetSubElementValue(wallItemType, "buyout", "");
                                var rentofferid = TryGetSubElementValue(wallItemType, "rentofferid", "");
                                var rentbuyout = TryGetSubElementValue(wallItemType, "rentbuyout", "");
                                var bc = TryGetSubElementValue(wallItemType, "bc", "");
                                var excludeddynamic = TryGetSubElementValue(wallItemType, "excludeddynamic", "");
                                var specialtype = TryGetSubElementValue(wallItemType, "specialtype", "");
                                var furniline = TryGetSubElementValue(wallItemType, "furniline", "");

                                if (name == "wallitemtypes")
                                {
                                    FurniDataWallItem itemType = new FurniDataWallItem
                                    {
                                        AdURL = adurl,
                                        BC = bc,
                                        BuyOut = buyout,
                                        Description = description,
                                        ExcludedDynamic = excludeddynamic,
                                        FurniLine = furniline,
                                        ID = id,
                                        Name = itemName,
                                        OfferID = offerid,
                                        RentBuyOut = rentbuyout,
                                        RentOfferID = rentofferid,
                                        Revision = revision,
                                        SpecialType = specialtype
                                    };
                                    returnValue.Add(itemType);
                                }
                            }
                        }
                    }
                }
                return returnValue;
            }
            catch (Exception)
            {
                return new SortableBindingList<FurniDataWallItem>();
            }
        }
        /// <summary>
        /// This downloads the effect map and stores the cleaned text in _effectmap.
        /// </summary>
        public SortableBindingList<EffectMapItem> getEffectmap()
        {
            try
            {
                if (_hotelurl == "https://www.habbo.unknown")
                {
                    return new SortableBindingList<EffectMapItem>();
                }
                SortableBindingList<EffectMapItem> returnValue = new SortableBindingList<EffectMapItem>();
                WebClient webClient = new WebClient();
                webClient.Headers.Add("accept-language", "en");
                webClient.Headers.Add("user-agent", "Mozilla/5.0 (iPad; U; CPU OS 3_2 like Mac OS X; en-us) AppleWebKit/531.21.10 (KHTML, like Gecko) Version/4.0.4 Mobile/7B334b Safari/531.21.102011-10-16 20:23:10");
                // The effect map request also sends the fixed cookie, while the texts and
                // variables downloads send _cookie.
                webClient.Headers.Add("cookie", "foo=bar");
                // With no form, _effectmapurl is null. OpenRead then throws, and the catch returns
                // an empty list.
                StreamReader reader = new StreamReader(webClient.OpenRead(_effectmapurl));
                string result = reader.ReadToEnd();
                reader.Close();
                result = fixXML(result);
                _effectmap = result;
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.InnerXml = result;
                // A failed load or deserialization throws into the catch, so an unreadable
                // effectmap yields an empty list.
                XmlSerializer xs = new XmlSerializer(typeof(effectmap));
                xs.Deserialize(new MemoryStream(Encoding.UTF8.GetBytes(result)));
                XDocument doc = XDocument.Parse(result);
                // Every direct child of the root becomes an item, whatever its element name.
                IEnumerable<XElement> rootElements = doc.Root.Elements();
                if (rootElements != null)
                {
                    foreach (var root in rootElements)
                    {
                        // Each child of the root becomes one item, and a missing attribute gives
                        // "".
                        EffectMapItem itemType = new EffectMapItem
                        {
                            ID = TryGetElementAttributeValue(root, "id", ""),
                            Lib = TryGetElementAttributeValue(root, "lib", ""),
                            Revision = TryGetElementAttributeValue(root, "revision", ""),
                            Type = TryGetElementAttributeValue(root, "type", "")
                        };
                        returnValue.Add(itemType);
                    }
                }
                return returnValue;
            }
            catch (Exception)
            {
                return new SortableBindingList<EffectMapItem>();
            }
        }
        /// <summary>
        /// This parses effect map text passed in, with the same rules as the downloading overload.
        /// </summary>
        public SortableBindingList<EffectMapItem> getEffectmap(string input)
        {
            try
            {
                // Like the other text overloads, this skips the hotel-address check and the
                // download and works only on the supplied string.
                input = fixXML(input);
                _effectmap = input;
                SortableBindingList<EffectMapItem> returnValue = new SortableBindingList<EffectMapItem>();
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.InnerXml = input;
                XmlSerializer xs = new XmlSerializer(typeof(effectmap));
                xs.Deserialize(new MemoryStream(Encoding.UTF8.GetBytes(input)));
                XDocument doc = XDocument.Parse(input);
                IEnumerable<XElement> rootElements = doc.Root.Elements();
                if (rootElements != null)
                {
                    foreach (var root in rootElements)
                    {
                        // Attributes other than id, lib, revision and type are ignored.
                        EffectMapItem itemType = new EffectMapItem
                        {
                            ID = TryGetElementAttributeValue(root, "id", ""),
                            Lib = TryGetElementAttributeValue(root, "lib", ""),
                            Revision = TryGetElementAttributeValue(root, "revision", ""),
                            Type = TryGetElementAttributeValue(root, "type", "")
                        };
                        returnValue.Add(itemType);
                    }
                }
                return returnValue;
            }
            catch (Exception)
            {
                return new SortableBindingList<EffectMapItem>();
            }
        }
        /// <summary>
        /// This downloads the figure map and stores the cleaned text in _figuremap.
        /// </summary>
        public SortableBindingList<FigureMapItem> getFiguremap()
        {
            try
            {
                if (_hotelurl == "https://www.habbo.unknown")
                {
                    return new SortableBindingList<FigureMapItem>();
                }
                SortableBindingList<FigureMapItem> returnValue = new SortableBindingList<FigureMapItem>();
                WebClient webClient = new WebClient();
                webClient.Headers.Add("accept-language", "en");
                webClient.Headers.Add("user-agent", "Mozilla/5.0 (iPad; U; CPU OS 3_2 like Mac OS X; en-us) AppleWebKit/531.21.10 (KHTML, like Gecko) Version/4.0.4 Mobile/7B334b Safari/531.21.102011-10-16 20:23:10");
                webClient.Headers.Add("cookie", "foo=bar");
                StreamReader reader = new StreamReader(webClient.OpenRead(_figuremapurl));
                string result = reader.ReadToEnd();
                reader.Close();
                result = fixXML(result);
                _figuremap = result;
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.InnerXml = result;
                // A document that doesn't load or deserialize as figuremap yields an empty list
                // through the catch.
                XmlSerializer xs = new XmlSerializer(typeof(figuremap));
                xs.Deserialize(new MemoryStream(Encoding.UTF8.GetBytes(result)));
                XDocument doc = XDocument.Parse(result);
                // Each direct child of the root gives one FigureMapItem, whatever its element
                // name.
                IEnumerable<XElement> rootElements = doc.Root.Elements();
                if (rootElements != null)
                {
                    foreach (var root in rootElements)
                    {
                        // Only the id and revision attributes of each child are stored in the
                        // returned item.
                        FigureMapItem itemType = new FigureMapItem
                        {
                            ID = TryGetElementAttributeValue(root, "id", "")
                        };
                        IEnumerable<XElement> tmpList = TryGetSubElements(root, "part");
                        foreach (var mapItemPart in tmpList)
                        {
                            FigureMapItemPart itemPartType = new FigureMapItemPart
                            {
                                ID = TryGetElementAttributeValue(mapItemPart, "id", ""),
                                Type = TryGetElementAttributeValue(mapItemPart, "type", "")
                            };
                        }
                        // The revision attribute is read after the part loop, and a missing one
                        // gives "".
                        itemType.Revision = TryGetElementAttributeValue(root, "revision", "");
                        returnValue.Add(itemType);
                    }
                }
                return returnValue;
            }
            catch (Exception)
            {
                return new SortableBindingList<FigureMapItem>();
            }
        }
        /// <summary>
        /// This parses figure map text passed in, with the same rules as the downloading overload.
        /// </summary>
        public SortableBindingList<FigureMapItem> getFiguremap(string input)
        {
            try
            {
                // The supplied text is cleaned and cached exactly as a downloaded figure map would
                // be, so _figuremap reflects the input even if parsing then fails.
                input = fixXML(input);
                _figuremap = input;
                SortableBindingList<FigureMapItem> returnValue = new SortableBindingList<FigureMapItem>();
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.InnerXml = input;
                XmlSerializer xs = new XmlSerializer(typeof(figuremap));
                xs.Deserialize(new MemoryStream(Encoding.UTF8.GetBytes(input)));
                XDocument doc = XDocument.Parse(input);
                IEnumerable<XElement> rootElements = doc.Root.Elements();
                if (rootElements != null)
                {
                    foreach (var root in rootElements)
                    {
                        FigureMapItem itemType = new FigureMapItem
                        {
                            ID = TryGetElementAttributeValue(root, "id", "")
                        };
                        IEnumerable<XElement> tmpList = TryGetSubElements(root, "part");
                        foreach (var mapItemPart in tmpList)
                        {
                            FigureMapItemPart itemPartType = new FigureMapItemPart
                            {
                                ID = TryGetElementAttributeValue(mapItemPart, "id", ""),
                                Type = TryGetElementAttributeValue(mapItemPart, "type", "")
                            };
                        }
                        itemType.Revision = TryGetElementAttributeValue(root, "revision", "");
                        returnValue.Add(itemType);
                    }
                }
                return returnValue;
            }
            catch (Exception)
            {
                return new SortableBindingList<FigureMapItem>();
            }
        }
        /// <summary>
        /// This downloads figure data and returns one entry per set, with parts and their palette
        /// colours attached.
        /// </summary>
        public SortableBindingList<FigureDataSet> getFiguredata()
        {
            try
            {
                if (_hotelurl == "https://www.habbo.unknown")
                {
                    return new SortableBindingList<FigureDataSet>();
                }
                // colors collects every palette colour of the file. It exists only for this call
                // and reaches the caller only through the parts that match a palette.
                SortableBindingList<FigureDataColor> colors = new SortableBindingList<FigureDataColor>();
                SortableBindingList<FigureDataSet> returnValue = new SortableBindingList<FigureDataSet>();
                WebClient webClient = new WebClient();
                webClient.Headers.Add("accept-language", "en");
                webClient.Headers.Add("user-agent", "Mozilla/5.0 (iPad; U; CPU OS 3_2 like Mac OS X; en-us) AppleWebKit/531.21.10 (KHTML, like Gecko) Version/4.0.4 Mobile/7B334b Safari/531.21.102011-10-16 20:23:10");
                webClient.Headers.Add("cookie", "foo=bar");
                StreamReader reader = new StreamReader(webClient.OpenRead(_figuredataurl));
                string result = reader.ReadToEnd();
                reader.Close();
                result = fixXML(result);
                _figuredata = result;
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.InnerXml = result;
                // A failed load or deserialization as figuredata yields an empty list through the
                // catch.
                XmlSerializer xs = new XmlSerializer(typeof(figuredata));
                xs.Deserialize(new MemoryStream(Encoding.UTF8.GetBytes(result)));
                XDocument doc = XDocument.Parse(result);
                IEnumerable<XElement> rootElements = doc.Root.Elements();
                // tmpDataList is reused: it first holds the colors element and then the sets
                // element.
                XElement tmpDataList;
                if (rootElements != null)
                {
                    // Colours are collected before the sets because each part looks them up in
                    // this list. Reversing the two blocks would leave every part without colours.
                    tmpDataList = TryGetSubElement(doc.Root, "colors");
                    if (tmpDataList != null)
                    {
                        // Each child of colors is a palette, and each child of a palette is one
                        // colour entry.
                        IEnumerable<XElement> tmpColorSets = tmpDataList.Elements();
                        if (tmpColorSets != null)
                        {
                            foreach (var paletteSet in tmpColorSets)
                            {
                                IEnumerable<XElement> tmpColorSetList = paletteSet.Elements();
                                if (tmpColorSetList != null)
                                {
                                    foreach (var colorset in tmpColorSetList)
                                    {
                                        // These attributes stay strings. index, club and
                                        // selectable are not converted to numbers or booleans.
                                        var id = TryGetElementAttributeValue(colorset, "id", "");
                                        var index = TryGetElementAttributeValue(colorset, "index", "");
                                        var club = TryGetElementAttributeValue(colorset, "club", "");
                                        var selectable = TryGetElementAttributeValue(colorset, "selectable", "");
                                        // The id comes from the enclosing palette element, not
                                        // from the colour element itself.
                                        var paletteid = TryGetElementAttributeValue(paletteSet, "id", "");
                                        // The colour text is the element's content, taken
                                        // unchanged.
                                        var color = TryGetElementValue(colorset, "");

                                        // Each colour element gives one FigureDataColor. For
                                        // example, palettes P1 with two colours and P2 with one
                                        // give colors three entries, tagged P1, P1 and P2.
                                        FigureDataColor itemColor = new FigureDataColor
                                        {
                                            ID = id,
                                            Index = index,
                                            Club = club,
                                            Selectable = selectable,
                                            PaletteID = paletteid,
                                            Color = color
                                        };
                                        colors.Add(itemColor);
                                    }
                                }
                            }
                        }
                    }
                }
                // Sets are read whether or not the colours block was found. In that case parts
                // simply get no colours.
                tmpDataList = TryGetSubElement(doc.Root, "sets");
                if (tmpDataList != null)
                {
                    // Each child of sets is a set type. Its type, paletteid and mand_* attributes
                    // are copied onto every set it contains.
                    IEnumerable<XElement> tmpFigureSets = tmpDataList.Elements();
                    if (tmpFigureSets != null)
                    {
                        foreach (var figureSetType in tmpFigureSets)
                        {
                            // Only set elements that are direct children of the set type are read.
                            IEnumerable<XElement> tmpFigureSetList = TryGetSubElements(figureSetType, "set");
                            if (tmpFigureSetList != null)
                            {
                                foreach (var figureSet in tmpFigureSetList)
                                {
                                    var id = TryGetElementAttributeValue(figureSet, "id", "");
                                    var gender = TryGetElementAttributeValue(figureSet, "gender", "");
                                    var club = TryGetElementAttributeValue(figureSet, "club", "");
                                    var colorable = TryGetElementAttributeValue(figureSet, "colorable", "");
                                    var selectable = TryGetElementAttributeValue(figureSet, "selectable", "");
                                    var preselectable = TryGetElementAttributeValue(figureSet, "preselectable", "");
                                    // These values come from the set-type element and are copied
                                    // onto every set inside it.
                                    var type = TryGetElementAttributeValue(figureSetType, "type", "");
                                    var paletteid = TryGetElementAttributeValue(figureSetType, "paletteid", "");
                                    var mandm0 = TryGetElementAttributeValue(figureSetType, "mand_m_0", "");
                                    var mandf0 = TryGetElementAttributeValue(figureSetType, "mand_f_0", "");
                                    var mandm1 = TryGetElementAttributeValue(figureSetType, "mand_m_1", "");
                                    var mandf1 = TryGetElementAttributeValue(figureSetType, "mand_f_1", "");

                                    // The set's own attributes and the ones copied from its set
                                    // type go into one flat object, so the returned list has no
                                    // separate set-type level.
                                    FigureDataSet itemType = new FigureDataSet
                                    {
                                        ID = id,
                                        Gender = gender,
                                        Club = club,
                                        Colorable = colorable,
                                        Selectable = selectable,
                                        PreSelectable = preselectable,
                                        Type = type,
                                        PaletteID = paletteid,
                                        MandM0 = mandm0,
                                        MandF0 = mandf0,
                                        MandM1 = mandm1,
                                        MandF1 = mandf1
                                    };

                                    // Parts are the set's direct part children, in document order.
                                    IEnumerable<XElement> tmpPartList = TryGetSubElements(figureSet, "part");
                                    if (tmpPartList != null)
                                    {
                                        foreach (var partListItem in tmpPartList)
                                        {
                                            var pid = TryGetElementAttributeValue(partListItem, "id", "");
                                            var ptype = TryGetElementAttributeValue(partListItem, "type", "");
                                            var pcolorable = TryGetElementAttributeValue(partListItem, "colorable", "");
                                            var pindex = TryGetElementAttributeValue(partListItem, "index", "");
                                            // colorindex is the attribute that the colour matching
                                            // below keys on.
                                            var pcolorindex = TryGetElementAttributeValue(partListItem, "colorindex", "");

                                            FigureDataSetsPart tmpPartItem = new FigureDataSetsPart
                                            {
                                                ID = pid,
                                                Type = ptype,
                                                Colorable = pcolorable,
                                                Index = pindex,
                                                ColorIndex = pcolorindex
                                            };
                                            // Colours are matched by comparing the part's
                                            // colorindex with the palette id. Every colour of the
                                            // matching palette is added to the part, and a part
                                            // with no colorindex ("") matches palettes without an
                                            // id. Each part scans the full colour list.
                                            foreach (FigureDataColor colorset in colors)
                                            {
                                                // For example, a part with colorindex "2", checked
                                                // against colours tagged with palette ids "1", "2"
                                                // and "2", gets the two colours from palette "2".
                                                if (colorset.PaletteID == tmpPartItem.ColorIndex)
                                                {
                                                    tmpPartItem.Colors.Add(colorset);
                                                }
                                            }

                                            // A part is added even when no colour matched it.
                                            itemType.Parts.Add(tmpPartItem);

                                        }
                                    }

                                    // A set is added only after all of its parts, so each returned
                                    // set is complete.
                                    returnValue.Add(itemType);
                                }
                            }
                        }
                    }
                }
                return returnValue;
            }
            catch (Exception)
            {
                return new SortableBindingList<FigureDataSet>();
            }
        }
        /// <summary>
        /// This parses figure data text passed in, with the same colour-then-sets order.
        /// </summary>
        public SortableBindingList<FigureDataSet> getFiguredata(string input)
        {
            try
            {
                input = fixXML(input);
                _figuredata = input;
                SortableBindingList<FigureDataColor> colors = new SortableBindingList<FigureDataColor>();
                SortableBindingList<FigureDataSet> returnValue = new SortableBindingList<FigureDataSet>();
                XmlDocument xmlDoc = new XmlDocument();
                // A malformed string fails here, at the first of the three parses, and the call
                // returns an empty list.
                xmlDoc.InnerXml = input;
                XmlSerializer xs = new XmlSerializer(typeof(figuredata));
                xs.Deserialize(new MemoryStream(Encoding.UTF8.GetBytes(input)));
                XDocument doc = XDocument.Parse(input);
                IEnumerable<XElement> rootElements = doc.Root.Elements();
                XElement tmpDataList;
                if (rootElements != null)
                {
                    // Without a colors element, colors stays empty and every part below gets no
                    // colours.
                    tmpDataList = TryGetSubElement(doc.Root, "colors");
                    if (tmpDataList != null)
                    {
                        IEnumerable<XElement> tmpColorSets = tmpDataList.Elements();
                        if (tmpColorSets != null)
                        {
                            foreach (var paletteSet in tmpColorSets)
                            {
                                IEnumerable<XElement> tmpColorSetList = paletteSet.Elements();
                                if (tmpColorSetList != null)
                                {
                                    foreach (var colorset in tmpColorSetList)
                                    {
                                        var id = TryGetElementAttributeValue(colorset, "id", "");
                                        var index = TryGetElementAttributeValue(colorset, "index", "");
                                        var club = TryGetElementAttributeValue(colorset, "club", "");
                                        var selectable = TryGetElementAttributeValue(colorset, "selectable", "");
                                        var paletteid = TryGetElementAttributeValue(paletteSet, "id", "");
                                        var color = TryGetElementValue(colorset, "");

                                        FigureDataColor itemColor = new FigureDataColor
                                        {
                                            ID = id,
                                            Index = index,
                                            Club = club,
                                            Selectable = selectable,
                                            PaletteID = paletteid,
                                            Color = color
                                        };
                                        colors.Add(itemColor);
                                    }
                                }
                            }
                        }
                    }
                }
                // This is the same as the downloading overload: sets are read even without
                // colours.
                tmpDataList = TryGetSubElement(doc.Root, "sets");
                if (tmpDataList != null)
                {
                    IEnumerable<XElement> tmpFigureSets = tmpDataList.Elements();
                    if (tmpFigureSets != null)
                    {
                        foreach (var figureSetType in tmpFigureSets)
                        {
                            IEnumerable<XElement> tmpFigureSetList = TryGetSubElements(figureSetType, "set");
                            if (tmpFigureSetList != null)
                            {
                                foreach (var figureSet in tmpFigureSetList)
                                {
                                    var id = TryGetElementAttributeValue(figureSet, "id", "");
                                    var gender = TryGetElementAttributeValue(figureSet, "gender", "");
                                    var club = TryGetElementAttributeValue(figureSet, "club", "");
                                    var colorable = TryGetElementAttributeValue(figureSet, "colorable", "");
                                    var selectable = TryGetElementAttributeValue(figureSet, "selectable", "");
                                    var preselectable = TryGetElementAttributeValue(figureSet, "preselectable", "");
                                    var type = TryGetElementAttributeValue(figureSetType, "type", "");
                                    var paletteid = TryGetElementAttributeValue(figureSetType, "paletteid", "");
                                    var mandm0 = TryGetElementAttributeValue(figureSetType, "mand_m_0", "");
                                    var mandf0 = TryGetElementAttributeValue(figureSetType, "mand_f_0", "");
                                    var mandm1 = TryGetElementAttributeValue(figureSetType, "mand_m_1", "");
                                    var mandf1 = TryGetElementAttributeValue(figureSetType, "mand_f_1", "");

                                    FigureDataSet itemType = new FigureDataSet
                                    {
                                        ID = id,
                                        Gender = gender,
                                        Club = club,
                                        Colorable = colorable,
                                        Selectable = selectable,
                                        PreSelectable = preselectable,
                                        Type = type,
                                        PaletteID = paletteid,
                                        MandM0 = mandm0,
                                        MandF0 = mandf0,
                                        MandM1 = mandm1,
                                        MandF1 = mandf1
                                    };

                                    IEnumerable<XElement> tmpPartList = TryGetSubElements(figureSet, "part");
                                    if (tmpPartList != null)
                                    {
                                        foreach (var partListItem in tmpPartList)
                                        {
                                            var pid = TryGetElementAttributeValue(partListItem, "id", "");
                                            var ptype = TryGetElementAttributeValue(partListItem, "type", "");
                                            var pcolorable = TryGetElementAttributeValue(partListItem, "colorable", "");
                                            var pindex = TryGetElementAttributeValue(partListItem, "index", "");
                                            var pcolorindex = TryGetElementAttributeValue(partListItem, "colorindex", "");

                                            FigureDataSetsPart tmpPartItem = new FigureDataSetsPart
                                            {
                                                ID = pid,
                                                Type = ptype,
                                                Colorable = pcolorable,
                                                Index = pindex,
                                                ColorIndex = pcolorindex
                                            };
                                            // This is the same palette matching as in the
                                            // downloading overload, so colours must be filled
                                            // first.
                                            foreach (FigureDataColor colorset in colors)
                                            {
                                                if (colorset.PaletteID == tmpPartItem.ColorIndex)
                                                {
                                                    tmpPartItem.Colors.Add(colorset);
                                                }
                                            }

                                            itemType.Parts.Add(tmpPartItem);

                                        }
                                    }

                                    returnValue.Add(itemType);
                                }
                            }
                        }
                    }
                }
                return returnValue;
            }
            catch (Exception)
            {
                return new SortableBindingList<FigureDataSet>();
            }
        }
        /// <summary>
        /// This downloads external texts, which are not run through fixXML or fixJSON, and keeps
        /// the raw text in _externaltexts.
        /// </summary>
        public SortableBindingList<ExternalFlashText> getExternalflashtexts()
        {
            try
            {
                if (_hotelurl == "https://www.habbo.unknown")
                {
                    return new SortableBindingList<ExternalFlashText>();
                }
                WebClient webClient = new WebClient();
                webClient.Headers.Add("accept-language", "en");
                webClient.Headers.Add("user-agent", "Mozilla/5.0 (iPad; U; CPU OS 3_2 like Mac OS X; en-us) AppleWebKit/531.21.10 (KHTML, like Gecko) Version/4.0.4 Mobile/7B334b Safari/531.21.102011-10-16 20:23:10");
                // Unlike the XML getters, this request sends _cookie.
                webClient.Headers.Add("cookie", _cookie);
                StreamReader reader = new StreamReader(webClient.OpenRead(_externaltextsurl));
                string result = reader.ReadToEnd();
                reader.Close();
                _externaltexts = result;

                SortableBindingList<ExternalFlashText> returnValue = new SortableBindingList<ExternalFlashText>();
                foreach (String data in new LineReader(() => new StringReader(result)))
                {
                    // Only lines with exactly one '=' are kept. "a=b=c" splits into three parts
                    // and is skipped, as are lines with no '='. Duplicate keys are all kept, and
                    // lookups elsewhere take the last one.
                    string[] keyValue = data.Split('=');
                    // For example, "k=v" gives ID "k" and Value "v", "k=" gives Value "", and "=v"
                    // gives ID "". Spaces around the '=' stay part of the key or value.
                    if (keyValue.Length == 2)
                    {
                        returnValue.Add(new ExternalFlashText
                        {
                            ID = keyValue[0],
                            Value = keyValue[1]
                        });
                    }
                }
                return returnValue;
            }
            catch (Exception)
            {
                return new SortableBindingList<ExternalFlashText>();
            }
        }
        /// <summary>
        /// This parses texts passed in and stores them in _externaltexts. Unlike the variables
        /// overload, it doesn't touch any URL.
        /// </summary>
        public SortableBindingList<ExternalFlashText> getExternalflashtexts(string input)
        {
            try
            {
                // A null input is cached as null. StringReader rejects null with an exception once
                // the lines are read, so the result is an empty list.
                _externaltexts = input;

                SortableBindingList<ExternalFlashText> returnValue = new SortableBindingList<ExternalFlashText>();
                foreach (String data in new LineReader(() => new StringReader(input)))
                {
                    // This is the same single-'=' rule as the downloading overload, so values
                    // containing '=' are dropped.
                    string[] keyValue = data.Split('=');
                    if (keyValue.Length == 2)
                    {
                        returnValue.Add(new ExternalFlashText
                        {
                            ID = keyValue[0],
                            Value = keyValue[1]
                        });
                    }
                }
                return returnValue;
            }
            catch (Exception)
            {
                return new SortableBindingList<ExternalFlashText>();
            }
        }
        /// <summary>
        /// This downloads and parses the external variables. The constructor calls it to resolve
        /// the other addresses.
        /// </summary>
        public SortableBindingList<ExternalVariable> getExternalvariables()
        {
            try
            {
                // During construction this check sees the _hotelurl just resolved. If it equals
                // this fixed address, the constructor gets no variables and resolves every address
                // from GameData and the fixed paths.
                if (_hotelurl == "https://www.habbo.unknown")
                {
                    return new SortableBindingList<ExternalVariable>();
                }
                WebClient webClient = new WebClient();
                webClient.Headers.Add("accept-language", "en");
                webClient.Headers.Add("user-agent", "Mozilla/5.0 (iPad; U; CPU OS 3_2 like Mac OS X; en-us) AppleWebKit/531.21.10 (KHTML, like Gecko) Version/4.0.4 Mobile/7B334b Safari/531.21.102011-10-16 20:23:10");
                webClient.Headers.Add("cookie", _cookie);
                // With no form, _externalvariablesurl is null and OpenRead throws, so the catch
                // returns an empty list.
                StreamReader reader = new StreamReader(webClient.OpenRead(_externalvariablesurl));
                string result = reader.ReadToEnd();
                reader.Close();
                _externalvariables = result;

                SortableBindingList<ExternalVariable> returnValue = new SortableBindingList<ExternalVariable>();
                foreach (String data in new LineReader(() => new StringReader(result)))
                {
                    // This is the same single-'=' rule, so a variable whose value contains '=' is
                    // not available for URL resolution.
                    string[] keyValue = data.Split('=');
                    if (keyValue.Length == 2)
                    {
                        // Entries keep file order, which is what lets the .Last() lookups
                        // elsewhere prefer later lines.
                        returnValue.Add(new ExternalVariable
                        {
                            ID = keyValue[0],
                            Value = keyValue[1]
                        });
                    }
                }
                return returnValue;
            }
            catch (Exception)
            {
                return new SortableBindingList<ExternalVariable>();
            }
        }
        /// <summary>
        /// This parses the variables text passed in and then re-resolves the client and gamedata
        /// addresses from it. It overwrites _client in every case.
        /// </summary>
        public SortableBindingList<ExternalVariable> getExternalvariables(string input)
        {
            try
            {
                // The supplied text is cached exactly as given, as the downloading overload does
                // with its response.
                _externalvariables = input;

                SortableBindingList<ExternalVariable> returnValue = new SortableBindingList<ExternalVariable>();
                foreach (String data in new LineReader(() => new StringReader(input)))
                {
                    // This uses the same split rule, so a line with no '=' or with two or more is
                    // dropped.
                    string[] keyValue = data.Split('=');
                    if (keyValue.Length == 2)
                    {
                        returnValue.Add(new ExternalVariable
                        {
                            ID = keyValue[0],
                            Value = keyValue[1]
                        });
                    }
                }
                ExternalVariable selExternalVariable = new ExternalVariable();
                // externalvariables is the same list object as returnValue, so the list used for
                // the lookups is the one returned.
                SortableBindingList<ExternalVariable> externalvariables = returnValue;

                // When a key is absent, the URL field keeps its previous value if that already
                // looks absolute. Otherwise the fallback is built from _hotelurl, which must be
                // set for the fallback to be a full address.
                if (externalvariables.Any(item => item.ID == "flash.client.url"))
                {
                    // Here a variables entry takes precedence over the current _client. The
                    // constructor, by contrast, consults the variables only when GameData's value
                    // isn't usable.
                    selExternalVariable = externalvariables.Where(item => item.ID == "flash.client.url").Last();
                    _client = selExternalVariable.Value;

                    if (!(_client.StartsWith("https://") || _client.StartsWith("http://")))
                    {
                        if (_client.StartsWith("//"))
                        {
                            _client = String.Format("http:{0}", selExternalVariable.Value);
                        }
                        else
                        {
                            _client = String.Format("http://{0}", selExternalVariable.Value);
                        }
                    }
                }
                else
                {
                    // The fallback uses _revision as the constructor left it. On a Parser built
                    // without a form that is null, so the revision segment of the path is empty.
                    _client = String.Format("http://images.habbo.com/gordon/{0}/", _revision);
                }

                // The template substitution uses the _client just chosen, so the figure map
                // address always refers to the current client folder.
                if (externalvariables.Any(item => item.ID == "flash.dynamic.avatar.download.configuration"))
                {
                    selExternalVariable = externalvariables.Where(item => item.ID == "flash.dynamic.avatar.download.configuration").Last();
                    _figuremapurl = Regex.Replace(selExternalVariable.Value, @"\${flash\.client\.url}", _client);
                }
                if (String.IsNullOrEmpty(_figuremapurl))
                {
                    _figuremapurl = "";
                }
                // If the substituted template is neither absolute nor contains "www", the fixed
                // file under _client replaces it.
                if (!(_figuremapurl.StartsWith("https://") || _figuremapurl.StartsWith("http://") || _figuremapurl.Contains("www")))
                {
                    _figuremapurl = String.Format("{0}figuremap.xml", _client);
                }

                // The effectmap address is always derived from the figuremap address just
                // resolved, so the two stay paired.
                _effectmapurl = Regex.Replace(_figuremapurl, "figuremap", "effectmap");
                if (String.IsNullOrEmpty(_effectmapurl))
                {
                    _effectmapurl = "";
                }
                if (!(_effectmapurl.StartsWith("https://") || _effectmapurl.StartsWith("http://") || _effectmapurl.Contains("www")))
                {
                    _effectmapurl = String.Format("{0}effectmap.xml", _client);
                }

                if (externalvariables.Any(item => item.ID == "external.texts.txt"))
                {
                    selExternalVariable = externalvariables.Where(item => item.ID == "external.texts.txt").Last();
                    _externaltextsurl = selExternalVariable.Value;
                }
                if (String.IsNullOrEmpty(_externaltextsurl))
                {
                    _externaltextsurl = "";
                }
                if (!(_externaltextsurl.StartsWith("https://") || _externaltextsurl.StartsWith("http://") || _externaltextsurl.Contains("www")))
                {
                    // With no form, _hotelurl is null and this gives the relative path
                    // "/gamedata/external_flash_texts/1". The downloading getter's OpenRead then
                    // throws and returns an empty list.
                    _externaltextsurl = String.Format("{0}/gamedata/external_flash_texts/1", _hotelurl);
                }

                if (externalvariables.Any(item => item.ID == "external.override.texts.txt"))
                {
                    selExternalVariable = externalvariables.Where(item => item.ID == "external.override.texts.txt").Last();
                    _externaloverridetextsurl = selExternalVariable.Value;
                }
                if (String.IsNullOrEmpty(_externaloverridetextsurl))
                {
                    _externaloverridetextsurl = "";
                }
                if (!(_externaloverridetextsurl.StartsWith("https://") || _externaloverridetextsurl.StartsWith("http://") || _externaloverridetextsurl.Contains("www")))
                {
                    _externaloverridetextsurl = String.Format("{0}/gamedata/override/external_flash_override_texts/1", _hotelurl);
                }

                if (externalvariables.Any(item => item.ID == "furnidata.load.url"))
                {
                    selExternalVariable = externalvariables.Where(item => item.ID == "furnidata.load.url").Last();
                    _furnidataurl = selExternalVariable.Value;
                }
                if (String.IsNullOrEmpty(_furnidataurl))
                {
                    _furnidataurl = "";
                }
                if (!(_furnidataurl.StartsWith("https://") || _furnidataurl.StartsWith("http://") || _furnidataurl.Contains("www")))
                {
                    // For a _hotelurl of X this gives X + "/gamedata/furnidata_xml/1".
                    _furnidataurl = String.Format("{0}/gamedata/furnidata_xml/1", _hotelurl);
                }

                if (externalvariables.Any(item => item.ID == "productdata.load.url"))
                {
                    selExternalVariable = externalvariables.Where(item => item.ID == "productdata.load.url").Last();
                    _productdataurl = selExternalVariable.Value;
                }
                if (String.IsNullOrEmpty(_productdataurl))
                {
                    _productdataurl = "";
                }
                if (!(_productdataurl.StartsWith("https://") || _productdataurl.StartsWith("http://") || _productdataurl.Contains("www")))
                {
                    _productdataurl = String.Format("{0}/gamedata/productdata/1", _hotelurl);
                }

                // The figure data address is again keyed on external.figurepartlist.txt, matching
                // the constructor.
                if (externalvariables.Any(item => item.ID == "external.figurepartlist.txt"))
                {
                    selExternalVariable = externalvariables.Where(item => item.ID == "external.figurepartlist.txt").Last();
                    _figuredataurl = selExternalVariable.Value;
                }
                if (String.IsNullOrEmpty(_figuredataurl))
                {
                    _figuredataurl = "";
                }
                if (!(_figuredataurl.StartsWith("https://") || _figuredataurl.StartsWith("http://") || _figuredataurl.Contains("www")))
                {
                    _figuredataurl = String.Format("{0}/gamedata/figuredata/1", _hotelurl);
                }

                // The variables address isn't taken from the text. It is only normalised: an
                // absolute value is kept, and otherwise the default path under _hotelurl is
                // rebuilt.
                if (String.IsNullOrEmpty(_externalvariablesurl))
                {
                    _externalvariablesurl = "";
                }
                if (!(_externalvariablesurl.StartsWith("https://") || _externalvariablesurl.StartsWith("http://") || _externalvariablesurl.Contains("www")))
                {
                    _externalvariablesurl = String.Format("{0}/gamedata/external_variables/1", _hotelurl);
                }

                // The return comes after every URL field has been updated, so the new addresses
                // are in place as soon as the caller gets the list.
                return returnValue;
            }
            catch (Exception)
            {
                // If anything throws partway through, the URL fields set before the failure keep
                // their new values, while the caller gets an empty list.
                return new SortableBindingList<ExternalVariable>();
            }
        }
        /// <summary>
        /// parentEl must not be null. Element returns the first child with that name, or null, and
        /// null is replaced by defaultValue.
        /// </summary>
        private XElement TryGetSubElement(XElement parentEl, string elementName, XElement defaultValue = null)
        {
            XElement elem = parentEl.Element(elementName);
            if (elem != null)
            {
                return elem;
            }
            return defaultValue;
        }
        /// <summary>
        /// The returned XName converts from and compares with plain strings. A string converts to a
        /// name with no namespace.
        /// </summary>
        private XName TryGetElementName(XElement curEl, string defaultValue = "")
        {
            if (curEl.Name != null)
            {
                return curEl.Name;
            }
            return defaultValue;
        }
        private string TryGetElementValue(XElement curEl, string defaultValue = "")
        {
            // XElement.Value joins the text of all descendants, so an element with nested markup
            // yields its text parts joined together.
            if (curEl.Value != null)
            {
                return curEl.Value;
            }
            return defaultValue;
        }
        /// <summary>
        /// A missing child gives defaultValue. A present but empty child gives "".
        /// </summary>
        private string TryGetSubElementValue(XElement parentEl, string elementName, string defaultValue = "")
        {
            // Only the first child with that name counts. A second revision child, for example, is
            // ignored.
            XElement elem = parentEl.Element(elementName);
            if (elem != null)
            {
                return elem.Value;
            }
            return defaultValue;
        }
        /// <summary>
        /// XElement.Elements never returns null, so when nothing matches, callers get an empty
        /// sequence.
        /// </summary>
        private IEnumerable<XElement> TryGetSubElements(XElement parentEl, string elementName, IEnumerable<XElement> defaultValue = null)
        {
            IEnumerable<XElement> elems = parentEl.Elements(elementName);
            if (elems != null)
            {
                return elems;
            }
            return defaultValue;
        }
        /// <summary>
        /// A missing attribute gives defaultValue, which is "" at every call in this class.
        /// </summary>
        private string TryGetElementAttributeValue(XElement curEl, string attribName, string defaultValue = "")
        {
            // Attribute names match exactly, case included, so "ID" doesn't match "id".
            XAttribute xatt = curEl.Attribute(attribName);
            if (xatt != null)
            {
                return xatt.Value;
            }
            return defaultValue;
        }
        /// <summary>
        /// This runs on whole response bodies before Json.NET parses them. The character class also
        /// holds ',', '^' and a space, so "\,", "\^" and "\ " keep their backslash, like the
        /// standard escapes.
        /// </summary>
        private string fixJSON(string input)
        {
            // An escaped backslash is kept as it is. Any other escaped character outside the set,
            // such as "\/", loses its backslash and keeps the character.
            return Regex.Replace(input, @"(\\\\)|\\([^b,^f,^n,^r,^t,^u,^"",^\\ ])", "$1$2");
        }
        /// <summary>
        /// Every XML getter runs this before any parse, and the string overloads run it on
        /// caller-supplied text as well.
        /// </summary>
        private string fixXML(string input)
        {
            // Entities are removed before HtmlDecode runs, so HtmlDecode can't turn &lt;, &gt;,
            // &amp; or the quote entities into raw markup that would break parsing or attribute
            // quoting. Only what is left, such as numeric entities like &#233;, gets decoded.
            // Swapping the two calls would let decoded '<' or '&' reach XDocument.Parse.
            input = RemoveEscapedXMLValue(input);
            input = HttpUtility.HtmlDecode(input);
            // Stripping runs last, so a character produced by decoding, such as a control
            // character from a numeric entity, is removed too.
            input = stripNonValidXMLCharacters(input);
            return input;
        }
        /// <summary>
        /// Walks the string one char at a time and copies only the allowed ones, so the output
        /// length is the input length minus the number of dropped chars.
        /// </summary>
        private string stripNonValidXMLCharacters(string textIn)
        {
            StringBuilder textOut = new StringBuilder();

            // Both null and "" return "", so the fixXML chain never hands null to the parsers.
            if (textIn == null || textIn == string.Empty) return string.Empty;

            for (int i = 0; i < textIn.Length; i++)
            {
                char current = textIn[i];
                // These are the character ranges XML 1.0 allows. A C# char is a single UTF-16
                // unit, so surrogate halves (0xD800–0xDFFF) match no range and are dropped.
                // Characters above U+FFFF therefore don't survive this step.
                if ((current == 0x9 || current == 0xA || current == 0xD) ||
                    ((current >= 0x20) && (current <= 0xD7FF)) ||
                    ((current >= 0xE000) && (current <= 0xFFFD)) ||
                    ((current >= 0x10000) && (current <= 0x10FFFF)))
                {
                    textOut.Append(current);
                }
                else
                {
                    // Each dropped character is written to the console with its index, and nothing
                    // else signals the loss.
                    Console.Out.WriteLine("Invalid at " + i + " - " + current);
                }
            }
            return textOut.ToString();
        }
        /// <summary>
        /// Reverses EscapeXMLValue for the five predefined entities. Numeric entities are left as
        /// they are.
        /// </summary>
        private string UnescapeXMLValue(string xmlString)
        {
            if (xmlString == null)
            {
                // A null argument throws ArgumentNullException rather than returning null or "".
                throw new ArgumentNullException("xmlString");
            }

            // "&amp;" is replaced last so that "&amp;lt;" becomes "&lt;" and not "<".
            return xmlString.Replace("&apos;", "'").Replace("&quot;", "\"").Replace("&gt;", ">").Replace("&lt;", "<").Replace("&amp;", "&");
        }
        /// <summary>
        /// '&amp;' is replaced first so that the entities added later aren't escaped again. For
        /// example, "&lt;" becomes "&amp;lt;" and not "&amp;amp;lt;".
        /// </summary>
        private string EscapeXMLValue(string xmlString)
        {
            // As in the other two entity helpers, null is rejected with ArgumentNullException.
            if (xmlString == null)
            {
                throw new ArgumentNullException("xmlString");
            }

            // For example, 'a<b & "c"' becomes 'a&lt;b &amp; &quot;c&quot;'.
            return xmlString.Replace("&", "&amp;").Replace("'", "&apos;").Replace("\"", "&quot;").Replace(">", "&gt;").Replace("<", "&lt;");
        }
        /// <summary>
        /// This deletes the five predefined XML entities rather than decoding them, so those
        /// characters disappear from the text. For example, "A &amp;amp; B" becomes "A  B" and
        /// "&amp;quot;Sofa&amp;quot;" becomes "Sofa". &amp;amp; is replaced last, so "&amp;amp;lt;"
        /// leaves "lt;" and not "&amp;lt;".
        /// </summary>
        private string RemoveEscapedXMLValue(string xmlString)
        {
            // Unlike stripNonValidXMLCharacters, this throws on null, so fixXML throws on null
            // input, and the getters' catch then returns an empty list.
            if (xmlString == null)
            {
                throw new ArgumentNullException("xmlString");
            }

            // Each Replace scans the whole string, and a removal can form a new match for a later
            // pattern. For example, "&&gt;lt;" loses "&gt;", and the "&lt;" that this forms is
            // then removed too, leaving "".
            return xmlString.Replace("&apos;", "").Replace("&quot;", "").Replace("&gt;", "").Replace("&lt;", "").Replace("&amp;", "");
        }
    }
}
