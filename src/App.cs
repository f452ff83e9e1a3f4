using System.Windows;

namespace TorlaVel {
    public partial class App : Application {
    }
}
