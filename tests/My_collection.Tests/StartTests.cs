/*
 * Integration tests that run the whole program in this process on the fresh folder Ui.Reset
 * leaves. They cover first-run seeding, the trial and registration dialog, the install-date check,
 * options, tips, layout saving and refusing a second copy. Each test registers dialog handlers
 * with Ui.On before Ui.Start, then reads Ui.Messages in the order the message boxes appeared and
 * queries the database. The tests share the program folder, the ini file and Ui's static state, so
 * they rely on the assembly turning off parallel runs.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

namespace My_collection.Tests
{
	public class StartTests
	{
		/// <summary>
		/// The install file, which lives under the user's app data path rather than the program
		/// folder; Reset deletes it.
		/// </summary>
		static string Ini { get { return Path.Combine(Application.UserAppDataPath, "systemmc.ini"); } }

		/// <summary>
		/// Finds the control through a private field by name, so it works on designer fields that
		/// the form does not expose.
		/// </summary>
		static void Set(Form f, string field, string text)
		{
			((Control)Ui.Field(f, field)).Text = text;
		}

		/// <summary>
		/// Builds a MainForm only to read its connection string; the cell values come back as
		/// strings, so a count compares equal to "4" rather than to 4.
		/// </summary>
		static DataTable Query(string sql)
		{
			return new SQLAccess().GetDados(sql, new MainForm().connectionString);
		}

		[Fact]
		public void StartDocksToolsAtLeft()
		{
			Ui.Reset();
			MainForm main = Ui.Start();
			// Once the default handlers have answered the about dialog and login, the tools pane
			// is docked left and no message box has appeared.
			Assert.Equal(DockState.DockLeft, main.Tools.DockState);
			Assert.True(main.Tools.Visible);
			Assert.True(main.Enabled);
			Assert.Empty(Ui.Messages);
			main.Close();
		}

		[Fact]
		public void FirstStartSeedsTheDatabaseAndInstallRecordASecondStartKeepsThem()
		{
			Ui.Reset();
			Ui.Start().Close();
			// First start seeds four tips, eight custom fields and the default user.
			Assert.Equal("4", Query("select count(*) from sys_tips;").Rows[0][0]);
			Assert.Equal("8", Query("select count(*) from sys_custom_fields;").Rows[0][0]);
			Assert.Equal("user_test", Query("select [user] from sys_auth;").Rows[0][0]);
			DataTable option = Query("select licenseRegistered, dateInstalled, tips from sys_param_option;");
			// The install row holds this machine's CPU id and a 20-character install date that
			// matches the ini file exactly.
			Assert.Equal(Functions.GetCPUId(), option.Rows[0][0]);
			Assert.Equal(File.ReadAllText(Ini).Trim(), option.Rows[0][1]);
			Assert.Equal(20, option.Rows[0][1].ToString().Length);

			// No Reset this time, so the existing data stays and the second start must show no
			// message, keep the date and not add a second option row.
			MainForm main = Ui.Start();
			Assert.Empty(Ui.Messages);
			Assert.Equal(option.Rows[0][1], Query("select dateInstalled from sys_param_option;").Rows[0][0]);
			Assert.Equal("1", Query("select count(*) from sys_param_option;").Rows[0][0]);
			main.Close();
		}

		[Fact]
		public void AboutShowsTheTrialAndExitEndsTheProgram()
		{
			Ui.Reset();
			string trial = null;
			// The handler reads the trial text before pressing Exit, because exiting ends the
			// program and leaves the main form hidden.
			Ui.On<teste.frmAbout>(f => { trial = ((Label)Ui.Field(f, "lblStatusTrial2")).Text; Ui.Call(f, "BtnExitClick"); });
			MainForm main = Ui.Start();
			Assert.Equal("You have used it for 0 days and you can use it for another 30 days.", trial);
			Assert.False(main.Visible);
		}

		[Fact]
		public void ThirdWrongKeyEndsTheProgram()
		{
			Ui.Reset();
			Ui.On<teste.frmAbout>(f => {
				// A short key is rejected first, giving Messages[0].
				Ui.Call(f, "BtnRegisterClick");
				((MaskedTextBox)Ui.Field(f, "txtRegisteringKey")).Text = "123";
				Ui.Call(f, "BtnSendRegistrationClick");
				((MaskedTextBox)Ui.Field(f, "txtRegisteringKey")).Text = "000000-000000-000000-000000";
				// Each wrong full key adds one message, so the third lands at Messages[3] with no
				// attempts left.
				for (int i = 0; i < 3; i++)
					Ui.Call(f, "BtnSendRegistrationClick");
			});
			MainForm main = Ui.Start();
			Assert.Contains("Every position must be filled", Ui.Messages[0]);
			Assert.Contains("0 attempt(s) remaining", Ui.Messages[3]);
			Assert.False(main.Visible);
			Assert.Equal(Functions.GetCPUId(), Query("select licenseRegistered from sys_param_option;").Rows[0][0]);
		}

		[Fact]
		public void ChangedInstallDateEndsTheProgram()
		{
			Ui.Reset();
			Ui.Start().Close();
			string date = File.ReadAllText(Ini).Trim();
			// Toggles the last two characters between "00" and "01" so the ini no longer matches
			// the stored date; for example, a date ending in "00" now ends in "01".
			File.WriteAllText(Ini, date.Substring(0, 18) + (date.Substring(18) == "00" ? "01" : "00"));
			MainForm main = Ui.Start();
			Assert.Contains("Invalid installation detected", Ui.Messages[0]);
			Assert.False(main.Visible);
		}

		[Fact]
		public void OptionsSaveANewUserThatTheNextLoginTakes()
		{
			Ui.Reset();
			Ui.On<frm_Option>(f => {
				// The user field starts empty on a fresh install.
				Assert.Equal("", ((Control)Ui.Field(f, "User")).Text);
				Set(f, "User", "user_test");
				Set(f, "Password", "secret");
				Set(f, "RepeatPassword", "secret");
				// The default name is refused (Messages[0]); then mismatched passwords are refused
				// (Messages[1]).
				Ui.Call(f, "Button1Click");
				Set(f, "User", "ana");
				Set(f, "Password", "secret");
				Set(f, "RepeatPassword", "other");
				Ui.Call(f, "Button1Click");
				Set(f, "Password", "secret");
				Set(f, "RepeatPassword", "secret");
				Set(f, "txtEmail", "ana@example.org");
				// Creating the account before saving gives the upload message (Messages[2]) and
				// stores the new user with its password.
				Ui.Call(f, "CreateAccountClick");
				Ui.Call(f, "Button1Click");
			});
			Ui.Start().Close();
			Assert.Contains("This is the default user name", Ui.Messages[0]);
			Assert.Contains("Password should match", Ui.Messages[1]);
			Assert.Contains("Your account data has been uploaded", Ui.Messages[2]);
			Assert.Equal("ana", Query("select [user] from sys_auth where [pass] = 'secret';").Rows[0][0]);

			frm_Option options = null;
			// The next login as the new user must not open the options form, so options stays
			// null.
			Ui.On<frm_Option>(f => options = f);
			MainForm main = Ui.Start("ana", "secret");
			Assert.Equal("ana", main.Cont.Presentation.UserId);
			Assert.Null(options);
			main.Close();
		}

		[Fact]
		public void TipsShowTheNextTipRoundToTheFirstUntilUnticked()
		{
			Ui.Reset();
			string html = Path.Combine(Application.StartupPath, "tips.html");
			Ui.On<teste.frm_tips>(f => {
				// With four tips, the first Next shows the second; three more wrap round to the
				// page with "Mozilla Firefox".
				Ui.Call(f, "BtnNextClick");
				Assert.Contains("To quickly create a copy", File.ReadAllText(html));
				for (int i = 0; i < 3; i++)
					Ui.Call(f, "BtnNextClick");
				Assert.Contains("Mozilla Firefox", File.ReadAllText(html));
				((CheckBox)Ui.Field(f, "chkShowTips")).Checked = false;
				((CheckBox)Ui.Field(f, "chkShowTips")).Checked = true;
				f.Close();
			});
			Ui.Start().Close();
			// The page is written in UTF-8, which the browser reads.
			Assert.Contains("Mozilla Firefox", Encoding.UTF8.GetString(File.ReadAllBytes(html)), StringComparison.Ordinal);
			Assert.Equal("Y", Query("select tips from sys_param_option;").Rows[0][0]);

			bool shown = false;
			// The tips still appear on the next start; unticking now stores "N", and the start
			// after that does not open the tips form.
			Ui.On<teste.frm_tips>(f => { shown = true; ((CheckBox)Ui.Field(f, "chkShowTips")).Checked = false; f.Close(); });
			Ui.Start().Close();
			Assert.True(shown);
			Assert.Equal("N", Query("select tips from sys_param_option;").Rows[0][0]);

			shown = false;
			Ui.On<teste.frm_tips>(f => { shown = true; f.Close(); });
			Ui.Start().Close();
			Assert.False(shown);
		}

		[Fact]
		public void ClosingSavesAnUnsavedLayout()
		{
			Ui.Reset();
			MainForm main = Ui.Start();
			// Creates a collection named "Books" and adds a label, which marks the layout as
			// changed without saving it.
			main.Cont.MnNewCollectionClick(null, EventArgs.Empty);
			main.Tools.newcollection.Text = "Books";
			main.Cont.NewcollectionLeave(main.Tools.newcollection, EventArgs.Empty);
			main.Cont.addLabel(null);
			Assert.True(main.Cont.alterado);
			main.Close();
			// Closing must write the unsaved label to Books.cold.
			Assert.Contains("objLabel", File.ReadAllText(Path.Combine(main.dirFich, "Books.cold")));
		}
		[Fact]
		public void ACopyStartedWhileOthersRunIsRefused()
		{
			Ui.Reset();
			// A separate copy of the program, run under mono with HOME pointed at its folder so
			// that its app data stays apart from this process's.
			string dir = Path.Combine(Path.GetTempPath(), "my-collections-copy");
			if (Directory.Exists(dir))
				Directory.Delete(dir, true);
			Directory.CreateDirectory(dir);
			foreach (string f in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory))
				File.Copy(f, Path.Combine(dir, Path.GetFileName(f)));
			System.Diagnostics.ProcessStartInfo info = new System.Diagnostics.ProcessStartInfo("mono", "\"My Collections.exe\"");
			info.WorkingDirectory = dir;
			info.UseShellExecute = false;
			info.EnvironmentVariables["HOME"] = dir;
			System.Diagnostics.Process first = System.Diagnostics.Process.Start(info), second = null;
			try {
				// Waits up to ten seconds (100 × 100 ms) for the first copy to create its
				// database, which shows it is running.
				for (int i = 0; i < 100 && !File.Exists(Path.Combine(dir, "collection.mdb")); i++)
					System.Threading.Thread.Sleep(100);
				second = System.Diagnostics.Process.Start(info);
				// Until the new process runs the exe, its command line is still this one's.
				for (int i = 0; i < 100 && !File.ReadAllText("/proc/" + second.Id + "/cmdline").Contains("My Collections.exe"); i++)
					System.Threading.Thread.Sleep(100);
				// With other copies running, this MainForm must refuse to start, stay hidden and
				// never create its own database.
				MainForm main = new MainForm();
				main.Show();
				Ui.Pump();
				Assert.Contains("already running", Ui.Messages[0]);
				Assert.False(main.Visible);
				Assert.False(File.Exists(Path.Combine(Application.StartupPath, "collection.mdb")));
			} finally {
				first.Kill();
				second.Kill();
				Directory.Delete(dir, true);
			}
		}
	}
}
