using System.Windows.Forms;
using TaldeRia;
using Xunit;
using static TaldeRiaRun;

// One test per job of TaldeRia, each run from the program's start against the stand-in card.
[Collection("TaldeRia")]
public class TaldeRiaJobs
{
    [Fact]
    public void FirstRunSetsUpABlankCardAndOpensTheMenu()
    {
        var run = new TaldeRiaRun();
        string[] users = null, cameras = null;
        run.On<SelectFunctionDlg>(d => Click(d, "SelectFunctionWizard"))
            .On<WizardStartDlg>(d => Click(d, "WizardStartNext"))
            .On<WizardAdminSetDlg>(d =>
            {
                Type(d, "WizardAdminSetTextBox1", Admin);
                Type(d, "WizardAdminSetTextBox2", AdminPass);
                Type(d, "WizardAdminSetTextBox3", AdminPass);
                Click(d, "WizardAdminSetNext");
            })
            .On<WizardUserSetDlg>(d =>
            {
                Type(d, "WizardUserSetTextBox1", "bob");
                Type(d, "WizardUserSetTextBox2", "bobsecret");
                Type(d, "WizardUserSetTextBox3", "bobsecret");
                Click(d, "WizardUserSetNext");
            })
            .On<WizardCameraSetDlg>(d =>
            {
                Get<ComboBox>(d, "WizardCameraSetComboBox1").SelectedIndex = 1;
                Type(d, "WizardCameraSetTextBox1", "123456");
                Type(d, "WizardCameraSetTextBox2", "studio");
                Click(d, "WizardCameraSetNext");
            })
            .On<WizardEndDlg>(d => Click(d, "WizardEndNextNormal"))
            .On<OSKMenuDlg>(d => { users = Rows(d, "userListView"); cameras = Rows(d, "cameraListView"); })
            .Quit()
            .Run();
        Assert.Equal(new[] { "admin|Administrator", "bob|General user" }, users);
        Assert.Equal(new[] { "Model B|0000123456|studio" }, cameras);
    }
}
