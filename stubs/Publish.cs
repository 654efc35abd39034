// Working replacement for System.EnterpriseServices.Internal.Publish, whose GacInstall and
// GacRemove throw NotImplementedException under Mono: each hands the library to Mono's gacutil
// and waits for it to end. gacutil reports a library that is missing.
namespace System.EnterpriseServices.Internal
{
    using System.Diagnostics;

    public class Publish
    {
        public void GacInstall(string AssemblyPath)
        {
            Gacutil("-i", AssemblyPath);
        }

        public void GacRemove(string AssemblyPath)
        {
            Gacutil("-us", AssemblyPath);
        }

        private static void Gacutil(string command, string AssemblyPath)
        {
            ProcessStartInfo info = new ProcessStartInfo("gacutil", command + " \"" + AssemblyPath + "\"");
            info.UseShellExecute = false;
            Process.Start(info).WaitForExit();
        }
    }
}
