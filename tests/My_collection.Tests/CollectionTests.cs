/*
 * Runs the program's forms under xUnit and checks the login, the creation of a collection, and the
 * copying, renaming and reopening of collections. Each test calls Ui.Reset first and closes the
 * main form at the end. Results are read from the controls and from the database, through Query on
 * the main form's connection string. Create stands for typing a name for a new collection: the
 * menu handler shows the toolbar box, and NewcollectionLeave applies the name.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace My_collection.Tests
{
	public class CollectionTests
	{
		static DataTable Query(MainForm main, string sql)
		{
			return new SQLAccess().GetDados(sql, main.connectionString);
		}

		static void Create(MainForm main, string name)
		{
			// Setting Text raises no Leave event, so NewcollectionLeave is called by hand with the
			// box as sender.
			main.Cont.MnNewCollectionClick(null, EventArgs.Empty);
			Assert.True(main.Tools.newcollection.Visible);
			main.Tools.newcollection.Text = name;
			main.Cont.NewcollectionLeave(main.Tools.newcollection, EventArgs.Empty);
			Ui.Pump();
		}

		[Fact]
		public void LoginRefusesAWrongPasswordThenTakesTheSeededUser()
		{
			Ui.Reset();
			Ui.On<frm_presentation>(f => {
				((TextBox)Ui.Field(f, "txtUser")).Text = "user_test";
				((TextBox)Ui.Field(f, "txtPass")).Text = "wrong";
				// The wrong password leaves userId null, so BtOkClick keeps the form visible and
				// clears the password. The second try matches the seeded user_test row and closes
				// the form.
				Ui.Call(f, "BtOkClick");
				Assert.True(f.Visible);
				((TextBox)Ui.Field(f, "txtPass")).Text = "password";
				Ui.Call(f, "BtOkClick");
			});
			MainForm main = Ui.Start();
			// This is the caption and text of BtOkClick's warning, joined by ": ".
			Assert.Equal("Login: Invalid user or password!", Ui.Messages[0]);
			Assert.Equal("user_test", main.Cont.Presentation.UserId);
			// UserName equal to UserId means sys_param_option gave no nameRegistered value or an
			// empty one, so BtOkClick fell back to the id.
			Assert.Equal("user_test", main.Cont.Presentation.UserName);
			main.Close();
		}

		[Fact]
		public void NewCollectionGetsItsRowAndTableAndOpensInDesignMode()
		{
			Ui.Reset();
			MainForm main = Ui.Start();
			Create(main, "Books");
			Assert.Equal("Books", Query(main, "select name from sys_collection;").Rows[0][0]);
			Assert.Equal("id", Query(main, "select * from [Books];").Columns[0].ColumnName);
			Assert.Equal("Books", main.Tools.lblCollection.Text);
			Assert.Equal("DESIGN", main.currentMode);
			Assert.True(main.Tools.btGuardar.Visible);
			main.Close();
		}

		[Fact]
		public void ExistingNameMakesACopyRenameMovesItAndTheMenuOpensEach()
		{
			Ui.Reset();
			MainForm main = Ui.Start();
			Create(main, "Books");
			main.Cont.MnTextBoxClick(new ToolStripMenuItem("Text"), EventArgs.Empty);
			main.Cont.addPicBox(null);
			main.GuardarFicheiro();

			// With Yes set, reusing "Books" yields a copy named "Books#2" that holds the saved
			// text box and picture box, and the already-exists prompt is the only message.
			Ui.Answer = DialogResult.Yes;
			Create(main, "Books");
			Assert.Contains("already exists", Ui.Messages[0]);
			Assert.Equal("Books#2", main.Tools.lblCollection.Text);
			Assert.Equal(2, Query(main, "select * from [Books#2];").Columns.Count);
			Assert.Single(main.Cont.pnlPrincipal.Controls.Find("objTextBox1", false));
			Assert.NotNull(((PictureBox)main.Cont.pnlPrincipal.Controls["objPictureBox1"]).Image);
			Assert.Single(Ui.Messages);

			Ui.Call(main.Tools, "BtUpdateCollectionMouseDown");
			Assert.Equal("Books#2", main.Tools.newcollection.Text);
			main.Tools.newcollection.Text = "Novels";
			main.Cont.NewcollectionLeave(main.Tools.newcollection, EventArgs.Empty);
			// The rename keeps row id 2 but changes its lname. It renames the table along with its
			// two columns and writes Novels.cold under dirFich with the new name in Tipo.
			Assert.Equal("Novels", Query(main, "select lname from sys_collection where id = 2;").Rows[0][0]);
			Assert.Equal(2, Query(main, "select * from [Novels];").Columns.Count);
			Assert.True(File.Exists(Path.Combine(main.dirFich, "Novels.cold")));
			Assert.Contains("<Tipo>Novels</Tipo>", File.ReadAllText(Path.Combine(main.dirFich, "Novels.cold")));
			// a rename onto another collection's name fails and leaves the page as it was
			Ui.Call(main.Tools, "BtUpdateCollectionMouseDown");
			main.Tools.newcollection.Text = "Books";
			main.Cont.NewcollectionLeave(main.Tools.newcollection, EventArgs.Empty);
			Assert.Equal("Novels", main.Tools.lblCollection.Text);
			Assert.Single(main.Cont.pnlPrincipal.Controls.Find("objTextBox1", false));

			Ui.Call(main.Tools, "ContMenuCollectionOpening", main.Tools.contMenuCollection, new System.ComponentModel.CancelEventArgs());
			// The menu lists both collections and then "<New Collection>" last; clicking Books
			// reopens it with its saved text box.
			Assert.Equal(new[] { "Books", "Novels", "<New Collection>" }, new[] { main.Tools.contMenuCollection.Items[0].Text, main.Tools.contMenuCollection.Items[1].Text, main.Tools.contMenuCollection.Items[2].Text });
			main.Tools.contMenuCollection.Items[0].PerformClick();
			Assert.Equal("Books", main.Tools.lblCollection.Text);
			Assert.Equal("1", main.Tools.id.Text);
			Assert.Single(main.Cont.pnlPrincipal.Controls.Find("objTextBox1", false));
			main.Close();
		}
	}
}
