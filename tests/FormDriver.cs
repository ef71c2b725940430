using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The forms share one message loop and the program's static state: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives forms as a user would: answers the modal dialogs a job opens and raises the events of its controls.
/// </summary>
internal static class FormDriver
{
	private static readonly System.Collections.Generic.Dictionary<Form, DateTime> dictModalSince = new System.Collections.Generic.Dictionary<Form, DateTime>();
	private static System.Threading.Timer clsWatchdog;

	/// <summary>
	/// A modal form that no test answers would stop the whole run: after a minute it is closed, and its test fails.
	/// </summary>
	[System.Runtime.CompilerServices.ModuleInitializer]
	internal static void vStartWatchdog()
	{
		clsWatchdog = new System.Threading.Timer(o =>
		{
			try
			{
				foreach (Form clsModal in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
				{
					if (!dictModalSince.ContainsKey(clsModal))
						dictModalSince[clsModal] = DateTime.Now;
					else if (DateTime.Now - dictModalSince[clsModal] > TimeSpan.FromMinutes(1))
						clsModal.BeginInvoke((Action)(() => clsModal.DialogResult = DialogResult.Cancel));
				}
			}
			catch (InvalidOperationException) { }
		}, null, 10000, 10000);
	}

	/// <summary>Runs the job; each modal form it opens is given to answer, which closes it.</summary>
	internal static T Answer<T>(Func<T> job, Action<Form> answer)
	{
		EventHandler idle = (s, e) =>
		{
			Form clsModal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
			if (clsModal != null && bThumbnailsStopped(clsModal))
				answer(clsModal);
		};
		Application.Idle += idle;
		try { return job(); }
		finally { Application.Idle -= idle; }
	}

	/// <summary>
	/// Mono's file dialog draws the thumbnails of a folder's images from a thread that waits, under a lock, for the
	/// dialog's thread, and closing the dialog takes that lock: a dialog answered while a thumbnail is drawn waits forever.
	/// So the thumbnails are stopped first, at an idle when none is being drawn; false while one is.
	/// </summary>
	private static bool bThumbnailsStopped(Control clsControl)
	{
		FieldInfo fiCreator = clsControl.GetType().GetField("thumbCreator", BindingFlags.Instance | BindingFlags.NonPublic);
		object clsCreator = fiCreator == null ? null : fiCreator.GetValue(clsControl);
		if (clsCreator != null)
		{
			object objLock = Field(clsCreator, "lockobject");
			if (!System.Threading.Monitor.TryEnter(objLock))
				return false;
			clsCreator.GetType().GetField("stopped", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(clsCreator, true);
			fiCreator.SetValue(clsControl, null);
			System.Threading.Monitor.Exit(objLock);
		}
		return clsControl.Controls.Cast<Control>().All(bThumbnailsStopped);
	}

	internal static object Field(object clsObject, string szName)
	{
		return clsObject.GetType().GetField(szName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(clsObject);
	}

	/// <summary>Raises a protected On... event method of a control, e.g. OnLinkClicked.</summary>
	internal static void Raise(object clsControl, string szOnMethod, EventArgs clsArgs)
	{
		clsControl.GetType().GetMethod(szOnMethod, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { clsArgs.GetType() }, null).Invoke(clsControl, new object[] { clsArgs });
	}
}

namespace System.Runtime.CompilerServices
{
	[AttributeUsage(AttributeTargets.Method)]
	internal sealed class ModuleInitializerAttribute : Attribute { }
}
