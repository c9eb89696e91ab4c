// Stand-in for the host's module base (Tangine.ExtensionForm): the window that the host loads,
// with what the host hands it (connection, game, gamedata, hotel) and the packet dispatch.
using System.Windows.Forms;
using Sulakore.Communication;
using Sulakore.Habbo;
using Sulakore.Habbo.Web;

namespace Tangine
{
    public class ExtensionForm : Form
    {
        public IHConnection Connection { get; set; }
        public HHotel Hotel { get; set; }
        public HGame Game { get; private set; }
        public HGameData GameData { get; private set; }
        public HTriggers Triggers { get; } = new HTriggers();

        public virtual void ModifyGame(HGame game)
        {
            Game = game;
        }

        public virtual void ModifyGameData(HGameData gameData)
        {
            GameData = gameData;
        }

        public virtual void HandleIncoming(DataInterceptedEventArgs e)
        {
            Triggers.HandleIncoming(e);
        }

        public virtual void HandleOutgoing(DataInterceptedEventArgs e)
        {
            Triggers.HandleOutgoing(e);
        }
    }
}
