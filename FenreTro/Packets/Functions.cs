namespace FenreTro.Packets
{
    #region Imports/Namespaces
    using System;
    using System.Linq;
    using System.Text.RegularExpressions;

    using Sulakore.Protocol;
    using Tangine;
    using Objects;
    using Controls;
    using Various;
    using HMessage = global::FenreTro.HMessage;
    #endregion

    public class Functions
    {
        #region Global Variables and Constructor
        private const System.Windows.Forms.MessageBoxOptions TopMost = (System.Windows.Forms.MessageBoxOptions)0x40000;

        private ExtensionForm _ExtensionForm;
        private string _HashesFilepath;

        public SortableBindingList<Hash> Hashes = new SortableBindingList<Hash>();

        public Functions(ExtensionForm ExtensionForm, string HashesFilepath)
        {
            _ExtensionForm = ExtensionForm;
            _HashesFilepath = HashesFilepath;

            LoadHashes();
        }
        #endregion Global Variables and Constructor

        /// <summary>
        /// Loads hashes from file
        /// </summary>
        public void LoadHashes()
        {
            // A missing file leaves Hashes untouched rather than emptied, so a reload with a bad
            // path keeps the old entries.
            if (System.IO.File.Exists(_HashesFilepath))
            {
                Hashes.Clear();

                string[] HashFile = System.IO.File.ReadAllLines(_HashesFilepath);
                foreach (string HashLine in HashFile)
                {
                    if (HashLine != "")
                    {
                        // Columns are direction, name and hash value, split on tabs. Lines with
                        // fewer than three fields are skipped and extra fields are ignored. The
                        // direction must read exactly "Incoming" or "Outgoing" for GetHeaderByName
                        // to find the entry.
                        if (HashLine.Split('\t').Length >= 3)
                        {
                            string[] columns = HashLine.Split('\t');
                            // Each entry gets a new ID on every load, so IDs are not stable across
                            // reloads.
                            Hashes.Add(new Hash { ID = RandomGen.GetUniqueKey(6), Direction = columns[0], Name = columns[1], Hashvalue = columns[2] });
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets the packet associated with the hash
        /// </summary>
        /// <param name="Hash">hash for packet that is cached by Flazzy</param>
        /// <returns>Message ID of the packet</returns>
        public ushort GetHeader(string Hash)
        {
            try
            {
                // Before any traffic has passed in either direction, this returns 0 without a
                // warning. 0 also means "not found", so callers cannot tell the two apart.
                if (_ExtensionForm.Connection.TotalOutgoing > 0 || _ExtensionForm.Connection.TotalIncoming > 0)
                {
                    // If several ids share the hash, only the first is used. No match makes First
                    // throw, which the catch turns into a warning and 0.
                    return _ExtensionForm.Game.GetMessageIds(Hash).First();
                }
                return 0;
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Cannot find any Outgoing/Incoming messages that are associated with hash: " + Hash, "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, TopMost);
                return 0;
            }
        }

        /// <summary>
        /// Gets the packet associated with the name (predefined in the hashes file)
        /// </summary>
        /// <param name="name">name of the message</param>
        /// <param name="destination">destination, client/server</param>
        /// <returns>Message ID of the packet</returns>
        public ushort GetHeaderByName(string name, HDestination destination)
        {
            string destinationstring = string.Empty;
            
            // Client maps to Incoming, and every other destination maps to Outgoing.
            if (destination == HDestination.Client)
                destinationstring = "Incoming";
            else
                destinationstring = "Outgoing";
            try
            {
                Hash hash = new Hash();

                // With duplicate direction and name pairs, the first loaded entry wins.
                if (Hashes.Any(item => item.Direction == destinationstring && item.Name == name))
                    hash = Hashes.Where(item => item.Direction == destinationstring && item.Name == name).First();
                else
                {
                    System.Windows.Forms.MessageBox.Show("Cannot find any " + destinationstring + " messages that are associated with hashname: " + name, "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, TopMost);
                    return 0;
                }

                // An entry with an empty hash column fails here with the same warning, before any
                // game lookup is tried.
                if (hash.Hashvalue == string.Empty)
                {
                    System.Windows.Forms.MessageBox.Show("Cannot find any " + destinationstring + " messages that are associated with hashname: " + name, "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, TopMost);
                    return 0;
                }
                return GetHeader(hash.Hashvalue);
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Cannot find any " + destinationstring + " messages that are associated with hashname: " + name, "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, TopMost);
                return 0;
            }
        }

        /// <summary>
        /// Formats the string, filling in all tags {h:1234}, {hn:name}, {u:1234}
        /// </summary>
        /// <param name="input">HPackage as string</param>
        /// <param name="destination">Destination</param>
        /// <returns></returns>
        public string GetHeaderByString(string input, HDestination destination)
        {
            // Only one tag is resolved, checked in the order u, h, hn. The result is the id alone,
            // not the rewritten input. For example, "{h:abc}{u:5}" returns "5". The lazy group
            // stops at the first '}'.
            Regex regex = new Regex("{u:(.+?)}");
            Match match = regex.Match(input);

            #region Check {u:1234}
            if (match.Success)
            {
                return match.Groups[1].Value;
            }
            #endregion
            else
            {
                #region Check {h:1234}
                regex = new Regex("{h:(.+?)}");
                match = regex.Match(input);
                if (match.Success)
                {
                    return GetHeader(match.Groups[1].Value).ToString();
                }
                #endregion
                else
                {
                    #region Check {hn:name}
                    regex = new Regex("{hn:(.+?)}");
                    match = regex.Match(input);
                    if (match.Success)
                    {
                        return GetHeaderByName(match.Groups[1].Value, destination).ToString();
                    }
                    #endregion
                }
            }
            // Reached only when no tag of any of the three kinds is present.
            return input;
        }

        /// <summary>
        /// Creates an new HMessage from a given message containg "hashes"
        /// </summary>
        /// <param name="inputPacket">Packet to create message from (string)</param>
        /// <param name="destination">Destination</param>
        /// <returns>HMessage from inputPacket</returns>
        public HMessage.HMessage GetPacket(string inputPacket, HDestination destination)
        {
            // Only the first {h:...} found is looked up, but Replace rewrites every copy of that
            // exact tag. A different {h:...} tag stays as it is.
            Regex regex = new Regex("{h:(.+?)}");
            Match match = regex.Match(inputPacket);
            if (match.Success)
            {
                uint PacketHeader = GetHeader(match.Groups[1].Value);
                // A failed lookup still produces a tag, as "{u:0}".
                inputPacket = inputPacket.Replace("{h:" + match.Groups[1].Value + "}", "{u:" + PacketHeader + "}");
            }

            // This runs after the {h:} step, so a hash tag and a name tag in the same packet are
            // both turned into {u:id} before HMessage parses the text.
            regex = new Regex("{hn:(.+?)}");
            match = regex.Match(inputPacket);
            if (match.Success)
            {
                uint PacketHeader = GetHeaderByName(match.Groups[1].Value, destination);
                inputPacket = inputPacket.Replace("{hn:" + match.Groups[1].Value + "}", "{u:" + PacketHeader + "}");
            }

            return new HMessage.HMessage(inputPacket, destination);
        }

        /// <summary>
        /// Sends packet to server
        /// </summary>
        /// <param name="packet">packet to send</param>
        public async void SendToServerAsync(string packet)
        {
            // The method is async void, so callers cannot await the send. Any exception from
            // resolving or sending is dropped by the empty catch.
            try
            {
                // Same traffic check as GetHeader, so the warning appears instead of sending a
                // packet with header 0.
                if (_ExtensionForm.Connection.TotalOutgoing > 0 || _ExtensionForm.Connection.TotalIncoming > 0)
                {
                    await _ExtensionForm.Connection.SendToServerAsync(GetPacket(packet, HDestination.Server).ToBytes());
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Please connect to a hotel first!", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, TopMost);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Sends packet to client
        /// </summary>
        /// <param name="packet">packet to send</param>
        public async void SendToClientAsync(string packet)
        {
            try
            {
                if (_ExtensionForm.Connection.TotalOutgoing > 0 || _ExtensionForm.Connection.TotalIncoming > 0)
                {
                    await _ExtensionForm.Connection.SendToClientAsync(GetPacket(packet, HDestination.Client).ToBytes());
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Please connect to a hotel first!", "Warning", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, TopMost);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Converts normal chars [,\t,\n etc into [0]...[13]
        /// </summary>
        /// <param name="input">text with normal chars</param>
        /// <returns>text containign escaped chars</returns>
        public string NormalToEscapedChars(string input)
        {
            string output;
            try
            {
                // Covers codes 0 to 13 inclusive. For example, a tab (9) becomes "[9]". Text that
                // already contains "[9]" is left as is, so it cannot be told apart afterwards.
                for (int i = 0; i <= 13; ++i)
                    input = input.Replace(((char)i).ToString(), "[" + i + "]");
                output = input;
            }
            catch
            {
                // Reached when input is null, so null is returned.
                output = input;
            }
            return output;
        }

        /// <summary>
        /// Converts escaped chars [0]...[13] into normal chars [,\t,\n etc.
        /// </summary>
        /// <param name="input">text with escaped chars</param>
        /// <returns>text containing normal chars</returns>
        public string EscapedToNormalChars(string input)
        {
            string output;
            try
            {
                // Any literal "[n]" with n from 0 to 13 becomes that control character, whether or
                // not NormalToEscapedChars produced it. "[1]" cannot match inside "[10]" because
                // of the closing bracket, so the loop order does not matter.
                for (int i = 0; i <= 13; ++i)
                    input = input.Replace("[" + i + "]", ((char)i).ToString());
                output = input;
            }
            catch
            {
                output = input;
            }
            return output;
        }
        
        /// <summary>
        /// Encode int32 into a b64 string
        /// </summary>
        /// <param name="value">int32 value</param>
        /// <returns>inputvalue as b64 string</returns>
        public string EncodeInt32(int value)
        {
            // The bytes are big-endian before text conversion. For example, 1 becomes 00 00 00 01.
            return Encode<int>(BigEndian.GetBytes, value);
        }

        /// <summary>
        /// Encode ushort16 into a b64 string
        /// </summary>
        /// <param name="value">ushort16 value</param>
        /// <returns>inputvalue as b64 string</returns>
        public string EncodeUShort16(ushort value)
        {
            // For example, 258 becomes the bytes 01 02.
            return Encode<ushort>(BigEndian.GetBytes, value);
        }

        /// <summary>
        /// Decodes int32 from b64 string
        /// </summary>
        /// <param name="value">int32 as b64 string</param>
        /// <returns>b64 string as int32</returns>
        public int DecodeInt32(string value)
        {
            return Decode<int>(BigEndian.ToInt32, value);
        }

        /// <summary>
        /// Decodes ushort16 from b64 string
        /// </summary>
        /// <param name="value">ushort16 as b64 string</param>
        /// <returns>b64 string as ushort16</returns>
        public ushort DecodeUShort16(string value)
        {
            return Decode<ushort>(BigEndian.ToUInt16, value);
        }

        /// <summary>
        /// Encode as b64 string
        /// </summary>
        /// <typeparam name="T">Type type<T> : T a value type.</typeparam>
        /// <param name="encoder">Byte encoder</param>
        /// <param name="value">Value to encode</param>
        /// <returns>b64 encoded string</returns>
        protected virtual string Encode<T>(Func<T, byte[]> encoder, T value)
        {
            return HMessage.HMessage.ToString(encoder(value));
        }

        /// <summary>
        /// Decode as value from b64 string
        /// </summary>
        /// <typeparam name="T">Type type<T> : T a value type.</typeparam>
        /// <param name="decoder">Value decoder</param>
        /// <param name="value">b64 text to decode</param>
        /// <returns>decoded T value</returns>
        protected virtual T Decode<T>(Func<byte[], int, T> decoder, string value)
        {
            // Null, empty or whitespace-only text yields 0 rather than an error.
            if (string.IsNullOrWhiteSpace(value)) return default(T);

            byte[] bytes = HMessage.HMessage.ToBytes(value);
            // The value is always read from offset 0 of the converted bytes.
            return decoder(bytes, 0);
        }
    }
}
