// Stand-in for the Windows Script Host object model (IWshRuntimeLibrary, a COM library that
// Linux lacks), with the members EOS Utility calls: a shortcut is a small text file at its
// path that names its target and description.
namespace IWshRuntimeLibrary
{
    public interface WshShortcut
    {
        string TargetPath { get; set; }
        string Description { get; set; }
        void Save();
    }

    public class WshShellClass
    {
        public object CreateShortcut(string pathLink)
        {
            return new Shortcut { path = pathLink };
        }

        private class Shortcut : WshShortcut
        {
            public string path;
            public string TargetPath { get; set; }
            public string Description { get; set; }

            public void Save()
            {
                System.IO.File.WriteAllText(path, TargetPath + "\n" + Description + "\n");
            }
        }
    }
}
