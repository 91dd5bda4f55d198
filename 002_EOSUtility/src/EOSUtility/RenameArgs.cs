/*
 * Carries a source path and a rule folder and name as public strings with no defaults.
 */
namespace EOSUtility
{
    public class RenameArgs
    {
        public string sourcePathName;
        public string ruleFolder;
        public string ruleName;

        public RenameArgs()
        {
        }
    }
}
