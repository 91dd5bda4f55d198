/*
 * Each test drives the whole program through TaldeRiaRun. Calls such as On, Answer, Progress,
 * LogOn and Quit only queue window steps. Run then starts the program's Main and plays those steps
 * in order against whatever card is in the reader. Card contents are prepared with ActiveCard and
 * switched with Insert before a run. Several tests start the program again on the same run object,
 * so later asserts read back what an earlier start wrote to the card folder. The asserts check the
 * texts gathered in Messages and the rows read from list views.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TaldeRia;
using Xunit;
using static TaldeRiaRun;

// One test per job of TaldeRia, each run from the program's start against the stand-in card.
[Collection("TaldeRia")]
public class TaldeRiaJobs
{
    /// <summary>
    /// The general user's password is nine characters long, inside the 8 to 15 range that the
    /// wizard test below enforces.
    /// </summary>
    const string Bob = "bob", BobPass = "bobsecret";

    // The setup wizard on a blank card: administrator, general user bob, a camera; then the end page.
    static TaldeRiaRun Wizard(TaldeRiaRun run)
    {
        // Only queues steps and returns the same run. The caller must add the WizardEndDlg step,
        // whose button decides what follows, and then call Run.
        return run.On<SelectFunctionDlg>(d => Click(d, "SelectFunctionWizard"))
            .On<WizardStartDlg>(d => Click(d, "WizardStartNext"))
            .On<WizardAdminSetDlg>(d =>
            {
                // The same password goes into boxes 2 and 3 because box 3 is the confirmation; a
                // mismatch there gives the "two passwords are not the same" message.
                Type(d, "WizardAdminSetTextBox1", Admin);
                Type(d, "WizardAdminSetTextBox2", AdminPass);
                Type(d, "WizardAdminSetTextBox3", AdminPass);
                Click(d, "WizardAdminSetNext");
            })
            .On<WizardUserSetDlg>(d =>
            {
                Type(d, "WizardUserSetTextBox1", Bob);
                Type(d, "WizardUserSetTextBox2", BobPass);
                Type(d, "WizardUserSetTextBox3", BobPass);
                Click(d, "WizardUserSetNext");
            })
            .On<WizardCameraSetDlg>(d =>
            {
                // The asserts expect index 1 to list as Model B and the body ID 123456 to show as
                // 0000123456, zero-padded to ten digits.
                Get<ComboBox>(d, "WizardCameraSetComboBox1").SelectedIndex = 1;
                Type(d, "WizardCameraSetTextBox1", "123456");
                Type(d, "WizardCameraSetTextBox2", "studio");
                Click(d, "WizardCameraSetNext");
            });
    }

    // Fills a backup or restore dialog's file as if picked in the file dialog.
    static void PickFile(Form dialog, string box, string path)
    {
        // Sets the dialog's private m_fileName field by reflection as well as its text box, since
        // no file dialog is shown. If the field is renamed, GetField returns null and SetValue
        // throws NullReferenceException.
        dialog.GetType().GetField("m_fileName", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(dialog, path);
        Type(dialog, box, path);
    }

    // The backup page of the backup dialog: file, password twice, Next; then the progress.
    static TaldeRiaRun SaveBackup(TaldeRiaRun run, string path, string pass)
    {
        // The second On matches the same dialog type again, and only after the first click has
        // run, so it acts on the file page rather than the opening page.
        return run.On<XMCBackupDlg>(d => Click(d, "XMCBackupNext"))
            .On<XMCBackupDlg>(d =>
            {
                PickFile(d, "XMCBackupTextBox1", path);
                Type(d, "XMCBackupTextBox2", pass);
                Type(d, "XMCBackupTextBox3", pass);
                Click(d, "XMCBackupNext");
            })
            .Progress()
            .Answer(DialogResult.OK);
    }

    // Logs on to the card in the reader and reads the menu's lists.
    static string[][] Lists(TaldeRiaRun run)
    {
        // Stays null unless the menu step runs, but Run asserts that no steps are left, so a
        // failed log-on fails the test before the null is returned.
        string[][] lists = null;
        // Runs a whole new program start that logs on as the administrator, so the lists come from
        // the card files rather than from any earlier run's windows.
        run.LogOn().On<OSKMenuDlg>(d => lists = new[] { Rows(d, "userListView"), Rows(d, "cameraListView") }).Quit().Run();
        return lists;
    }

    [Fact]
    public void FirstRunSetsUpABlankCardAndOpensTheMenu()
    {
        // Serial 1001 has no card file yet, so the program starts at SelectFunctionDlg and offers
        // the wizard.
        var run = new TaldeRiaRun();
        string[] users = null, cameras = null;
        Wizard(run).On<WizardEndDlg>(d => Click(d, "WizardEndNextNormal"))
            .On<OSKMenuDlg>(d => { users = Rows(d, "userListView"); cameras = Rows(d, "cameraListView"); })
            .Quit()
            .Run();
        Assert.Equal(new[] { "admin|Administrator", "bob|General user" }, users);
        Assert.Equal(new[] { "Model B|0000123456|studio" }, cameras);
        // The second start must show exactly the lists the first start showed, which proves the
        // wizard wrote them to the card.
        Assert.Equal(new[] { users, cameras }, Lists(run));
    }

    [Fact]
    public void LaterRunLogsOnOnlyTheAdministrator()
    {
        var run = new TaldeRiaRun();
        // Both the administrator and bob exist on this card, so the second rejection is about the
        // role, not the password.
        run.ActiveCard("user 2\t" + Bob + "\t" + BobPass + "\ncamera 1003 42\tlab\n");
        // Both refusals are answered with OK, and the log-on dialog stays up each time. The queued
        // LogOn inside Lists is then the third attempt within this same program start.
        run.LogOn(Admin, "wrongpass").Answer(DialogResult.OK)
            .LogOn(Bob, BobPass).Answer(DialogResult.OK);
        Assert.Equal(new[] { new[] { "admin|Administrator", "bob|General user" }, new[] { "Model C|0000000042|lab" } }, Lists(run));
        // Take(2) leaves out the third message, which is the quit question from the Quit inside
        // Lists.
        Assert.Equal(new[] { "The user name or the password is wrong.", "Only the administrator can log on to this program." }, run.Messages.Take(2));
    }

    [Fact]
    public void UsersAreAddedUpToTenChangedAndDeleted()
    {
        var run = new TaldeRiaRun();
        string users = "";
        // Eight users u1 to u8, plus the administrator, make nine. So u9 below is the tenth and
        // last that fits, and the next UserSet click is refused.
        for (int i = 1; i <= 8; i++)
            users += "user 2\tu" + i + "\tsecret" + i + "pw\n";
        run.ActiveCard(users);
        // Both flags start true, so the False asserts can only pass if the steps really ran and
        // read the buttons.
        bool deleteAdmin = true, finishWithoutName = true;
        run.LogOn()
            .On<OSKMenuDlg>(d => Click(d, "UserSet"))
            .On<UserSetDlg>(d =>
            {
                Type(d, "UserSetTextBox1", "u9");
                Type(d, "UserSetTextBox2", "secret9pw");
                Type(d, "UserSetTextBox3", "secret9pw");
                Click(d, "UserSetFinish");
            })
            .On<OSKMenuDlg>(d => Click(d, "UserSet"))
            .Answer(DialogResult.OK)
            .On<OSKMenuDlg>(d =>
            {
                // Row 0 is the administrator, whose Delete button is expected to be disabled; its
                // password is then edited.
                Select(d, "userListView", 0);
                deleteAdmin = Get<Button>(d, "UserDel").Enabled;
                Click(d, "UserEdit");
            })
            .On<UserEditDlg>(d =>
            {
                Type(d, "UserEditTextBox2", "newpassword");
                Type(d, "UserEditTextBox3", "newpassword");
                string name = Get<TextBox>(d, "UserEditTextBox1").Text;
                // Empties the name only to read the Finish button's state, then restores it, so
                // the save keeps the same name with the new password.
                Type(d, "UserEditTextBox1", "");
                finishWithoutName = Get<Button>(d, "UserEditFinish").Enabled;
                Type(d, "UserEditTextBox1", name);
                Click(d, "UserEditFinish");
            })
            .On<OSKMenuDlg>(d => { Select(d, "userListView", 2); Click(d, "UserDel"); })
            .Answer(DialogResult.Yes)
            .Quit().Run();
        // Messages[0] is the limit refusal, because the first UserSet click on u9 raised no
        // message.
        Assert.False(deleteAdmin);
        Assert.False(finishWithoutName);
        Assert.Equal("No more users can be added. A card holds up to 10 users.", run.Messages[0]);
        string[] rows = null;
        // Logging on with the new password proves the edit reached the card.
        run.LogOn(Admin, "newpassword").On<OSKMenuDlg>(d => rows = Rows(d, "userListView")).Quit().Run();
        // Row 2 was u2 (after admin and u1), so once it is deleted, u3 follows u1.
        Assert.Equal(new[] { "admin|Administrator", "u1|General user", "u3|General user" }, rows.Take(3));
        Assert.Equal("u9|General user", rows[8]);
        // Ten users minus the one deleted leaves nine, with u9 last at index 8.
        Assert.Equal(9, rows.Length);
    }

    [Fact]
    public void CamerasAreAddedCheckedChangedAndDeleted()
    {
        var run = new TaldeRiaRun();
        // The asserts expect this line to list as Model A with body ID 0000000005.
        run.ActiveCard("camera 1001 5\tfront desk\n");
        run.LogOn()
            .On<OSKMenuDlg>(d => Click(d, "CameraAdd"))
            .On<CameraSetDlg>(d => { Type(d, "CameraSetTextBox1", "12a"); Type(d, "CameraSetTextBox2", "spare"); Click(d, "CameraSetFinish"); })
            .Answer(DialogResult.OK)
            .On<CameraSetDlg>(d => { Type(d, "CameraSetTextBox1", "5"); Click(d, "CameraSetFinish"); })
            .Answer(DialogResult.OK)
            .On<CameraSetDlg>(d =>
            {
                // The earlier attempts failed on "12a", which has a non-digit, and on 5 with the
                // default model, which clashes with the existing camera. "spare", typed on the
                // first attempt, is still in the name box and is saved with body ID 77 here.
                Get<ComboBox>(d, "CameraSetComboBox1").SelectedIndex = 2;
                Type(d, "CameraSetTextBox1", "77");
                Click(d, "CameraSetFinish");
            })
            .On<OSKMenuDlg>(d => { Select(d, "cameraListView", 0); Click(d, "CameraEdit"); })
            .On<CameraEditDlg>(d => { Type(d, "CameraEditTextBox3", "back office"); Click(d, "CameraEditFinish"); })
            .On<OSKMenuDlg>(d => Click(d, "CameraAdd"))
            .On<CameraSetDlg>(d => { Type(d, "CameraSetTextBox1", "8"); Type(d, "CameraSetTextBox2", "old"); Click(d, "CameraSetFinish"); })
            .On<OSKMenuDlg>(d => { Select(d, "cameraListView", 2); Click(d, "CameraDel"); })
            .Answer(DialogResult.Yes)
            .Quit().Run();
        // Take(2) skips the later delete and quit questions.
        Assert.Equal(new[] { "The body ID must be made of the digits 0 to 9 only.", "A camera of this model with this body ID is already registered." },
            run.Messages.Take(2));
        // Only the renamed camera and the Model C camera remain, so the row 2 deleted above must
        // be the camera with body ID 8.
        Assert.Equal(new[] { "Model A|0000000005|back office", "Model C|0000000077|spare" }, Lists(run)[1]);
    }

    [Fact]
    public void BackupWritesAPasswordProtectedFileWithProgress()
    {
        var run = new TaldeRiaRun();
        // A card holding only the administrator is enough for a backup.
        run.ActiveCard();
        // Keeps the backup file inside this run's own folder.
        string file = Path.Combine(run.CardDir, "card.osf");
        // No Quit step is needed, because a finished backup closes the program itself after its
        // message.
        SaveBackup(run.LogOn().On<OSKMenuDlg>(d => Click(d, "OSKBackup")), file, "backup123")
            .Run();
        // Exactly two messages are expected: the progress line and the closing notice, with no
        // quit question.
        Assert.Equal(new[] { "Back Up Card: Reading the card...", "The card has been backed up.\r\nThe program will now close." }, run.Messages);
        Assert.StartsWith("XMC-BACKUP", File.ReadAllText(file));
        // The administrator's password must not appear as plain text in the file.
        Assert.DoesNotContain(AdminPass, File.ReadAllText(file));
    }

    [Fact]
    public void CopyWritesTheCardOntoABlankCardInItsPlace()
    {
        var run = new TaldeRiaRun();
        run.ActiveCard("user 2\t" + Bob + "\t" + BobPass + "\ncamera 1002 9\tdoor\n");
        // The first Next starts reading, and the progress dialog shows. The next Next asks for the
        // target card. The third Next is clicked only after serial 1002, which has no card file,
        // is placed in the reader.
        run.LogOn()
            .On<OSKMenuDlg>(d => Click(d, "OSKCopy"))
            .On<XMCCopyDlg>(d => Click(d, "XMCCopyNext"))
            .Progress()
            .On<XMCCopyDlg>(d => Click(d, "XMCCopyNext"))
            .On<XMCCopyDlg>(d => { run.Insert(1002); Click(d, "XMCCopyNext"); })
            .Progress()
            .Answer(DialogResult.OK)
            .Run();
        Assert.Equal(new[] { "Copy Card: Reading the card...", "Copy Card: Writing the card...", "The card has been copied.\r\nThe program will now close." }, run.Messages);
        // The temporary file next to the program's assembly must be gone after the copy.
        Assert.False(File.Exists(Path.Combine(Path.GetDirectoryName(typeof(OSKMenuDlg).Assembly.Location), "tmpdata.osf")));
        // The reader still holds 1002, so Lists reads the copy, which carries both users and the
        // camera.
        Assert.Equal(new[] { new[] { "admin|Administrator", "bob|General user" }, new[] { "Model B|0000000009|door" } }, Lists(run));
    }

    [Fact]
    public void RestoreWritesABackupFromTheWizardOntoABlankCard()
    {
        var run = new TaldeRiaRun();
        string file = Path.Combine(run.CardDir, "setup.osf");
        // The end page's backup button leads into the backup dialog, so card 1001 keeps the
        // wizard's accounts and the file holds them.
        SaveBackup(Wizard(run).On<WizardEndDlg>(d => Click(d, "WizardEndNextBackup")), file, "backup123").Run();
        run.Insert(1002);
        // The blank card 1002 makes the program start at SelectFunctionDlg, where restore is
        // offered.
        run.On<SelectFunctionDlg>(d => Click(d, "SelectFunctionRestore"))
            .On<XMCRestoreDlg>(d => Click(d, "XMCRestoreNext"))
            .On<XMCRestoreDlg>(d => { PickFile(d, "XMCRestoreTextBox1", file); Type(d, "XMCRestoreTextBox2", "backup123"); Click(d, "XMCRestoreNext"); })
            .Progress()
            .Answer(DialogResult.OK)
            .Run();
        Assert.Equal("The backup has been restored onto the card.\r\nThe program will now close.", run.Messages.Last());
        // The restored card must match what the wizard set up on card 1001.
        Assert.Equal(new[] { new[] { "admin|Administrator", "bob|General user" }, new[] { "Model B|0000123456|studio" } }, Lists(run));
    }

    [Fact]
    public void InitializeLeavesABlankCard()
    {
        var run = new TaldeRiaRun();
        run.ActiveCard("user 2\t" + Bob + "\t" + BobPass + "\n");
        run.LogOn()
            .On<OSKMenuDlg>(d => Menu(d, "OSCardsInitializeToolStripMenuItem"))
            .On<XMCInitDlg>(d => Click(d, "XMCInitFinish"))
            .Answer(DialogResult.OK)
            .Run();
        // Single: the program closes itself, so no quit question follows.
        Assert.Equal("The card has been initialized.\r\nThe program will now close.", run.Messages.Single());
        // Starting again shows SelectFunctionDlg, which is what a blank card gets. Closing asks a
        // question, which is answered Yes.
        run.On<SelectFunctionDlg>(d => Click(d, "SelectFunctionClose")).Answer(DialogResult.Yes).Run();
    }

    [Fact]
    public void VersionAndCardInformationAreShown()
    {
        // Both the reader and the card file use serial 4242.
        var run = new TaldeRiaRun(4242);
        run.ActiveCard("", 4242);
        string version = null, serial = null;
        string[] applets = null;
        run.LogOn()
            .On<OSKMenuDlg>(d => Menu(d, "VersionInfoToolStripMenuItem"))
            .On<VersionInfoDlg>(d => { version = Get<Label>(d, "VersionInfoLabel2").Text; Click(d, "VersionInfoFinish"); })
            .On<OSKMenuDlg>(d => Menu(d, "CardInfoToolStripMenuItem"))
            .On<CardInfoDlg>(d => { serial = d.CardSerialNumber; applets = Rows(d, "appletListView"); Click(d, "CardInfoFinish"); })
            .Quit().Run();
        Assert.Equal("Version 1.0.1.4", version);
        // The serial is expected zero-padded to ten digits.
        Assert.Equal("0000004242", serial);
        Assert.Equal(new[] { "A00000004F530000|00010000" }, applets);
    }

    [Fact]
    public void QuitAsksAndNoKeepsTheMenuWithItsLists()
    {
        var run = new TaldeRiaRun();
        run.ActiveCard("user 2\t" + Bob + "\t" + BobPass + "\n");
        string[] rows = null;
        bool editable = true;
        // A row is selected before quitting, so the later read can show whether the selection
        // survived the refused quit.
        run.LogOn()
            .On<OSKMenuDlg>(d => { Select(d, "userListView", 1); Menu(d, "QuitApplicationToolStripMenuItem"); })
            .Answer(DialogResult.No)
            .On<OSKMenuDlg>(d => { rows = Rows(d, "userListView"); editable = Get<Button>(d, "UserEdit").Enabled; })
            .Quit().Run();
        Assert.Equal(new[] { "admin|Administrator", "bob|General user" }, rows);
        // After the No answer, Edit is expected to be disabled again.
        Assert.False(editable);
        // One question comes from the refused quit and one from Quit's Yes.
        Assert.Equal(new[] { "Do you want to quit the program?", "Do you want to quit the program?" }, run.Messages);
    }

    [Fact]
    public void CopyWritesOnlyOntoABlankCard()
    {
        var run = new TaldeRiaRun();
        run.ActiveCard("user 2\t" + Bob + "\t" + BobPass + "\n");
        // Card 1002 already holds an account, so it counts as in use.
        run.ActiveCard("", 1002);
        run.LogOn()
            .On<OSKMenuDlg>(d => Click(d, "OSKCopy"))
            .On<XMCCopyDlg>(d => Click(d, "XMCCopyNext"))
            .Progress()
            .On<XMCCopyDlg>(d => Click(d, "XMCCopyNext"))
            .On<XMCCopyDlg>(d => { run.Insert(1002); Click(d, "XMCCopyNext"); })
            .Answer(DialogResult.OK)
            .On<XMCCopyDlg>(d => { run.Insert(1003); Click(d, "XMCCopyNext"); })
            .Progress()
            .Answer(DialogResult.OK)
            .Run();
        // Messages[0] is the reading progress line, so the refusal is at index 1.
        Assert.Equal("This card is in use. Insert a blank card, or initialize this card first.", run.Messages[1]);
        // Insert returns the run, so Lists can follow it. Card 1002 must be unchanged, and 1003,
        // which had no card file, holds the copy.
        Assert.Equal(new[] { "admin|Administrator" }, Lists(run.Insert(1002))[0]);
        Assert.Equal(new[] { "admin|Administrator", "bob|General user" }, Lists(run.Insert(1003))[0]);
    }

    [Fact]
    public void RestoreWithAWrongPasswordLeavesTheCardBlank()
    {
        var run = new TaldeRiaRun();
        run.ActiveCard();
        string file = Path.Combine(run.CardDir, "card.osf");
        // Makes a backup of card 1001 to restore from, protected by backup123.
        SaveBackup(run.LogOn().On<OSKMenuDlg>(d => Click(d, "OSKBackup")), file, "backup123").Run();
        run.Insert(1002);
        run.On<SelectFunctionDlg>(d => Click(d, "SelectFunctionRestore"))
            .On<XMCRestoreDlg>(d => Click(d, "XMCRestoreNext"))
            .On<XMCRestoreDlg>(d => { PickFile(d, "XMCRestoreTextBox1", file); Type(d, "XMCRestoreTextBox2", "backup124"); Click(d, "XMCRestoreNext"); })
            .Progress()
            .Answer(DialogResult.OK)
            .Run();
        // The failure message is the last one, after the progress line.
        Assert.Equal("The backup could not be restored. Check the file and its password. The program will close.", run.Messages.Last());
        // A new start still reaches SelectFunctionDlg, so card 1002 stayed blank.
        run.On<SelectFunctionDlg>(d => Click(d, "SelectFunctionClose")).Answer(DialogResult.Yes).Run();
    }

    [Fact]
    public void WizardChecksTheAccountsAndSkipsTheOptionalPages()
    {
        var run = new TaldeRiaRun();
        string[][] lists = null;
        run.On<SelectFunctionDlg>(d => Click(d, "SelectFunctionWizard"))
            .On<WizardStartDlg>(d => Click(d, "WizardStartNext"))
            .On<WizardAdminSetDlg>(d =>
            {
                Type(d, "WizardAdminSetTextBox1", Admin);
                // "short" is five characters, below the minimum of eight.
                Type(d, "WizardAdminSetTextBox2", "short");
                Type(d, "WizardAdminSetTextBox3", "short");
                Click(d, "WizardAdminSetNext");
            })
            .Answer(DialogResult.OK)
            .On<WizardAdminSetDlg>(d => { Type(d, "WizardAdminSetTextBox2", AdminPass); Type(d, "WizardAdminSetTextBox3", "password2"); Click(d, "WizardAdminSetNext"); })
            .Answer(DialogResult.OK)
            .On<WizardAdminSetDlg>(d => { Type(d, "WizardAdminSetTextBox3", AdminPass); Click(d, "WizardAdminSetNext"); })
            .On<WizardUserSetDlg>(d =>
            {
                // The user name admin clashes with the administrator, so the page is refused and
                // then skipped.
                Type(d, "WizardUserSetTextBox1", Admin);
                Type(d, "WizardUserSetTextBox2", BobPass);
                Type(d, "WizardUserSetTextBox3", BobPass);
                Click(d, "WizardUserSetNext");
            })
            .Answer(DialogResult.OK)
            .On<WizardUserSetDlg>(d => Click(d, "WizardUserSetSkip"))
            .On<WizardCameraSetDlg>(d => Click(d, "WizardCameraSetSkip"))
            .On<WizardEndDlg>(d => Click(d, "WizardEndNextNormal"))
            .On<OSKMenuDlg>(d => lists = new[] { Rows(d, "userListView"), Rows(d, "cameraListView") })
            .Quit().Run();
        // Take(3) leaves out the quit question at the end.
        Assert.Equal(new[] { "The password must be 8 to 15 characters long.", "The two passwords are not the same.", "This user name is already in use." },
            run.Messages.Take(3));
        // Skipping both optional pages leaves only the administrator and no cameras.
        Assert.Equal(new[] { new[] { "admin|Administrator" }, new string[0] }, lists);
    }
}
