/*
 * Runs the program's forms inside the test process and answers their dialogs without a user. A
 * static handler on Application.Idle scans the open forms and logs each message box into Messages
 * before closing it with Answer. It passes every other form once to the matching handler. Tests
 * call Reset, register handlers with On and then call Start. Start shows MainForm and pumps
 * events, and Call and Field reach private members by reflection. Handlers from On last until
 * Reset; the defaults last until the next Start.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using My_collection;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace My_collection.Tests
{
	// Drives the program's modal dialogs from Application.Idle, which their modal loops raise; the latest
	// handler given for a form's type answers it, else the last Start's.
	static class Ui
	{
		/// <summary>
		/// Newest first, because On inserts at the front.
		/// </summary>
		static readonly List<KeyValuePair<Type, Action<Form>>> handlers = new List<KeyValuePair<Type, Action<Form>>>();
		/// <summary>
		/// Fallback answers from Start, used only when no handler from On matches.
		/// </summary>
		static readonly List<KeyValuePair<Type, Action<Form>>> defaults = new List<KeyValuePair<Type, Action<Form>>>();
		/// <summary>
		/// Keeps a form from being answered again on later idle passes.
		/// </summary>
		static readonly HashSet<Form> seen = new HashSet<Form>();
		public static readonly List<string> Messages = new List<string>();
		public static DialogResult Answer = DialogResult.OK;

		static Ui()
		{
			Application.Idle += delegate {
				// Works on a copy, because handlers open and close forms while the loop runs.
				foreach (Form f in new List<Form>(OpenFormsList())) {
					// Skips hidden forms, handled forms, forms whose shown_raised field is still
					// false, and forms still fading in.
					if (!f.Visible || seen.Contains(f) || !(bool)Field(f, "shown_raised") || f.Opacity < 1)
						continue;
					// Message boxes are recognised by type name; setting DialogResult ends their
					// modal loop.
					if (f.GetType().Name == "MessageBoxForm") {
						seen.Add(f);
						Messages.Add(f.Text + ": " + Field(f, "msgbox_text"));
						f.DialogResult = Answer;
						continue;
					}
					// Handlers are tried before defaults, and the array copy lets a handler
					// register more handlers while this loop runs.
					foreach (KeyValuePair<Type, Action<Form>> h in handlers.Concat(defaults).ToArray())
						if (h.Key == f.GetType()) {
							seen.Add(f);
							h.Value(f);
							break;
						}
				}
			};
		}

		public static void On<T>(Action<T> act) where T : Form
		{
			handlers.Insert(0, new KeyValuePair<Type, Action<Form>>(typeof(T), f => act((T)f)));
		}

		static void Default<T>(Action<T> act) where T : Form
		{
			defaults.Add(new KeyValuePair<Type, Action<Form>>(typeof(T), f => act((T)f)));
		}

		// A fresh program folder: no database, no definitions, no images, no install file.
		public static void Reset()
		{
			handlers.Clear();
			Messages.Clear();
			Answer = DialogResult.OK;
			// Disposes forms left over from an earlier test, working on a copy because disposing
			// changes OpenForms.
			foreach (Form f in new List<Form>(OpenFormsList()))
				f.Dispose();
			File.Delete(Path.Combine(Application.StartupPath, "collection.mdb"));
			foreach (string d in new[] { "DefinitionFiles", "images", "Export" })
				if (Directory.Exists(Path.Combine(Application.StartupPath, d)))
					Directory.Delete(Path.Combine(Application.StartupPath, d), true);
			File.Delete(Path.Combine(Application.UserAppDataPath, "systemmc.ini"));
			// The images the program loads from its folder (the test host's here).
			foreach (string png in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.png"))
				File.Copy(png, Path.Combine(Application.StartupPath, Path.GetFileName(png)), true);
		}

		static IEnumerable<Form> OpenFormsList()
		{
			foreach (Form f in Application.OpenForms)
				yield return f;
		}

		// Starts the program as Program.Main does, answering the about dialog and the login.
		public static MainForm Start(string user = "user_test", string pass = "password")
		{
			// Cleared so that the login from a previous Start is not reused.
			defaults.Clear();
			Default<teste.frmAbout>(f => Call(f, "BtnOkClick"));
			Default<frm_presentation>(f => { ((TextBox)Field(f, "txtUser")).Text = user; ((TextBox)Field(f, "txtPass")).Text = pass; Call(f, "BtOkClick"); });
			Default<teste.frm_tips>(f => f.Close());
			Default<frm_Option>(f => f.Close());
			MainForm main = new MainForm();
			main.Show();
			Pump();
			return main;
		}

		public static void Pump()
		{
			// Runs a fixed twenty passes of the message loop.
			for (int i = 0; i < 20; i++)
				Application.DoEvents();
		}

		public static object Call(object o, string method, params object[] args)
		{
			// With no arguments, calls the method as an event handler, with the object itself as
			// sender.
			if (args.Length == 0)
				args = new object[] { o, EventArgs.Empty };
			return o.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
		}

		public static object Field(object o, string name)
		{
			// Walks up the base types, because GetField does not return private fields declared in
			// a base class; returns null if no type has the field.
			for (Type t = o.GetType(); t != null; t = t.BaseType) {
				FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (f != null)
					return f.GetValue(o);
			}
			return null;
		}
	}
}
