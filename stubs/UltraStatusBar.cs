// Stand-in for Infragistics' UltraStatusBar, a licensed control library that no registry
// here serves: a plain WinForms StatusBar that docks and shows its Text, with the ViewStyle
// that the form sets and nothing more.
namespace Infragistics.Win.UltraWinStatusBar
{
    public enum ViewStyle
    {
        Office2007
    }

    public class UltraStatusBar : System.Windows.Forms.StatusBar
    {
        public ViewStyle ViewStyle { get; set; }
    }
}
