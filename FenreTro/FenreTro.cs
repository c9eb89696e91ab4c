namespace FenreTro
{
    #region Imports/Namespaces
    using Tangine;
    using Packets;
    #endregion

    /// <summary>
    /// Core of the library for a module: packet parser, packet functions and file updates
    /// </summary>
    public class FenreTro
    {
        #region Global Variables and Constructor
        private ExtensionForm _ExtensionForm;
        private string _HashesFilepath;

        public Parser PacketParser { get; private set; }
        public Functions PacketFunctions { get; private set; }
        public Update Update { get; private set; }

        public FenreTro(ExtensionForm ExtensionForm, string HashesFilepath)
        {
            _ExtensionForm = ExtensionForm;
            PacketParser = new Parser();
            Update = new Update();
            this.HashesFilepath = HashesFilepath;
        }
        #endregion Global Variables and Constructor

        /// <summary>
        /// Path of the hashes file; a new path loads its hashes into new packet functions
        /// </summary>
        public string HashesFilepath
        {
            get { return _HashesFilepath; }
            set
            {
                _HashesFilepath = value;
                PacketFunctions = new Functions(_ExtensionForm, value);
            }
        }
    }
}
