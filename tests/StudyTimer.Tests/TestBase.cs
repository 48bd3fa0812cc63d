using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace StudyTimer.Tests
{
	/// <summary>
	/// Runs each test in an empty working folder, where the program keeps its files, with sounds off
	/// so that notices are only windows.
	/// </summary>
	public abstract class TestBase : IDisposable
	{
		readonly string oldDir = Environment.CurrentDirectory;
		protected readonly string dir = Path.Combine(Path.GetTempPath(), "StudyTimerTests", Guid.NewGuid().ToString("N"));

		protected TestBase()
		{
			Directory.CreateDirectory(dir);
			Environment.CurrentDirectory = dir;
			Opts.IsWav1 = Opts.IsWav2 = Opts.IsWav3 = Opts.IsWav4 = false;
			Opts.IsLoop1 = Opts.IsLoop2 = Opts.IsLoop3 = Opts.IsLoop4 = false;
			Opts.IsDispMes1 = Opts.IsDispMes2 = Opts.IsDispMes3 = Opts.IsDispMes4 = true;
			Opts.useXml = false;
			MsgThread.AllClose = false;
			Notices();
		}

		public void Dispose()
		{
			Notices();
			Environment.CurrentDirectory = oldDir;
		}

		/// <summary>The messages of the notice windows shown since the last call; closes them.</summary>
		protected static List<string> Notices()
		{
			List<string> messages = new List<string>();
			foreach (Form2 form in Application.OpenForms.OfType<Form2>().ToList())
			{
				messages.Add(form.Controls["label1"].Text);
				form.Dispose();
			}
			return messages;
		}

		protected static string[] Stamps()
		{
			return File.Exists(Str.StampFileName) ? File.ReadAllLines(Str.StampFileName) : new string[0];
		}

		/// <summary>Moves a running timer's start back, as if that much time had passed.</summary>
		protected static void Pass(TimerCrl crl, string key, TimeSpan span)
		{
			Hashtable(crl)[key].startTime -= span;
		}

		protected static Dictionary<string, BaseTimer> Hashtable(TimerCrl crl)
		{
			System.Collections.Hashtable ht = (System.Collections.Hashtable)Field(crl, "ht");
			return ht.Keys.Cast<string>().ToDictionary(k => k, k => (BaseTimer)ht[k]);
		}

		protected static object Field(object obj, string name)
		{
			return obj.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(obj);
		}

		protected static void Call(object obj, string name, params object[] args)
		{
			obj.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(obj, args);
		}

		protected static T Find<T>(Control form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}
	}
}
